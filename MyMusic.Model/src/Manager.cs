/*
 * Stores an administrator's name, password string, last login time, last address and creation time
 * as plain properties with no checks.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Manager:后台管理员实体类
	/// </summary>
	[Serializable]
	public partial class Manager
	{
		public Manager()
		{}
		#region Model
		private int _id;
		private string _managername;
		private string _password;
		private DateTime? _lastlogin;
		private string _lastip;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string ManagerName
		{
			set{ _managername=value;}
			get{return _managername;}
		}
		public string PassWord
		{
			set{ _password=value;}
			get{return _password;}
		}
		/// <summary>
		/// LastLogin and LastIP have independent setters, and updating one does not touch the
		/// other. A caller recording a login must therefore set both itself.
		/// </summary>
		public DateTime? LastLogin
		{
			set{ _lastlogin=value;}
			get{return _lastlogin;}
		}
		public string LastIP
		{
			set{ _lastip=value;}
			get{return _lastip;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
