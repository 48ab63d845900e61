/*
 * Pairs an object ID with an object type number as a plain property bag. Every field except ID is
 * nullable, so unset values read as null rather than 0.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// CommendObj:推荐对象实体类
	/// </summary>
	[Serializable]
	public partial class CommendObj
	{
		public CommendObj()
		{}
		#region Model
		private int _id;
		private int? _objid;
		private int? _objtype;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? ObjID
		{
			set{ _objid=value;}
			get{return _objid;}
		}
		public int? ObjType
		{
			set{ _objtype=value;}
			get{return _objtype;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
