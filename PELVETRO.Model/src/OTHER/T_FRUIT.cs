/*
 * Holds one record of six text values and two decimal identifiers, each exposed through a property
 * that only sets or returns its private field. There is no using System because decimal and string
 * are C# keywords and nothing else from that namespace is used.
 */
namespace PELVETRO.Model.OTHER
{
    /// <summary>
    /// 成果附件
    /// </summary>
    public class T_FRUIT
    {
        /// <summary>
        /// ID
        /// </summary>		
        private decimal _id;
        /// <summary>
        /// The summaries sit on the private fields, so tools that show property documentation
        /// display nothing for ID and the other properties here.
        /// </summary>
        public decimal ID
        {
            // Setter is written before getter; accessor order has no effect on behaviour.
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 证书编号
        /// </summary>		
        private string _fruit_no;
        public string FRUIT_NO
        {
            set { _fruit_no = value; }
            get { return _fruit_no; }
        }
        /// <summary>
        /// 成果题目
        /// </summary>		
        private string _fruit_title;
        public string FRUIT_TITLE
        {
            set { _fruit_title = value; }
            get { return _fruit_title; }
        }
        /// <summary>
        /// 附件地址
        /// </summary>		
        private string _fruit_file;
        public string FRUIT_FILE
        {
            set { _fruit_file = value; }
            get { return _fruit_file; }
        }
        /// <summary>
        /// 颁发单位
        /// </summary>		
        private string _fruit_unit;
        public string FRUIT_UNIT
        {
            set { _fruit_unit = value; }
            get { return _fruit_unit; }
        }
        /// <summary>
        /// 录入人
        /// </summary>		
        private string _fruit_person;
        public string FRUIT_PERSON
        {
            set { _fruit_person = value; }
            get { return _fruit_person; }
        }
        /// <summary>
        /// 联系方式
        /// </summary>		
        private string _fruit_tel;
        public string FRUIT_TEL
        {
            set { _fruit_tel = value; }
            get { return _fruit_tel; }
        }
        /// <summary>
        /// 记录ID
        /// </summary>		
        private decimal _record_id;
        /// <summary>
        /// record_id is lower case while the other properties are upper case; C# names are
        /// case-sensitive, so callers must match it exactly.
        /// </summary>
        public decimal record_id
        {
            set { _record_id = value; }
            get { return _record_id; }
        }
    }
}
