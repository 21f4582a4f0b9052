/*
 * Holds one record as eight plain fields behind matching public properties, with no constructor
 * logic, validation or derived values; each setter stores its value as given and each getter
 * returns it unchanged.
 */
using System;

namespace PELVETRO.Model.Advice
{
	public class AdviceClass
	{
		private decimal cid;

		private string cname;

		private string descript;

		private decimal sectionId;

		private decimal qnumber;

		/// <summary>
		/// RESOLVED, UNRESOLVED and QNUMBER are set independently, and nothing here keeps them
		/// consistent with one another.
		/// </summary>
		private decimal resolved;

		private decimal unresolved;

		private DateTime addTime;

		public decimal CID {
			get {
				return cid;
			}
			set {
				cid = value;
			}
		}

		public string CNAME {
			get {
				return cname;
			}
			set {
				cname = value;
			}
		}

		public string DESCRIPT {
			get {
				return descript;
			}
			set {
				descript = value;
			}
		}

		public decimal SECTIONID {
			get {
				return sectionId;
			}
			set {
				sectionId = value;
			}
		}

		public decimal QNUMBER {
			get {
				return qnumber;
			}
			set {
				qnumber = value;
			}
		}

		public decimal RESOLVED {
			get {
				return resolved;
			}
			set {
				resolved = value;
			}
		}

		public decimal UNRESOLVED {
			get {
				return unresolved;
			}
			set {
				unresolved = value;
			}
		}

		public DateTime ADDTIME {
			get {
				return addTime;
			}
			set {
				addTime = value;
			}
		}
	}
}
