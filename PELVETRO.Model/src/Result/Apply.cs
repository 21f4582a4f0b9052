/*
 * Holds the values of one Apply record as plain data: twenty-five private fields, each paired with
 * a public property whose getter returns it and whose setter stores the assigned value without
 * checks. Dates are value-type DateTime, keys and counters are decimal, and the remaining values
 * are strings. Unset members therefore read as DateTime.MinValue, 0 or null respectively. No
 * member combines two fields, so callers can fill the object field by field in any order.
 */
namespace PELVETRO.Model.Result
{
    using System;

    public class Apply
    {
        /// <summary>
        /// SID is the decimal key; ResultNumber and RegistrationNo are separate strings, and
        /// nothing here keeps them in step with it.
        /// </summary>
        private decimal sid;
        private string resultNumber;
        private string name;
        private string recommendedUnit;
        /// <summary>
        /// RegistrationDate reads as DateTime.MinValue until it is assigned, since a DateTime
        /// cannot be null.
        /// </summary>
        private DateTime registrationDate;
        private string resultConfidentiality;
        /// <summary>
        /// ProjectSid holds only a decimal value; the class never loads or checks the object it
        /// refers to, so a 0 or outdated value is stored as given.
        /// </summary>
        private decimal projectSid;
        private string resultNature;
        /// <summary>
        /// ResultKeyword is one string, so splitting several keywords inside it is left to the code
        /// that writes and reads it.
        /// </summary>
        private string resultKeyword;
        private string expressionForm;
        private string resultLevel;
        private string resultStage;
        private string researchForm;
        private string transferRange;
        /// <summary>
        /// SubjectCode and LibraryCode are strings, so a code such as "0701" keeps its leading
        /// zero.
        /// </summary>
        private string subjectCode;
        private string libraryCode;
        private string hightechArea;
        private string industryApplication;
        private string resultType;
        private string registrationNo;
        private string registrationUnit;
        /// <summary>
        /// StartDate and EndDate are assigned independently, and no step keeps EndDate at or after
        /// StartDate.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// EvaluationOrder is decimal, so sorting by it is numeric: 3 comes before 12.
        /// </summary>
        private decimal evaluationOrder;
        /// <summary>
        /// IDENTIFICATIONS is a single decimal, not a collection, and it changes only when
        /// assigned.
        /// </summary>
        private decimal identifications;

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

        public string ResultNumber
        {
            get
            {
                return this.resultNumber;
            }
            set
            {
                this.resultNumber = value;
            }
        }

        public string NAME
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string RecommendedUnit
        {
            get
            {
                return this.recommendedUnit;
            }
            set
            {
                this.recommendedUnit = value;
            }
        }

        public DateTime RegistrationDate
        {
            get
            {
                return this.registrationDate;
            }
            set
            {
                this.registrationDate = value;
            }
        }

        public string ResultConfidentiality
        {
            get
            {
                return this.resultConfidentiality;
            }
            set
            {
                this.resultConfidentiality = value;
            }
        }

        public decimal ProjectSid
        {
            get
            {
                return this.projectSid;
            }
            set
            {
                this.projectSid = value;
            }
        }

        public string ResultNature
        {
            get
            {
                return this.resultNature;
            }
            set
            {
                this.resultNature = value;
            }
        }

        public string ResultKeyword
        {
            get
            {
                return this.resultKeyword;
            }
            set
            {
                this.resultKeyword = value;
            }
        }

        public string ExpressionForm
        {
            get
            {
                return this.expressionForm;
            }
            set
            {
                this.expressionForm = value;
            }
        }

        public string ResultLevel
        {
            get
            {
                return this.resultLevel;
            }
            set
            {
                this.resultLevel = value;
            }
        }

        public string ResultStage
        {
            get
            {
                return this.resultStage;
            }
            set
            {
                this.resultStage = value;
            }
        }

        public string ResearchForm
        {
            get
            {
                return this.researchForm;
            }
            set
            {
                this.researchForm = value;
            }
        }

        public string TransferRange
        {
            get
            {
                return this.transferRange;
            }
            set
            {
                this.transferRange = value;
            }
        }

        public string SubjectCode
        {
            get
            {
                return this.subjectCode;
            }
            set
            {
                this.subjectCode = value;
            }
        }

        public string LibraryCode
        {
            get
            {
                return this.libraryCode;
            }
            set
            {
                this.libraryCode = value;
            }
        }

        public string HightechArea
        {
            get
            {
                return this.hightechArea;
            }
            set
            {
                this.hightechArea = value;
            }
        }

        public string IndustryApplication
        {
            get
            {
                return this.industryApplication;
            }
            set
            {
                this.industryApplication = value;
            }
        }

        public string ResultType
        {
            get
            {
                return this.resultType;
            }
            set
            {
                this.resultType = value;
            }
        }

        public string RegistrationNo
        {
            get
            {
                return this.registrationNo;
            }
            set
            {
                this.registrationNo = value;
            }
        }

        public string RegistrationUnit
        {
            get
            {
                return this.registrationUnit;
            }
            set
            {
                this.registrationUnit = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        public decimal EvaluationOrder
        {
            get
            {
                return this.evaluationOrder;
            }
            set
            {
                this.evaluationOrder = value;
            }
        }

        public decimal IDENTIFICATIONS
        {
            get
            {
                return this.identifications;
            }
            set
            {
                this.identifications = value;
            }
        }
    }
}
