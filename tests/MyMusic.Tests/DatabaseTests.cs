/*
 * Runs the project's data layer and helpers against a live database. A backup goes to a fresh temp
 * folder, and the Music table is then emptied and seeded to check the next-code rule. The restore
 * must return the table to its backed-up state. The assembly attribute turns off parallel runs
 * because these tests and the site tests change the same database. Count reads one scalar and is
 * also used by SiteTests.
 */
using System.Data;
using System.IO;
using Common;
using MyMusic.AppClass;
using MyMusic.DAL;
using MyMusic.DBUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyMusic.Tests
{
    /// <summary>
    /// The project's own code against the SQL Server stand-in that ./run.sh test starts.
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void BackUpThenRestoreBringsRowsBackAndGenCodeCounts()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            BackUpDb db = new BackUpDb();
            string name = db.DoBackUp(folder);
            Assert.Equal("music_" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".bak", name);
            Assert.True(File.Exists(Path.Combine(folder, name)));
            int count = Count("select count(1) from Music");

            DbHelperSQL.ExecuteSql("delete from Music");
            // With the table empty GenCode gives "1"; after MusicID 41 is inserted it gives "42",
            // one past the highest value in that column.
            Assert.Equal("1", Utils.GenCode("Music", "MusicID"));
            DbHelperSQL.ExecuteSql("insert into Music(MusicID) values (@MusicID)", new System.Data.SqlClient.SqlParameter("@MusicID", 41));
            Assert.Equal("42", Utils.GenCode("Music", "MusicID"));

            // The restore must undo both the delete and the insert, so the row count comes back
            // and MusicID 41 is gone again.
            db.DoRest(Path.Combine(folder, name));
            Assert.Equal(count, Count("select count(1) from Music"));
            Assert.Equal(0, Count("select count(1) from Music where MusicID=41"));
        }

        [Fact]
        public void PageViewGivesThePageAndCounts()
        {
            int records, pages;
            // Both the page size and the page number are 2 here. The filter keeps 3 rows, which
            // makes 2 pages, so the second page holds only the row with MusicID 3.
            DataSet ds = Utility.function_PageView("Music", "ID", 2, 2, "MusicID,MusicName", "MusicID", "MusicID<=3", out records, out pages);
            Assert.Equal(3, records);
            Assert.Equal(2, pages);
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal(3, ds.Tables[0].Rows[0]["MusicID"]);
        }

        public static int Count(string sql)
        {
            return System.Convert.ToInt32(DbHelperSQL.Query(sql).Tables[0].Rows[0][0]);
        }
    }
}
