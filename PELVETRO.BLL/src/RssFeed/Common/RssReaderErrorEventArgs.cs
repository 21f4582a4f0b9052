using System;

namespace PELVETRO.BLL.RssFeed.Common
{
	/// <summary>
	/// Event arguments for RssReader's Error Event.
	/// </summary>
	public class RssReaderErrorEventArgs : EventArgs
	{
		#region Internal Variables
        
		/// <summary>
		/// Null until Message is set; the parameterless constructor leaves it unset.
		/// </summary>
		private string message;
		#endregion

		#region Constructors

		public RssReaderErrorEventArgs()
		{
		}
		#endregion

		#region Getters and Setters
		/// <summary>
		/// The message returned with the Error Event Argument.
		/// </summary>
		public string Message
		{
			get { return message; }
			set { message = value; }
		}
		#endregion
	}
}
