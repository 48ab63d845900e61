/*
 * Records one action on an object, keyed by object type, object ID, an action number and an
 * address string, with a creation time. Each row is a plain record, and nothing here counts or
 * aggregates them.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Vote:记录用户的访问情况用于统计人气值实体类
	/// </summary>
	[Serializable]
	public partial class Vote
	{
		public Vote()
		{}
		#region Model
		private int _id;
		private int? _objtype;
		private int? _objid;
		private int? _action;
		private string _ipadress;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? ObjType
		{
			set{ _objtype=value;}
			get{return _objtype;}
		}
		public int? ObjID
		{
			set{ _objid=value;}
			get{return _objid;}
		}
		public int? Action
		{
			set{ _action=value;}
			get{return _action;}
		}
		public string IPAdress
		{
			set{ _ipadress=value;}
			get{return _ipadress;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
