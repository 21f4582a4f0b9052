/*
 * Holds one category record as a plain data object: twelve private fields, each read and written
 * directly by one public property, with no validation or change notification.
 */
namespace PELVETRO.Model.Content
{
    public class Category
    {
        #region 字段
        /// <summary>
        /// Until set, the decimal fields, identifiers included, are 0 and the string fields are
        /// null, so callers must handle null names, descriptions and URIs.
        /// </summary>
        private decimal cid;
        private decimal sid;
        private decimal parentcid;
        private decimal columnorders;
        private string columnname;
        private decimal columnhits;
        private string columndescription;
        private decimal columntype;
        private string columncomment;
        private string columnenglishname;
        /// <summary>
        /// Backs ColumnIfJump below; it is a string rather than a bool, so any text is stored as
        /// given.
        /// </summary>
        private string columniIfJump;
        private string columnjumpuri;
        #endregion

        #region 属性
        /// <summary>
        /// These setters accept any value, including zero, negative or duplicate identifiers,
        /// because nothing here checks range or uniqueness.
        /// </summary>
        public decimal CID
        {
            get { return cid; }
            set { cid = value; }
        }
        public decimal SID
        {
            get { return sid; }
            set { sid = value; }
        }
        public decimal ParentCid
        {
            get { return parentcid; }
            set { parentcid = value; }
        }
        public decimal ColumnOrders
        {
            get { return columnorders; }
            set { columnorders = value; }
        }
        public string ColumnName
        {
            get { return columnname; }
            set { columnname = value; }
        }
        public decimal ColumnHits
        {
            get { return columnhits; }
            set { columnhits = value; }
        }
        public string ColumnDescription
        {
            get { return columndescription; }
            set { columndescription = value; }
        }
        public decimal ColumnType
        {
            get { return columntype; }
            set { columntype = value; }
        }
        public string ColumnComment
        {
            get { return columncomment; }
            set { columncomment = value; }
        }
        public string ColumnEnglishName
        {
            get { return columnenglishname; }
            set { columnenglishname = value; }
        }
        public string ColumnIfJump
        {
            get { return columniIfJump; }
            set { columniIfJump = value; }
        }
        /// <summary>
        /// Stored as a plain string rather than a System.Uri, so a malformed value is kept and
        /// returned unchanged.
        /// </summary>
        public string ColumnJumpUri
        {
            get { return columnjumpuri; }
            set { columnjumpuri = value; }
        }

        #endregion
    }
}
