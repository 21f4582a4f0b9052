/*
 * Holds one T_RL_TRAIN record as six private fields behind properties that pass values straight
 * through. The using System directive brings DateTime into scope for TIME.
 */
using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	///T_RL_TRAIN:实体类
	/// </summary>
	public class T_RL_TRAIN
	{
		#region Model
		private decimal _id;
		private decimal _sid;
		private DateTime _time;
		private string _trainorganizer;
		private string _trainingitem;
		private string _completecondition;
		public decimal ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		/// <summary>
		/// TIME is a non-nullable DateTime, so a record with no training date reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		public DateTime TIME
		{
			set{ _time=value;}
			get{return _time;}
		}
		public string TrainOrganizer
		{
			set{ _trainorganizer=value;}
			get{return _trainorganizer;}
		}
		public string TrainingItem
		{
			set{ _trainingitem=value;}
			get{return _trainingitem;}
		}
		public string CompleteCondition
		{
			set{ _completecondition=value;}
			get{return _completecondition;}
		}
		#endregion Model

	}
}
