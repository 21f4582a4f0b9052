/*
 * Describes one metadata element through twelve unchecked properties: decimal SID and ProjectID
 * keys, a project name, three class-level strings, and the element's name, definition, class,
 * range, count and note.
 */
namespace PELVETRO.Model.Science
{
    public class metadata_mod
    {
		decimal sid;
		public decimal SID
		{
			set{ sid = value;}
			get{return sid;}
		}
		/// <summary>
		/// ProjectID and ProjectName are stored separately, and setting one never updates the
		/// other.
		/// </summary>
		decimal projectId;
		public decimal ProjectID
		{
			set{ projectId = value;}
			get{return projectId;}
		}
		string projectName;
		public string ProjectName
		{
			set{ projectName = value;}
			get{return projectName;}
		}
		string startClass;
		public string StartClass
		{
			set{ startClass = value;}
			get{return startClass;}
		}
		string fristClass;
		public string FristClass
		{
			set{ fristClass = value;}
			get{return fristClass;}
		}
		string secondClass;
		public string SecondClass
		{
			set{ secondClass = value;}
			get{return secondClass;}
		}
		string metaDataName;
		public string MetaDataName
		{
			set{ metaDataName = value;}
			get{return metaDataName;}
		}
		string metaDataDefine;
		public string MetaDataDefine
		{
			set{ metaDataDefine = value;}
			get{return metaDataDefine;}
		}
		string metaDataClass;
		public string MetaDataClass
		{
			set{ metaDataClass = value;}
			get{return metaDataClass;}
		}
		string metaDataRange;
		public string MetaDataRange
		{
			set{ metaDataRange = value;}
			get{return metaDataRange;}
		}
		/// <summary>
		/// MetaDataCount is a string, not a number, so counts are neither checked nor summed here.
		/// Convert it before doing arithmetic.
		/// </summary>
		string metaDataCount;
		public string MetaDataCount
		{
			set{ metaDataCount = value;}
			get{return metaDataCount;}
		}
		string metaDataNote;
		public string MetaDataNote
		{
			set{ metaDataNote = value;}
			get{return metaDataNote;}
		}
	}
}
