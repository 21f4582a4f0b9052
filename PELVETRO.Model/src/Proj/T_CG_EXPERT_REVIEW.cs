/*
 * Holds one T_CG_EXPERT_REVIEW record as nine private fields behind pass-through properties.
 * CordId, CommitteeSid and ProjectId are decimals and USERID is a string. EvaluationScore and
 * RightOfEvaluationContent are decimals that read zero until set.
 */
using System;

namespace PELVETRO.Model.Proj
{
	/// <summary>
	///T_CG_EXPERT_REVIEW:实体类
	/// </summary>
	public class T_CG_EXPERT_REVIEW
	{
		#region Model
		private decimal _cordid;
		private decimal _committeesid;
		private decimal _projectid;
		private string _userid;
		private string _evaluationduty;
		/// <summary>
		/// EvaluationContent and EvaluationRequiement are typed as Object, so they accept any
		/// value. Readers must cast back to whatever type was stored, and a wrong cast fails at run
		/// time.
		/// </summary>
		private Object _evaluationcontent;
		private Object _evaluationrequiement;
		/// <summary>
		/// EvaluationScore is not range-checked, so any decimal, including a negative one, is
		/// stored.
		/// </summary>
		private decimal _evaluationscore;
		private decimal _rightofevaluationcontent;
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
		public decimal ProjectId
		{
			set{ _projectid=value;}
			get{return _projectid;}
		}
		public string USERID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string EvaluationDuty
		{
			set{ _evaluationduty=value;}
			get{return _evaluationduty;}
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
		#endregion Model

	}
}
