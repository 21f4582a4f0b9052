/*
 * Holds one group record as five plain get/set properties, each backed by its own private field,
 * with no validation. The [Serializable] attribute lets runtime serializers copy those private
 * fields.
 */
using System;
namespace PELVETRO.Model.Manager
{
	[Serializable]
	public class Group
	{
		decimal sid;
		public decimal SID
		{
			set{ sid = value;}
			get{return sid;}
		}
		decimal psid;
		public decimal PSID
		{
			set{ psid = value;}
			get{return psid;}
		}
		string groupName;
		public string GroupName
		{
			set{ groupName = value;}
			get{return groupName;}
		}
		string memo;
		public string MEMO
		{
			set{ memo = value;}
			get{return memo;}
		}
		int sortId;
		public int SortId
		{
			set{ sortId = value;}
			get{return sortId;}
		}
	}
}
