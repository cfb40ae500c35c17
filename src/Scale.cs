/*
 * Reads and writes scale records in the SQL Server Scales table and its joined Scale_Model,
 * Scale_Brand and Main_Group tables. Each instance builds its own SqlConnection from Connection's
 * connection string and keeps one SqlCommand that every method reconfigures. A method sets the
 * text or stored-procedure name, binds parameters, attaches the connection, opens it, runs the
 * command and closes it in a finally block. Single-value lookups read row 0 and fall back to null,
 * 0, an empty string or a single space when nothing matches, so callers must test the fallback
 * each method uses. The static Scale_ID and Scale_Name are shared by all instances.
 */
using System.Data.SqlClient;
using System.Data;
using System.Linq;


namespace Data_Worker
{
  class Scale
    {
      /// <summary>
      /// Opened and closed around each command, so it stays closed between calls. A method that
      /// throws still leaves it closed, because Close sits in finally.
      /// </summary>
      SqlConnection Con;
      /// <summary>
      /// Reused by every method, so CommandText, CommandType and Parameters carry over from one
      /// call to the next on the same instance. Each method overwrites what it needs before
      /// executing, and one instance runs one command at a time.
      /// </summary>
      SqlCommand Command;
      /// <summary>
      /// These are static, so one value is shared by all instances in the process. Nothing in this
      /// class reads or writes them except the two properties below.
      /// </summary>
      private static int Scale_id;
      private static string Scale_name;

      /// <summary>
      /// Only prepares objects; no database round trip happens until a query method opens Con.
      /// </summary>
      public Scale()
          {
          Connection ConString = new Connection();
          Con = new SqlConnection(ConString.ConnectionString());
          Command = new SqlCommand();
          }
      public static int Scale_ID
          {
          get { return Scale_id; }
          set { Scale_id = value; }
          }
      public static string Scale_Name
          {
          get { return Scale_name; }
          set { Scale_name = value; }
          }
      /// <summary>
      /// Returns every column of the Scales rows whose Scale_ID equals index. The number is
      /// inserted into the SQL text as a quoted literal, which SQL Server converts for the
      /// comparison. An ID with no row yields an empty table rather than an exception.
      /// </summary>
      public DataTable QueryScale(int index)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "Select * from Scales where Scale_ID='" + index + "'";
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          // Close runs even when ExecuteReader or Load throws, so the next Open on this instance
          // still works.
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          return Table;
      }
      /// <summary>
      /// Matches with LIKE and adds no wildcards. A name without % or _ therefore behaves as an
      /// exact match, while a caller can pass "Deli%" to get every scale whose name starts with
      /// Deli. A null name is sent as an empty string.
      /// </summary>
      public DataTable QueryScale(string Scale_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select * from Scales where Scale_Name Like @Scale_Name";
          // Clears parameters left by the previous call on this shared command, so @Scale_Name is
          // bound only once.
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          return Table;
      }
      /// <summary>
      /// Returns the editable columns of one scale by exact name, with foreign keys as raw IDs
      /// rather than names. The columns line up with the parameter list of AddScale and EditScale.
      /// </summary>
      public DataTable QueryScale_Record(string Scale_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Scale_ID, Scale_Name, Scale_IP, Linked1,Linked2,Linked3,Linked4,Linked5,Linked6,Linked7,Linked8,Linked9, Scale_Brand_ID_FK, Scale_Model_ID_FK, Main_Group_ID_FK,Scale_Use, Image_index, Preset_Key_FK from Scales where Scale_Name=@Scale_Name";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          return Table;
      }
      /// <summary>
      /// Same lookup as QueryScale_Record, but brand, model and main group are resolved to their
      /// names and main group code through comma joins. These act as inner joins: a scale whose
      /// brand, model or main group ID has no matching row returns no rows at all. Image_index and
      /// Preset_Key_FK are not included.
      /// </summary>
      public DataTable QueryScale_Details(string Scale_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Scale_ID, Scale_Name, Scale_IP, Linked1,Linked2,Linked3,Linked4,Linked5,Linked6,Linked7,Linked8,Linked9,Scale_Brand_Name, Scale_Model_Name,Main_Group_Name, Main_Group_Code ,Scale_Use "
                              + "FROM Scales, Scale_Model, Scale_Brand, Main_Group "
                              + "WHERE Scales.Scale_Brand_ID_FK=Scale_Brand.Scale_Brand_ID "
                              + "And Scales.Scale_Model_ID_FK =Scale_Model.Scale_Model_ID "
                              + "And Scales.Main_Group_ID_FK=Main_Group.Main_Group_ID "
                              + "And Scale_Name=@Scale_Name";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name ?? "");
          
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          return Table;
      }
      /// <summary>
      /// Finds a scale by IP and returns the second column of the first matching row as text.
      /// Because the query is select *, this depends on the column order of Scales. Returns null
      /// when no scale has that IP.
      /// </summary>
      public string QueryScale_Name(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select * from Scales where Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }

          // Rows[0] is read only after the count check, so an unknown IP gives null instead of an
          // exception.
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][1].ToString();
              return value;
          }
          return null;
      }
      /// <summary>
      /// Returns the Scale_IP of the first scale with this exact name, read by column name, or null
      /// when none matches. A DBNull IP comes back as an empty string.
      /// </summary>
      public string QueryScale_IP(string Scale_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select * from Scales where Scale_Name=@Scale_Name";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }

          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0]["Scale_IP"].ToString();
              return value;
          }
          return null;
      }
      /// <summary>
      /// Joins the scale to its model through Scale_Model_ID_FK and returns the second selected
      /// column, Scale_Model_Name, for the first row with this IP. Returns null when the IP has no
      /// scale or the scale's model ID has no Scale_Model row.
      /// </summary>
      public string QueryScale_Model(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Scale_IP, Scale_Model_Name from Scale_Model, Scales where Scale_Model_ID = Scales.Scale_Model_ID_FK And Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }

          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][1].ToString();
              return value;
          }
          return null;
      }
     /// <summary>
     /// Integer overload of the name lookup. It returns the second column of the first Scales row
     /// with this ID, or null when none exists, and embeds the number as a quoted literal like
     /// QueryScale(int).
     /// </summary>
     public string QueryScale_Name(int Scale_ID)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select * from Scales where Scale_ID='" + Scale_ID + "'";
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }

          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][1].ToString();
              return value;
          }
          return null;
      }

     /// <summary>
     /// Parses the first column of the first row with this exact name as an int, relying on Scales
     /// having its ID first. Returns 0 when no scale matches. int.Parse throws FormatException if
     /// the value is DBNull, because that converts to an empty string.
     /// </summary>
     public int QueryScale_ID(string Scale_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select * from Scales where Scale_Name=@Scale_Name";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }

          if (Table.Rows.Count != 0)
          {
              int value = int.Parse(Table.Rows[0][0].ToString());
              return value;
          }
          return 0;
      }
      /// <summary>
      /// Loads every row and column of Scales with no filter or ordering, so row order is whatever
      /// SQL Server returns.
      /// </summary>
      public DataTable QueryScale()
      {
          DataTable Table = new DataTable();
          Command.CommandText = "Select * from Scales";
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          return Table;
      }
      /// <summary>
      /// Lists only scales with Scale_Use=1 that have a matching Scale_Model row, together with
      /// their model name.
      /// </summary>
      public DataTable QueryScale_Network()
      {
          DataTable Table = new DataTable();
          Command.CommandText = "Select Scale_ID,Scale_Name,Scale_IP,Scale_Model_Name "
              + "FROM Scales,Scale_Model "
              + "WHERE Scale_Model_ID_FK = Scale_Model_ID And Scale_Use=1";
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          // The two added columns start empty in every row, so a caller can fill in a per-scale
          // status and network text in the same table.
          Table.Columns.Add("Status");
          Table.Columns.Add("Network Details");       
          return Table;
      }
      /// <summary>
      /// Each row holds the main group's ID, code and name alongside one scale assigned to it,
      /// matched by exact group name. An unknown name, or a group with no scales, yields an empty
      /// table.
      /// </summary>
      public DataTable QueryScale_MainGroup(string Main_Group_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Main_Group_ID, Main_Group_Code, Main_Group_Name, Scale_ID, Scale_Name FROM Scales, Main_Group "
                              + "where Main_Group_ID_FK=Main_Group_ID "
                              + "And Main_Group_Name=@Main_Group_Name";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Main_Group_Name", Main_Group_Name ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          return Table;
      }
      /// <summary>
      /// The argument is compared with Main_Group_Code, not with a name column. Returns the first
      /// matching Main_Group_ID as text, or a single space when no code matches, so callers must
      /// test for " " rather than null or an empty string.
      /// </summary>
      public string QueryScale_MainGroup_ID(string Main_Group_Name)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Main_Group_ID, Main_Group_Code FROM Main_Group "
                              + "where Main_Group_Code=@Main_Group_Code";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Main_Group_Code", Main_Group_Name ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Builds one string of the names of every scale in this main group, with a space before the
      /// list and after each name: names A and B give " A B ". Returns "" when the group has no
      /// scales, so the two cases differ by the leading space.
      /// </summary>
      public string QueryScale_MainGroup(int Main_Group_ID)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Scale_Name FROM Scales "
                              + "WHERE Main_Group_ID_FK='" + Main_Group_ID + "'";
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          string Scale;
          if (Table.Rows.Count != 0)
          {
              string value = " ";
              for (int i = 0; i < Table.Rows.Count; i++)
              {
                  Scale = Table.Rows[i][0].ToString();
                  value = value + Scale + " ";
                  Scale = " ";
              }
                return value;
          }
          return "";
      }
      /// <summary>
      /// Inserts a scale through the AddScale stored procedure, with one parameter for each column
      /// of QueryScale_Record except Scale_ID. String arguments are bound as given, without the ??
      /// "" used by the queries. Returns 1 whenever ExecuteNonQuery does not throw; a database
      /// error reaches the caller after finally closes the connection.
      /// </summary>
      public int AddScale(string Scale_Name, string Scale_IP, string Linked1, string Linked2, string Linked3, string Linked4, string Linked5, string Linked6, string Linked7, string Linked8, string Linked9, int Scale_Brand_ID_FK, int Scale_Model_ID_FK, int Main_Group_ID_FK, int Scale_Use, int Image_index, int Preset_Key_FK)
      {
          Command.CommandText = "AddScale";
          Command.CommandType = System.Data.CommandType.StoredProcedure;
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name);
          Command.Parameters.AddWithValue("@Scale_IP", Scale_IP);
          Command.Parameters.AddWithValue("@Linked1", Linked1);
          Command.Parameters.AddWithValue("@Linked2", Linked2);
          Command.Parameters.AddWithValue("@Linked3", Linked3);
          Command.Parameters.AddWithValue("@Linked4", Linked4);
          Command.Parameters.AddWithValue("@Linked5", Linked5);
          Command.Parameters.AddWithValue("@Linked6", Linked6);
          Command.Parameters.AddWithValue("@Linked7", Linked7);
          Command.Parameters.AddWithValue("@Linked8", Linked8);
          Command.Parameters.AddWithValue("@Linked9", Linked9);
          Command.Parameters.AddWithValue("@Scale_Brand_ID_FK", Scale_Brand_ID_FK);
          Command.Parameters.AddWithValue("@Scale_Model_ID_FK", Scale_Model_ID_FK);
          Command.Parameters.AddWithValue("@Main_Group_ID_FK", Main_Group_ID_FK);
          Command.Parameters.AddWithValue("@Scale_Use", Scale_Use);
          Command.Parameters.AddWithValue("@Image_index", Image_index);
          Command.Parameters.AddWithValue("@Preset_Key_FK", Preset_Key_FK);
          Con.Open();
          try
          {
              // Attaching the connection after Open works because Open acts on Con itself, not on
              // the command.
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
      /// Updates the scale identified by Scale_ID through the EditScale stored procedure, using the
      /// same columns as AddScale. It returns 1 whenever ExecuteNonQuery completes, since the
      /// affected-row count is discarded.
      /// </summary>
      public int EditScale(int Scale_ID, string Scale_Name, string Scale_IP, string Linked1, string Linked2, string Linked3, string Linked4, string Linked5, string Linked6, string Linked7, string Linked8, string Linked9, int Scale_Brand_ID_FK, int Scale_Model_ID_FK, int Main_Group_ID_FK, int Scale_Use, int Image_index, int Preset_Key_FK)
      {
          Command.CommandText = "EditScale";
          Command.CommandType = System.Data.CommandType.StoredProcedure;
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@Scale_ID", Scale_ID);
          Command.Parameters.AddWithValue("@Scale_Name", Scale_Name);
          Command.Parameters.AddWithValue("@Scale_IP", Scale_IP);
          Command.Parameters.AddWithValue("@Linked1", Linked1);
          Command.Parameters.AddWithValue("@Linked2", Linked2);
          Command.Parameters.AddWithValue("@Linked3", Linked3);
          Command.Parameters.AddWithValue("@Linked4", Linked4);
          Command.Parameters.AddWithValue("@Linked5", Linked5);
          Command.Parameters.AddWithValue("@Linked6", Linked6);
          Command.Parameters.AddWithValue("@Linked7", Linked7);
          Command.Parameters.AddWithValue("@Linked8", Linked8);
          Command.Parameters.AddWithValue("@Linked9", Linked9);        
          Command.Parameters.AddWithValue("@Scale_Brand_ID_FK", Scale_Brand_ID_FK);
          Command.Parameters.AddWithValue("@Scale_Model_ID_FK", Scale_Model_ID_FK);
          Command.Parameters.AddWithValue("@Main_Group_ID_FK", Main_Group_ID_FK);
          Command.Parameters.AddWithValue("@Scale_Use", Scale_Use);
          Command.Parameters.AddWithValue("@Image_index", Image_index);
          Command.Parameters.AddWithValue("@Preset_Key_FK", Preset_Key_FK);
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
      /// Deletes the scale with this ID and returns 1 even when no row matched, because the
      /// affected-row count is not read. The ID is concatenated into the SQL text as a number.
      /// </summary>
      public int Delete_Scale(int Scale_ID)
      {
          Command.CommandText = "delete from Scales where Scale_ID=" + Scale_ID;
          Command.CommandType = System.Data.CommandType.Text;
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
      /// Empties Scales in two separate round trips: DELETE removes every row, then DBCC CHECKIDENT
      /// reseeds the identity to 0. For a table that has held rows, the next inserted Scale_ID is
      /// therefore 1. If the DELETE throws, the reseed is never reached.
      /// </summary>
      public int Truncate_Scale()
      {
          Command.CommandText = "DELETE FROM [Scales]";
          Command.CommandType = System.Data.CommandType.Text;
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
          // Runs only after the DELETE has succeeded. Reseeding while rows remain could make new
          // IDs collide with existing ones.
          Command.CommandText = "DBCC CHECKIDENT ('[Scales]', RESEED, 0)";
          Command.CommandType = System.Data.CommandType.Text;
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
      /// Returns Linked1 of the first scale with this IP as text, or a single space when the IP has
      /// no scale. A DBNull value comes back as an empty string, so " " and "" mean different
      /// things.
      /// </summary>
      public string QueryScale_Linked1(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked1 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked2; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked2(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked2 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked3; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked3(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked3 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked4; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked4(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked4 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked5; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked5(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked5 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked6; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked6(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked6 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked7; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked7(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked7 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked8; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked8(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked8 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
      /// <summary>
      /// Same as QueryScale_Linked1 but reads Linked9; returns " " when no scale has this IP.
      /// </summary>
      public string QueryScale_Linked9(string IP_Address)
      {
          DataTable Table = new DataTable();
          Command.CommandText = "select Linked9 FROM Scales "
                              + "where Scales.Scale_IP=@IP_Address";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@IP_Address", IP_Address ?? "");
          Command.CommandType = System.Data.CommandType.Text;
          Command.Connection = Con;
          Con.Open();
          try
          {
              SqlDataReader d = Command.ExecuteReader();
              Table.Load(d);
          }
          finally
          {
              Con.Close();
          }
          if (Table.Rows.Count != 0)
          {
              string value = Table.Rows[0][0].ToString();
              return value;
          }
          return " ";
      }
    }
  }
