using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Data_Worker
{
    /// <summary>
    /// Makes the product file that SM120 scales take by FTP instead of a TWS data file.
    /// </summary>
    class SM120
    {
        SqlConnection Con;
        SqlCommand Command;

        public SM120()
        {
            Connection ConString = new Connection();
            Con = new SqlConnection(ConString.ConnectionString());
            Command = new SqlCommand();
        }

        /// <summary>
        /// Writes plu0uall.csv in the working folder with one line per product of the scale's main
        /// group: PLU, item code, name, price and the SM120 commodity font. Returns 1 once the
        /// file is written; a scale that is not in Scales throws.
        /// </summary>
        public int SM120_Processing(string Scale_IP)
        {
            DataTable Table = new DataTable();
            Command.CommandText = "select Main_Group_ID_FK from Scales where Scale_IP=@Scale_IP";
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Scale_IP", Scale_IP ?? "");
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            SqlDataReader d = Command.ExecuteReader();
            Table.Load(d);
            Con.Close();
            string MG_ID = Table.Rows[0][0].ToString();

            DataTable TablePLU = new DataTable();
            Command.CommandText = "Select PLU_Code, Item_Code, PLU_Commodity, Unit_Price from PLU WHERE Main_Group_ID_FK=@Main_Group_ID_FK";
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Main_Group_ID_FK", MG_ID);
            Con.Open();
            SqlDataReader d1 = Command.ExecuteReader();
            TablePLU.Load(d1);
            Con.Close();

            Scales_Font Fonts = new Scales_Font();
            Fonts.Get_Fonts();
            StreamWriter sw = File.CreateText("plu0uall.csv");
            for (int i = 0; i < TablePLU.Rows.Count; i++)
            {
                // Commas inside the name would split the field, so they become spaces.
                sw.WriteLine(TablePLU.Rows[i]["PLU_Code"].ToString() + "," + TablePLU.Rows[i]["Item_Code"].ToString() + ","
                    + TablePLU.Rows[i]["PLU_Commodity"].ToString().Replace(",", " ") + ","
                    + decimal.Parse(TablePLU.Rows[i]["Unit_Price"].ToString()).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ","
                    + Scales_Font.Font_SM120_Commodity);
            }
            sw.Close();
            sw.Dispose();
            return 1;
        }
    }
}
