/*
 * Backs up and restores the database named in the shared connection string by running SQL Server
 * BACKUP and RESTORE from master. DoBackUp writes a dated .bak file into a folder and returns the
 * file name, and DoRest restores from a full file path and returns that path.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using MyMusic.DBUtility; 


namespace MyMusic.DAL
{
    public class BackUpDb
    {
        public string DoBackUp(string path)
        {
            // The name holds only the date, so a second backup on the same day targets the same
            // file, and WITH INIT overwrites it.
            string fileName = "music_" + DateTime.Now.ToString("yyyy-MM-dd") + ".bak";
            SqlConnection conn = new SqlConnection(PubConstant.ConnectionString);
            SqlCommand cmd = new SqlCommand("use master;backup database @name to disk=@path WITH INIT;",conn);
            conn.Open();
            path = path + "\\" + fileName;
            // The target name is the connection's own configured database, read before the batch
            // switches to master.
            cmd.Parameters.AddWithValue("@name",conn.Database);
            cmd.Parameters.AddWithValue("@path", path);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DataException ex)
            {
                throw new DataException(ex.Message, ex);
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }
            return fileName;
        }

        public string DoRest(string path)
        {
            SqlConnection conn = new SqlConnection(PubConstant.ConnectionString);
            // Switching to master moves this session out of the target database, because RESTORE
            // cannot replace a database the session is using, and WITH REPLACE overwrites the
            // existing one.
            SqlCommand cmd = new SqlCommand("use master;restore database @name from disk=@path WITH REPLACE ;", conn);
            conn.Open();
            cmd.Parameters.AddWithValue("@name", conn.Database);
            // Unlike DoBackUp's folder argument, this path must name the .bak file itself.
            cmd.Parameters.AddWithValue("@path", path);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DataException ex)
            {
                throw new DataException(ex.Message, ex);
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }
            return path;
        }

    }
}
