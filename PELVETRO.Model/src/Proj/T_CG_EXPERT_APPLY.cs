/*
 * Holds the values of one T_CG_EXPERT_APPLY record as plain data: fourteen private fields, each
 * behind a public property that stores and returns the value unchanged. Nothing here checks the
 * values or relates them to each other. The two dates, the person fields and the free-text memo
 * are therefore accepted in any combination and in any order of assignment.
 */
namespace PELVETRO.Model.Proj
{
    using System;

    public class T_CG_EXPERT_APPLY
    {
        private decimal sid;
        /// <summary>
        /// USERID is a string here, as in Userinfo, but an int in Project_people, so matching
        /// records across them needs a conversion: the int 42 equals the string "42" only after it
        /// is formatted.
        /// </summary>
        private string userId;
        private string expertName;
        /// <summary>
        /// ExpertSex is unconstrained text; any string, including null or empty, is stored.
        /// </summary>
        private string expertSex;
        private string idNumber;
        private string workUnit;
        private string expertDuty;
        private string expertProfessionalTechnique;
        private string professionalStuied;
        private string professionalRealm;
        /// <summary>
        /// ApplyDate and AuthorizeDate are set independently, so nothing keeps AuthorizeDate at or
        /// after ApplyDate; when unassigned, each reads as DateTime.MinValue.
        /// </summary>
        private DateTime applyDate;
        private DateTime authorizeDate;
        /// <summary>
        /// AuthorizeMan is text only, with no link to a Userinfo object.
        /// </summary>
        private string authorizeMan;
        private string memo;

        public decimal SID
        {
            get
            {
                return this.sid;
            }
            set
            {
                this.sid = value;
            }
        }

        public string USERID
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        public string ExpertName
        {
            get
            {
                return this.expertName;
            }
            set
            {
                this.expertName = value;
            }
        }

        public string ExpertSex
        {
            get
            {
                return this.expertSex;
            }
            set
            {
                this.expertSex = value;
            }
        }

        public string IdNumber
        {
            get
            {
                return this.idNumber;
            }
            set
            {
                this.idNumber = value;
            }
        }

        public string WorkUnit
        {
            get
            {
                return this.workUnit;
            }
            set
            {
                this.workUnit = value;
            }
        }

        public string ExpertDuty
        {
            get
            {
                return this.expertDuty;
            }
            set
            {
                this.expertDuty = value;
            }
        }

        public string ExpertProfessionalTechnique
        {
            get
            {
                return this.expertProfessionalTechnique;
            }
            set
            {
                this.expertProfessionalTechnique = value;
            }
        }

        /// <summary>
        /// The property name ProfessionalStuied stands as written, so name-based binding must use
        /// this exact spelling.
        /// </summary>
        public string ProfessionalStuied
        {
            get
            {
                return this.professionalStuied;
            }
            set
            {
                this.professionalStuied = value;
            }
        }

        public string ProfessionalRealm
        {
            get
            {
                return this.professionalRealm;
            }
            set
            {
                this.professionalRealm = value;
            }
        }

        public DateTime ApplyDate
        {
            get
            {
                return this.applyDate;
            }
            set
            {
                this.applyDate = value;
            }
        }

        public DateTime AuthorizeDate
        {
            get
            {
                return this.authorizeDate;
            }
            set
            {
                this.authorizeDate = value;
            }
        }

        public string AuthorizeMan
        {
            get
            {
                return this.authorizeMan;
            }
            set
            {
                this.authorizeMan = value;
            }
        }

        /// <summary>
        /// MEMO returns the stored string reference as it is, so null comes back when nothing was
        /// assigned.
        /// </summary>
        public string MEMO
        {
            get
            {
                return this.memo;
            }
            set
            {
                this.memo = value;
            }
        }
    }
}
