using System.Data;
using System.Data.SqlClient;

namespace Data_Worker
{
    /// <summary>
    /// Data access for the Main_Group table: turns a group's code into its id and back.
    /// </summary>
    class MainGroup
    {
        SqlConnection Con;
        SqlCommand Command;

        public MainGroup()
        {
            Connection ConString = new Connection();
            Con = new SqlConnection(ConString.ConnectionString());
            Command = new SqlCommand();
        }

        /// <summary>
        /// The first cell of the first row is the id of the group with this code. No row when no
        /// group has the code.
        /// </summary>
        public DataTable QueryMainGroup_ID(int Main_Group_Code)
        {
            DataTable Table = new DataTable();
            Command.CommandText = "select Main_Group_ID, Main_Group_Code FROM Main_Group "
                                + "where Main_Group_Code=@Main_Group_Code";
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Main_Group_Code", Main_Group_Code);
            Command.CommandType = System.Data.CommandType.Text;
            Command.Connection = Con;
            Con.Open();
            SqlDataReader d = Command.ExecuteReader();
            Table.Load(d);
            Con.Close();
            return Table;
        }

        /// <summary>
        /// The code of the group with this id, or "" when there is none.
        /// </summary>
        public string QueryMainGroup_Code(int Main_Group_ID)
        {
            DataTable Table = new DataTable();
            Command.CommandText = "select Main_Group_Code FROM Main_Group "
                                + "where Main_Group_ID=@Main_Group_ID";
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@Main_Group_ID", Main_Group_ID);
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
    }
}
