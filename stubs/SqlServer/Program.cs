// Stand-in for Microsoft SQL Server, which can't be had here: a small TDS 7.4 server on 127.0.0.1:1433
// that Mono's System.Data.SqlClient talks to unchanged. Each database is a SQLite file in the data folder,
// made from the schema file on first use. Usage: mono SqlServer.exe <data folder> <schema file>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class Program
    {
        private static string dataFolder;
        private static string schema;
        public static readonly object Lock = new object();
        private static Dictionary<string, SqliteConnection> databases = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);

        public static void Main(string[] args)
        {
            dataFolder = args[0];
            schema = args[1];
            Directory.CreateDirectory(dataFolder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client.GetStream()).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// The open SQLite file of a database, made from the schema when it isn't there yet.
        /// </summary>
        public static SqliteConnection Open(string name)
        {
            SqliteConnection conn;
            if (!databases.TryGetValue(name, out conn))
            {
                string file = Path.Combine(dataFolder, name + ".db");
                bool isNew = !File.Exists(file);
                conn = new SqliteConnection("Data Source=" + file);
                conn.Open();
                if (isNew)
                {
                    string sql = Regex.Replace(File.ReadAllText(schema), @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER PRIMARY KEY", RegexOptions.IgnoreCase);
                    new SqliteCommand(sql, conn).ExecuteNonQuery();
                }
                databases[name] = conn;
            }
            return conn;
        }

        /// <summary>
        /// backup: a copy of the database file; restore: that copy put back as the database.
        /// </summary>
        public static void BackupOrRestore(bool backup, string name, string path)
        {
            if (backup)
            {
                File.Delete(path);
                SqliteCommand cmd = new SqliteCommand("VACUUM INTO @path", Open(name));
                cmd.Parameters.AddWithValue("@path", path);
                cmd.ExecuteNonQuery();
            }
            else
            {
                Open(name).Close();
                databases.Remove(name);
                File.Copy(path, Path.Combine(dataFolder, name + ".db"), true);
            }
        }
    }
}
