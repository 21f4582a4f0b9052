/*
 * Serializable data holder that pairs a decimal key with the value of a CLOB column, each kept in
 * a private field behind a plain property.
 */
using System;

namespace PELVETRO.Model.Manager
{
    ///<summary>
    /// 列类型为Clob的表格数据实体
    ///</summary>
    [Serializable]
    public class ClobTest
    {
        private decimal sid;
        public decimal SID
        {
            get { return this.sid; }
            set { this.sid = value; }
        }
        ///<summary>
        /// CLOB类型数据
        ///</summary>
        private object col1;
        ///<summary>
        /// CLOB类型数据
        ///</summary>
        public object COL1
        {
            // The value is typed only as object, so callers must cast whatever was stored here
            // themselves.
            get { return this.col1; }
            set { this.col1 = value; }
        }
    }
}
