/*
 * Holds one T_criterion record as seven private fields behind public properties that store and
 * return values without checks. Unlike MLService and Role, it has no [Serializable] attribute.
 */
namespace PELVETRO.Model.OTHER
{
	/// <summary>
	///T_criterion:实体类
	/// </summary>
	public class T_criterion
	{
		#region Model
		private decimal _id;
		private string _criterion_title;
		private string _criterion_file;
		private string _criterion_unit;
		private string _criterion_person;
		private string _scriterion_tel;
		private decimal _record_id;
		public decimal ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string CRITERION_TITLE
		{
			set{ _criterion_title=value;}
			get{return _criterion_title;}
		}
		public string CRITERION_FILE
		{
			set{ _criterion_file=value;}
			get{return _criterion_file;}
		}
		public string CRITERION_UNIT
		{
			set{ _criterion_unit=value;}
			get{return _criterion_unit;}
		}
		public string CRITERION_PERSON
		{
			set{ _criterion_person=value;}
			get{return _criterion_person;}
		}
		public string SCRITERION_TEL
		{
			set{ _scriterion_tel=value;}
			get{return _scriterion_tel;}
		}
		/// <summary>
		/// The property names, including the lower-case record_id and the SCRITERION_TEL spelling,
		/// are the only names the class exposes, so any lookup by name must use them exactly.
		/// </summary>
		public decimal record_id
		{
			set{ _record_id=value;}
			get{return _record_id;}
		}
		#endregion Model
	}
}
