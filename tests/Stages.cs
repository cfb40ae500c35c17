using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Data_Worker.Tests
{
    /// <summary>
    /// Runs Main's stages the way the program joins them (Main_Load, then the timers' Tick handlers
    /// in order) in a run folder of their own, against the Scales_Cloud database that db.sh loads.
    /// </summary>
    static class Stages
    {
        const string Database = "Server=localhost;Database=Scales_Cloud;User ID=Scales_Cloud_Admin;Password=<password>";
        public static readonly string Data = Path.Combine(Root(), "tests", "data");

        static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "TWS")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>
        /// Empties the tables, stores the settings, fonts, groups (code 12 is group 5) and scale
        /// models the jobs read, names the customer and its file, and makes a new run folder that
        /// holds Config/TWS and becomes the working directory. Returns the file's path.
        /// </summary>
        public static string Prepare(string customer, string fileName)
        {
            string folder = Path.Combine(Path.GetTempPath(), "dw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Config"));
            File.Copy(Path.Combine(Root(), "stubs", "TWS"), Path.Combine(folder, "Config", "TWS"));
            Environment.CurrentDirectory = folder;
            string file = Path.Combine(folder, fileName);
            Execute("delete from PLU; delete from Logs; delete from Import_Setting; delete from Settings; "
                + "delete from Font_Settings; delete from Main_Group; delete from Scales; delete from Scale_Model; "
                + "insert into Settings values (1, 1, 1, 1, 1, 7, '21', 1, 3, 0, '2D4P'); "
                + "insert into Font_Settings values (1, 1,2,3, 1,2,3, 1,2,3, 1,2,3, 1,2,3, 1,2,3, 1,2,3, 1,2,3); "
                + "insert into Main_Group values (997, 997, 'Default'), (5, 12, 'Meat'); "
                + "insert into Scale_Model values (1, 'SM100'), (2, 'SM5500'), (3, 'SM120'); "
                + "insert into Import_Setting values (1, @file, 'File', @customer);", file, customer);
            Upload.Upload_IPS1 = null;
            Data_Worker.Import.Imported_Count1 = 0;
            return file;
        }

        public static void Execute(string sql, string file = null, string customer = null)
        {
            using (MySqlConnection con = new MySqlConnection(Database))
            using (MySqlCommand command = new MySqlCommand(sql, con))
            {
                command.Parameters.AddWithValue("@file", file);
                command.Parameters.AddWithValue("@customer", customer);
                con.Open();
                command.ExecuteNonQuery();
            }
        }

        public static DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            using (MySqlConnection con = new MySqlConnection(Database))
            using (MySqlCommand command = new MySqlCommand(sql, con))
            {
                con.Open();
                table.Load(command.ExecuteReader());
            }
            return table;
        }

        /// <summary>
        /// The window as the program opens it: Main_Load has run.
        /// </summary>
        public static Main Start()
        {
            Main main = new Main();
            Call(main, "Main_Load");
            return main;
        }

        /// <summary>
        /// Runs one stage; true when it handed on to the next (timer), false when to timer4.
        /// </summary>
        public static bool Tick(Main main, int timer)
        {
            Call(main, "timer" + timer + "_Tick");
            return !Enabled(main, 4);
        }

        /// <summary>
        /// Imports the prepared file through timer1 and timer2 and asserts that both handed on.
        /// </summary>
        public static void RunImport(Main main)
        {
            Assert.True(Tick(main, 1), Logs());
            Assert.True(Enabled(main, 2));
            Assert.True(Tick(main, 2), Logs());
            Assert.True(Enabled(main, 3));
        }

        /// <summary>
        /// The stored products as "code:price:group" in code order.
        /// </summary>
        public static string Products()
        {
            string text = "";
            foreach (DataRow row in Query("select PLU_Code, Unit_Price, Main_Group_ID_FK from PLU order by PLU_Code, PLU_ID").Rows)
            {
                text += (text == "" ? "" : " ") + row[0] + ":" + row[1] + ":" + row[2];
            }
            return text;
        }

        /// <summary>
        /// The data file has left its place for the archive, which Move_File* name
        /// C:\Scales_Cloud\dataFile\<time> and which lands in the run folder.
        /// </summary>
        public static void AssertArchived(string file)
        {
            Assert.False(File.Exists(file));
            Assert.Single(Directory.GetFiles(Environment.CurrentDirectory), name => name.Contains("Scales_Cloud"));
        }

        public static bool Enabled(Main main, int timer)
        {
            FieldInfo field = typeof(Main).GetField("timer" + timer, BindingFlags.NonPublic | BindingFlags.Instance);
            return ((Timer)field.GetValue(main)).Enabled;
        }

        public static string Logs()
        {
            string text = "";
            foreach (DataRow row in Query("select Action, Status, Details from Logs order by Log_ID").Rows)
            {
                text += row[0] + " | " + row[1] + " | " + row[2] + "\n";
            }
            return text;
        }

        static void Call(Main main, string handler)
        {
            typeof(Main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, EventArgs.Empty });
        }
    }
}
