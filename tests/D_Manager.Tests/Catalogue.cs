/*
 * Makes catalogue databases for the tests. Schema finds the schema script, NewFolder gives a
 * unique temp folder, and Create writes an SQLite file named D_Manager.mdb there from the schema
 * plus any extra SQL. Scalar reads one value back from such a file.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace D_Manager.Tests
{
    using File = System.IO.File;

    /// <summary>A folder of the test's own with a catalogue made from src/D_Manager.sql.</summary>
    public static class Catalogue
    {
        public static string Schema
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "src", "D_Manager.sql"))) dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "src", "D_Manager.sql");
            }
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Makes the catalogue file and runs the given SQL on it after the schema.</summary>
        public static string Create(string dir, string sql = "")
        {
            string path = Path.Combine(dir, "D_Manager.mdb");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + path + ";Version=3"))
            {
                con.Open();
                // The extra SQL is appended to the schema text and both run as one command, so
                // inserts such as App.Sample's run after the tables exist.
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Schema) + sql, con)) cmd.ExecuteNonQuery();
            }
            return path;
        }

        public static object Scalar(string path, string sql)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + path + ";Version=3"))
            {
                con.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, con)) return cmd.ExecuteScalar();
            }
        }
    }
}
