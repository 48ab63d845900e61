/*
 * Describes a special: its name, photo, style, singer and singer type IDs, issue details, counter,
 * remark, language and creation time. Like Music, it carries a Singer object that starts empty and
 * a LanguageName computed from Language on each read. Like Singer, it converts Remark newlines to
 * <br> when the remark is read.
 */
using System;

namespace MyMusic.Model
{
	/// <summary>
	/// Special:专辑实体类
	/// </summary>
	[Serializable]
	public partial class Special
	{
		public Special()
		{}
		#region Model
		private int _id;
        private int? _specialid;
        private string _specialname;
		private string _specialphoto;
		private string _specialstyle;
		/// <summary>
		/// SingerID and the Singer object are separate; setting one does not update the other.
		/// </summary>
		private int? _singerid;
		private int? _singertypeid;
		private DateTime? _issuingdate;
		private string _issue;
		private int? _shownum;
		private string _remark;
		private int? _language;
		private DateTime? _createdate;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? SpecialID
		{
			set{ _specialid=value;}
			get{return _specialid;}
		}
		public string SpecialName
		{
            set { _specialname = value; }
            get { return _specialname; }
		}
		public string SpecialPhoto
		{
			set{ _specialphoto=value;}
			get{return _specialphoto;}
		}
		public string SpecialStyle
		{
			set{ _specialstyle=value;}
			get{return _specialstyle;}
		}
		public int? SingerID
		{
			set{ _singerid=value;}
			get{return _singerid;}
		}
		public int? SingerTypeID
		{
			set{ _singertypeid=value;}
			get{return _singertypeid;}
		}
		public DateTime? IssuingDate
		{
			set{ _issuingdate=value;}
			get{return _issuingdate;}
		}
		public string Issue
		{
			set{ _issue=value;}
			get{return _issue;}
		}
		public int? ShowNum
		{
			set{ _shownum=value;}
			get{return _shownum;}
		}
		public string Remark
		{
            set { _remark = value; }
            // The stored remark keeps its raw newlines. Each read returns a string with every "\n"
            // replaced by "<br>", or null when no remark was set.
            get { return _remark == null ? null : _remark.Replace("\n", "<br>"); }
		}
		public int? Language
		{
			set{ _language=value;}
			get{return _language;}
		}
		public DateTime? CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

        #region 扩展属性

        private Singer _singer = new Singer();
        public Singer Singer
        {
            set { _singer = value; }
            get { return _singer; }
        }

        private string _languagename = "";
        public string LanguageName
        {
            set { _languagename = value; }
            // A Language of null or 0 gives "其他"; any other number goes through
            // Common.Utils.GetLanguage on each read.
            get { return _language != null && _language != 0 ? Common.Utils.GetLanguage(_language.Value) : "其他"; }
        }

        #endregion

	}
}
