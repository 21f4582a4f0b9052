/*
 * Holds one user record of eight fields, each behind a property that stores and returns the value
 * with no checks. Two of its fields are decimal identifiers and the rest apart from TELPHONE are
 * strings, so no DateTime or other System type is used.
 */
namespace PELVETRO.Model.PERSON
{
    /// <summary>
    /// T_RL_USERINFO:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
   public  class T_RL_USERINFO
    {
        #region 字段
        private decimal _sid;
        private decimal _orgid;
        private string _username;
        private string _realname;
        private string _sex;
        private string _professionalrealm;
        /// <summary>
        /// TELPHONE is decimal rather than string, so a number like 0105551234 parsed into it reads
        /// back as 105551234, and characters such as dashes or a leading plus sign cannot be held
        /// at all.
        /// </summary>
        private decimal _telphone;
        /// <summary>
        /// EMAIL accepts any string or null; no address format is checked on assignment.
        /// </summary>
        private string _email;
        public decimal SID
        {
            set { _sid = value; }
            get { return _sid; }
        }
        public decimal OrgId
        {
            set { _orgid = value; }
            get { return _orgid; }
        }
        public string USERNAME
        {
            set { _username = value; }
            get { return _username; }
        }
        public string REALNAME
        {
            set { _realname = value; }
            get { return _realname; }
        }
        public string SEX
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public string ProfessionalRealm
        {
            set { _professionalrealm = value; }
            get { return _professionalrealm; }
        }
        public decimal TELPHONE
        {
            set { _telphone = value; }
            get { return _telphone; }
        }
        public string EMAIL
        {
            set { _email = value; }
            get { return _email; }
        }
       #endregion
    }
}
