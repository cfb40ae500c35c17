/*
 * Reads comma-separated price-look-up exports in two layouts into DataTables and turns their rows
 * into PLU records, each carrying hex text strings built for several scale models. Fijutso_View
 * loads a file and renames its first nine columns to fixed names, which are the names
 * Fijutso_AddPLU reads. Fijutso_AddPLU then builds the hex records row by row, deletes any stored
 * PLU with the same main group and code, and stores the new one. Generate_Hyper_PLU reads a
 * separate UTF-16 file by letter-named columns and only returns a filled table. Hyper_View renames
 * selected columns of another file by position. The shared Import_Section_id is read and the
 * shared Imported_Count is incremented.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

namespace Data_Worker
{
    partial class Import
    {
        #region Fijutso_View
        /// <summary>
        /// Loads a comma-separated file whose first row is a header, then renames columns by
        /// position and adds a Main_Group column. Header names must all differ, because the column
        /// collection rejects a duplicate name. A data row with more fields than the header throws,
        /// while a shorter row leaves the remaining cells null.
        /// </summary>
        public static  DataTable Fijutso_View(string csv_file_path)
        {
            System.Data.DataTable csvData = new System.Data.DataTable();
            // The file is decoded with the system default encoding rather than UTF-8 or UTF-16, so
            // it has to be written in that code page.
            using (Microsoft.VisualBasic.FileIO.TextFieldParser csvReader = new Microsoft.VisualBasic.FileIO.TextFieldParser(csv_file_path, System.Text.Encoding.Default))
            {
                //set the delimiter used in the CSV file
                csvReader.SetDelimiters(new string[] { "," });
                // Quoted fields may contain commas without starting a new column.
                csvReader.HasFieldsEnclosedInQuotes = true;
                //Read Columns from CSV file
                string[] colFields = csvReader.ReadFields();
                // Each header text becomes one column name, so the header decides how many fields
                // every later row may have.
                foreach (string column in colFields)
                {
                    DataColumn datacolumn = new DataColumn(column);
                    datacolumn.AllowDBNull = true;
                    csvData.Columns.Add(datacolumn);
                }

                while (!csvReader.EndOfData)
                {
                    // ReadFields returns one array for each data record, split by the delimiter
                    // set above.
                    string[] fieldData = csvReader.ReadFields();
                    for (int i = 0; i < fieldData.Length; i++)
                    {
                        // Empty fields become null so the cell holds DBNull. Fijutso_AddPLU still
                        // sees "" through ToString, so its Int32.Parse calls on date columns throw
                        // FormatException for such blank cells.
                        if (fieldData[i] == "")
                        {
                            fieldData[i] = null;
                        }
                    }
                    // Rows.Add takes the array positionally, so field n lands in column n whatever
                    // the header says.
                    csvData.Rows.Add(fieldData);
                }
            }

            // After this step the header text no longer matters and only the column order counts.
            // A file with fewer than nine columns throws here, and a tenth or later column keeps
            // its header name.
            csvData.Columns[0].ColumnName = "PLU";
            csvData.Columns[1].ColumnName = "Unit_Price";
            csvData.Columns[2].ColumnName = "EAN";
            csvData.Columns[3].ColumnName = "FLAG";
            csvData.Columns[4].ColumnName = "Type";                                
            csvData.Columns[5].ColumnName = "Quantity";
            csvData.Columns[6].ColumnName = "Packed_By_Date";
            csvData.Columns[7].ColumnName = "Use_By_Date";
            csvData.Columns[8].ColumnName = "Commodity";

            // Every row gets the shared Import_Section_id through DefaultValue, and Fijutso_AddPLU
            // reads this value to find the main group.
            DataColumn Use1 = new DataColumn("Main_Group");
            Use1.AllowDBNull = true;
            Use1.DefaultValue = Import_Section_id;

            csvData.Columns.Add(Use1);

            return csvData;
        }
        #endregion

        /// <summary>
        /// Stores every row of a table shaped by Fijutso_View as a PLU, replacing any stored PLU
        /// with the same main group and code. For each row it derives database values and six hex
        /// records, one for each model branch below, and passes all of them to PLU.AddPLU. An
        /// exception stops the loop, and rows handled before it stay stored.
        /// </summary>
        public int Fijutso_AddPLU(DataTable Input)
        {

            for (int i = 0; i < Input.Rows.Count; ++i)
            {
                int Input_PLU;
                // The TryParse result is ignored, so a blank or non-numeric PLU is stored and
                // encoded as 0.
                bool tick_PLU = Int32.TryParse(Input.Rows[i]["PLU"].ToString(), out Input_PLU);

                decimal Input_Unit_Price;
                // The price file holds hundredths, so "1250" is stored as 12.50. A field that does
                // not parse leaves 0, and 0 / 100 stays 0.
                bool tick_Unit_Price = decimal.TryParse(Input.Rows[i]["Unit_Price"].ToString(), out Input_Unit_Price);
                Input_Unit_Price = Input_Unit_Price / 100;

                // These helpers are created again for each row, and Settings is queried once per
                // row further down.
                Setting DapDefault = new Setting();
                BIN_Generator BinGen = new BIN_Generator();
                CharEncoding Get_BIN = new CharEncoding();
                MainGroup ID_Handler = new MainGroup();

                int Temp_Main_Group;
                // A Main_Group that does not parse becomes 0 and then goes through the same
                // lookup.
                bool tick_Temp_Main_Group = Int32.TryParse(Input.Rows[i]["Main_Group"].ToString(), out Temp_Main_Group);

                // Maps the section number to a main-group row, and the first cell of its first row
                // is used as the database id.
                DataTable ID_Dt = ID_Handler.QueryMainGroup_ID(Temp_Main_Group);

                int Input_Main_Group;
                // If no main group matches, 997 is used both as the database id and as the section
                // number written into the hex records as "0997".
                if (ID_Dt.Rows.Count != 0)
                {

                    Input_Main_Group = int.Parse(ID_Dt.Rows[0][0].ToString());

                }
                else
                {
                    Input_Main_Group = 997;
                    Temp_Main_Group = 997;
                }

                PLU Delete_Handler = new PLU();

                // The existing id is fetched before anything changes and is used only after all
                // records are built, to delete the old entry.
                int Old_PLU_ID = Delete_Handler.PLU_ID_Return(Input_Main_Group, Input_PLU);

                // The raw Type text is mapped first, and quantity and symbol come from the mapped
                // value. Forumla_ETC_Weight and Forumla_Print_Quantity further down are built from
                // the raw text instead.
                string Input_Type = BinGen.Type_Func(Input.Rows[i]["Type"].ToString());

                string Input_Quantity = BinGen.Quantity_Func_Form(Input_Type);

                string Input_Symbol = BinGen.Symbol_Func_Form(Input_Type);

                string InputCharEncoding = Input.Rows[i]["Commodity"].ToString();

                string InputMetaData = "";
                // Char_Size counts characters of the raw commodity text, not bytes of any encoded
                // form.
                string Char_Size = InputCharEncoding.Length.ToString();

                // Only the first settings row is used, and int.Parse throws if any of these
                // setting cells is blank or not a whole number.
                DataTable DapSetting_DT = DapDefault.Settings();
                int Input_Font = int.Parse(DapSetting_DT.Rows[0]["Font"].ToString());
                int Input_Font_DP = int.Parse(DapSetting_DT.Rows[0]["Font_DP"].ToString());
                int Input_BarcodeFormat = int.Parse(DapSetting_DT.Rows[0]["Barcode_Format"].ToString());
                // FLAG and EAN are kept as text, with no parsing, for the stored row.
                string Input_Flag = Input.Rows[i]["FLAG"].ToString();
                string Input_ItemCode = Input.Rows[i]["EAN"].ToString();

                string Input_RS_Data = Input_Type;

                int Input_Label_Format = int.Parse(DapSetting_DT.Rows[0]["Label_Format"].ToString());

                // Unlike PLU and Main_Group, the date columns use Parse, so a blank or non-numeric
                // cell throws and ends the import.
                int Input_Packed_By_Date = Int32.Parse(Input.Rows[i]["Packed_By_Date"].ToString());
                int Input_Packed_By_Date_Print = 0;

                int Input_Packed_By_Time = 0;
                int Input_Packed_By_Time_Print = 0;

                // Sell-by and use-by values are both taken from the Use_By_Date column, and both
                // print flags come from the same Use_By_Print_Form call.
                int Input_Sell_By_Date = Int32.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                int Input_Sell_By_Date_Print = BinGen.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());

                int Input_Sell_By_Time = 0;
                // Sell-by time is fixed at 0 but always marked for printing (1), while packed-by
                // date and time are marked 0.
                int Input_Sell_By_Time_Print = 1;

                int Input_Use_By_Date = Int32.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                int Input_Use_By_Date_Print = BinGen.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());

                int Input_Image1 = 0;
                int Input_Image2 = 0;
                int Input_Image3 = 0;
                int Input_Image4 = 0;

                // The stored row is attributed to the user id held in the static Users.Userid.
                int Input_User_ID_FK = Users.Userid;
                int Input_Setting_ID_FK = 1;

                string Input_CharEncoding = Input.Rows[i]["Commodity"].ToString();

                // The EAN is forced to exactly 11 characters, and every space, inner ones
                // included, becomes 0. With FLAG "20" and EAN "12345", "12345" pads to "12345
                // ", turns into "12345000000", and the result is "20" + "12345000000" + "0" =
                // "20123450000000".
                string Input_EAN_Data = Input.Rows[i]["EAN"].ToString().PadRight(11, ' ').Substring(0, 11);
                Input_EAN_Data = Input_Flag + Input_EAN_Data.Replace(" ", "0") + "0";

                // Eight digits with leading zeros: 42 becomes "00000042".
                string Forumla_PLU = String.Format("{0,8:00000000}", Input_PLU);
                // The metadata text comes from the mapped type and the use-by number, and the
                // second status value is derived from that text and padded to six digits.
                string Forumla_Metadata = BinGen.Status1_Func(Input_Type, Input_Use_By_Date).ToString();
                string Forumla_ControlCode_Dual = String.Format("{0,6:000000}", BinGen.Status2_Func(Forumla_Metadata));
                // This is the raw hundredths from the file, not the value divided above, so "1250"
                // gives "00001250". Text with a decimal point such as "12.50" makes int.Parse
                // throw.
                string Forumla_Unit_Price = String.Format("{0,8:00000000}", int.Parse(Input.Rows[i]["Unit_Price"].ToString().Trim(' ', '%')));
                // Two uppercase hex digits: label format 10 gives "0A" and 255 gives "FF". Values
                // above 255 give more digits and shift every later field.
                string Forumla_Label_Format = String.Format("{0:X2}", Input_Label_Format);
                string Forumla_Barcode_Format = String.Format("{0,2:00}", Input_BarcodeFormat);
                // This is the section number (or 997), not the database id from the lookup above.
                string Forumla_Main_Group = String.Format("{0,4:0000}", Temp_Main_Group);
                // The Tare and Sell_By_Date fields both carry the Use_By_Date number as four
                // digits.
                string Forumla_Tare = String.Format("{0,4:0000}", Input_Use_By_Date);
                string Forumla_Pack_Time = String.Format("{0,4:0000}", 0);
                string Forumla_Sell_By_Date = String.Format("{0,4:0000}", Input_Use_By_Date);
                string Forumla_Packed_By_Date = String.Format("{0,4:0000}", Input_Packed_By_Date);
                string Forumla_ETC_Weight = BinGen.Quantity_Func(Input.Rows[i]["Type"].ToString());
                string Forumla_Print_Quantity = BinGen.Symbol_Func(Input.Rows[i]["Type"].ToString());
                string Forumla_Print_Quantity_Extra = String.Format("{0,2:00}", 0);
                string Forumla_Print_Quantity_Extra_Changable = String.Format("{0,2:00}", 0);
                Scales_Font Fonts = new Scales_Font();
                // Get_Fonts is called before the static Scales_Font.Font_*_Commodity strings are
                // read in the records below.
                Fonts.Get_Fonts();

                // SM500
                string Commodity_Erase = String.Format("{0,2:X2}", (Get_BIN.Get_Encoding_SM500(Input.Rows[i]["Commodity"].ToString()).Length)/2);
                // Commodity_Erase above is the encoded commodity size in bytes, because the
                // encoding is hex with two characters per byte: "414243" has 6 characters, which
                // gives 3 and then "03".
                string Commodity_String = Get_BIN.Get_Encoding_SM500(Input.Rows[i]["Commodity"].ToString());
                // The byte size of the whole record, taken as half its hex character count. The
                // constants cover the parts that are not variables: 4 for "00" plus this
                // two-character size field, 20 for the zero run, 2 for the erase byte and 6 for
                // "0C0C00". For example, 300 characters in total give 150, written as "96". Values
                // above 255 produce three hex digits.
                string Commodity_Length = String.Format("{0:X2}",( Forumla_PLU.Length + 
                    4 +                         
                    Forumla_ControlCode_Dual.Length +
                    Forumla_Metadata.Length +
                    Forumla_Unit_Price.Length +
                    Forumla_Barcode_Format.Length +
                    Forumla_Label_Format.Length +
                    Input_EAN_Data.Length +
                    Forumla_Main_Group.Length +
                    Forumla_Tare.Length +
                    Forumla_Pack_Time.Length +
                    Forumla_Sell_By_Date.Length +
                    Forumla_Packed_By_Date.Length +
                    Forumla_ETC_Weight.Length +
                    Forumla_Print_Quantity.Length +
                    Forumla_Print_Quantity_Extra.Length +
                    Forumla_Print_Quantity_Extra_Changable.Length +
                    20 +
                    Scales_Font.Font_SM500_Commodity.Length + 2 + Commodity_String.Length + 6)/2);


                // The field order here must match the summed lengths above. Adding, removing or
                // resizing a field means changing both, or the size byte no longer matches the
                // record.
                string Ext_Pos = 
                    Forumla_PLU + 
                    "00" + 
                    Commodity_Length+ 
                    Forumla_Metadata + 
                    Forumla_ControlCode_Dual +
                    Forumla_Unit_Price +
                    Forumla_Label_Format +
                    Forumla_Barcode_Format +
                    Input_EAN_Data +
                    Forumla_Main_Group +
                    Forumla_Tare +
                    Forumla_Pack_Time +
                    Forumla_Sell_By_Date +
                    Forumla_Packed_By_Date +
                    Forumla_ETC_Weight +
                    Forumla_Print_Quantity +
                    Forumla_Print_Quantity_Extra +
                    Forumla_Print_Quantity_Extra_Changable +
                    "00000000000000000000" +
                    Scales_Font.Font_SM500_Commodity +
                    Commodity_Erase +
                    Commodity_String+
                    "0C0C00";

                // Spaces are removed from the finished record only after its size has been
                // counted.
                Ext_Pos = Ext_Pos.Replace(" ", "");
                // SM1000
                string Commodity_Erase_SM1000 = String.Format("{0,2:X2}", (Get_BIN.Get_Encoding_SM100(Input.Rows[i]["Commodity"].ToString()).Length) / 2);
                // The SM1000 record uses the SM100 encoding and the SM100 font string, and
                // otherwise has the SM500 layout.
                string Commodity_String_SM1000 = Get_BIN.Get_Encoding_SM100(Input.Rows[i]["Commodity"].ToString());
                // Same size formula as the SM500 record, counted over this model's font and
                // commodity encoding.
                string Commodity_Length_SM1000 = String.Format("{0:X2}", (Forumla_PLU.Length +
                    4 +
                    Forumla_ControlCode_Dual.Length +
                    Forumla_Metadata.Length +
                    Forumla_Unit_Price.Length +
                    Forumla_Barcode_Format.Length +
                    Forumla_Label_Format.Length +
                    Input_EAN_Data.Length +
                    Forumla_Main_Group.Length +
                    Forumla_Tare.Length +
                    Forumla_Pack_Time.Length +
                    Forumla_Sell_By_Date.Length +
                    Forumla_Packed_By_Date.Length +
                    Forumla_ETC_Weight.Length +
                    Forumla_Print_Quantity.Length +
                    Forumla_Print_Quantity_Extra.Length +
                    Forumla_Print_Quantity_Extra_Changable.Length +
                    20 +
                    Scales_Font.Font_SM100_Commodity.Length + 2 + Commodity_String_SM1000.Length + 6) / 2);


                // Same field order as the SM500 record. Only the size byte, font string and
                // commodity bytes differ.
                string Ext_Pos_SM1000 =
                    Forumla_PLU +
                    "00" +
                    Commodity_Length_SM1000 +
                    Forumla_Metadata +
                    Forumla_ControlCode_Dual +
                    Forumla_Unit_Price +
                    Forumla_Label_Format +
                    Forumla_Barcode_Format +
                    Input_EAN_Data +
                    Forumla_Main_Group +
                    Forumla_Tare +
                    Forumla_Pack_Time +
                    Forumla_Sell_By_Date +
                    Forumla_Packed_By_Date +
                    Forumla_ETC_Weight +
                    Forumla_Print_Quantity +
                    Forumla_Print_Quantity_Extra +
                    Forumla_Print_Quantity_Extra_Changable +
                    "00000000000000000000" +
                    Scales_Font.Font_SM100_Commodity +
                    Commodity_Erase_SM1000 +
                    Commodity_String_SM1000 +
                    "0C0C00";

                // Spaces are removed after sizing, as for the SM500 record.
                Ext_Pos_SM1000 = Ext_Pos_SM1000.Replace(" ", "");
                //SM300
                string Commodity_Erase_SM300 = String.Format("{0,2:X2}", (Get_BIN.Get_Encoding_SM300(Input.Rows[i]["Commodity"].ToString()).Length) / 2);
                // SM300 variant: its own commodity encoding and font string, with the shared
                // fields reused unchanged.
                string Commodity_String_SM300 = Get_BIN.Get_Encoding_SM300(Input.Rows[i]["Commodity"].ToString());
                // Same size formula, so a commodity that encodes to a different number of bytes
                // per model gives a different size byte.
                string Commodity_Length_SM300 = String.Format("{0:X2}", (Forumla_PLU.Length +
                    4 +
                    Forumla_ControlCode_Dual.Length +
                    Forumla_Metadata.Length +
                    Forumla_Unit_Price.Length +
                    Forumla_Barcode_Format.Length +
                    Forumla_Label_Format.Length +
                    Input_EAN_Data.Length +
                    Forumla_Main_Group.Length +
                    Forumla_Tare.Length +
                    Forumla_Pack_Time.Length +
                    Forumla_Sell_By_Date.Length +
                    Forumla_Packed_By_Date.Length +
                    Forumla_ETC_Weight.Length +
                    Forumla_Print_Quantity.Length +
                    Forumla_Print_Quantity_Extra.Length +
                    Forumla_Print_Quantity_Extra_Changable.Length +
                    20 +
                    Scales_Font.Font_SM300_Commodity.Length + 2 + Commodity_String_SM300.Length + 6) / 2);


                // Same field order as the other models.
                string Ext_Pos_SM300 =
                    Forumla_PLU +
                    "00" +
                    Commodity_Length_SM300 +
                    Forumla_Metadata +
                    Forumla_ControlCode_Dual +
                    Forumla_Unit_Price +
                    Forumla_Label_Format +
                    Forumla_Barcode_Format +
                    Input_EAN_Data +
                    Forumla_Main_Group +
                    Forumla_Tare +
                    Forumla_Pack_Time +
                    Forumla_Sell_By_Date +
                    Forumla_Packed_By_Date +
                    Forumla_ETC_Weight +
                    Forumla_Print_Quantity +
                    Forumla_Print_Quantity_Extra +
                    Forumla_Print_Quantity_Extra_Changable +
                    "00000000000000000000" +
                    Scales_Font.Font_SM300_Commodity +
                    Commodity_Erase_SM300 +
                    Commodity_String_SM300 +
                    "0C0C00";

                // Spaces are removed after sizing.
                Ext_Pos_SM300 = Ext_Pos_SM300.Replace(" ", "");
                //SM5500
                string Commodity_Erase_SM5500 = String.Format("{0,2:X2}", (Get_BIN.Get_Encoding_SM5500(Input.Rows[i]["Commodity"].ToString()).Length) / 2);
                // SM5500 variant with its own encoding and font string.
                string Commodity_String_SM5500 = Get_BIN.Get_Encoding_SM5500(Input.Rows[i]["Commodity"].ToString());
                // Same size formula over the SM5500 font and commodity bytes.
                string Commodity_Length_SM5500 = String.Format("{0:X2}", (Forumla_PLU.Length +
                    4 +
                    Forumla_ControlCode_Dual.Length +
                    Forumla_Metadata.Length +
                    Forumla_Unit_Price.Length +
                    Forumla_Barcode_Format.Length +
                    Forumla_Label_Format.Length +
                    Input_EAN_Data.Length +
                    Forumla_Main_Group.Length +
                    Forumla_Tare.Length +
                    Forumla_Pack_Time.Length +
                    Forumla_Sell_By_Date.Length +
                    Forumla_Packed_By_Date.Length +
                    Forumla_ETC_Weight.Length +
                    Forumla_Print_Quantity.Length +
                    Forumla_Print_Quantity_Extra.Length +
                    Forumla_Print_Quantity_Extra_Changable.Length +
                    20 +
                    Scales_Font.Font_SM5500_Commodity.Length + 2 + Commodity_String_SM5500.Length + 6) / 2);


                // Same field order as the other models.
                string Ext_Pos_SM5500 =
                    Forumla_PLU +
                    "00" +
                    Commodity_Length_SM5500 +
                    Forumla_Metadata +
                    Forumla_ControlCode_Dual +
                    Forumla_Unit_Price +
                    Forumla_Label_Format +
                    Forumla_Barcode_Format +
                    Input_EAN_Data +
                    Forumla_Main_Group +
                    Forumla_Tare +
                    Forumla_Pack_Time +
                    Forumla_Sell_By_Date +
                    Forumla_Packed_By_Date +
                    Forumla_ETC_Weight +
                    Forumla_Print_Quantity +
                    Forumla_Print_Quantity_Extra +
                    Forumla_Print_Quantity_Extra_Changable +
                    "00000000000000000000" +
                    Scales_Font.Font_SM5500_Commodity +
                    Commodity_Erase_SM5500 +
                    Commodity_String_SM5500 +
                    "0C0C00";

                // Spaces are removed after sizing.
                Ext_Pos_SM5500 = Ext_Pos_SM5500.Replace(" ", "");
                //DPS
                string Commodity_Erase_DPS = String.Format("{0,2:X2}", (Get_BIN.Get_Encoding_DPS(Input.Rows[i]["Commodity"].ToString()).Length) / 2);
                // DPS variant with its own encoding and font string.
                string Commodity_String_DPS = Get_BIN.Get_Encoding_DPS(Input.Rows[i]["Commodity"].ToString());
                // Same size formula over the DPS font and commodity bytes.
                string Commodity_Length_DPS = String.Format("{0:X2}", (Forumla_PLU.Length +
                    4 +
                    Forumla_ControlCode_Dual.Length +
                    Forumla_Metadata.Length +
                    Forumla_Unit_Price.Length +
                    Forumla_Barcode_Format.Length +
                    Forumla_Label_Format.Length +
                    Input_EAN_Data.Length +
                    Forumla_Main_Group.Length +
                    Forumla_Tare.Length +
                    Forumla_Pack_Time.Length +
                    Forumla_Sell_By_Date.Length +
                    Forumla_Packed_By_Date.Length +
                    Forumla_ETC_Weight.Length +
                    Forumla_Print_Quantity.Length +
                    Forumla_Print_Quantity_Extra.Length +
                    Forumla_Print_Quantity_Extra_Changable.Length +
                    20 +
                    Scales_Font.Font_DPS_Commodity.Length + 2 + Commodity_String_DPS.Length + 6) / 2);


                // Same field order as the other models.
                string Ext_Pos_DPS =
                    Forumla_PLU +
                    "00" +
                    Commodity_Length_DPS +
                    Forumla_Metadata +
                    Forumla_ControlCode_Dual +
                    Forumla_Unit_Price +
                    Forumla_Label_Format +
                    Forumla_Barcode_Format +
                    Input_EAN_Data +
                    Forumla_Main_Group +
                    Forumla_Tare +
                    Forumla_Pack_Time +
                    Forumla_Sell_By_Date +
                    Forumla_Packed_By_Date +
                    Forumla_ETC_Weight +
                    Forumla_Print_Quantity +
                    Forumla_Print_Quantity_Extra +
                    Forumla_Print_Quantity_Extra_Changable +
                    "00000000000000000000" +
                    Scales_Font.Font_DPS_Commodity +
                    Commodity_Erase_DPS +
                    Commodity_String_DPS +
                    "0C0C00";

                // Spaces are removed after sizing.
                Ext_Pos_DPS = Ext_Pos_DPS.Replace(" ", "");

                //Merged
                string Commodity_Erase_Merged = String.Format("{0,2:X2}", (Get_BIN.Get_Encoding_SM_Merged(Input.Rows[i]["Commodity"].ToString()).Length) / 2);
                // The merged variant encodes the commodity with Get_Encoding_SM_Merged and uses
                // the Font_MS_Commodity string.
                string Commodity_String_Merged = Get_BIN.Get_Encoding_SM_Merged(Input.Rows[i]["Commodity"].ToString());
                // The size formula still counts Forumla_PLU.Length for the first field, although
                // the record below begins with the Merged_Sections result.
                string Commodity_Length_Merged = String.Format("{0:X2}", (Forumla_PLU.Length +
                    4 +
                    Forumla_ControlCode_Dual.Length +
                    Forumla_Metadata.Length +
                    Forumla_Unit_Price.Length +
                    Forumla_Barcode_Format.Length +
                    Forumla_Label_Format.Length +
                    Input_EAN_Data.Length +
                    Forumla_Main_Group.Length +
                    Forumla_Tare.Length +
                    Forumla_Pack_Time.Length +
                    Forumla_Sell_By_Date.Length +
                    Forumla_Packed_By_Date.Length +
                    Forumla_ETC_Weight.Length +
                    Forumla_Print_Quantity.Length +
                    Forumla_Print_Quantity_Extra.Length +
                    Forumla_Print_Quantity_Extra_Changable.Length +
                    20 +
                    Scales_Font.Font_MS_Commodity.Length + 2 + Commodity_String_Merged.Length + 6) / 2);


                // This record alone begins with Merged_Sections built from the PLU and section
                // fields instead of the bare PLU. The rest of the layout matches the other models.
                string Ext_Pos_Merged =
                    BinGen.Merged_Sections(Forumla_PLU, Forumla_Main_Group) +
                    "00" +
                    Commodity_Length_Merged +
                    Forumla_Metadata +
                    Forumla_ControlCode_Dual +
                    Forumla_Unit_Price +
                    Forumla_Label_Format +
                    Forumla_Barcode_Format +
                    Input_EAN_Data +
                    Forumla_Main_Group +
                    Forumla_Tare +
                    Forumla_Pack_Time +
                    Forumla_Sell_By_Date +
                    Forumla_Packed_By_Date +
                    Forumla_ETC_Weight +
                    Forumla_Print_Quantity +
                    Forumla_Print_Quantity_Extra +
                    Forumla_Print_Quantity_Extra_Changable +
                    "00000000000000000000" +
                    Scales_Font.Font_MS_Commodity +
                    Commodity_Erase_Merged +
                    Commodity_String_Merged +
                    "0C0C00";

                Ext_Pos_Merged = Ext_Pos_Merged.Replace(" ", "");
                // An id of 0 means no stored PLU was found. Otherwise the old entry is deleted
                // before the add, so importing again replaces it instead of creating a second one.
                if (Old_PLU_ID != 0)
                    Delete_Handler.Delete_PLU(Old_PLU_ID);
                // Arguments are positional and must follow AddPLU's parameter order. The six
                // records go in the order SM1000, SM300, SM5500, SM500 (Ext_Pos), DPS, Merged.
                int Result = Delete_Handler.AddPLU(Input_PLU, Input_Unit_Price, Input_Main_Group, Input_Type, Input_Quantity, Input_Symbol, InputCharEncoding, InputMetaData, Char_Size, Input_Font, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", Input_BarcodeFormat, Input_Flag, Input_ItemCode, Input_RS_Data, Input_Label_Format,
                    Input_Packed_By_Date, Input_Packed_By_Date_Print, Input_Packed_By_Time, Input_Packed_By_Time_Print, Input_Sell_By_Date, Input_Sell_By_Date_Print, Input_Sell_By_Time, Input_Sell_By_Time_Print, Input_Use_By_Date, Input_Use_By_Date_Print, 0, 0,
                    0, 0, Input_User_ID_FK, Input_Setting_ID_FK, Input_CharEncoding, Input_EAN_Data, Ext_Pos_SM1000, Ext_Pos_SM300, Ext_Pos_SM5500, Ext_Pos, Ext_Pos_DPS, Ext_Pos_Merged);
                // Counts every stored row in the shared Imported_Count, which this method never
                // resets.
                Imported_Count++;
            }
            // Always 1 when the loop ends. A failing row surfaces as an exception, not as a return
            // value.
            return 1;
        }



        /// <summary>
        /// Reads a UTF-16 comma-separated file into letter columns A–Z, then builds a typed row for
        /// each line with four hex model records. It returns the table and stores nothing. Columns
        /// are read by letter, and the header line is skipped.
        /// </summary>
        public DataTable Generate_Hyper_PLU(string Import_Path)
        {
            PLU Generate_PLU = new PLU();


            CharEncoding Get_BIN = new CharEncoding();

            string TWS_Final_BIN_SM500, TWS_Final_BIN_SM1000, TWS_Final_BIN_SM300, TWS_Final_BIN_SM5500, TWS_Final_BIN_Merged, TWS_Final_BIN_DPS;
            // The file must be UTF-16 (little-endian unless a byte-order mark says otherwise). The
            // reader is closed at the end of the method.
            var fileStream = new System.IO.StreamReader(Import_Path, System.Text.Encoding.Unicode);

            // The first line is read only to skip the header, and its split array is overwritten
            // in the loop. An empty file gives a null line, and Split then throws.
            String temp_line = fileStream.ReadLine();
            String[] temp_string_array = temp_line.Split(',');
            DataTable Temp_table_1 = new DataTable();
            DataTable Temp_table_2 = new DataTable();

            // A line may have at most 26 fields, because assigning a longer array to ItemArray
            // throws.
            Temp_table_2.Columns.Add("A");
            Temp_table_2.Columns.Add("B");
            Temp_table_2.Columns.Add("C");
            Temp_table_2.Columns.Add("D");
            Temp_table_2.Columns.Add("E");
            Temp_table_2.Columns.Add("F");
            Temp_table_2.Columns.Add("G");
            Temp_table_2.Columns.Add("H");
            Temp_table_2.Columns.Add("I");
            Temp_table_2.Columns.Add("J");
            Temp_table_2.Columns.Add("K");
            Temp_table_2.Columns.Add("L");
            Temp_table_2.Columns.Add("M");
            Temp_table_2.Columns.Add("N");
            Temp_table_2.Columns.Add("O");
            Temp_table_2.Columns.Add("P");
            Temp_table_2.Columns.Add("Q");
            Temp_table_2.Columns.Add("R");
            Temp_table_2.Columns.Add("S");
            Temp_table_2.Columns.Add("T");
            Temp_table_2.Columns.Add("U");
            Temp_table_2.Columns.Add("V");
            Temp_table_2.Columns.Add("W");
            Temp_table_2.Columns.Add("X");
            Temp_table_2.Columns.Add("Y");
            Temp_table_2.Columns.Add("Z");

            // The 36 typed columns are filled by position at the Rows.Add below, so their order
            // must match that array entry by entry.
            Temp_table_1.Columns.Add("PLU_Code", typeof(string));
            Temp_table_1.Columns.Add("Unit_Price", typeof(decimal));
            Temp_table_1.Columns.Add("Main_Group_ID_FK", typeof(int));
            Temp_table_1.Columns.Add("PLU_Type", typeof(string));
            Temp_table_1.Columns.Add("PLU_Quantity", typeof(string));
            Temp_table_1.Columns.Add("PLU_Symbol", typeof(string));
            Temp_table_1.Columns.Add("PLU_Commodity", typeof(string));
            Temp_table_1.Columns.Add("Char_Size", typeof(string));
            Temp_table_1.Columns.Add("Font_ID_FK", typeof(int));
            Temp_table_1.Columns.Add("Barcode_Format_ID_FK", typeof(int));
            Temp_table_1.Columns.Add("Flag", typeof(string));
            Temp_table_1.Columns.Add("Item_Code", typeof(string));
            Temp_table_1.Columns.Add("RS_Data", typeof(string));
            Temp_table_1.Columns.Add("Label_Format_ID_FK", typeof(int));
            Temp_table_1.Columns.Add("Packed_By_Date", typeof(int));
            Temp_table_1.Columns.Add("Packed_By_Date_Print", typeof(int));
            Temp_table_1.Columns.Add("Packed_By_Time", typeof(int));
            Temp_table_1.Columns.Add("Packed_By_Time_Print", typeof(int));
            Temp_table_1.Columns.Add("Sell_By_Date", typeof(int));
            Temp_table_1.Columns.Add("Sell_By_Date_Print", typeof(int));
            Temp_table_1.Columns.Add("Sell_By_Time", typeof(int));
            Temp_table_1.Columns.Add("Sell_By_Time_Print", typeof(int));
            Temp_table_1.Columns.Add("Use_By_Date", typeof(int));
            Temp_table_1.Columns.Add("Use_By_Date_Print", typeof(int));
            Temp_table_1.Columns.Add("Image1", typeof(int));
            Temp_table_1.Columns.Add("Image2", typeof(int));
            Temp_table_1.Columns.Add("Image3", typeof(int));
            Temp_table_1.Columns.Add("Image4", typeof(int));
            Temp_table_1.Columns.Add("User_ID_FK", typeof(int));
            Temp_table_1.Columns.Add("Setting_ID_FK", typeof(int));
            Temp_table_1.Columns.Add("CharEncoding", typeof(string));
            Temp_table_1.Columns.Add("EAN_Data", typeof(string));
            Temp_table_1.Columns.Add("TWS_BIN_SM100", typeof(string));
            Temp_table_1.Columns.Add("TWS_BIN_SM300", typeof(string));
            Temp_table_1.Columns.Add("TWS_BIN_SM5500", typeof(string));
            Temp_table_1.Columns.Add("TWS_BIN_SM500", typeof(string));


            while (!fileStream.EndOfStream)
            {
                String line = fileStream.ReadLine();
                // A plain Split, with no quote handling, so a commodity text containing a comma
                // moves every later field one column right.
                temp_string_array = line.Split(',');
                DataRow r = Temp_table_2.NewRow();
                // A shorter array fills the first columns and leaves the rest null.
                r.ItemArray = temp_string_array;
                Temp_table_2.Rows.Add(r);
            }

            for (int row = 0; row < Temp_table_2.Rows.Count; row++)
            {
                // Index 0
                String PLU_Code = String.Format("{0,8:00000000}", int.Parse(Temp_table_2.Rows[row]["A"].ToString()));
                // A number in column G is written as four digits; text such as "WEIGH" is kept for
                // the test below.
                int Main_Group_Number;
                String Main_Group = int.TryParse(Temp_table_2.Rows[row]["G"].ToString(), out Main_Group_Number) ? String.Format("{0,4:0000}", Main_Group_Number) : Temp_table_2.Rows[row]["G"].ToString();
                //Flag
                String Flag = Temp_table_2.Rows[row]["H"].ToString();
            
                // DEFAUT LIBS
                String Settings_ID_FK_Fake = String.Format("{0,4:0000}", 1);
                // AVOID CONFUSION ON 0000    
                if (Main_Group == "0000" | Main_Group == "WEIGH")
                    Main_Group = "001D60D6";
                else
                    Main_Group = "009D60D6";    

                // FLAG "0" becomes "54" and any other value, including blank, becomes "5C".
                // Main_Group above becomes "001D60D6" only for "0000" or "WEIGH", and "009D60D6"
                // for anything else.
                if (Flag =="0")
                    Flag = "54";
                else
                    Flag = "5C";
                    

                // Index 4
                String Unit_Price = String.Format("{0,8:00000000}", int.Parse(Temp_table_2.Rows[row]["E"].ToString().Trim(' ', '%')));
                // Index 8
                String Barcode_Format = String.Format("{0:X}", Temp_table_2.Rows[row]["I"]);
                // DEFAUT LIBS
                String Font_ID_FK_Fake = String.Format("{0:X}", 5);
                // Index 9 , 10 , 11 // PROCEED ZERO FIRST 
                String EAN_Data = String.Format("{0:2:00}", Temp_table_2.Rows[row]["J"].ToString() + Temp_table_2.Rows[row]["K"].ToString()) + String.Format("{0,-11}", int.Parse(Temp_table_2.Rows[row]["L"].ToString()));      
                // A format item applied to string text has no effect, so EAN_Data is J and K
                // joined, followed by L left-aligned in 11 characters. With J "2", K "1" and L
                // "00123", int.Parse drops the leading zeros to 123, which gives "21" + "123
                // " and then Item_Code "2112300000000".
                String Item_Code = EAN_Data.Replace(" ", "0") ;

                // OTHER INDEXES

                String User_Max_Time = String.Format("{0,4:0000}", int.Parse(Temp_table_2.Rows[row]["B"].ToString()));
                // Column H feeds Use_By_Date, Sell_By_Date and also the FLAG test above, so it
                // must be a whole number here.
                String Use_By_Date = String.Format("{0,4:0000}", int.Parse(Temp_table_2.Rows[row]["H"].ToString()));
                String Sell_By_Date = String.Format("{0,4:0000}", int.Parse(Temp_table_2.Rows[row]["H"].ToString()));
                // Column G must be numeric here, because int.Parse throws on text such as "WEIGH"
                // even though the Main_Group test accepts it.
                String Packed_By_Date = String.Format("{0,4:0000}", int.Parse(Temp_table_2.Rows[row]["G"].ToString()));
                // Column F is written with at least one digit: 3 gives "3" and 12 gives "12".
                String Print_Quantity_Extra_Fake = String.Format("{0,1:0}", int.Parse(Temp_table_2.Rows[row]["F"].ToString()));
                // The size byte is 66 plus the encoded commodity size in bytes: 20 hex characters
                // give 10 bytes, then 76, written as "4C".
                String Char_Size_SM100 = String.Format("{0:X2}", 66 + (Get_BIN.Get_Encoding_SM100(Temp_table_2.Rows[row]["N"].ToString()).Length) / 2);

                int Commodity_Bytes_SM100 = (Get_BIN.Get_Encoding_SM100(Temp_table_2.Rows[row]["N"].ToString()).Length) / 2;
                string Commodity_Erase_SM5500 = String.Format("{0,2:X2}", Commodity_Bytes_SM100);
                // Char_Size_SM100 is reassigned before each model's record, so each size byte
                // matches that model's own commodity encoding. The SM1000 record below uses this
                // SM100 value and the erase byte just computed.
                Char_Size_SM100 = String.Format("{0:X2}", 66 + Commodity_Bytes_SM100);

                //SM1000
                TWS_Final_BIN_SM1000 = PLU_Code + 
                    "00" + 
                    Char_Size_SM100 + 
                    Flag + 
                    Main_Group + 
                    Unit_Price + 
                    "110" + 
                    Font_ID_FK_Fake + 
                    Item_Code + 
                    "0" + 
                    User_Max_Time + 
                    Sell_By_Date + 
                    Use_By_Date + 
                    Packed_By_Date + 
                    "010203040000000000000000000000000000000000000" + 
                    Print_Quantity_Extra_Fake + 
                    Commodity_Erase_SM5500 + 
                    Get_BIN.Get_Encoding_SM100(Temp_table_2.Rows[row]["N"].ToString()) + 
                    "0C060557454947480C00";

                // The SM300 record is sized and filled the same way, with the SM300 encoding.
                int Commodity_Bytes_SM300 = (Get_BIN.Get_Encoding_SM300(Temp_table_2.Rows[row]["N"].ToString()).Length) / 2;
                string Commodity_Erase_SM300 = String.Format("{0,2:X2}", Commodity_Bytes_SM300);
                Char_Size_SM100 = String.Format("{0:X2}", (66 + Commodity_Bytes_SM300));
                // Same layout as the SM1000 record. Only the size byte, erase byte and commodity
                // bytes change.
                TWS_Final_BIN_SM300 = PLU_Code +
                   "00" +
                   Char_Size_SM100 +
                   Flag +
                   Main_Group +
                   Unit_Price +
                   "110" +
                   Font_ID_FK_Fake +
                   Item_Code +
                   "0" +
                   User_Max_Time +
                   Sell_By_Date +
                   Use_By_Date +
                   Packed_By_Date +
                   "010203040000000000000000000000000000000000000" +
                   Print_Quantity_Extra_Fake +
                   Commodity_Erase_SM300 +
                   Get_BIN.Get_Encoding_SM300(Temp_table_2.Rows[row]["N"].ToString()) +
                   "0C060557454947480C00";

                // The SM5500 record uses its own encoding for the size and erase bytes.
                int Commodity_Bytes_SM5500 = (Get_BIN.Get_Encoding_SM5500(Temp_table_2.Rows[row]["N"].ToString()).Length) / 2;
                string Commodity_Erase_SM5500_Char = String.Format("{0,2:X2}", Commodity_Bytes_SM5500);
                Char_Size_SM100 = String.Format("{0:X2}", 66 + Commodity_Bytes_SM5500);

               

                // Same layout as the SM1000 record.
                TWS_Final_BIN_SM5500 = PLU_Code +
                    "00" +
                    Char_Size_SM100 +
                    Flag +
                    Main_Group +
                    Unit_Price +
                    "110" +
                    Font_ID_FK_Fake +
                    Item_Code +
                    "0" +
                    User_Max_Time +
                    Sell_By_Date +
                    Use_By_Date +
                    Packed_By_Date +
                    "010203040000000000000000000000000000000000000" +
                    Print_Quantity_Extra_Fake +
                    Commodity_Erase_SM5500_Char +
                    Get_BIN.Get_Encoding_SM5500(Temp_table_2.Rows[row]["N"].ToString()) +
                    "0C060557454947480C00";



                // The SM500 record uses its own encoding for the size and erase bytes.
                int Commodity_Bytes_SM500 = (Get_BIN.Get_Encoding_SM500(Temp_table_2.Rows[row]["N"].ToString()).Length) / 2;
                string Commodity_Erase = String.Format("{0,2:X2}", Commodity_Bytes_SM500);
                Char_Size_SM100 = String.Format("{0:X2}", 66 + Commodity_Bytes_SM500);

                // Same layout as the SM1000 record.
                TWS_Final_BIN_SM500 = PLU_Code +
                     "00" +
                     Char_Size_SM100 +
                     Flag +
                     Main_Group +
                     Unit_Price +
                     "110" +
                     Font_ID_FK_Fake +
                     Item_Code +
                     "0" +
                     User_Max_Time +
                     Sell_By_Date +
                     Use_By_Date +
                     Packed_By_Date +
                     "010203040000000000000000000000000000000000000" +
                     Print_Quantity_Extra_Fake +
                     Commodity_Erase +
                     Get_BIN.Get_Encoding_SM500(Temp_table_2.Rows[row]["N"].ToString()) +
                     "0C060557454947480C00";

                Temp_table_1.Rows.Add(
                    new object[]{   Temp_table_2.Rows[row]["A"], // PLU
                                        Temp_table_2.Rows[row]["E"], // Unit_Price
                                        Temp_table_2.Rows[row]["B"], // Main_Group_ID_FK
                                        Temp_table_2.Rows[row]["G"], // PLU_Type
                                        1, // PLU_Quantity
                                        "Kg", // PLU_Symbol
                                        Temp_table_2.Rows[row]["N"], // PLU_Commodity
                                        Temp_table_2.Rows[row]["N"].ToString().Length, // Char_Size
                                        Temp_table_2.Rows[row]["F"], // Font_ID_FK
                                        5, // Barcode_Format_ID_FK
                                        Temp_table_2.Rows[row]["J"].ToString() + Temp_table_2.Rows[row]["K"].ToString(), // Flag
                                        Temp_table_2.Rows[row]["L"], // Item_Code
                                        "Weight/Quantity", // RS Data
                                        Temp_table_2.Rows[row]["I"], // Label_Format_ID_FK
                                        0, // Packed_By_Date
                                        1, // Packed_By_Date_Print
                                        0, // Packed_By_Time
                                        1, // Packed_By_Time_Print
                                        Temp_table_2.Rows[row]["H"], // Sell_By_Date
                                        1, // Sell_By_Date_Print
                                        0, // Sell_By_Time
                                        1, // Sell_By_Time_Print
                                        Temp_table_2.Rows[row]["H"], // Use_By_Date
                                        1, // Use_By_Date_Print
                                        1, // Image1
                                        2, // Image2
                                        3, // Image3
                                        4, // Image4
                                        1, // User_ID_FK
                                        1, // Setting_ID_FK
                                        Get_BIN.Get_Encoding_SM500(Temp_table_2.Rows[row]["N"].ToString()), //CHAR_ENCODING
                                        Item_Code, // EAN_Data
                                        TWS_Final_BIN_SM1000, // Ext_POS_Data
                                        TWS_Final_BIN_SM300,
                                        TWS_Final_BIN_SM5500,
                                        TWS_Final_BIN_SM500    
                    });
            }
            // The reader is closed only after every line has been turned into a row.
            fileStream.Close();
            // The caller receives the filled table, and nothing here writes it to the database.
            return Temp_table_1;
        }

        /// <summary>
        /// Loads a comma-separated file with a header row, making column names unique and renaming
        /// selected positions. Unlike Fijutso_View, empty fields stay as "" instead of null.
        /// </summary>
        public static DataTable Hyper_View(string csv_file_path)
        {
            System.Data.DataTable csvData = new System.Data.DataTable();
            using (Microsoft.VisualBasic.FileIO.TextFieldParser csvReader = new Microsoft.VisualBasic.FileIO.TextFieldParser(csv_file_path, System.Text.Encoding.Default))
            {
                //set the delimiter used in the CSV file
                csvReader.SetDelimiters(new string[] { "," });
                csvReader.HasFieldsEnclosedInQuotes = true;
                //Read Columns from CSV file
                string[] colFields = csvReader.ReadFields();
                // Appending the column index keeps names unique: a header "Price,Price" becomes
                // "Price0" and "Price1" instead of throwing on a duplicate.
                int Int_Modifier = 0;
                foreach (string column in colFields)
                {
                    DataColumn datacolumn = new DataColumn(column);
                    datacolumn.AllowDBNull = true;
                    csvData.Columns.Add(column + Int_Modifier.ToString());
                    Int_Modifier += 1;
                }
                // Three more columns with automatic names let a data row carry up to three more
                // fields than the header.
                csvData.Columns.Add();
                csvData.Columns.Add();
                csvData.Columns.Add();
                while (!csvReader.EndOfData)
                {
                    // Fields are added as read, so empty cells remain empty strings.
                    csvData.Rows.Add(csvReader.ReadFields());
                }
            }

            // Renaming is by position and needs at least 14 columns, which means a header of at
            // least 11 fields. Columns 2, 3, 5 and 8 keep their suffixed header names.
            csvData.Columns[0].ColumnName = "PLU";
            csvData.Columns[1].ColumnName = "Section";
            csvData.Columns[4].ColumnName = "Unit_Price";
            csvData.Columns[6].ColumnName = "Type";
            csvData.Columns[7].ColumnName = "Use_By_Date";
            csvData.Columns[9].ColumnName = "FLAG1";
            csvData.Columns[10].ColumnName = "FLAG2";
            csvData.Columns[11].ColumnName = "EAN";
            csvData.Columns[12].ColumnName = "Commodity";
            csvData.Columns[13].ColumnName = "Ingredients";



            // Returns the table after renaming, with no further checks on the values.
            return csvData;
        }
}
}
