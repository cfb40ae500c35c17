/*
 * Supports a data import: static fields hold import settings and counters shared across the
 * process, while each instance owns a SQL connection and command that it opens only for the length
 * of one query of the Import_Setting table. Text helpers split ingredient strings into fixed
 * 19-slot arrays, a fixed-width text reader turns each line into a typed DataTable row, and file
 * helpers move an imported file into a timestamped archive name. Delete_PLUs writes, for every
 * scale row returned by Scale.QueryScale, a batch line and a data file listing eight-digit PLUs.
 * The query methods open and close Con themselves, so they must not run while Con is already open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// These static fields are shared by every Import instance and by the whole process; the
        /// public properties below read and write them directly, with no checks.
        /// </summary>
        private static int Setting_id;
        private static string Import_Path;
        private static string Record_Text;
        private static int Imported_Count;
        private static int Deleted_Count;
        private static int Ingredeint_Count;
        private static int Special_Message_Brarito;
        private static int Import_Section_ID;
        /// <summary>
        /// Both fields start at zero: the initializer covers only Duplicated_PLU, and Co gets the
        /// default value for int.
        /// </summary>
        public static int Co, Duplicated_PLU = 0;


        /// <summary>
        /// Setting this through the type changes the value seen by all code in the process, because
        /// the backing field is static.
        /// </summary>
        public static int Setting_ID
        {
            get
            {
                return Setting_id;
            }

            set
            {
                Setting_id = value;
            }
        }

        public static string Import_Path1
        {
            get
            {
                return Import_Path;
            }

            set
            {
                Import_Path = value;
            }
        }

        public static string Record_Text1
        {
            get
            {
                return Record_Text;
            }

            set
            {
                Record_Text = value;
            }
        }

        public static int Imported_Count1
        {
            get
            {
                return Imported_Count;
            }

            set
            {
                Imported_Count = value;
            }
        }

        public static int Deleted_Count1
        {
            get
            {
                return Deleted_Count;
            }

            set
            {
                Deleted_Count = value;
            }
        }

        public static int Ingredeint_Count1
        {
            get
            {
                return Ingredeint_Count;
            }

            set
            {
                Ingredeint_Count = value;
            }
        }

        public static int Special_Message_Brarito1
        {
            get
            {
                return Special_Message_Brarito;
            }

            set
            {
                Special_Message_Brarito = value;
            }
        }

        public static int Import_Section_id
        {
            get
            {
                return Import_Section_ID;
            }

            set
            {
                Import_Section_ID = value;
            }
        }

        /// <summary>
        /// The connection string comes from the Connection helper, but nothing is opened here; Con
        /// stays closed until a query method opens it, and Command gets its text and connection
        /// only inside those methods.
        /// </summary>
        public Import()
        {
            Connection con = new Connection();
            Con = new SqlConnection(con.ConnectionString());
            Command = new SqlCommand();
        }

        //_____________________import data function___________________________

        //------------convert list to DataTable--------------
        #region ConvertListToDataTable(List<string[]>list)
        static DataTable ConvertListToDataTable(List<string[]> list)
        {
            // New table.
            DataTable table = new DataTable();

            // Get max columns.
            int columns = 0;
            // A first pass finds the longest array so that every row fits, e.g. arrays of lengths
            // 2 and 5 give five columns; an empty list gives a table with no columns and no rows.
            foreach (var array in list)
            {

                if (array.Length > columns)
                {
                    columns = array.Length;
                }
            }
            // Add columns.
            for (int i = 0; i < columns; i++)
            {
                // With no name given, each column gets the DataTable's automatic name (Column1,
                // Column2, and so on), and its type is string.
                table.Columns.Add();
            }

            // Add rows.
            foreach (var array in list)
            {
                // The string array is passed as the row's values; a shorter array fills only the
                // leading columns and leaves the rest at their default, DBNull.
                table.Rows.Add(array);
            }

            return table;
        }
        #endregion ConvertListToDataTable(List<string[]>list)

        #region Check_For_Null(string Input)
        /// <summary>
        /// Only null is replaced, by the empty string; empty and whitespace-only strings are
        /// returned unchanged.
        /// </summary>
        public string Check_For_Null(string Input)
        {
            if (Input == null)
            {
                return "";
            }
            else
            {
                return Input;
            }

        }
        #endregion Check_For_Null(string Input)

        //------------Move file to db--------------
        #region Move_File(string Import_Path)
        public void Move_File(string Import_Path)
        {

            Import_Path = Import_Path.Replace(@"\", @"\\").Replace(@"/", @"\\");
            // The destination name follows the pattern yyyy-MM-dd_hh-mm-ss-tt, so the hour is on a
            // 12-hour clock and tt adds the AM/PM designator; two moves in the same second target
            // the same name, and the second File.Move throws because the destination already
            // exists.
            string FileName = String.Format(@"C:\Scales_Cloud\dataFile\{0:yyyy-MM-dd_hh-mm-ss-tt}.xls", DateTime.Now);
            try
            {
                // File.Move throws if the source is missing or the destination exists, and those
                // errors go to the catch below.
                System.IO.File.Move(Import_Path, FileName);
            }
            catch (Exception ex)
            {
                // The error text and the value 2500 go into ErrorMessage's static members before a
                // Message form is shown. The exception is not rethrown, so the caller carries on
                // as if the move had worked.
                ErrorMessage.error = ex.Message;
                ErrorMessage.Interval1 = 2500;
                Message Report_error = new Message();
                Report_error.Show();
            }


        }
        #endregion Move_File(string Import_Path)

        #region Standard_Ingrd(string Input)
        //------------Hy-30075-convert ingrd25----------
        public string[] Standard_Ingrd(string Input)
        {
            // Splitting on a single space with RemoveEmptyEntries collapses runs of spaces, so "a
            // b" yields two words. Tabs are not separators and stay inside words. A null Input
            // throws at Trim.
            string[] STArray = { " " };
            Input = Input.Trim();
            string[] wordsArray = Input.Split(STArray, StringSplitOptions.RemoveEmptyEntries);
            // The result always has 19 slots, and any slot not filled below stays as the empty
            // string.
            string[] retArray = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            // Words are packed by count. From 1 to 15 words, each slot takes up to four words in
            // order, e.g. six words "a b c d e f" give ["a b c d", "e f", "", ...]. No words, or
            // more than 28, match no case and return all 19 slots empty.
            switch (wordsArray.Length)
            {
                case 1:
                    {
                        retArray[0] = wordsArray[0].Trim();//Count 1
                        break;
                    }
                case 2:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();//Count 2
                        break;
                    }
                case 3:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim();//Count 3
                        break;
                    }
                case 4:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 4
                        break;
                    }
                case 5:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 5
                        retArray[1] = wordsArray[4].Trim();
                        break;
                    }
                case 6:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 6
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                        break;
                    }
                case 7:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 7
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim();
                        break;
                    }
                case 8:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 8
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        break;
                    }
                case 9:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 9
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim();
                        break;
                    }
                case 10:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 10
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                        break;
                    }
                case 11:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 11
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim() + " " + wordsArray[9].Trim() + " " + wordsArray[10].Trim();
                        break;
                    }
                case 12:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 12
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim() + " " + wordsArray[9].Trim() + " " + wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                        break;
                    }
                case 13:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 13
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim() + " " + wordsArray[9].Trim() + " " + wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                        retArray[3] = wordsArray[12].Trim();
                        break;
                    }
                case 14:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 14
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim() + " " + wordsArray[9].Trim() + " " + wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                        retArray[3] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                        break;
                    }
                case 15:
                    {
                        retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim() + " " + wordsArray[2].Trim() + " " + wordsArray[3].Trim();//Count 15
                        retArray[1] = wordsArray[4].Trim() + " " + wordsArray[5].Trim() + " " + wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                        retArray[2] = wordsArray[8].Trim() + " " + wordsArray[9].Trim() + " " + wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                        retArray[3] = wordsArray[12].Trim() + " " + wordsArray[13].Trim() + " " + wordsArray[14].Trim();
                        break;
                    }
                // From 16 words on, the packing drops to two words per slot, so 15 words fill four
                // slots while 16 fill eight. At most 28 words reach slot 13, and slots 14 to 18
                // are never filled.
                case 16:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    break;
                // An odd count leaves the last word alone in the next slot, e.g. 17 words give
                // eight pairs in slots 0 to 7 and the seventeenth word in slot 8.
                case 17:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim();
                    break;
                case 18:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    break;
                case 19:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim();
                    break;
                case 20:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    break;
                case 21:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim();
                    break;
                case 22:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    break;
                case 23:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    retArray[11] = wordsArray[22].Trim();
                    break;
                case 24:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    retArray[11] = wordsArray[22].Trim() + " " + wordsArray[23].Trim();
                    break;
                case 25:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    retArray[11] = wordsArray[22].Trim() + " " + wordsArray[23].Trim();
                    retArray[12] = wordsArray[24].Trim();
                    break;
                case 26:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    retArray[11] = wordsArray[22].Trim() + " " + wordsArray[23].Trim();
                    retArray[12] = wordsArray[24].Trim() + " " + wordsArray[25].Trim();
                    break;
                case 27:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    retArray[11] = wordsArray[22].Trim() + " " + wordsArray[23].Trim();
                    retArray[12] = wordsArray[24].Trim() + " " + wordsArray[25].Trim();
                    retArray[13] = wordsArray[26].Trim();
                    break;
                case 28:
                    retArray[0] = wordsArray[0].Trim() + " " + wordsArray[1].Trim();
                    retArray[1] = wordsArray[2].Trim() + " " + wordsArray[3].Trim();
                    retArray[2] = wordsArray[4].Trim() + " " + wordsArray[5].Trim();
                    retArray[3] = wordsArray[6].Trim() + " " + wordsArray[7].Trim();
                    retArray[4] = wordsArray[8].Trim() + " " + wordsArray[9].Trim();
                    retArray[5] = wordsArray[10].Trim() + " " + wordsArray[11].Trim();
                    retArray[6] = wordsArray[12].Trim() + " " + wordsArray[13].Trim();
                    retArray[7] = wordsArray[14].Trim() + " " + wordsArray[15].Trim();
                    retArray[8] = wordsArray[16].Trim() + " " + wordsArray[17].Trim();
                    retArray[9] = wordsArray[18].Trim() + " " + wordsArray[19].Trim();
                    retArray[10] = wordsArray[20].Trim() + " " + wordsArray[21].Trim();
                    retArray[11] = wordsArray[22].Trim() + " " + wordsArray[23].Trim();
                    retArray[12] = wordsArray[24].Trim() + " " + wordsArray[25].Trim();
                    retArray[13] = wordsArray[26].Trim() + " " + wordsArray[27].Trim();
                    break;
            }

            return retArray;
        }
        #endregion Standard_Ingrd(string Input)

        //----------Hyper Move File--------------------------
        #region Move_File_Hyper(string Import_Path)
        public void Move_File_Hyper(string Import_Path)
        {

            // Same steps as Move_File, with the same folder and timestamp pattern but a .CSV
            // extension, so an .xls and a .CSV moved in the same second get different names.
            Import_Path = Import_Path.Replace(@"\", @"\\").Replace(@"/", @"\\");
            string FileName = String.Format(@"C:\Scales_Cloud\dataFile\{0:yyyy-MM-dd_hh-mm-ss-tt}.CSV", DateTime.Now);
            try
            {
                System.IO.File.Move(Import_Path, FileName);
            }
            catch (Exception ex)
            {
                ErrorMessage.error = ex.Message;
                ErrorMessage.Interval1 = 2500;
                Message Report_error = new Message();
                Report_error.Show();
            }


        }
        #endregion Move_File_Hyper(string Import_Path)

        #region Split_Function(string Ingrident)
        //------------Split function depend on ',','-,/'----------
        public string[] Split_Function(string Ingrident)
        {
            // Comma, hyphen and slash all act as separators and empty pieces are dropped, so
            // "a,,b-c" gives ["a", "b", "c"]. Pieces are not trimmed, so "a, b" gives "a" and "
            // b". A null argument throws.
            string[] STArray = { ",", "-", "/" };
            string[] wordsArray = Ingrident.Split(STArray, StringSplitOptions.RemoveEmptyEntries);
            return wordsArray;
        }
        #endregion Split_Function(string Ingrident)

        #region Sale(DateTime Start_Date, DateTime Start_Time, DateTime End_Date, DateTime End_Time, Decimal Percentage)
        //-------------Sale Function---------------
        public string Sale(DateTime Start_Date, DateTime Start_Time, DateTime End_Date, DateTime End_Time, decimal Percentage)
        {
            // The result joins the four formatted values and the fraction with no separators, so
            // the caller gets a single string whose layout depends on the current culture's short
            // date and time formats.
            string Start_D;
            string Start_T;
            string End_D;
            string End_T;
            string Per_Value;
            Start_D = Start_Date.ToShortDateString();
            // Only the time of day of Start_Time is used and only the date part of Start_Date, so
            // each pair of parameters may carry unrelated other parts.
            Start_T = Start_Time.ToShortTimeString();
            End_D = End_Date.ToShortDateString();
            End_T = End_Time.ToShortTimeString();
            // Decimal division keeps the value exact, e.g. Percentage 15 becomes 0.15, printed
            // with the current culture's decimal separator.
            Per_Value = ((Percentage) / 100).ToString();
            return Start_D + Start_T + End_D + End_T + Per_Value;
        }
        #endregion Sale(DateTime Start_Date, DateTime Start_Time, DateTime End_Date, DateTime End_Time, Decimal Percentage)

        #region Data_File(String Customer, String File_Path, String Scale_Type)
        //=------------Query the data from .txt--------------
        public DataTable Data_File(String Customer, String File_Path, String Scale_Type)
        {
            // PLU and Unit_Price are integer columns and all the others are string columns; a
            // caller receives this column layout even when no rows are read.
            DataTable DT = new DataTable();
            DT.Columns.Add("PLU", typeof(int));
            DT.Columns.Add("Unit_Price", typeof(int));
            DT.Columns.Add("EAN", typeof(string));
            DT.Columns.Add("FLAG", typeof(string));
            DT.Columns.Add("Type", typeof(string));
            DT.Columns.Add("Quantity", typeof(string));
            DT.Columns.Add("Packed_By_Date", typeof(string));
            DT.Columns.Add("Use_By_Date", typeof(string));
            DT.Columns.Add("Commodity", typeof(string));

            // Only the "Standard" customer is parsed; any other value returns the empty table with
            // the columns above.
            if (Customer == "Standard")
            {
                // The reader uses the system's default encoding, and the using block disposes it
                // even when parsing a line throws.
                using (System.IO.StreamReader SR = new StreamReader(File_Path, System.Text.Encoding.Default))
                {
                    while (!SR.EndOfStream)
                    {
                        // Each line is one fixed-width record read by character offset: PLU 0-7,
                        // type code 12-15, unit price 22-29, flag 34-35, EAN 36-40, use-by 67-70.
                        // A line shorter than 71 characters makes Substring throw, and a
                        // non-numeric PLU or price makes int.Parse throw. Neither is caught, so
                        // one bad line ends the whole read.
                        String Input = SR.ReadLine();
                        DataRow DR;
                        int ean_len = 5;

                        DR = DT.NewRow();
                        // int.Parse drops leading zeros, e.g. "00001234" becomes 1234, and it
                        // accepts leading or trailing spaces within the eight characters.
                        DR["PLU"] = int.Parse(Input.Substring(0, 8));
                        DR["Unit_Price"] = int.Parse(Input.Substring(22, 8));
                        DR["EAN"] = Input.Substring(36, ean_len);
                        DR["FLAG"] = Input.Substring(34, 2);
                        // The four-character code goes through Type_Reverse, so any code it does
                        // not know leaves Type as the empty string.
                        DR["Type"] = Type_Reverse(Input.Substring(12, 4));
                        DR["Quantity"] = 1;
                        DR["Packed_By_Date"] = 0;
                        DR["Use_By_Date"] = Input.Substring(67, 4);
                        DR["Commodity"] = "Test";

                        DT.Rows.Add(DR);
                    }
                }
            }



            return DT;
        }
        #endregion Data_File(String Customer, String File_Path, String Scale_Type)

        #region Type_Reverse(string IN)
        //-------------Type_Reverse function------------
        public string Type_Reverse(string IN)
        {
            // The comparisons are exact and case-sensitive. Two codes give NON-WEIGH and two give
            // WEIGH, and any other input, including a lowercase form of these codes, returns the
            // empty string.
            string Type = "";
            if (IN == "7D00")//HY-30050
            {
                Type = "NON-WEIGH";
            }
            if (IN == "7500")//HY-30050
            {
                Type = "NON-WEIGH";
            }
            if (IN == "7C00")//HY-30050
            {
                Type = "WEIGH";
            }
            if (IN == "7400")//HY-30050
            {
                Type = "WEIGH";
            }


            return Type;
        }
        #endregion Type_Reverse(string IN)

        #region Ingredients_Function_Hyper(string Ingrident)
        //------------Split function depend on '-'----------
        public string[] Ingredients_Function_Hyper(string Ingrident)
        {
            // Both arrays start with 19 empty slots; Out_Array is what the caller receives, so its
            // size is always 19.
            string[] Out_Array = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            string[] STArray = { "-" };
            string[] wordsArray = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            // The non-short-circuit & evaluates Contains even for the empty string. A null
            // argument passes the first test and then throws at Contains.
            if ((Ingrident != "") & Ingrident.Contains("-"))
            {
                // StringSplitOptions.None keeps empty pieces, so "a--b" gives ["a", "", "b"], and
                // a leading hyphen leaves slot 0 empty; pieces are not trimmed.
                wordsArray = Ingrident.Split(STArray, StringSplitOptions.None);
            }
            else
            {
                // Text with no hyphen, including the empty string, goes whole into slot 0.
                // Out_Array is set here directly because wordsArray still has 19 slots, and the
                // copy loop below copies nothing at that length.
                wordsArray[0] = Ingrident;
                Out_Array[0] = wordsArray[0];
            }

            for (int I = 0; I < wordsArray.Length; I++)
            {

                // Pieces are copied only when there are fewer than 19, e.g. "a-b-c" fills slots 0
                // to 2. With 19 or more pieces nothing is copied and all slots stay empty.
                if (wordsArray.Length < 19)
                {
                    Out_Array[I] = wordsArray[I];
                }
            }

            return Out_Array;
        }
        #endregion Ingredients_Function_Hyper(string Ingrident)

        #region Delete_PLUs(DataTable IN)
        //--------------Delete_PLUs function-----------
        public void Delete_PLUs(DataTable IN)
        {
            // Every scale row returned by QueryScale gets one batch line and its own data file.
            // All files use relative paths, so they land in the process's current directory, and
            // CreateText overwrites any existing file of the same name.
            Scale SC = new Scale();
            DataTable Scales = SC.QueryScale();
            StreamWriter Batch_Writer = System.IO.File.CreateText("Delete_PLUs.BAT");
            for (int I1 = 0; I1 < Scales.Rows.Count; I1++)
            {
                String Scale_IP = Scales.Rows[I1]["Scale_IP"].ToString();
                // The same number 37 appears in the batch command and in the data file name built
                // below, so each batch line and its scale's file go together.
                String Batch_Line = "DIGIWTCP DEL 37 " + Scale_IP;
                Batch_Writer.WriteLine(Batch_Line);
                // The file name embeds the scale's IP text exactly as stored, so each distinct
                // Scale_IP value gets its own file.
                StreamWriter Delete_Writer = System.IO.File.CreateText("SM" + Scale_IP + "F37.DAT");
                for (int I2 = 0; I2 < IN.Rows.Count; I2++)
                {
                    // Only rows whose column at index 12 has the text "0" are listed; the column
                    // is taken by position, so IN must have at least 13 columns.
                    if (IN.Rows[I2][12].ToString() == "0")
                    {
                        int PLU;
                        // If the PLU text does not parse, TryParse leaves PLU at 0 and the file
                        // gets "00000000" for that row.
                        Int32.TryParse(IN.Rows[I2]["PLU"].ToString(), out PLU);
                        // The custom format pads to eight digits, e.g. 1234 becomes "00001234"; a
                        // PLU with more than eight digits is written in full and is longer than
                        // eight characters.
                        string Delete_PLU = string.Format("{0,8:00000000}", PLU);
                        // Write, not WriteLine, is used, so entries follow one another with no
                        // separator and a reader must split the file every eight characters.
                        Delete_Writer.Write(Delete_PLU);
                    }
                }
                // Each scale's file is closed before the next scale's file is opened. With no
                // matching rows, the file is still created, but empty.
                Delete_Writer.Close();
                Delete_Writer.Dispose();
            }
            // With no scales, the batch file is still created but left empty.
            Batch_Writer.Close();
            Batch_Writer.Dispose();
           }
        #endregion Delete_PLUs(DataTable IN)

        #region Query_File_Path()
        //__________logs details: imported files_________________

        #region Query_File_Path()
        public string Query_File_Path()
        {
            DataTable DtFName = new DataTable();

            // The whole Import_Setting table is read, but only the value at column index 1 of the
            // first row is returned.
            Command.CommandText = "Select * from Import_Setting";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            // Open comes before try, so if it fails there is nothing to close. The finally block
            // closes Con even if the read throws, which leaves it closed for the next query on
            // this instance.
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                DtFName.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            string FName;
            if (DtFName.Rows.Count != 0)
            {
                // A DBNull in that cell turns into the empty string, while an empty table gives
                // null, so the caller can tell "no settings row" from "blank path".
                FName = DtFName.Rows[0][1].ToString();
                return FName;
            }
            return null;
        }
        #endregion Query_File_Path()


        /// <summary>
        /// Both are created per instance in the constructor and shared by the two query methods.
        /// Each method sets CommandText, CommandType and Connection again before running, so
        /// neither depends on what the other left behind.
        /// </summary>
        private SqlConnection Con;
        private SqlCommand Command;

        //------------Query Settings--------------    
        #region QuerySettings()
        public DataTable QuerySettings()
        {
            DataTable DT = new DataTable();
            // Same query as Query_File_Path, but the caller gets every row and column instead of a
            // single cell.
            Command.CommandText = "Select * from Import_Setting";
            Command.CommandType = CommandType.Text;
            Command.Connection = Con;
            // Opening an already open SqlConnection throws, so this must not run while another
            // query on the same instance still holds Con open; the finally below restores the
            // closed state.
            Con.Open();
            try
            {
                SqlDataReader dr = Command.ExecuteReader();
                DT.Load(dr);
            }
            finally
            {
                Con.Close();
            }
            return DT;
        }
        #endregion QuerySettings()
        #endregion Query_File_Path()
    }
}
