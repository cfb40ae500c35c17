/*
 * Reads the first worksheet of an .xls or .xlsx workbook through OLE DB into a table whose columns
 * are all strings, then gives nine columns fixed names by position. Brarito_2_Data checks the path
 * and extension, picks the Jet provider for .xls or ACE for .xlsx, and passes the filled table
 * through ConvertColumnsToString and then RenameColumns. A missing file or wrong extension throws
 * to the caller; any later failure is printed and returns null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Data_Worker
{
    public static class ExcelHelper
    {
        public static DataTable Brarito_2_Data(string importPath)
        {
            // These checks sit before the try, so their exceptions reach the caller instead of
            // becoming a null result.
            if (string.IsNullOrWhiteSpace(importPath) || !File.Exists(importPath))
            {
                throw new FileNotFoundException("The specified Excel file was not found.", importPath);
            }

            string extension = Path.GetExtension(importPath).ToLower();
            string connectionString;

            if (extension == ".xls")
            {
                // HDR=YES takes the sheet's first row as column names, and IMEX=1 makes the
                // provider read mixed-type columns as text.
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + importPath + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1;\"";
            }
            else if (extension == ".xlsx")
            {
                connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + importPath + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1;\"";
            }
            else
            {
                throw new ArgumentException("Invalid file format. Only .xls and .xlsx files are supported.");
            }

            DataTable rawData = new DataTable();

            try
            {
                using (OleDbConnection cn = new OleDbConnection(connectionString))
                {
                    cn.Open();

                    // Get the first sheet name dynamically
                    DataTable sheets = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    if (sheets == null || sheets.Rows.Count == 0)
                    {
                        throw new Exception("No sheets found in the Excel file.");
                    }

                    // Whichever sheet the provider lists first is used, in the provider's own
                    // listing order.
                    string firstSheetName = sheets.Rows[0]["TABLE_NAME"].ToString();
                    string sqlCommand = "SELECT * FROM [" + firstSheetName + "]";

                    using (OleDbDataAdapter cmd = new OleDbDataAdapter(sqlCommand, cn))
                    {
                        cmd.Fill(rawData);
                    }
                }

                // Convert all columns to string
                DataTable stringData = ConvertColumnsToString(rawData);

                // Rename columns
                RenameColumns(stringData);

                return stringData;
            }
            catch (Exception ex)
            {
                // Errors from opening, reading or renaming all end here, so callers must check for
                // null.
                Console.WriteLine("Error: " + ex.Message);
                return null;
            }
        }

        private static DataTable ConvertColumnsToString(DataTable inputTable)
        {
            DataTable stringDataTable = new DataTable();

            // Create columns with string type
            foreach (DataColumn col in inputTable.Columns)
            {
                stringDataTable.Columns.Add(col.ColumnName, typeof(string));
            }

            // Copy rows with data conversion
            foreach (DataRow row in inputTable.Rows)
            {
                DataRow newRow = stringDataTable.NewRow();

                foreach (DataColumn col in inputTable.Columns)
                {
                    // A DBNull cell's ToString gives an empty string, so blank cells come through
                    // as empty strings.
                    newRow[col.ColumnName] = row[col]?.ToString() ?? string.Empty;
                }

                stringDataTable.Rows.Add(newRow);
            }

            return stringDataTable;
        }

        private static void RenameColumns(DataTable table)
        {
            // Index 20 is the highest, so the sheet needs at least 21 columns or this throws.
            // Renaming to a name another column already has also throws, since column names in a
            // table must be unique. Unlisted columns keep their header names.
            table.Columns[0].ColumnName = "Process_Code";
            table.Columns[4].ColumnName = "Main_Group";
            table.Columns[6].ColumnName = "Use_By_Date";
            table.Columns[8].ColumnName = "EAN";
            table.Columns[12].ColumnName = "Commodity";
            table.Columns[14].ColumnName = "SP_Message";
            table.Columns[16].ColumnName = "Type";
            table.Columns[10].ColumnName = "PLU";
            table.Columns[20].ColumnName = "Unit_Price";
        }
    }
}
