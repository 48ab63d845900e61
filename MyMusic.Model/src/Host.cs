/*
 * Describes a server entry by its address, domain and use flag. The class only stores values and
 * does no lookups or checks on HostIP or Domain.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Host:服务器实体类
	/// </summary>
	[Serializable]
	public partial class Host
	{
		public Host()
		{}
		#region Model
		private int _id;
		private int? _hostid;
		private string _hostip;
		private string _domain;
		private bool _isuse;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? HostID
		{
			set{ _hostid=value;}
			get{return _hostid;}
		}
		public string HostIP
		{
			set{ _hostip=value;}
			get{return _hostip;}
		}
		public string Domain
		{
			set{ _domain=value;}
			get{return _domain;}
		}
		/// <summary>
		/// IsUse is a plain bool, so a new Host reads false until a caller sets it.
		/// </summary>
		public bool IsUse
		{
			set{ _isuse=value;}
			get{return _isuse;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
