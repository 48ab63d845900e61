/*
 * Describes a singer: names, photo path, a singer type ID and counters, a remark and a creation
 * time. Remark is turned into HTML line breaks on every read, while the stored value keeps its raw
 * newlines. SingerType holds a whole SingerType object that starts empty, so each new Singer also
 * creates one SingerType.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Singer:歌手实体类
	/// </summary>
	[Serializable]
	public partial class Singer
	{
        public Singer() { }
        #region Model
        private int _id;
        private int? _singerid;
        private string _singername;
        private string _singerenname;
        private string _singerphoto;
		private string _defaultcode;
		private int? _singertypeid;
		private int? _shownum;
		/// <summary>
		/// Buck and Hold are nullable ints stored exactly as given; nothing here computes or bounds
		/// them.
		/// </summary>
		private int? _buck;
		private int? _hold;
		private string _remark;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? SingerID
		{
			set{ _singerid=value;}
			get{return _singerid;}
		}
		public string SingerName
		{
            set { _singername = value; }
            get { return _singername; }
		}
        public string SingerEnName
        {
            set { _singerenname = value; }
            get { return _singerenname; }
        }
		public string SingerPhoto
		{
			set{ _singerphoto=value;}
			get{return _singerphoto;}
		}
		public string DefaultCode
		{
			set{ _defaultcode=value;}
			get{return _defaultcode;}
		}
		public int? SingerTypeID
		{
			set{ _singertypeid=value;}
			get{return _singertypeid;}
		}
		public int? ShowNum
		{
			set{ _shownum=value;}
			get{return _shownum;}
		}
		public int? Buck
		{
			set{ _buck=value;}
			get{return _buck;}
		}
		public int? Hold
		{
			set{ _hold=value;}
			get{return _hold;}
		}
		public string Remark
		{
            set { _remark = value; }
            // Replace runs on each get, so "a\nb" reads back as "a<br>b" while _remark still holds
            // the newline. A null remark stays null instead of throwing.
            get { return _remark == null ? null : _remark.Replace("\n", "<br>"); }
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
        #endregion Model

        #region 扩展属性

        private SingerType _singertype = new SingerType();
        public SingerType SingerType
        {
            set { _singertype = value; }
            get { return _singertype; }
        }
        #endregion

	}
}
