/*
 * Holds one row of list data as plain get and set properties with no validation. ID and InTop are
 * value types, so they read 0 and false until set, while the nullable fields read null.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// BangList:popbang列表实体类
	/// </summary>
	[Serializable]
	public partial class BangList
	{
		public BangList()
		{}
		#region Model
		private int _id;
		private int? _bangtypeid;
		private string _bangtypename;
		private bool _isshow;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? BangListID
		{
			set{ _bangtypeid=value;}
			get{return _bangtypeid;}
		}
		public string BangListName
		{
			set{ _bangtypename=value;}
			get{return _bangtypename;}
		}
		/// <summary>
		/// InTop reads and writes _isshow, so the property and that field are one value.
		/// </summary>
		public bool InTop
		{
			set{ _isshow=value;}
			get{return _isshow;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
