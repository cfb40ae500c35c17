/*
 * Reads and writes import and label settings in a SQL Server database through one SqlConnection
 * and one reusable SqlCommand per Setting instance. Each method resets the command's text, type
 * and connection, opens the connection, runs one statement, and closes the connection in a finally
 * block so it is not left open when the statement throws. Read methods load the whole result into
 * a DataTable. Write methods call stored procedures with named parameters and return 1 once the
 * call completes. The static ID and flag are shared by all instances.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Data_Worker
{
    class Setting
    {

        /// <summary>
        /// Opened and closed inside each method, so it stays closed between calls; one instance can
        /// run its methods one after another, but not two at once.
        /// </summary>
        SqlConnection Con;
        /// <summary>
        /// Reused by every method, so each one resets CommandText and CommandType. Otherwise a text
        /// query run after a stored-procedure call would still carry the StoredProcedure type.
        /// </summary>
        SqlCommand Command;
        /// <summary>
        /// Static backing field for Setting_ID, so a value set through the property is seen by
        /// every instance.
        /// </summary>
        static int Setting_id;

        public Setting()
        {
            // Each Setting built takes its connection string from a new Connection object.
            Connection con = new Connection();
            Con = new SqlConnection(con.ConnectionString());
            Command = new SqlCommand();
        }

        public static int Setting_ID
        {
            set { Setting_id = value; }
            get { return Setting_id; }
        }
        /// <summary>
        /// Public static field starting at 0 and shared across all instances.
        /// </summary>
        public static int Delete_PLU_ON_Scale = 0;

        public DataTable QuerySettings()
        {
            DataTable dt = new DataTable();
            Command.CommandText = "Select * from Import_Setting";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            // Opened before the try, so if Open throws, the finally is not reached; in that case
            // there is no open connection to close.
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                // Load reads every row of Import_Setting into the table. With no rows, the table
                // comes back empty but keeps its columns.
                dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return dt;
        }

        public string Query_MultiSection()
        {
            DataTable dt = new DataTable();
            Command.CommandText = "select * from Settings";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            // Only the first row's MultiSection value is used; with two Settings rows, the second
            // is ignored. With no rows the method returns null, while a DBNull value in the first
            // row becomes an empty string through ToString.
            if (dt.Rows.Count != 0)
            {
                return dt.Rows[0]["MultiSection"].ToString();
            }
            else
            return null;

        }


        /// <summary>
        /// Runs the same query as Query_MultiSection but returns every row and column.
        /// </summary>
        public DataTable Settings()
        {
            DataTable dt = new DataTable();
            Command.CommandText = "Select * from Settings";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return dt;
        }
    
        public DataTable Get_Customer()
        {
            DataTable dt = new DataTable();
            Command.CommandText = "Select Customer_Name from Import_Setting";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return dt;  
        }

        public int Import(int Import_Setting_ID, string Import_Path, string File_Type, string Customer_Name)
        {
            Command.CommandText = "Import";
            Command.CommandType = CommandType.StoredProcedure;
            // Cleared first because the shared command keeps the parameters from its previous
            // stored-procedure call, and these would otherwise be sent again.
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Import_Setting_ID", Import_Setting_ID);
            Command.Parameters.AddWithValue("@Import_Path", Import_Path);
            Command.Parameters.AddWithValue("@File_Type", File_Type);
            Command.Parameters.AddWithValue("@Customer_Name", Customer_Name);
            Con.Open();
            try
            {
                Command.Connection = Con;
                Command.ExecuteNonQuery();
            }
            finally
            {
                Con.Close();
            }
            // Returns 1 whenever ExecuteNonQuery returns, whatever the row count. A failure
            // reaches the caller as an exception rather than as a different value.
            return 1;
        }

        /// <summary>
        /// SqlClient binds stored-procedure parameters by name, so the order in the list does not
        /// matter, but each of the nineteen names must match a parameter of Update_Setting.
        /// </summary>
        public int Update_Setting(int Settings_ID, string Type, int Barcode_Format, int Use_By_Date, int Use_By_Date_Print, int Label_Format, int Font, string Flag, int Sell_By_Date, int Sell_By_Date_Print, int Pack_Time, int Pack_Time_Print, int Sell_By_Time, int Sell_By_Time_Print, int Image1, int Image2, int Image3, int Image4, int Import_Setting_ID_FK)
        {
            Command.CommandText = "Update_Setting";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Settings_ID", Settings_ID);
            Command.Parameters.AddWithValue("@Type", Type);
            Command.Parameters.AddWithValue("@Barcode_Format", Barcode_Format);
            Command.Parameters.AddWithValue("@Use_By_Date", Use_By_Date);
            Command.Parameters.AddWithValue("@Use_By_Date_Print", Use_By_Date_Print);
            Command.Parameters.AddWithValue("@Label_Format", Label_Format);
            Command.Parameters.AddWithValue("@Font", Font);
            Command.Parameters.AddWithValue("@Flag", Flag);
            Command.Parameters.AddWithValue("@Sell_By_Date", Sell_By_Date);
            Command.Parameters.AddWithValue("@Sell_By_Date_Print", Sell_By_Date_Print);
            Command.Parameters.AddWithValue("@Pack_Time", Pack_Time);
            Command.Parameters.AddWithValue("@Pack_Time_Print", Pack_Time_Print);
            Command.Parameters.AddWithValue("@Sell_By_Time", Sell_By_Time);
            Command.Parameters.AddWithValue("@Sell_By_Time_Print", Sell_By_Time_Print);
            Command.Parameters.AddWithValue("@Image1", Image1);
            Command.Parameters.AddWithValue("@Image2", Image2);
            Command.Parameters.AddWithValue("@Image3", Image3);
            Command.Parameters.AddWithValue("@Image4", Image4);
            Command.Parameters.AddWithValue("@Import_Setting_ID_FK", Import_Setting_ID_FK);
            Con.Open();
            try
            {
                Command.Connection = Con;
                Command.ExecuteNonQuery();
            }
            finally
            {
                Con.Close();
            }
            // As in Import, 1 only means the procedure call did not throw.
            return 1;

        }

      
    }
}
