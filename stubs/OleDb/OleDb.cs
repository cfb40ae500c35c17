// Stand-in for System.Data.OleDb: the Jet and ACE providers that read Excel workbooks exist only
// on Windows. These classes are compiled into the program, take the place of System.Data's
// (warning CS0436) and hand the reading of .xls and .xlsx files on to ExcelDataReader. Only the
// members the program calls are here: a connection string's Data Source and HDR, the sheet list,
// and "SELECT * FROM [Sheet$]".
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly string Path;
        internal readonly bool Header;
        private List<DataTable> sheets;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Path = given["data source"].ToString();
            object properties;
            Header = !given.TryGetValue("extended properties", out properties)
                || !properties.ToString().Replace(" ", "").ToUpperInvariant().Contains("HDR=NO");
        }

        /// <summary>
        /// Reads every sheet of the workbook, as cells, in workbook order.
        /// </summary>
        public void Open()
        {
            sheets = new List<DataTable>();
            using (FileStream stream = File.Open(Path, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable sheet = new DataTable(reader.Name);
                    while (reader.Read())
                    {
                        object[] cells = new object[reader.FieldCount];
                        for (int c = 0; c < cells.Length; c++)
                        {
                            cells[c] = reader.GetValue(c);
                        }
                        while (sheet.Columns.Count < cells.Length)
                        {
                            sheet.Columns.Add(null, typeof(object));
                        }
                        sheet.Rows.Add(cells);
                    }
                    sheets.Add(sheet);
                } while (reader.NextResult());
            }
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable();
            tables.Columns.Add("TABLE_NAME");
            foreach (DataTable sheet in sheets)
            {
                tables.Rows.Add(sheet.TableName + "$");
            }
            return tables;
        }

        internal DataTable Sheet(string name)
        {
            if (sheets == null)
            {
                Open();
            }
            foreach (DataTable sheet in sheets)
            {
                if (string.Equals(sheet.TableName + "$", name, StringComparison.OrdinalIgnoreCase))
                {
                    return sheet;
                }
            }
            throw new InvalidOperationException("The sheet '" + name + "' is not in " + Path + ".");
        }

        public void Dispose()
        {
            sheets = null;
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly string query;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            query = selectCommandText;
            connection = selectConnection;
            AcceptChangesDuringFill = true;
        }

        public bool AcceptChangesDuringFill { get; set; }

        public int Fill(DataSet dataSet)
        {
            DataTable table = new DataTable("Table");
            dataSet.Tables.Add(table);
            return Fill(table);
        }

        /// <summary>
        /// Fills the table with the sheet that "SELECT * FROM [name]" names. With HDR=YES the first
        /// row gives the column names (a blank one becomes F1, F2, ...); rows with no value are
        /// left out.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            int start = query.IndexOf('[') + 1;
            DataTable sheet = connection.Sheet(query.Substring(start, query.LastIndexOf(']') - start));
            int first = connection.Header && sheet.Rows.Count > 0 ? 1 : 0;
            for (int c = 0; c < sheet.Columns.Count; c++)
            {
                string name = first == 1 ? Convert.ToString(sheet.Rows[0][c]) : "";
                dataTable.Columns.Add(name == "" || dataTable.Columns.Contains(name) ? "F" + (c + 1) : name, typeof(object));
            }
            int count = 0;
            for (int r = first; r < sheet.Rows.Count; r++)
            {
                object[] cells = sheet.Rows[r].ItemArray;
                if (Array.Exists(cells, cell => cell != null && cell != DBNull.Value && cell.ToString() != ""))
                {
                    dataTable.Rows.Add(cells);
                    count++;
                }
            }
            if (AcceptChangesDuringFill)
            {
                dataTable.AcceptChanges();
            }
            return count;
        }

        public void Dispose()
        {
        }
    }
}
