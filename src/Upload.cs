/*
 * Prepares scale uploads. It looks up scale IPs and main groups in SQL Server, reads the per-model
 * TWS_BIN column of PLU for a scale, and assembles a command line from the scales picked for
 * upload. Set_Upload_IPS appends each scale's entry to the static Upload_IPS string, which
 * TWS_Command reads, so entries accumulate until a caller resets Upload_IPS1. The static
 * IP_Addresses and Results lists are shared by all instances and drive the table built by
 * Upload_State.
 */
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System;

namespace Data_Worker
{
    class Upload
    {
      /// <summary>
      /// Shared process-wide. Upload_State builds one row per IP_Addresses entry. Once Results has
      /// any entry, row i takes its status from Results[i], so Results must then hold at least as
      /// many entries as IP_Addresses.
      /// </summary>
      public static List<string> CheckedNodes = new List<string>();
      public static List<string> IP_Addresses = new List<string>();
      public static List<string> Results = new List<string>();
        SqlConnection Con;
        SqlCommand Command;
        private static string Upload_IPS;
                
        public Upload()
        {
            Connection ConString = new Connection();
            Con = new SqlConnection(ConString.ConnectionString());
            Command = new SqlCommand();
        }

      public DataTable IP_Address_Online()
      {
          DataTable Table = new DataTable();
          // Returns one Scale_IP column, with rows only for scales whose Scale_Use is 1.
          Command.CommandText = "Select Scale_IP FROM Scales WHERE Scale_Use =1"; ;
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          SqlDataReader d = Command.ExecuteReader();
          Table.Load(d);
          Con.Close();
          return Table;
      }

      /// <summary>
      /// Finds the scale's Main_Group_ID_FK by IP, then picks which TWS_BIN column of PLU to read
      /// from substrings of Model. The checks are separate ifs, so when Model contains several
      /// tested substrings, the last matching one sets CommandText. For SM_Multi Section, the query
      /// also returns PLU rows for every main group listed in Linked1 to Linked9.
      /// </summary>
      public DataTable Query_TWSBIN_IP_Address(string Scale_IP, string Model, string Linked1, string Linked2, string Linked3, string Linked4, string Linked5, string Linked6, string Linked7, string Linked8, string Linked9)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Main_Group_ID_FK from Scales where Scale_IP=@Scale_IP";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_IP", Scale_IP ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          SqlDataReader d = Command.ExecuteReader();
          Table.Load(d);
          Con.Close();
          // Throws IndexOutOfRangeException when no scale has this IP, because row 0 is read
          // without a count check.
          string MG_ID = Table.Rows[0][0].ToString();
          DataTable TableBIN = new DataTable();
          if (Model.Contains("SM100"))
          {
              Command.CommandText = "Select TWS_BIN_SM100 from PLU WHERE Main_Group_ID_FK ='" + MG_ID + "'";
          }
          if (Model.Contains("SM5500"))
          {
              Command.CommandText = "Select TWS_BIN_SM5500 from PLU WHERE Main_Group_ID_FK ='" + MG_ID + "'";
          }
          if (Model.Contains("SM5300"))
          {
              // SM5300 models read the same TWS_BIN_SM5500 column as SM5500.
              Command.CommandText = "Select TWS_BIN_SM5500 from PLU WHERE Main_Group_ID_FK ='" + MG_ID + "'";
          }
          if (Model.Contains("SM300"))
          {
              Command.CommandText = "Select TWS_BIN_SM300 from PLU WHERE Main_Group_ID_FK ='" + MG_ID + "'";
          }
          if (Model.Contains("SM500"))
          {
              Command.CommandText = "Select TWS_BIN_SM500 from PLU WHERE Main_Group_ID_FK ='" + MG_ID + "'";
          }
          if (Model.Contains("DPS"))
          {
              Command.CommandText = "Select TWS_BIN_DPS from PLU WHERE Main_Group_ID_FK ='" + MG_ID + "'";
          }
          if (Model.Contains("SM_Multi Section"))
          {
              Command.CommandText = "Select TWS_BIN_SM5500_Merged from PLU WHERE Main_Group_ID_FK =  '" + MG_ID + "' OR Main_Group_ID_FK = @Linked1 OR Main_Group_ID_FK = @Linked2 OR Main_Group_ID_FK = @Linked3 OR Main_Group_ID_FK = @Linked4 OR Main_Group_ID_FK = @Linked5 OR Main_Group_ID_FK = @Linked6 OR Main_Group_ID_FK = @Linked7 OR Main_Group_ID_FK = @Linked8 OR Main_Group_ID_FK = @Linked9";
              // Parameters were cleared only before the first query, so @Scale_IP stays bound next
              // to these. A null Linked value is sent as an empty string.
              Command.Parameters.AddWithValue("@Linked1", Linked1 ?? "");
              Command.Parameters.AddWithValue("@Linked2", Linked2 ?? "");
              Command.Parameters.AddWithValue("@Linked3", Linked3 ?? "");
              Command.Parameters.AddWithValue("@Linked4", Linked4 ?? "");
              Command.Parameters.AddWithValue("@Linked5", Linked5 ?? "");
              Command.Parameters.AddWithValue("@Linked6", Linked6 ?? "");
              Command.Parameters.AddWithValue("@Linked7", Linked7 ?? "");
              Command.Parameters.AddWithValue("@Linked8", Linked8 ?? "");
              Command.Parameters.AddWithValue("@Linked9", Linked9 ?? "");
          }
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          SqlDataReader D1 = Command.ExecuteReader();
          TableBIN.Load(D1);
          Con.Close();
          return TableBIN;
      }

      /// <summary>
      /// Returns the ID as text, or the literal "Not_Found" when no main group has this code.
      /// </summary>
      public string QueryMainGroup_ID(string Main_Group_Code)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Main_Group_ID FROM Main_Group "
                              + "where Main_Group_Code=@Main_Group_Code";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Main_Group_Code", Main_Group_Code ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          SqlDataReader d = Command.ExecuteReader();
          Table.Load(d);
          Con.Close();
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return "Not_Found";
      }

        /// <summary>
        /// Returns "" when no scale has this name, unlike Scale.QueryScale_IP, which returns null.
        /// </summary>
        public string QueryScale_IP( string Scale_Name)
        {
            DataTable Table = new DataTable();
            Command.CommandText = "select Scale_IP from Scales where Scale_Name=@Scale_Name";
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Scale_Name", Scale_Name ?? "");
            Command.CommandType = System.Data.CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            SqlDataReader d = Command.ExecuteReader();
            Table.Load(d);
            Con.Close();
            if (Table.Rows.Count != 0)
            {
                string value = Table.Rows[0][0].ToString();
                return value;
            }
            return "";
        }

        /// <summary>
        /// Reads the TWS_BIN column of PLU for one main group ID passed as text.
        /// </summary>
        public DataTable Query_TWSBIN(string Main_Group_ID)
        {
            DataTable Table = new DataTable();
            Command.CommandText = "Select TWS_BIN from PLU WHERE Main_Group_ID_FK =@Main_Group_ID";
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Main_Group_ID", Main_Group_ID ?? "");
           
            Command.CommandType = System.Data.CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            SqlDataReader d = Command.ExecuteReader();
            Table.Load(d);
            Con.Close();
            return Table;
        }

        /// <summary>
        /// Expects a dotted address of at least four parts whose fourth part is numeric; otherwise
        /// the array index or Convert.ToInt32 throws. The returned name is the address with ".25"
        /// appended.
        /// </summary>
        public string File_Name(string IP_Address)
        {
            string strIPs = IP_Address;
            string[] IPInArray = strIPs.Split('.');
            int Value = Convert.ToInt32(IPInArray[3]);
            string Code = "2" + string.Format("{0,3:000}", Value);
            string File_Name = IP_Address + ".25";
            return File_Name;
        }

        /// <summary>
        /// Prefixes the accumulated entries with WTL. With one scale whose last address part is 7,
        /// the result is "WTL &lt;ip&gt;.25.DAT 2007"; before any Set_Upload_IPS call, it is just
        /// "WTL".
        /// </summary>
        public string TWS_Command()
        {
            string Command_Line = "WTL" + Upload_IPS + "";
            return Command_Line;
        }

        /// <summary>
        /// Appends " &lt;ip&gt;.25.DAT 2nnn" to Upload_IPS, where nnn is the last address part
        /// padded to three digits: 7 gives 2007 and 123 gives 2123. Upload_IPS starts null and
        /// concatenation treats null as empty, so the first call leaves a leading space.
        /// </summary>
        public void Set_Upload_IPS(string Machines_IP)
        {
            string strIPs = Machines_IP;
            string[] IPInArray = strIPs.Split('.');
            int Value = Convert.ToInt32(IPInArray[3]);
            string Code = "2" + string.Format("{0,3:000}", Value);
            string IP = Machines_IP + ".25.DAT" + " " + Code;
            Upload_IPS = Upload_IPS + " " + IP;
        }

        public static string Upload_IPS1
        {
            get { return Upload_IPS; }
            set { Upload_IPS = value; }
        }


        /// <summary>
        /// Builds a display table with Number, Scale, IP_Address and Status columns, one row per
        /// IP_Addresses entry, filling only Number and Status. Number is the 1-based position
        /// padded with leading spaces. Status reads "Uploading ..." until Results has any entry.
        /// </summary>
        public DataTable Upload_State()
        {
            DataTable Table = new DataTable();
            DataColumn Column1 = new DataColumn("Number");
            Table.Columns.Add(Column1);
            DataColumn Column2 = new DataColumn("Scale");
            Table.Columns.Add(Column2);
            DataColumn Column3 = new DataColumn("IP_Address");
            Table.Columns.Add(Column3);
            DataColumn Column4 = new DataColumn("Status");
            Table.Columns.Add(Column4);

            for (int i = 0; i < Upload.IP_Addresses.Count; i++)
            {
                Scale S = new Scale();
                DataRow Row = Table.NewRow();
                Row[Column1] = "                   " + (i + 1).ToString();
                Row[Column4] = "          Uploading ...";
                if (Upload.Results.Count != 0)
                {
                    Row[Column4] = Upload.Results[i];
                }
                Table.Rows.Add(Row);
            }
            return Table;
        }
    }
}
