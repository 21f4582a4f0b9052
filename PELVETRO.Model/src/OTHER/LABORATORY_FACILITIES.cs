/*
 * Carries one laboratory facility record as sixteen get/set properties over private fields:
 * fourteen strings and two decimals. No setter checks or converts its value, so nulls, empty
 * strings and any text pass straight through. Unlike Group, the class is not marked
 * [Serializable].
 */
namespace PELVETRO.Model.OTHER
{
    public class LABORATORY_FACILITIES
    {
		/// <summary>
		/// Both decimal keys, this one and RecordId, read 0 until assigned, so 0 cannot tell an
		/// unset record from one whose key really is 0.
		/// </summary>
		decimal laboratoryFacilitiesId;
		public decimal LaboratoryFacilitiesId
		{
			set{ laboratoryFacilitiesId = value;}
			get{return laboratoryFacilitiesId;}
		}
		string laboratoryFacilitiesName;
		public string LaboratoryFacilitiesName
		{
			set{ laboratoryFacilitiesName = value;}
			get{return laboratoryFacilitiesName;}
		}
		string mainComponents;
		public string MainComponents
		{
			set{ mainComponents = value;}
			get{return mainComponents;}
		}
		string applicationCode;
		public string ApplicationCode
		{
			set{ applicationCode = value;}
			get{return applicationCode;}
		}
		string specifications;
		public string SPECIFICATIONS
		{
			set{ specifications = value;}
			get{return specifications;}
		}
		string functionApplcation;
		public string FunctionApplcation
		{
			set{ functionApplcation = value;}
			get{return functionApplcation;}
		}
		string representativeExperiment;
		public string RepresentativeExperiment
		{
			set{ representativeExperiment = value;}
			get{return representativeExperiment;}
		}
		string technicalConditionCode;
		public string TechnicalConditionCode
		{
			set{ technicalConditionCode = value;}
			get{return technicalConditionCode;}
		}
		string useCondtion;
		public string UseCondtion
		{
			set{ useCondtion = value;}
			get{return useCondtion;}
		}
		/// <summary>
		/// PHONE and TELEPHONE are separate fields. Setting one never changes the other, so callers
		/// must pick which one they read.
		/// </summary>
		string phone;
		public string PHONE
		{
			set{ phone = value;}
			get{return phone;}
		}
		string contact;
		public string CONTACT
		{
			set{ contact = value;}
			get{return contact;}
		}
		string telephone;
		public string TELEPHONE
		{
			set{ telephone = value;}
			get{return telephone;}
		}
		string email;
		public string EMAIL
		{
			set{ email = value;}
			get{return email;}
		}
		/// <summary>
		/// The post code is kept as a string, so leading zeros are kept and no format is enforced.
		/// </summary>
		string postCode;
		public string PostCode
		{
			set{ postCode = value;}
			get{return postCode;}
		}
		string address;
		public string ADDRESS
		{
			set{ address = value;}
			get{return address;}
		}
		decimal recordId;
		public decimal RecordId
		{
			set{ recordId = value;}
			get{return recordId;}
		}
	}
}
