/*
 * Reads and writes the font settings for several scale types, stored as a single row of the
 * Font_Settings table. Edit_Font_Settings sends 24 integer values plus a settings key to a stored
 * procedure. QueryScale_Fonts loads the whole table, and Get_Fonts takes its first row and turns
 * each value into a zero-padded string in process-wide static fields. Every method reuses the
 * instance's one connection and one command. Each call opens the connection just before executing
 * and closes it afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Data_Worker
{
    class Scales_Font
    {

        /// <summary>
        /// Created once per instance and shared by every method, so calls on one instance must not
        /// overlap.
        /// </summary>
        SqlConnection Con;
        SqlCommand Command;
        /// <summary>
        /// Static codes shared by all code in the process; they stay null until Get_Fonts has run
        /// once. Each line holds the Commodity, SP and Ingrd values for one scale type.
        /// </summary>
        public static string Font_SM100_Commodity, Font_SM100_SP, Font_SM100_Ingrd;
        public static string Font_SM300_Commodity, Font_SM300_SP, Font_SM300_Ingrd;
        public static string Font_SM500_Commodity, Font_SM500_SP, Font_SM500_Ingrd;
        public static string Font_SM5500_Commodity, Font_SM5500_SP, Font_SM5500_Ingrd;
        public static string Font_DPS_Commodity, Font_DPS_SP, Font_DPS_Ingrd;
        public static string Font_5300_Commodity, Font_5300_SP, Font_5300_Ingrd;
        public static string Font_SM120_Commodity, Font_SM120_SP, Font_SM120_Ingrd;
        public static string Font_MS_Commodity, Font_MS_SP, Font_MS_Ingrd;

        public Scales_Font()
        {
            // The connection string is read once, when the instance is built, from
            // Connection.ConnectionString().
            Connection Conn = new Connection();
            Con = new SqlConnection(Conn.ConnectionString());
            Command = new SqlCommand();
        }

        /// <summary>
        /// Passes the settings key and all 24 values to the Edit_Font_Settings stored procedure in
        /// one call. Nothing is caught here, so any database failure comes back as an exception;
        /// otherwise the result is always 1.
        /// </summary>
        public Int32 Edit_Font_Settings(int Settings_ID_FK, int SM100_Commodity, int SM100_SP, int SM100_Ingrd, int SM300_Commodity, int SM300_SP, int SM300_Ingrd, int SM500_Commodity, int SM500_SP, int SM500_Ingrd, int SM5500_Commodity, int SM5500_SP, int SM5500_Ingrd, int DPS_Commodity, int DPS_SP, int DPS_Ingrd, int SM5300_Commodity, int SM5300_SP, int SM5300_Ingrd, int SM120_Commodity, int SM120_SP, int SM120_Ingrd, int MS_Commodity, int MS_SP, int MS_Ingrd)
        {
            Command.CommandText = "Edit_Font_Settings";
            Command.CommandType = CommandType.StoredProcedure;
            // Needed because Command is shared, so parameters from an earlier call would otherwise
            // be sent again alongside the new ones.
            Command.Parameters.Clear();
            // 7od l parametres 
            Command.Parameters.AddWithValue("@Settings_ID_FK", Settings_ID_FK);
            Command.Parameters.AddWithValue("@SM100_Commodity", SM100_Commodity);
            Command.Parameters.AddWithValue("@SM100_SP", SM100_SP);
            Command.Parameters.AddWithValue("@SM100_Ingrd", SM100_Ingrd);
            Command.Parameters.AddWithValue("@SM300_Commodity", SM300_Commodity);
            Command.Parameters.AddWithValue("@SM300_SP", SM300_SP);
            Command.Parameters.AddWithValue("@SM300_Ingrd", SM300_Ingrd);
            Command.Parameters.AddWithValue("@SM500_Commodity", SM500_Commodity);
            Command.Parameters.AddWithValue("@SM500_SP", SM500_SP);
            Command.Parameters.AddWithValue("@SM500_Ingrd", SM500_Ingrd);
            Command.Parameters.AddWithValue("@SM5500_Commodity", SM5500_Commodity);
            Command.Parameters.AddWithValue("@SM5500_SP", SM5500_SP);
            Command.Parameters.AddWithValue("@SM5500_Ingrd", SM5500_Ingrd);
            Command.Parameters.AddWithValue("@DPS_Commodity", DPS_Commodity);
            Command.Parameters.AddWithValue("@DPS_SP", DPS_SP);
            Command.Parameters.AddWithValue("@DPS_Ingrd", DPS_Ingrd);
            Command.Parameters.AddWithValue("@SM5300_Commodity", SM5300_Commodity);
            Command.Parameters.AddWithValue("@SM5300_SP", SM5300_SP);
            Command.Parameters.AddWithValue("@SM5300_Ingrd", SM5300_Ingrd);
            Command.Parameters.AddWithValue("@SM120_Commodity", SM120_Commodity);
            Command.Parameters.AddWithValue("@SM120_SP", SM120_SP);
            Command.Parameters.AddWithValue("@SM120_Ingrd", SM120_Ingrd);
            Command.Parameters.AddWithValue("@MS_Commodity", MS_Commodity);
            Command.Parameters.AddWithValue("@MS_SP", MS_SP);
            Command.Parameters.AddWithValue("@MS_Ingrd", MS_Ingrd);


            // Open sits before try so that a failed open skips the finally; once open, Close runs
            // even if the procedure throws.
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
            return 1;
        }

        /// <summary>
        /// Returns every row and column of Font_Settings as loaded; the table may be empty.
        /// </summary>
        public DataTable QueryScale_Fonts()
        {
            DataTable dt = new DataTable();
            Command.CommandText = "select * from Font_Settings";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                // Load reads the reader to its end before the finally closes the connection, so
                // the returned table needs no open connection.
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            return dt;
        }

        /// <summary>
        /// Reads only the first row and copies columns 1 to 24, by position, into the static
        /// fields; column 0 is not read. An empty table throws IndexOutOfRangeException at Rows[0].
        /// A NULL cell turns into an empty string, so Int32.Parse throws FormatException. Fields
        /// set before such a failure keep their new values.
        /// </summary>
        public void Get_Fonts()
        {
            DataTable font_dt = QueryScale_Fonts();

        // The format pads to at least two digits: 7 becomes "07", 12 stays "12", and 150 stays
        // "150" because the width is a minimum, not a limit.
        Font_SM100_Commodity = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][1].ToString()));
        Font_SM100_SP = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][2].ToString())); 
        Font_SM100_Ingrd = String.Format("{0,2:00}", Int32.Parse(font_dt.Rows[0][3].ToString())); 

        Font_SM300_Commodity = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][4].ToString())); 
        Font_SM300_SP = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][5].ToString())); 
        Font_SM300_Ingrd = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][6].ToString())); 

        Font_SM500_Commodity = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][7].ToString())); 
        Font_SM500_SP = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][8].ToString()));
        Font_SM500_Ingrd = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][9].ToString()));
               
        Font_SM5500_Commodity = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][10].ToString()));
        Font_SM5500_SP = String.Format("{0,2:00}",  Int32.Parse(font_dt.Rows[0][11].ToString()));
        Font_SM5500_Ingrd = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][12].ToString()));

        Font_DPS_Commodity = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][13].ToString()));
        Font_DPS_SP = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][14].ToString()));
        Font_DPS_Ingrd = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][15].ToString()));

        // The Font_5300 fields take columns 16 to 18 purely by position, so reordering the table's
        // columns changes which field gets which value.
        Font_5300_Commodity = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][16].ToString()));
        Font_5300_SP = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][17].ToString()));
        Font_5300_Ingrd = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][18].ToString()));

        Font_SM120_Commodity = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][19].ToString()));
        Font_SM120_SP = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][20].ToString()));
        Font_SM120_Ingrd = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][21].ToString()));

        Font_MS_Commodity = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][22].ToString()));
        Font_MS_SP = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][23].ToString()));
        Font_MS_Ingrd = String.Format("{0,2:00}",   Int32.Parse(font_dt.Rows[0][24].ToString()));
        
        }

        
    }
}
