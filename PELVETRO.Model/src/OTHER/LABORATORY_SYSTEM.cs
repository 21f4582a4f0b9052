namespace PELVETRO.Model.OTHER
{
    /// <summary>
    /// 条件平台重大科学装置登记表
    /// </summary>
    public class LABORATORY_SYSTEM
    {
        /// <summary>
        /// 平台编号
        /// </summary>
        private decimal laboratorySystemId;

        /// <summary>
        /// 平台编号
        /// </summary>
        public decimal LaboratorySystemId
        {
            // The platform number is a decimal key and defaults to 0 until it is assigned.
            get { return laboratorySystemId; }
            set { laboratorySystemId = value; }
        }
        /// <summary>
        /// 名称或编号
        /// </summary>
        private string laboratorySystemName;

        /// <summary>
        /// 名称或编号
        /// </summary>
        public string LaboratorySystemName
        {
            get { return laboratorySystemName; }
            set { laboratorySystemName = value; }
        }
        /// <summary>
        /// 主要组成部件
        /// </summary>
        private string mainComponents;

        /// <summary>
        /// 主要组成部件
        /// </summary>
        public string MainComponents
        {
            get { return mainComponents; }
            set { mainComponents = value; }
        }
        /// <summary>
        /// 所属学科代码
        /// </summary>
        private string applicationCode;

        /// <summary>
        /// 所属学科代码
        /// </summary>
        public string ApplicationCode
        {
            // The subject code is kept as a string, so any leading zeros in a code survive.
            get { return applicationCode; }
            set { applicationCode = value; }
        }
        /// <summary>
        /// 技术指标
        /// </summary>
        private string sPECIFICATIONS;

        /// <summary>
        /// 技术指标
        /// </summary>
        public string SPECIFICATIONS
        {
            get { return sPECIFICATIONS; }
            set { sPECIFICATIONS = value; }
        }
        /// <summary>
        /// 技术特色与功能应用
        /// </summary>
        private string functionApplcation;

        /// <summary>
        /// 技术特色与功能应用
        /// </summary>
        public string FunctionApplcation
        {
            // The property name keeps its spelling as it stands, so any mapping by name must match
            // it exactly.
            get { return functionApplcation; }
            set { functionApplcation = value; }
        }
        /// <summary>
        /// 代表性实验项目
        /// </summary>
        private string representativeExperiment;

        /// <summary>
        /// 代表性实验项目
        /// </summary>
        public string RepresentativeExperiment
        {
            get { return representativeExperiment; }
            set { representativeExperiment = value; }
        }
        /// <summary>
        /// 技术条件代码
        /// </summary>
        private string technicalConditionCode;

        /// <summary>
        /// 技术条件代码
        /// </summary>
        public string TechnicalConditionCode
        {
            // The technical condition code is a string with no format checked here.
            get { return technicalConditionCode; }
            set { technicalConditionCode = value; }
        }
        /// <summary>
        /// 开放使用及合作条件
        /// </summary>
        private string useCondtion;

        /// <summary>
        /// 开放使用及合作条件
        /// </summary>
        public string UseCondtion
        {
            get { return useCondtion; }
            set { useCondtion = value; }
        }
        /// <summary>
        /// 联系人(单位负责人)
        /// </summary>
        private string pHONE;

        /// <summary>
        /// 联系人(单位负责人)
        /// </summary>
        public string PHONE
        {
            // The property is named PHONE, but its documented content is the contact person for
            // the unit head. Use it as documented, not as its name suggests.
            get { return pHONE; }
            set { pHONE = value; }
        }
        /// <summary>
        /// 联系人(技术负责人)
        /// </summary>
        private string cONTACT;

        /// <summary>
        /// 联系人(技术负责人)
        /// </summary>
        public string CONTACT
        {
            // CONTACT holds the technical lead's name. The matching phone number is kept
            // separately in TELEPHONE.
            get { return cONTACT; }
            set { cONTACT = value; }
        }
        /// <summary>
        /// 电话(技术负责人)
        /// </summary>
        private string tELEPHONE;

        /// <summary>
        /// 电话(技术负责人)
        /// </summary>
        public string TELEPHONE
        {
            get { return tELEPHONE; }
            set { tELEPHONE = value; }
        }
        /// <summary>
        /// E-mail
        /// </summary>
        private string eMAIL;

        /// <summary>
        /// E-mail
        /// </summary>
        public string EMAIL
        {
            get { return eMAIL; }
            set { eMAIL = value; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        private string postCode;

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostCode
        {
            // The postcode is a string, so leading zeros are kept.
            get { return postCode; }
            set { postCode = value; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        private string aDDRESS;

        /// <summary>
        /// 地址
        /// </summary>
        public string ADDRESS
        {
            get { return aDDRESS; }
            set { aDDRESS = value; }
        }
        /// <summary>
        /// 记录条数
        /// </summary>
        private decimal recordId;

        /// <summary>
        /// 记录条数
        /// </summary>
        public decimal RecordId
        {
            // This is documented as a record count, but it is a plain decimal field that defaults
            // to 0 and is not computed here.
            get { return recordId; }
            set { recordId = value; }
        }
    }
}
