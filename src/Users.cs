/*
 * Gives data access to the Users table, and also holds the signed-in user's details in static
 * properties. Each query method reuses the instance's one connection and command. It sets the
 * command text, type and parameters, opens the connection, executes, and closes it in a finally
 * block. Lookups that return one value read the first row and throw when no row matches; table
 * queries return whatever was found, possibly empty. The static fields are shared by the whole
 * process and by every instance. They are read and written only through the properties at the end,
 * never by the database methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Data_Worker
{
    class Users
    {

        /// <summary>
        /// Shared by all methods of one instance, so calls on the same instance must not overlap.
        /// </summary>
        SqlConnection Con;
        SqlCommand Command;
        /// <summary>
        /// Process-wide session values; they start as 0, null or DateTime.MinValue until something
        /// sets them.
        /// </summary>
        private static int UserID;
        private static string UName;
        private static string Selected_User;
        private static string Password;
        private static DateTime LogTime;
        private static int UserIndex;
        private static string User_Authority;

        public Users()
        {
            Connection Conn = new Connection();
            Con = new SqlConnection(Conn.ConnectionString());
            Command = new SqlCommand();
        }

        /// <summary>
        /// Calls the CheckUsersExisit stored procedure and returns the integer it RETURNs. The
        /// Password parameter hides the static Password field inside this method.
        /// </summary>
        public Int32 CheckUsers(string UserName, string Password)
        {
            Command.CommandText = "CheckUsersExisit";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@UserName", UserName);
            Command.Parameters.AddWithValue("@Password", Password);
            // A ReturnValue parameter captures the procedure's RETURN value, which can only be
            // read after execution completes.
            Command.Parameters.Add("@X", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            Command.Connection = Con;
            Con.Open();
            try
            {
                Command.ExecuteNonQuery();
            }
            finally
            {
                Con.Close();
            }

            // The cast unboxes the value, so it relies on the parameter holding an Int32 once the
            // call finishes.
            return ((Int32)Command.Parameters["@X"].Value);
        }

        /// <summary>
        /// Returns the User_ID of the first row that matches both name and password.
        /// </summary>
        public Int32 GetUserID(string Un, string pass)
        {
            Command.CommandText = "Select User_ID from Users where User_Name=@Un And Password=@pass";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            // A null argument is sent as DBNull; comparing with = NULL matches no row under SQL
            // Server's default null handling, so the lookup then fails at Rows[0].
            Command.Parameters.AddWithValue("@Un", (object)Un ?? DBNull.Value);
            Command.Parameters.AddWithValue("@pass", (object)pass ?? DBNull.Value);

            DataTable dt = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            // Throws IndexOutOfRangeException when nothing matched; if several rows match, only
            // the first is used.
            DataRow dr = dt.Rows[0];
            // Unboxing cast, valid only while User_ID comes back as an int.
            Int32 id = (Int32)dr["User_ID"];
            return id;
        }

        /// <summary>
        /// Name-only overload: the same lookup and the same failure on no match, but without
        /// checking the password.
        /// </summary>
        public Int32 GetUserID(string Un)
        {
            Command.CommandText = "Select User_ID from Users where User_Name=@Un";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Un", (object)Un ?? DBNull.Value);

            DataTable dt = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            DataRow dr = dt.Rows[0];
            Int32 id = (Int32)dr["User_ID"];
            return id;
        }


        public string GetUser_Authority(Int32 User_ID)
        {
            // The ID is written into the text as a quoted literal, for example User_ID='5', and
            // SQL Server converts it to compare with the integer column.
            Command.CommandText = "Select Authority from Users where User_ID='" + User_ID + "'";
            Command.CommandType = CommandType.Text;

            DataTable dt = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            DataRow dr = dt.Rows[0];
            // A NULL Authority becomes an empty string through ToString.
            string Authority = dr["Authority"].ToString();
            return Authority;
        }

        /// <summary>
        /// Returns the stored name when a row matches, or the exact text "Not Fount" otherwise, so
        /// callers must compare against that spelling.
        /// </summary>
        public string Check_User_Name(string User_Name)
        {
           
            Command.CommandText = "Select User_Name from Users where User_Name=@User_Name";
            Command.CommandType = CommandType.Text;
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@User_Name", (object)User_Name ?? DBNull.Value);

            DataTable dt = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }
            if (dt.Rows.Count != 0)
            {
                DataRow dr = dt.Rows[0];
                // The value comes from the table, not from the argument.
                string Usern_Name = dr["User_Name"].ToString();
                return Usern_Name;
            }
            else
            {
                return "Not Fount";
            }
           
        }

        /// <summary>
        /// Returns every column of every user, possibly an empty table.
        /// </summary>
        public DataTable QueryAllUsers()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "Select * from Users";
            DataTable dt = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            return dt;
        }

        /// <summary>
        /// Returns a one-column table holding only User_Name for every user.
        /// </summary>
        public DataTable QueryUserAndID()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "Select User_Name from Users";
            DataTable dt = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            return dt;
        }

        /// <summary>
        /// Calls the AddUser stored procedure; it returns 1 whenever no exception was thrown.
        /// </summary>
        public Int32 Add_User(String User_Name, String Password, String Authority, String Notes)
        {
            Command.CommandText = "AddUser";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();
            // 7od l parametres 
            Command.Parameters.AddWithValue("@User_Name", User_Name);
            Command.Parameters.AddWithValue("@Password", Password);
            Command.Parameters.AddWithValue("@Authority", Authority);
            Command.Parameters.AddWithValue("@Notes", Notes);
            // Execute Command 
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
        /// Calls the EditUser stored procedure for the given User_ID; like Add_User, it always
        /// returns 1 when it completes.
        /// </summary>
        public Int32 Edit_User(int User_ID, String User_Name, String Password, String Authority, String Notes)
        {
            Command.CommandText = "EditUser";
            Command.CommandType = CommandType.StoredProcedure;
            Command.Parameters.Clear();
            // 7od l parametres 
            Command.Parameters.AddWithValue("@User_ID", User_ID);
            Command.Parameters.AddWithValue("@User_Name", User_Name);
            Command.Parameters.AddWithValue("@Password", Password);
            Command.Parameters.AddWithValue("@Authority", Authority);
            Command.Parameters.AddWithValue("@Notes", Notes);
            // Execute Command 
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
        /// Returns all columns of the user whose User_ID equals index. The table is empty when no
        /// user matches, so callers must check Rows.Count before reading Rows[0].
        /// </summary>
        public DataTable QueryUsers(Int32 index)
        {
            DataTable dt = new DataTable();
            Command.CommandText = "Select * from Users where User_ID='" + index + "'";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;

            Con.Open();
            try
            {
                SqlDataReader reader = Command.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                Con.Close();
            }

            return dt;
        }

        public Int32 Delete_User(Int32 User_ID)
        {
            // The integer is appended unquoted, for example delete from Users where User_ID=5.
            Command.CommandText = "delete from Users where User_ID=" + User_ID;
            Command.CommandType = CommandType.Text;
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

            // Returns 1 even when no row had that ID.
            return 1;
        }

        public Int32 Delete_All_Users()
        {
            // Keeps the row named Admin. Rows whose User_Name is NULL are kept as well, because !=
            // never matches NULL.
            Command.CommandText = "delete from Users WHERE User_Name !='Admin'";
            Command.CommandType = CommandType.Text;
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
        /// Plain get and set over the static fields above, with no checks, so any value can be
        /// stored.
        /// </summary>
        public static int Userid
        {
            get
            {
                return UserID;
            }
            set
            {
                UserID = value;
            }
        }

        public static string Uname
        {
            get
            {
                return UName;
            }
            set
            {
                UName = value;
            }
        }

        public static string SelectedUser
        {
            get
            {
                return Selected_User;
            }
            set
            {
                Selected_User = value;
            }
        }

        public static string password
        {
            get
            {
                return Password;
            }
            set
            {
                Password = value;
            }
        }

        public static DateTime Logtime
        {
            get
            {
                return LogTime;
            }
            set
            {
                LogTime = value;
            }
        }

        public static int User_index
        {
            get
            {
                return UserIndex;
            }
            set
            {
                UserIndex = value;
            }
        }

        public static string User_authority
        {
            get
            {
                return User_Authority;
            }
            set
            {
                User_Authority = value;
            }
        }
    }
}
