/*
 * Describes one track: its names, host and file details, the IDs of its singer and special,
 * playback and lyric text, and two extra members. Singer holds a whole Singer object that starts
 * as a fresh empty instance. LanguageName is computed from Language each time it is read. Because
 * the class is [Serializable] and keeps a Singer field, Singer and the SingerType inside it must
 * stay serializable too.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Music:音乐实体类
	/// </summary>
	[Serializable]
	public partial class Music
	{
		public Music()
		{}
		#region Model
		private int _id;
		private int? _musicid;
        private string _musicname;
		private string _pinyinname;
		private string _defaultcode;
		/// <summary>
		/// HostID, SingerID and SpecialID are plain numbers; nothing here loads or checks the
		/// matching Host, Singer or Special.
		/// </summary>
		private int? _hostid;
		private string _codetype;
		private string _filename;
		private int? _singerid;
		private int? _specialid;
		private int? _language;
		private int? _shownum;
		private string _playurl;
		private string _lrccontent;
		private string _textcontent;
		private bool _islocal;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? MusicID
		{
			set{ _musicid=value;}
			get{return _musicid;}
		}
		public string MusicName
		{
            set { _musicname = value; }
            get { return _musicname; }
		}
		public string PinYinName
		{
			set{ _pinyinname=value;}
			get{return _pinyinname;}
		}
		public string DefaultCode
		{
			set{ _defaultcode=value;}
			get{return _defaultcode;}
		}
		public int? HostID
		{
			set{ _hostid=value;}
			get{return _hostid;}
		}
		public string CodeType
		{
			set{ _codetype=value;}
			get{return _codetype;}
		}
		public string FileName
		{
			set{ _filename=value;}
			get{return _filename;}
		}
		public int? SingerID
		{
			set{ _singerid=value;}
			get{return _singerid;}
		}
		public int? SpecialID
		{
			set{ _specialid=value;}
			get{return _specialid;}
		}
		public int? Language
		{
			set{ _language=value;}
			get{return _language;}
		}
		public int? ShowNum
		{
			set{ _shownum=value;}
			get{return _shownum;}
		}
		public string PlayUrl
		{
			set{ _playurl=value;}
			get{return _playurl;}
		}
		public string LrcContent
		{
			set{ _lrccontent=value;}
			get{return _lrccontent;}
		}
		public string TextContent
		{
			set{ _textcontent=value;}
			get{return _textcontent;}
		}
		public bool IsLocal
		{
			set{ _islocal=value;}
			get{return _islocal;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

        #region 扩展属性

        /// <summary>
        /// Starts as an empty Singer, which in turn builds its own SingerType, so
        /// music.Singer.SingerType is non-null unless a caller assigns null. This object is
        /// separate from SingerID, and setting one does not update the other.
        /// </summary>
        private Singer _singer = new Singer();
        public Singer Singer
        {
            set { _singer = value; }
            get { return _singer; }
        }

        private string _languagename = "";
        /// <summary>
        /// The getter derives its text from _language on every read. If Language is null or 0, it
        /// yields "其他"; any other value, for example 3, is passed to Common.Utils.GetLanguage.
        /// </summary>
        public string LanguageName
        {
            set { _languagename = value; }
            get { return _language != null && _language != 0 ? Common.Utils.GetLanguage(_language.Value) : "其他"; }
        }
	    #endregion

	}
}
