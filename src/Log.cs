/*
 * Writes one row per call into the Logs table. The constructor builds one connection and one
 * command from the string that Connection gives. AddLog reuses both on every call, resetting the
 * text and parameters each time, and opens the connection only around the insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Data_Worker
{
    /// <summary>
    /// Writes the program's log rows into the Logs table.
    /// </summary>
    class Log
    {
        SqlConnection Con;
        SqlCommand Command;

        public Log()
        {
            Connection ConString = new Connection();
            Con = new SqlConnection(ConString.ConnectionString());
            Command = new SqlCommand();
        }

        /// <summary>
        /// Stores one log row. Returns 1 once it is stored; a failure throws.
        /// </summary>
        public int AddLog(int User_ID, string Program, string Action, DateTime Log_Time, string Status, string Details)
        {
            Command.CommandText = "insert into Logs (User_ID_FK, Program, Action, Log_Time, Status, Details) "
                                + "values (@User_ID_FK, @Program, @Action, @Log_Time, @Status, @Details)";
            // Clearing first stops this same command from keeping the parameters of an earlier
            // call in its list.
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@User_ID_FK", User_ID);
            // A null text is stored as an empty string, not as a database null; the same holds for
            // Action, Status and Details.
            Command.Parameters.AddWithValue("@Program", Program ?? "");
            Command.Parameters.AddWithValue("@Action", Action ?? "");
            Command.Parameters.AddWithValue("@Log_Time", Log_Time);
            Command.Parameters.AddWithValue("@Status", Status ?? "");
            Command.Parameters.AddWithValue("@Details", Details ?? "");
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            // The connection is open only between these two lines, so each call opens and closes
            // it again.
            Con.Open();
            Command.ExecuteNonQuery();
            Con.Close();
            return 1;
        }
    }
}
