/*
 * Holds one sharing record: its own SID, an EquSid reference, start and end DateTime values and a
 * decimal ShareLevel. It is marked [Serializable], and nothing checks that StartDate precedes
 * EndDate.
 */
using System;

namespace PELVETRO.Model.TeckBasic
{
	[Serializable]
	public class EquipmentShared
	{
		decimal sid;
		public decimal SID
		{
			set{ sid = value;}
			get{return sid;}
		}
		decimal equSid;
		public decimal EquSid
		{
			set{ equSid = value;}
			get{return equSid;}
		}
		DateTime startDate;
		public DateTime StartDate
		{
			set{ startDate = value;}
			get{return startDate;}
		}
		DateTime endDate;
		public DateTime EndDate
		{
			set{ endDate = value;}
			get{return endDate;}
		}
		decimal shareLevel;
		public decimal ShareLevel
		{
			set{ shareLevel = value;}
			get{return shareLevel;}
		}
	}
}
