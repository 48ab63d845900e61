/*
 * Stores a linked site's name and domain string, with its own LinkID and creation time, as plain
 * properties. SiteDomian is kept exactly as assigned, with no URL parsing or checks.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// SiteLink:友情链接实体类
	/// </summary>
	[Serializable]
	public partial class SiteLink
	{
		public SiteLink()
		{}
		#region Model
		private int _id;
		private int? _linkid;
		private string _sitename;
		private string _sitedomian;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? LinkID
		{
			set{ _linkid=value;}
			get{return _linkid;}
		}
		public string SiteName
		{
			set{ _sitename=value;}
			get{return _sitename;}
		}
		public string SiteDomian
		{
			set{ _sitedomian=value;}
			get{return _sitedomian;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
