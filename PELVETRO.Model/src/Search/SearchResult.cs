/*
 * Carries one search hit as an id, title, type, date and link, with plain pass-through properties.
 */
using System;

namespace PELVETRO.Model.Search
{
    /// <summary>
    /// SearchResult实体类
    /// </summary>
	[Serializable]
	public class SearchResult
	{
		#region Model
        /// <summary>
        /// The class is marked Serializable, so runtime serializers that use that attribute write
        /// these private fields by name; renaming one changes how earlier serialized data maps back
        /// onto the class.
        /// </summary>
        private string _id;
        private string _title;
        private string _type;
        private DateTime _date;
        private string _url;

        /// <summary>
        /// id
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// Date reads DateTime.MinValue if a result is built without one.
        /// </summary>
        public DateTime Date
        {
            set { _date = value; }
            get { return _date; }
        }
        public string url
        {
            set { _url = value; }
            get { return _url; }
        }		
		
		#endregion Model
	}
}
