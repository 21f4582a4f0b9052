/*
 * Holds one file record: decimal FILEID and SID, three strings for name, path and type, and a
 * DateTime; each property only reads or writes its private field.
 */
using System;

namespace PELVETRO.Model.Science
{	
	 public class datafile_mod
	{
		private decimal _FILEID; 
		/// <summary>
		/// 文件ID
		/// </summary>
		public decimal FILEID
		{ 
			get{ return _FILEID;} 
			set{ _FILEID=value;} 
		} 

		private decimal _SID; 
		/// <summary>
		/// 记录ID
		/// </summary>
		public decimal SID
		{ 
			get{ return _SID;} 
			set{ _SID=value;} 
		} 

		private string _FILENAME; 
		/// <summary>
		/// 文件名称
		/// </summary>
		public string FILENAME
		{ 
			get{ return _FILENAME;} 
			set{ _FILENAME=value;} 
		} 

		/// <summary>
		/// FILEPATH is stored as given; no path joining or existence check happens here.
		/// </summary>
		private string _FILEPATH; 
		/// <summary>
		/// 文件保存路径
		/// </summary>
		public string FILEPATH
		{ 
			get{ return _FILEPATH;} 
			set{ _FILEPATH=value;} 
		} 

		private string _FILETYPE; 
		/// <summary>
		/// 文件类型
		/// </summary>
		public string FILETYPE
		{ 
			get{ return _FILETYPE;} 
			set{ _FILETYPE=value;} 
		} 

		/// <summary>
		/// Unset, FILEDATE reads as DateTime.MinValue.
		/// </summary>
		private DateTime _FILEDATE; 
		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime FILEDATE
		{ 
			get{ return _FILEDATE;} 
			set{ _FILEDATE=value;} 
		} 

	}
}
