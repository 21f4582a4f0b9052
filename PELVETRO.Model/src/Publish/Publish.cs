/*
 * Holds one Publish record as ten private fields behind properties that store and return values
 * without checks or conversion.
 */
namespace PELVETRO.Model.Publish
{
	/// <summary>
	///Publish:实体类
	/// </summary>
	public class Publish
	{
		#region Model
		private decimal _publish_id;
		private string _title;
		private string _author;
		private string _publish_name;
		/// <summary>
		/// PUBLISH_YEAR and PUBLISH_NO are decimals, not integers, so fractional values are
		/// accepted, and an unset year reads as zero rather than null.
		/// </summary>
		private decimal _publish_year;
		private decimal _publish_no;
		private string _mythos;
		private string _synopsis;
		/// <summary>
		/// DOWNLOAD is a plain string, and the class does not check what it refers to.
		/// </summary>
		private string _download;
		/// <summary>
		/// RECORD_ID is independent of PUBLISH_ID, and both read zero until set.
		/// </summary>
		private decimal _record_id;
		public decimal PUBLISH_ID
		{
			set{ _publish_id=value;}
			get{return _publish_id;}
		}
		public string TITLE
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string AUTHOR
		{
			set{ _author=value;}
			get{return _author;}
		}
		public string PUBLISH_NAME
		{
			set{ _publish_name=value;}
			get{return _publish_name;}
		}
		public decimal PUBLISH_YEAR
		{
			set{ _publish_year=value;}
			get{return _publish_year;}
		}
		public decimal PUBLISH_NO
		{
			set{ _publish_no=value;}
			get{return _publish_no;}
		}
		public string MYTHOS
		{
			set{ _mythos=value;}
			get{return _mythos;}
		}
		public string SYNOPSIS
		{
			set{ _synopsis=value;}
			get{return _synopsis;}
		}
		public string DOWNLOAD
		{
			set{ _download=value;}
			get{return _download;}
		}
		public decimal RECORD_ID
		{
			set{ _record_id=value;}
			get{return _record_id;}
		}
		#endregion Model

	}
}
