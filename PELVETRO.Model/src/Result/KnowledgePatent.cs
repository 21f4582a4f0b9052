/*
 * Holds one KnowledgePatent record as two decimals, PID and KID, plus patent number and name
 * strings, all behind pass-through properties.
 */
namespace PELVETRO.Model.Result
{
	/// <summary>
	///KnowledgePatent:实体类
	/// </summary>
	public class KnowledgePatent
	{
		#region Model
		private decimal _pid;
		private decimal _kid;
		/// <summary>
		/// PatentNumber is a string, so any separators or leading zeros are kept as entered.
		/// </summary>
		private string _patentnumber;
		private string _patentname;
		public decimal PID
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public decimal KID
		{
			set{ _kid=value;}
			get{return _kid;}
		}
		public string PatentNumber
		{
			set{ _patentnumber=value;}
			get{return _patentnumber;}
		}
		public string PatentName
		{
			set{ _patentname=value;}
			get{return _patentname;}
		}
		#endregion Model

	}
}
