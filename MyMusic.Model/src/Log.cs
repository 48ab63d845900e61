/*
 * Holds one log record as free-form strings for page, action, action type, IP, user info and other
 * data, plus a nullable timestamp. Nothing here formats or limits those strings.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Log:日志实体类
	/// </summary>
	[Serializable]
	public partial class Log
	{
		public Log()
		{}
		#region Model
		private int _id;
		private DateTime? _dat;
        private string _page;
		private string _act;
		private string _acttype;
		private string _ip;
		private string _userinfo;
		private string _other;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// DAT is nullable, so a record built without it carries null rather than
		/// DateTime.MinValue.
		/// </summary>
		public DateTime? DAT
		{
			set{ _dat=value;}
			get{return _dat;}
		}
		public string Page
		{
            set { _page = value; }
            get { return _page; }
		}
		public string Act
		{
			set{ _act=value;}
			get{return _act;}
		}
		public string ActType
		{
			set{ _acttype=value;}
			get{return _acttype;}
		}
		public string IP
		{
			set{ _ip=value;}
			get{return _ip;}
		}
		public string UserInfo
		{
			set{ _userinfo=value;}
			get{return _userinfo;}
		}
		public string Other
		{
			set{ _other=value;}
			get{return _other;}
		}
		#endregion Model

	}
}
