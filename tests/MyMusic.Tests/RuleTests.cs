/*
 * Checks helper and model rules that run with no database or web server. Each test feeds a small
 * literal input through one static helper or model property and compares the exact output.
 */
using Common;
using MyMusic.AppClass;
using Xunit;

namespace MyMusic.Tests
{
    /// <summary>
    /// Rules that need no database or site.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void ChkSQLDoublesQuotesAndTurnsNullIntoEmpty()
        {
            Assert.Equal("it''s ''x''", Utils.ChkSQL("it's 'x'"));
            Assert.Equal("", Utils.ChkSQL(null));
        }

        [Fact]
        public void LanguageNameFollowsGetLanguage()
        {
            MyMusic.Model.Special special = new MyMusic.Model.Special();
            // A new Special with no Language set reads as the fallback name, and so do 0 and an
            // unknown code such as 99 on Music.
            Assert.Equal("其他", special.LanguageName);
            special.Language = 0;
            Assert.Equal("其他", special.LanguageName);
            special.Language = 2;
            Assert.Equal("粤语", special.LanguageName);
            MyMusic.Model.Music music = new MyMusic.Model.Music();
            music.Language = 99;
            Assert.Equal("其他", music.LanguageName);
        }

        [Fact]
        public void RemarkReadsNewlinesAsBreaks()
        {
            MyMusic.Model.Singer singer = new MyMusic.Model.Singer();
            Assert.Null(singer.Remark);
            // Only the \n is turned into <br>, so a \r\n pair keeps its \r in front of the break.
            singer.Remark = "a\r\nb\nc";
            Assert.Equal("a\r<br>b<br>c", singer.Remark);
        }

        [Fact]
        public void PinyinInitialsUnderGB2312()
        {
            // Chinese characters become their initials under GB2312, while ASCII letters, digits
            // and hyphens pass through unchanged; the space in the second case comes out as *.
            Assert.Equal("zjl-2", Utility.GetPYString("周杰伦-2"));
            Assert.Equal("z*xy", Utility.GetPYString("张 学友"));
        }

        [Fact]
        public void MobileISPByPrefix()
        {
            // The prefixes 130, 139 and 188 map to the codes 1, 0 and 2.
            Assert.Equal(1, Utility.GetMobileISP("13012345678"));
            Assert.Equal(0, Utility.GetMobileISP("13912345678"));
            Assert.Equal(2, Utility.GetMobileISP("18812345678"));
        }

        [Fact]
        public void FaceCodesBecomeImages()
        {
            // Only a known code such as [xh] is expanded into an image tag from the face folder;
            // an unknown bracketed code like [no] stays as text.
            Assert.Equal("hi <img src=\"/Templets/default/Images/face/xh.gif\"> [no]", Utility.ReplaceContent("hi [xh] [no]"));
        }

        [Fact]
        public void HideIPMasksTheLastPart()
        {
            // Only the last octet is replaced, by a single *.
            Assert.Equal("192.168.1.*", Utility.HideIP("192.168.1.20"));
        }
    }
}
