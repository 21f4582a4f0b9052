/*
 * Holds one ExpertAssessment record as nine private fields behind pass-through properties. It
 * shares the CordId, CommitteeSid, EvaluationContent, EvaluationRequiement, EvaluationScore and
 * RightOfEvaluationContent fields with T_CG_EXPERT_REVIEW. It lacks ProjectId, USERID and
 * EvaluationDuty, and adds SID, OSTYPE and EvaluationDate.
 */
using System;

namespace PELVETRO.Model.Result
{
	/// <summary>
	///ExpertAssessment:实体类
	/// </summary>
	public class ExpertAssessment
	{
		#region Model
		private decimal _cordid;
		private decimal _committeesid;
		private decimal _sid;
		/// <summary>
		/// Both Object fields take any value, so readers must cast to the stored type, and a
		/// mismatched cast throws InvalidCastException.
		/// </summary>
		private Object _evaluationcontent;
		private Object _evaluationrequiement;
		private decimal _evaluationscore;
		private decimal _rightofevaluationcontent;
		private string _ostype;
		/// <summary>
		/// EvaluationDate stays DateTime.MinValue when it is never assigned.
		/// </summary>
		private DateTime _evaluationdate;
		public decimal CordId
		{
			set{ _cordid=value;}
			get{return _cordid;}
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
		public Object EvaluationContent
		{
			set{ _evaluationcontent=value;}
			get{return _evaluationcontent;}
		}
		public Object EvaluationRequiement
		{
			set{ _evaluationrequiement=value;}
			get{return _evaluationrequiement;}
		}
		public decimal EvaluationScore
		{
			set{ _evaluationscore=value;}
			get{return _evaluationscore;}
		}
		public decimal RightOfEvaluationContent
		{
			set{ _rightofevaluationcontent=value;}
			get{return _rightofevaluationcontent;}
		}
		public string OSTYPE
		{
			set{ _ostype=value;}
			get{return _ostype;}
		}
		public DateTime EvaluationDate
		{
			set{ _evaluationdate=value;}
			get{return _evaluationdate;}
		}
		#endregion Model

	}
}
