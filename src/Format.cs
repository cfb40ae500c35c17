/*
 * Runs fixed SELECT queries against the Barcode_Format, Label_Format, Font, Scale_Brand and
 * Scale_Model tables and returns each result as a DataTable. One SqlConnection and one SqlCommand,
 * built in the constructor, are shared by every query method: each resets the command text, binds
 * the command to the connection, opens it, loads a reader into a new table and closes the
 * connection in finally. Because they share that state, calls on one instance must not overlap;
 * opening the connection while it is already open throws.
 */
using System.Data;
using System.Data.SqlClient;

namespace Data_Worker
{
    class Format
    {
        /// <summary>
        /// Opened at the start and closed at the end of each query, so it stays closed between
        /// calls.
        /// </summary>
        private SqlConnection Con;
        /// <summary>
        /// Reused by every query; the text and parameters of the last call stay on it until the
        /// next call overwrites them.
        /// </summary>
        private SqlCommand Command;

        public Format()
        {
            // Only the connection string is taken here; nothing is opened until a query runs.
            Connection conn = new Connection();
            Con = new SqlConnection(conn.ConnectionString());
            Command = new SqlCommand();
        }

        public DataTable QueryBarcodeFormat()
        {
            // SELECT
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select * From Barcode_Format";
            // A new table for each call, so the caller owns the result and later queries leave it
            // unchanged.
            DataTable Data_Table = new DataTable();
            Command.Connection = Con;

            // Open sits outside the try, so if it fails there is nothing to close and the finally
            // does not run.
            Con.Open();
            try
            {

                // If this throws, the finally below still closes Con. The reader is never disposed,
                // which leaves that cleanup to Close.
                SqlDataReader myReader = Command.ExecuteReader();

                // Load data into DataTable
                Data_Table.Load(myReader);

            }
            finally
            {
                Con.Close();
            }

            return Data_Table;
        }

        public DataTable QueryBarcodeFormat(int id)
        {
            // SELECT
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select * From Barcode_Format where Barcode_Format_ID=@id";
            // Removes the @id left by an earlier call on the shared Command, so exactly one @id is
            // sent.
            Command.Parameters.Clear();
            // The id goes as a string parameter that the server converts to compare with
            // Barcode_Format_ID; an id with no match gives a table with no rows.
            Command.Parameters.AddWithValue("@id", id.ToString());
            DataTable Data_Table = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {

                SqlDataReader myReader = Command.ExecuteReader();

                // Load data into DataTable
                Data_Table.Load(myReader);

            }
            finally
            {
                Con.Close();
            }

            return Data_Table;
        }

        public DataTable QueryLabelFormat()
        {
            // SELECT
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select * From Label_Format";
            DataTable Data_Table = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {

                SqlDataReader myReader = Command.ExecuteReader();

                // Load data into DataTable
                Data_Table.Load(myReader);

            }
            finally
            {
                Con.Close();
            }

            return Data_Table;
        }

        public DataTable QueryFont()
        {
            // SELECT
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select * From Font";
            DataTable Data_Table = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {

                SqlDataReader myReader = Command.ExecuteReader();

                // Load data into DataTable
                Data_Table.Load(myReader);

            }
            finally
            {
                Con.Close();
            }

            return Data_Table;
        }

        public DataTable QueryScaleBrand()
        {
            // SELECT
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select * From Scale_Brand";
            DataTable Data_Table = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {

                SqlDataReader myReader = Command.ExecuteReader();

                // Load data into DataTable
                Data_Table.Load(myReader);

            }
            finally
            {
                Con.Close();
            }

            return Data_Table;
        }

        public DataTable QueryScaleModel()
        {
            // SELECT
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select * From Scale_Model";
            DataTable Data_Table = new DataTable();
            Command.Connection = Con;

            Con.Open();
            try
            {

                SqlDataReader myReader = Command.ExecuteReader();

                // Load data into DataTable
                Data_Table.Load(myReader);

            }
            finally
            {
                Con.Close();
            }

            return Data_Table;
        }
    }
}
