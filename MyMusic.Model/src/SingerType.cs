/*
 * Names a singer category and gives it an optional sort number. SortNum is nullable, so an unset
 * value reads null, and any ordering by it must decide where nulls go.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// SingerType:歌手类型实体类
	/// </summary>
	[Serializable]
	public partial class SingerType
	{
		public SingerType()
		{}
		#region Model
		private int _id;
		private int? _singertypeid;
		private string _singertypename;
		private int? _sortnum;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
        public int? SingerTypeID
        {
            set { _singertypeid = value; }
            get { return _singertypeid; }
        }
		public string SingerTypeName
		{
			set{ _singertypename=value;}
			get{return _singertypename;}
		}
		public int? SortNum
		{
			set{ _sortnum=value;}
			get{return _sortnum;}
		}
		#endregion Model

	}
}
