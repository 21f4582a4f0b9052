namespace PELVETRO.Model.OTHER
{	
	 /// <summary>
	 /// The public names are lower case, unlike most classes in this model, apart from Accessories.
	 /// Name-based mapping must match each one exactly.
	 /// </summary>
	 public class T_Paper
	{
		private decimal _p_id; 
		/// <summary>
		/// 主键ID
		/// </summary>
		public decimal p_id
		{ 
			get{ return _p_id;} 
			set{ _p_id=value;} 
		} 

		private string _title; 
		/// <summary>
		/// 题目
		/// </summary>
		public string title
		{ 
			get{ return _title;} 
			set{ _title=value;} 
		} 

		private string _author; 
		/// <summary>
		/// 作者
		/// </summary>
		public string author
		{ 
			get{ return _author;} 
			set{ _author=value;} 
		} 

		private string _content; 
		/// <summary>
		/// 内容
		/// </summary>
		public string content
		{ 
			get{ return _content;} 
			set{ _content=value;} 
		} 

		/// <summary>
		/// Holds a single string, so several attachments would need to share it in some agreed
		/// format.
		/// </summary>
		private string _accessories; 
		/// <summary>
		/// 附件
		/// </summary>
		public string Accessories
		{ 
			get{ return _accessories;} 
			set{ _accessories=value;} 
		} 

		private string _type; 
		/// <summary>
		/// 类型
		/// </summary>
		public string type
		{ 
			get{ return _type;} 
			set{ _type=value;} 
		} 

	}
}
