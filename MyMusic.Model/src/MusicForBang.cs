/*
 * Links one music ID to one list ID as a row of an intermediate table, with its own MfbID and
 * creation time. It stores the numbers only and checks neither side.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// MusicForBang:popbang音乐中间表实体类
	/// </summary>
	[Serializable]
	public partial class MusicForBang
	{
		public MusicForBang()
		{}
		#region Model
		private int _id;
		private int? _mfbid;
		private int? _musicid;
		private int? _bangtypeid;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? MfbID
		{
			set{ _mfbid=value;}
			get{return _mfbid;}
		}
		public int? MusicID
		{
			set{ _musicid=value;}
			get{return _musicid;}
		}
		public int? BangListID
		{
			set{ _bangtypeid=value;}
			get{return _bangtypeid;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
