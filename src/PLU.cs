/*
 * Reads and writes PLU item records in a SQL Server database through ADO.NET. Queries come back as
 * DataTables, and inserts, edits and deletes run through stored procedures or plain SQL. Each
 * instance owns one SqlConnection and one SqlCommand that every method reuses: a method overwrites
 * the command text, type and parameters, opens the connection, runs the command and closes the
 * connection in a finally block, so the connection is not held open between calls. The grid-style
 * queries return data only when the static Query_Grid1 value equals 1 and return null otherwise.
 * Static values are shared by every instance, while the connection and command belong to one
 * instance.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace Data_Worker
{
    /// <summary>
    /// Data access for the PLU table and the tables it references. Every public method is
    /// synchronous, and any SQL or connection error reaches the caller as an exception.
    /// </summary>
    class PLU
    {
        /// <summary>
        /// Created closed in the constructor. Each method opens it just before executing and closes
        /// it in finally, so it is open only for the length of one call.
        /// </summary>
        SqlConnection Con;
        /// <summary>
        /// Reused by every method. Each call rewrites CommandText, CommandType and Parameters, so
        /// calls on one instance must not overlap, or one call's settings would replace another's
        /// mid-run.
        /// </summary>
        SqlCommand Command;
        /// <summary>
        /// Static, so one value of each is shared by every PLU instance in the process. Query_Grid
        /// gates the grid queries. Plu_id and Plu_code are not read by any method here and only
        /// carry values set and read through their properties.
        /// </summary>
        static int Plu_id, Plu_code, Query_Grid;
        public PLU()
        {
            // The connection string comes from the Connection type and stays fixed for this
            // instance's lifetime.
            Connection con = new Connection();
            Con = new SqlConnection(con.ConnectionString());
            Command = new SqlCommand();
        }

        #region Properties

        /// <summary>
        /// Backed by a static field, so a value set from any code is what every later read of
        /// PLU.Plu_ID sees, whatever instance exists.
        /// </summary>
        public static int Plu_ID
        {
            get
            {
                return Plu_id;
            }

            set
            {
                Plu_id = value;
            }
        }
        public static int Plu_Code
        {
            get
            {
                return Plu_code;
            }

            set
            {
                Plu_code = value;
            }
        }
        /// <summary>
        /// Must be 1 for QueryPLU_Grid, its overload, QueryPLU_Grid_PLU, QueryPLU_Grid_Commodity,
        /// QueryPLU_Grid_Section and QueryPLU_PK_Grid to query. Any other value, including the
        /// default 0, makes them return null without touching the database.
        /// </summary>
        public static int Query_Grid1
        {
            get
            {
                return Query_Grid;
            }

            set
            {
                Query_Grid = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns one PLU record together with the names of its store, department, main group,
        /// label format, font and barcode format. The comma-separated FROM list with equality
        /// conditions in WHERE acts as an inner join, so a PLU whose foreign key has no match in
        /// any of those tables yields no row. An unknown ID gives an empty table that still carries
        /// the selected columns.
        /// </summary>
        public DataTable QueryPLU_ID(int index)
        {
            DataTable Dt = new DataTable();
            // Only Ingrd1 to Ingrd14 and only TWS_BIN_SM500 of the TWS_BIN columns are selected.
            // QueryPLU_Record returns every PLU column.
            Command.CommandText = "select PLU_ID, Store_Name, Dept_Name,Dept_ID_FK, Main_Group_Name, Main_Group_ID_FK, PLU_Code,Unit_Price,PLU_Symbol,PLU_Type,PLU_Quantity,Label_Format_Name,Label_Format_ID_FK,PLU_Commodity,SP_Message,Char_Size,Font_Name,Font_ID_FK,Ingrd1,Ingrd2,Ingrd3,Ingrd4,Ingrd5,Ingrd6,Ingrd7,Ingrd8,Ingrd9,Ingrd10,Ingrd11,Ingrd12,Ingrd13,Ingrd14,Barcode_Format_Name,Barcode_Format_ID_FK,Item_Code,Flag,Packed_By_Date_Print,Packed_By_Date,Sell_By_Date_Print,Sell_By_Date,Use_By_Date_Print,Use_By_Date,Packed_By_Time_Print,Packed_By_Time,Sell_By_Time_Print,Sell_By_Time,Image1,Image2,Image3,Image4,CharEncoding, TWS_BIN_SM500 FROM PLU,Store,Department,Main_Group,Label_Format,Font,Barcode_Format WHERE Main_Group_ID_FK=Main_Group_ID And Dept_ID_FK = Dept_ID And Store_ID_FK=Store_ID And Barcode_Format_ID_FK=Barcode_Format_ID And Label_Format_ID_FK=Label_Format.Label_Format_ID And Dept_ID_FK=Dept_ID And Font_ID_FK=Font_ID And PLU_ID=@index";
            Command.CommandType = CommandType.Text;
            // Clearing first drops the parameters left by the previous call on this shared
            // command; otherwise they would be sent again alongside @index.
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@index", index);
            Command.Connection = Con;
            // Opened before try, so if Open throws there is nothing to close and the exception
            // goes straight to the caller.
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                // Load reads every row from the reader into the table, so the data is already in
                // memory when finally closes the connection.
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Reads the PLU row alone, with all its columns and no joins. It returns the row even when
        /// a related table lacks a match, and an unknown ID gives an empty table.
        /// </summary>
        public DataTable QueryPLU_Record(int index)
        {
            DataTable Dt = new DataTable();
            Command.CommandText = "select * FROM PLU WHERE PLU_ID=@index";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@index", index);
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Matches on PLU_Code rather than the primary key, with no other filter. The table
        /// therefore holds every PLU row carrying that code, for example one per main group if a
        /// code repeats across groups.
        /// </summary>
        public DataTable QueryPLU_Code(int index)
        {
            DataTable Dt = new DataTable();
            Command.CommandText = "Select * from PLU where PLU_Code=@index";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@index", index);
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Returns every PLU row with every column, unjoined and with no ORDER BY, so the row order
        /// is whatever the server produces.
        /// </summary>
        public DataTable QueryPLU()
        {
            DataTable Dt = new DataTable();
            Command.CommandText = "Select * from PLU";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Gets the count by loading all PLU rows into a DataTable and counting them on the client,
        /// then returns the number as text. Three rows give "3" and an empty table gives "0".
        /// </summary>
        public String PLU_Count()
        {
            DataTable Dt = new DataTable();
            Command.CommandText = "Select * from PLU";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return Dt.Rows.Count.ToString();
        }
        /// <summary>
        /// Looks up a PLU's primary key from the pair of code and main group. If several rows
        /// match, the first one the server returns is used; if none match the result is 0, which
        /// stands for not found.
        /// </summary>
        public int PLU_ID_Return(int Main_Group_ID_FK, int PLU_Code)
        {
            DataTable Dt = new DataTable();
            Command.CommandText = "Select PLU_ID from PLU WHERE PLU_Code = @PLU_Code And Main_Group_ID_FK = @Main_Group_ID_FK";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@PLU_Code", PLU_Code);
            Command.Parameters.AddWithValue("@Main_Group_ID_FK", Main_Group_ID_FK);
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            // Checked because reading Rows[0] of an empty table would throw.
            if (Dt.Rows.Count != 0)
            {
                // Parses the value through its text form. With PLU_Code 12 in main group 3 stored
                // under PLU_ID 57, the cell prints as "57" and the method returns 57.
                return Int32.Parse(Dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the grid view of all PLUs: key, store and department names aliased as Store and
        /// Department, main group name, code, commodity, message, price, flag and item code. The
        /// inner joins drop PLUs with an unmatched foreign key.
        /// </summary>
        public DataTable QueryPLU_Grid()
        {
            // Checked before any database work, so with the gate off the connection is never
            // opened and the caller gets null, not an empty table.
            if (Query_Grid == 1)
            {
                DataTable Dt = new DataTable();
                Command.CommandText = "select PLU_ID, Store_Name AS Store, Dept_Name AS Department, Main_Group_Name, PLU_Code,PLU_Commodity,SP_Message,Unit_Price,Flag,Item_Code FROM PLU,Store,Department,Main_Group,Label_Format,Font,Barcode_Format WHERE Main_Group_ID_FK=Main_Group_ID And Dept_ID_FK = Dept_ID And Store_ID_FK=Store_ID And Barcode_Format_ID_FK=Barcode_Format_ID And Label_Format_ID_FK=Label_Format_ID And Font_ID_FK=Font_ID";
                Command.CommandType = CommandType.Text;
                Command.Parameters.Clear();
                Command.Connection = Con;
                Con.Open();
                try
                {
                    SqlDataReader dr = Command.ExecuteReader();
                    Dt.Load(dr);
                }
                finally
                {
                    Con.Close();
                }
                return Dt;
            }
            else { return null; }
        }


        /// <summary>
        /// Same grid columns and joins as the parameterless overload, filtered to one Item_Code.
        /// </summary>
        public DataTable QueryPLU_Grid(string index)
        {
            if (Query_Grid == 1)
            {
                DataTable Dt = new DataTable();
                Command.CommandText = "select PLU_ID, Store_Name AS Store, Dept_Name AS Department, Main_Group_Name, PLU_Code,PLU_Commodity,SP_Message,Unit_Price,Flag,Item_Code FROM PLU,Store,Department,Main_Group,Label_Format,Font,Barcode_Format WHERE Main_Group_ID_FK=Main_Group_ID And Dept_ID_FK = Dept_ID And Store_ID_FK=Store_ID And Barcode_Format_ID_FK=Barcode_Format_ID And Label_Format_ID_FK=Label_Format_ID And Font_ID_FK=Font_ID And Item_Code = @index";
                Command.CommandType = CommandType.Text;
                Command.Parameters.Clear();
                // A null filter is sent as DBNull.Value, because a parameter whose Value is null
                // is not sent at all. Under SQL Server's default ANSI_NULLS setting, Item_Code =
                // NULL is never true, so a null filter gives an empty table, not the rows whose
                // Item_Code is NULL.
                Command.Parameters.AddWithValue("@index", (object)index ?? DBNull.Value);
                Command.Connection = Con;
                Con.Open();
                try
                {
                    SqlDataReader dr = Command.ExecuteReader();
                    Dt.Load(dr);
                }
                finally
                {
                    Con.Close();
                }
                return Dt;
            }
            else { return null; }
        }

        /// <summary>
        /// Same grid filtered by PLU_Code. The code arrives as text here, while QueryPLU_Code takes
        /// it as an integer.
        /// </summary>
        public DataTable QueryPLU_Grid_PLU(string index)
        {
            if (Query_Grid == 1)
            {
                DataTable Dt = new DataTable();
                Command.CommandText = "select PLU_ID, Store_Name AS Store, Dept_Name AS Department, Main_Group_Name, PLU_Code,PLU_Commodity,SP_Message,Unit_Price,Flag,Item_Code FROM PLU,Store,Department,Main_Group,Label_Format,Font,Barcode_Format WHERE Main_Group_ID_FK=Main_Group_ID And Dept_ID_FK = Dept_ID And Store_ID_FK=Store_ID And Barcode_Format_ID_FK=Barcode_Format_ID And Label_Format_ID_FK=Label_Format_ID And Font_ID_FK=Font_ID And PLU_Code = @index";
                Command.CommandType = CommandType.Text;
                Command.Parameters.Clear();
                // Null becomes an empty string here, unlike the Item_Code overload, which sends
                // DBNull.Value.
                Command.Parameters.AddWithValue("@index", (object)index ?? string.Empty);
                Command.Connection = Con;
                Con.Open();
                try
                {
                    SqlDataReader dr = Command.ExecuteReader();
                    Dt.Load(dr);
                }
                finally
                {
                    Con.Close();
                }
                return Dt;
            }
            else { return null; }
        }


        /// <summary>
        /// Substring search on the commodity text. The server wraps the parameter in % wildcards,
        /// so "ham" matches both "smoked ham" and "hamburger". Any % or _ inside the text also acts
        /// as a wildcard, because the text becomes part of the LIKE pattern.
        /// </summary>
        public DataTable QueryPLU_Grid_Commodity(string index)
        {
            if (Query_Grid == 1)
            {
                DataTable Dt = new DataTable();
                Command.CommandText = "select PLU_ID, Store_Name AS Store, Dept_Name AS Department, Main_Group_Name, PLU_Code,PLU_Commodity,SP_Message,Unit_Price,Flag,Item_Code FROM PLU,Store,Department,Main_Group,Label_Format,Font,Barcode_Format WHERE Main_Group_ID_FK=Main_Group_ID And Dept_ID_FK = Dept_ID And Store_ID_FK=Store_ID And Barcode_Format_ID_FK=Barcode_Format_ID And Label_Format_ID_FK=Label_Format_ID And Font_ID_FK=Font_ID And PLU_Commodity Like '%' + @index + '%'";
                Command.CommandType = CommandType.Text;
                Command.Parameters.Clear();
                // Null becomes an empty string, which makes the pattern '%%'. That pattern matches
                // every row whose PLU_Commodity is not NULL.
                Command.Parameters.AddWithValue("@index", (object)index ?? string.Empty);
                Command.Connection = Con;
                Con.Open();
                try
                {
                    SqlDataReader dr = Command.ExecuteReader();
                    Dt.Load(dr);
                }
                finally
                {
                    Con.Close();
                }
                return Dt;
            }
            else { return null; }
        }
        /// <summary>
        /// Grid rows for one main group, selected by Main_Group_ID_FK. The join conditions are the
        /// same as in the other grid queries, only listed in a different order.
        /// </summary>
        public DataTable QueryPLU_Grid_Section(int index)
        {
            if (Query_Grid == 1)
            {
                DataTable Dt = new DataTable();
                Command.CommandText = "select PLU_ID, Store_Name AS Store, Dept_Name AS Department, Main_Group_Name, PLU_Code,PLU_Commodity,SP_Message,Unit_Price,Flag,Item_Code FROM PLU,Store,Department,Main_Group,Label_Format,Font,Barcode_Format WHERE Dept_ID_FK = Dept_ID And Store_ID_FK=Store_ID And Barcode_Format_ID_FK=Barcode_Format_ID And Label_Format_ID_FK=Label_Format_ID And Font_ID_FK=Font_ID And Main_Group_ID_FK = Main_Group_ID And Main_Group_ID_FK= @index";
                Command.CommandType = CommandType.Text;
                Command.Parameters.Clear();
                Command.Parameters.AddWithValue("@index", index);
                Command.Connection = Con;
                Con.Open();
                try
                {
                    SqlDataReader dr = Command.ExecuteReader();
                    Dt.Load(dr);
                }
                finally
                {
                    Con.Close();
                }
                return Dt;
            }
            else { return null; }
        }
        /// <summary>
        /// Inserts a PLU by calling the AddPLU stored procedure with one parameter per argument.
        /// With CommandType.StoredProcedure the parameters bind by name, so each @ name must match
        /// a parameter of the procedure, and their order here does not matter. The method returns 1
        /// whenever the call completes; any SQL or connection error surfaces as an exception, not
        /// as a different value.
        /// </summary>
        public int AddPLU(int PLU_Code, decimal Unit_Price, int Main_Group_ID_FK, String PLU_Type, String PLU_Quantity, String PLU_Symbol, String PLU_Commodity, String SP_Message, String Char_Size, int Font_ID_FK, String Ingrd1, String Ingrd2, String Ingrd3, String Ingrd4, String Ingrd5, String Ingrd6, String Ingrd7, String Ingrd8, String Ingrd9, String Ingrd10, String Ingrd11, String Ingrd12, String Ingrd13, String Ingrd14,String Ingrd15, String Ingrd16, String Ingrd17, String Ingrd18, String Ingrd19, int Barcode_Format_ID_FK, String Flag, String Item_Code, String RS_Data, int Label_Format_ID_FK, int Packed_By_Date, int Packed_By_Date_Print, int Packed_By_Time, int Packed_By_Time_Print, int Sell_By_Date, int Sell_By_Date_Print, int Sell_By_Time, int Sell_By_Time_Print, int Use_By_Date, int Use_By_Date_Print, int Image1, int Image2, int Image3, int Image4, int User_ID_FK, int Settings_ID_FK, String CharEncoding, String EAN_Data, String TWS_BIN_SM100, String TWS_BIN_SM300, String TWS_BIN_SM5500, String TWS_BIN_SM500, String TWS_BIN_DPS, String TWS_BIN_SM5500_Merged)
        {
            Command.CommandText = "AddPLU";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();
            // AddWithValue infers each SQL type from the .NET type of the argument: int, decimal
            // or string. A null string argument is passed with a null Value, not DBNull.Value, so
            // the parameter is not sent and the procedure falls back to its own default or reports
            // it missing.
            Command.Parameters.AddWithValue("@PLU_Code", PLU_Code);
            Command.Parameters.AddWithValue("@Unit_Price", Unit_Price);
            Command.Parameters.AddWithValue("@Main_Group_ID_FK", Main_Group_ID_FK);
            Command.Parameters.AddWithValue("@PLU_Type", PLU_Type);
            Command.Parameters.AddWithValue("@PLU_Quantity", PLU_Quantity);
            Command.Parameters.AddWithValue("@PLU_Symbol", PLU_Symbol);
            Command.Parameters.AddWithValue("@PLU_Commodity", PLU_Commodity);
            Command.Parameters.AddWithValue("@SP_Message", SP_Message);
            Command.Parameters.AddWithValue("@Char_Size", Char_Size);
            Command.Parameters.AddWithValue("@Font_ID_FK", Font_ID_FK);
            Command.Parameters.AddWithValue("@Ingrd1", Ingrd1);
            Command.Parameters.AddWithValue("@Ingrd2", Ingrd2);
            Command.Parameters.AddWithValue("@Ingrd3", Ingrd3);
            Command.Parameters.AddWithValue("@Ingrd4", Ingrd4);
            Command.Parameters.AddWithValue("@Ingrd5", Ingrd5);
            Command.Parameters.AddWithValue("@Ingrd6", Ingrd6);
            Command.Parameters.AddWithValue("@Ingrd7", Ingrd7);
            Command.Parameters.AddWithValue("@Ingrd8", Ingrd8);
            Command.Parameters.AddWithValue("@Ingrd9", Ingrd9);
            Command.Parameters.AddWithValue("@Ingrd10", Ingrd10);
            Command.Parameters.AddWithValue("@Ingrd11", Ingrd11);
            Command.Parameters.AddWithValue("@Ingrd12", Ingrd12);
            Command.Parameters.AddWithValue("@Ingrd13", Ingrd13);
            Command.Parameters.AddWithValue("@Ingrd14", Ingrd14);
            // Ingrd15 to Ingrd19 are sent here but are not among the columns QueryPLU_ID selects.
            Command.Parameters.AddWithValue("@Ingrd15", Ingrd15);
            Command.Parameters.AddWithValue("@Ingrd16", Ingrd16);
            Command.Parameters.AddWithValue("@Ingrd17", Ingrd17);
            Command.Parameters.AddWithValue("@Ingrd18", Ingrd18);
            Command.Parameters.AddWithValue("@Ingrd19", Ingrd19);
            Command.Parameters.AddWithValue("@Barcode_Format_ID_FK", Barcode_Format_ID_FK);
            Command.Parameters.AddWithValue("@Flag", Flag);
            Command.Parameters.AddWithValue("@Item_Code", Item_Code);
            Command.Parameters.AddWithValue("@RS_Data", RS_Data);
            Command.Parameters.AddWithValue("@Label_Format_ID_FK", Label_Format_ID_FK);
            Command.Parameters.AddWithValue("@Packed_By_Date", Packed_By_Date);
            Command.Parameters.AddWithValue("@Packed_By_Date_Print", Packed_By_Date_Print);
            Command.Parameters.AddWithValue("@Packed_By_Time", Packed_By_Time);
            Command.Parameters.AddWithValue("@Packed_By_Time_Print", Packed_By_Time_Print);
            Command.Parameters.AddWithValue("@Sell_By_Date", Sell_By_Date);
            Command.Parameters.AddWithValue("@Sell_By_Date_Print", Sell_By_Date_Print);
            Command.Parameters.AddWithValue("@Sell_By_Time", Sell_By_Time);
            Command.Parameters.AddWithValue("@Sell_By_Time_Print", Sell_By_Time_Print);
            Command.Parameters.AddWithValue("@Use_By_Date", Use_By_Date);
            Command.Parameters.AddWithValue("@Use_By_Date_Print", Use_By_Date_Print);
            Command.Parameters.AddWithValue("@Image1", Image1);
            Command.Parameters.AddWithValue("@Image2", Image2);
            Command.Parameters.AddWithValue("@Image3", Image3);
            Command.Parameters.AddWithValue("@Image4", Image4);
            Command.Parameters.AddWithValue("@User_ID_FK", User_ID_FK);
            Command.Parameters.AddWithValue("@Settings_ID_FK", Settings_ID_FK);
            Command.Parameters.AddWithValue("@CharEncoding", CharEncoding);
            Command.Parameters.AddWithValue("@EAN_Data", EAN_Data);
            // The six TWS_BIN text values travel together; EditPLU and EditPLU_Ingrid send the
            // same six names.
            Command.Parameters.AddWithValue("@TWS_BIN_SM100", TWS_BIN_SM100);
            Command.Parameters.AddWithValue("@TWS_BIN_SM300", TWS_BIN_SM300);
            Command.Parameters.AddWithValue("@TWS_BIN_SM5500", TWS_BIN_SM5500);
            Command.Parameters.AddWithValue("@TWS_BIN_SM500", TWS_BIN_SM500);
            Command.Parameters.AddWithValue("@TWS_BIN_DPS", TWS_BIN_DPS);
            Command.Parameters.AddWithValue("@TWS_BIN_SM5500_Merged", TWS_BIN_SM5500_Merged);
            // Opened only after every parameter is added, so the connection stays open just while
            // the procedure runs.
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

        public int EditPLU(int PLU_ID, int PLU_Code, decimal Unit_Price, int Main_Group_ID_FK, String PLU_Type, String PLU_Quantity, String PLU_Symbol, String PLU_Commodity, String SP_Message, String Char_Size, int Font_ID_FK, String Ingrd1, String Ingrd2, String Ingrd3, String Ingrd4, String Ingrd5, String Ingrd6, String Ingrd7, String Ingrd8, String Ingrd9, String Ingrd10, String Ingrd11, String Ingrd12, String Ingrd13, String Ingrd14, String Ingrd15, String Ingrd16, String Ingrd17, String Ingrd18, String Ingrd19, int Barcode_Format_ID_FK, String Flag, String Item_Code, String RS_Data, int Label_Format_ID_FK, int Packed_By_Date, int Packed_By_Date_Print, int Packed_By_Time, int Packed_By_Time_Print, int Sell_By_Date, int Sell_By_Date_Print, int Sell_By_Time, int Sell_By_Time_Print, int Use_By_Date, int Use_By_Date_Print, int Image1, int Image2, int Image3, int Image4, int User_ID_FK, int Settings_ID_FK, String CharEncoding, String EAN_Data, String TWS_BIN_SM100, String TWS_BIN_SM300, String TWS_BIN_SM5500, String TWS_BIN_SM500, String TWS_BIN_DPS, String TWS_BIN_SM5500_Merged)
        {
            Command.CommandText = "EditPLU";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();

            // @PLU_ID is the only parameter beyond those AddPLU sends.
            Command.Parameters.AddWithValue("@PLU_ID", PLU_ID);
            Command.Parameters.AddWithValue("@PLU_Code", PLU_Code);
            Command.Parameters.AddWithValue("@Unit_Price", Unit_Price);
            Command.Parameters.AddWithValue("@Main_Group_ID_FK", Main_Group_ID_FK);
            Command.Parameters.AddWithValue("@PLU_Type", PLU_Type);
            Command.Parameters.AddWithValue("@PLU_Quantity", PLU_Quantity);
            Command.Parameters.AddWithValue("@PLU_Symbol", PLU_Symbol);
            Command.Parameters.AddWithValue("@PLU_Commodity", PLU_Commodity);
            Command.Parameters.AddWithValue("@SP_Message", SP_Message);
            Command.Parameters.AddWithValue("@Char_Size", Char_Size);
            Command.Parameters.AddWithValue("@Font_ID_FK", Font_ID_FK);
            Command.Parameters.AddWithValue("@Ingrd1", Ingrd1);
            Command.Parameters.AddWithValue("@Ingrd2", Ingrd2);
            Command.Parameters.AddWithValue("@Ingrd3", Ingrd3);
            Command.Parameters.AddWithValue("@Ingrd4", Ingrd4);
            Command.Parameters.AddWithValue("@Ingrd5", Ingrd5);
            Command.Parameters.AddWithValue("@Ingrd6", Ingrd6);
            Command.Parameters.AddWithValue("@Ingrd7", Ingrd7);
            Command.Parameters.AddWithValue("@Ingrd8", Ingrd8);
            Command.Parameters.AddWithValue("@Ingrd9", Ingrd9);
            Command.Parameters.AddWithValue("@Ingrd10", Ingrd10);
            Command.Parameters.AddWithValue("@Ingrd11", Ingrd11);
            Command.Parameters.AddWithValue("@Ingrd12", Ingrd12);
            Command.Parameters.AddWithValue("@Ingrd13", Ingrd13);
            Command.Parameters.AddWithValue("@Ingrd14", Ingrd14);
            Command.Parameters.AddWithValue("@Ingrd15", Ingrd15);
            Command.Parameters.AddWithValue("@Ingrd16", Ingrd16);
            Command.Parameters.AddWithValue("@Ingrd17", Ingrd17);
            Command.Parameters.AddWithValue("@Ingrd18", Ingrd18);
            Command.Parameters.AddWithValue("@Ingrd19", Ingrd19);
            Command.Parameters.AddWithValue("@Barcode_Format_ID_FK", Barcode_Format_ID_FK);
            Command.Parameters.AddWithValue("@Flag", Flag);
            Command.Parameters.AddWithValue("@Item_Code", Item_Code);
            Command.Parameters.AddWithValue("@RS_Data", RS_Data);
            Command.Parameters.AddWithValue("@Label_Format_ID_FK", Label_Format_ID_FK);
            Command.Parameters.AddWithValue("@Packed_By_Date", Packed_By_Date);
            Command.Parameters.AddWithValue("@Packed_By_Date_Print", Packed_By_Date_Print);
            Command.Parameters.AddWithValue("@Packed_By_Time", Packed_By_Time);
            Command.Parameters.AddWithValue("@Packed_By_Time_Print", Packed_By_Time_Print);
            Command.Parameters.AddWithValue("@Sell_By_Date", Sell_By_Date);
            Command.Parameters.AddWithValue("@Sell_By_Date_Print", Sell_By_Date_Print);
            Command.Parameters.AddWithValue("@Sell_By_Time", Sell_By_Time);
            Command.Parameters.AddWithValue("@Sell_By_Time_Print", Sell_By_Time_Print);
            Command.Parameters.AddWithValue("@Use_By_Date", Use_By_Date);
            Command.Parameters.AddWithValue("@Use_By_Date_Print", Use_By_Date_Print);
            Command.Parameters.AddWithValue("@Image1", Image1);
            Command.Parameters.AddWithValue("@Image2", Image2);
            Command.Parameters.AddWithValue("@Image3", Image3);
            Command.Parameters.AddWithValue("@Image4", Image4);
            Command.Parameters.AddWithValue("@User_ID_FK", User_ID_FK);
            Command.Parameters.AddWithValue("@Settings_ID_FK", Settings_ID_FK);
            Command.Parameters.AddWithValue("@CharEncoding", CharEncoding);
            Command.Parameters.AddWithValue("@EAN_Data", EAN_Data);
            Command.Parameters.AddWithValue("@TWS_BIN_SM100", TWS_BIN_SM100);
            Command.Parameters.AddWithValue("@TWS_BIN_SM300", TWS_BIN_SM300);
            Command.Parameters.AddWithValue("@TWS_BIN_SM5500", TWS_BIN_SM5500);
            Command.Parameters.AddWithValue("@TWS_BIN_SM500", TWS_BIN_SM500);
            Command.Parameters.AddWithValue("@TWS_BIN_DPS", TWS_BIN_DPS);
            Command.Parameters.AddWithValue("@TWS_BIN_SM5500_Merged", TWS_BIN_SM5500_Merged);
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
        /// Sends one PLU's special message, all nineteen ingredient strings and the six TWS_BIN
        /// values to the EditPLU_Ingrid procedure. Price, codes and format keys are left out of the
        /// call, and a null string is passed as an unsent parameter just as in AddPLU.
        /// </summary>
        public int EditPLU_Ingrid(int PLU_ID, String SP_Message, String Ingrd1, String Ingrd2, String Ingrd3, String Ingrd4, String Ingrd5, String Ingrd6, String Ingrd7, String Ingrd8, String Ingrd9, String Ingrd10, String Ingrd11, String Ingrd12, String Ingrd13, String Ingrd14, String Ingrd15, String Ingrd16, String Ingrd17, String Ingrd18, String Ingrd19, String TWS_BIN_SM100, String TWS_BIN_SM300, String TWS_BIN_SM5500, String TWS_BIN_SM500, String TWS_BIN_DPS, String TWS_BIN_SM5500_Merged)
        {
            Command.CommandText = "EditPLU_Ingrid";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();

            Command.Parameters.AddWithValue("@PLU_ID", PLU_ID);
            Command.Parameters.AddWithValue("@SP_Message", SP_Message);
            Command.Parameters.AddWithValue("@Ingrd1", Ingrd1);
            Command.Parameters.AddWithValue("@Ingrd2", Ingrd2);
            Command.Parameters.AddWithValue("@Ingrd3", Ingrd3);
            Command.Parameters.AddWithValue("@Ingrd4", Ingrd4);
            Command.Parameters.AddWithValue("@Ingrd5", Ingrd5);
            Command.Parameters.AddWithValue("@Ingrd6", Ingrd6);
            Command.Parameters.AddWithValue("@Ingrd7", Ingrd7);
            Command.Parameters.AddWithValue("@Ingrd8", Ingrd8);
            Command.Parameters.AddWithValue("@Ingrd9", Ingrd9);
            Command.Parameters.AddWithValue("@Ingrd10", Ingrd10);
            Command.Parameters.AddWithValue("@Ingrd11", Ingrd11);
            Command.Parameters.AddWithValue("@Ingrd12", Ingrd12);
            Command.Parameters.AddWithValue("@Ingrd13", Ingrd13);
            Command.Parameters.AddWithValue("@Ingrd14", Ingrd14);
            Command.Parameters.AddWithValue("@Ingrd15", Ingrd15);
            Command.Parameters.AddWithValue("@Ingrd16", Ingrd16);
            Command.Parameters.AddWithValue("@Ingrd17", Ingrd17);
            Command.Parameters.AddWithValue("@Ingrd18", Ingrd18);
            Command.Parameters.AddWithValue("@Ingrd19", Ingrd19);
            Command.Parameters.AddWithValue("@TWS_BIN_SM100", TWS_BIN_SM100);
            Command.Parameters.AddWithValue("@TWS_BIN_SM300", TWS_BIN_SM300);
            Command.Parameters.AddWithValue("@TWS_BIN_SM5500", TWS_BIN_SM5500);
            Command.Parameters.AddWithValue("@TWS_BIN_SM500", TWS_BIN_SM500);
            Command.Parameters.AddWithValue("@TWS_BIN_DPS", TWS_BIN_DPS);
            Command.Parameters.AddWithValue("@TWS_BIN_SM5500_Merged", TWS_BIN_SM5500_Merged);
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
        /// Sends only the PLU_ID and the special message to the EditPLU_Message procedure, and
        /// returns 1 whenever no exception occurs.
        /// </summary>
        public int EditPLU_Message(int PLU_ID, String SP_Message)
        {
            Command.CommandText = "EditPLU_Message";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();

            Command.Parameters.AddWithValue("@PLU_ID", PLU_ID);
            Command.Parameters.AddWithValue("@SP_Message", SP_Message);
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
        /// Deletes one PLU by primary key with parameterized SQL rather than a stored procedure. An
        /// ID with no matching row deletes nothing and still returns 1.
        /// </summary>
        public int Delete_PLU(int PLU_ID)
        {
            Command.CommandText = "delete from PLU where PLU_ID=@PLU_ID";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@PLU_ID", PLU_ID);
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
        /// Deletes every row in PLU, with no filter. It returns 1 whether or not any rows existed.
        /// </summary>
        public int Delete_PLU()
        {
            Command.CommandText = "delete from PLU";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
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
        /// Returns only code and commodity for every PLU, with no joins. PLUs with an unmatched
        /// foreign key therefore appear here even though the joined grids leave them out.
        /// </summary>
        public DataTable QueryPLU_PK_Grid()
        {
            if (Query_Grid == 1)
            {
                DataTable Dt = new DataTable();
                Command.CommandText = "select PLU_Code,PLU_Commodity FROM PLU";
                Command.CommandType = CommandType.Text;
                Command.Parameters.Clear();
                Command.Connection = Con;
                Con.Open();
                try
                {
                    SqlDataReader dr = Command.ExecuteReader();
                    Dt.Load(dr);
                }
                finally
                {
                    Con.Close();
                }
                return Dt;
            }
            else { return null; }
        }

        /// <summary>
        /// Returns item code, commodity, a literal single-space column and unit price for every
        /// PLU, without checking Query_Grid. The literal column has no name in the result set and
        /// keeps price in the fourth position, so code reading this table should address its
        /// columns by position.
        /// </summary>
        public DataTable QueryPLUExpo()
        {
            DataTable Dt = new DataTable();
            Command.CommandText = "Select Item_Code, PLU_Commodity, ' ', Unit_Price from PLU";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Connection = Con;
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                Dt.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return Dt;
        }
    }
}
