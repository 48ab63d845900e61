/*
 * Carries one comment's text together with the ID and type number of the object it refers to, an
 * address string and a creation time, all as plain settable properties.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Comment:评论实体类
	/// </summary>
	[Serializable]
	public partial class Comment
	{
		public Comment()
		{}
		#region Model
		private int _id;
		private int? _commentid;
		private string _commentcontent;
		private int? _objid;
		private int? _objtype;
		private string _ipadress;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// CommentID is separate from ID; both are stored exactly as given, and nothing here keeps
		/// them equal.
		/// </summary>
		public int? CommentID
		{
			set{ _commentid=value;}
			get{return _commentid;}
		}
		public string CommentContent
		{
			set{ _commentcontent=value;}
			get{return _commentcontent;}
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
