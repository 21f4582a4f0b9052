/*
 * Holds one ExpertJoinResult record: three decimals (SYSID, CommitteeSid, SID) and a STATE string,
 * each behind a property that stores and returns its value unchanged.
 */
namespace PELVETRO.Model.Result
{
	/// <summary>
	///ExpertJoinResult:实体类
	/// </summary>
	public class ExpertJoinResult
	{
		#region Model
		private decimal _sysid;
		private decimal _committeesid;
		private decimal _sid;
		/// <summary>
		/// STATE is free text and null until set, with no allowed values enforced.
		/// </summary>
		private string _state;
		public decimal SYSID
		{
			set{ _sysid=value;}
			get{return _sysid;}
		}
		public decimal CommitteeSid
		{
			set{ _committeesid=value;}
			get{return _committeesid;}
		}
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		public string STATE
		{
			set{ _state=value;}
			get{return _state;}
		}
		#endregion Model

	}
}
