/*
 * Loads product lists from a fixed-width text file, comma-separated files or an Excel workbook
 * into DataTables, then turns each row into a stored scale item. Each reader gives its table fixed
 * column names by position and adds a Main_Group column that defaults to Import_Section_id, so
 * that value must be set before a reader runs. Brirovio_Evlevel_File, Excel_File and
 * Bralabex_Input produce the columns that Brirovio_Evlevel_AddPLU, Excel_AddPLU and
 * Bralabex_AddPLU read. For each row, an add method resolves the group, removes any existing item
 * with the same code in that group, builds six per-model record strings with BIN_Generator, and
 * hands everything to PLU.AddPLU. The add methods reset Duplicated_PLU at start and raise
 * Imported_Count once per stored row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Data.OleDb;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Imports a table with PLU, Commodity, Unit_Price and Main_Group columns as weighed items,
        /// in two passes. The first pass removes unusable rows and the second builds and stores one
        /// item per remaining row. Duplicated_PLU is reset here, but Imported_Count is not, so it
        /// adds onto whatever value it already holds. The method returns 1 in every case that does
        /// not throw, and a non-numeric setting makes int.Parse throw part way through.
        /// </summary>
        public int Brirovio_Evlevel_AddPLU(DataTable Input)
        {
            Duplicated_PLU = 0;
            // The loop runs backwards because deleting a row that the table still holds as newly
            // added removes it from Rows at once. In a forward loop that would shift the later
            // indexes and skip a row. The readers here only ever add rows, so their rows are all
            // in that state.
            for (int r = Input.Rows.Count - 1; r >= 0; r--)
            {
                int PLU;
                // TryParse leaves PLU at 0 when the text is not a whole number, so "", "abc",
                // "12.5" and a code too large for an int are all dropped like a zero code. An
                // empty cell reads as DBNull, whose text is empty, so it is dropped too.
                int.TryParse(Input.Rows[r]["PLU"].ToString(), out PLU);
                if (PLU == 0 || PLU.ToString() == " ")
                {
                    Input.Rows[r].Delete();
                    continue;
                }
                string Price_Text = Input.Rows[r]["Unit_Price"].ToString();
                decimal Price;
                // A price that does not parse as a decimal also counts as 0, so rows with a zero
                // price and rows with an unreadable price both leave the table.
                decimal.TryParse(Price_Text, out Price);
                if (Price==0||Price.ToString()==" ")
                {
                    Input.Rows[r].Delete();
                }
            }

            // Only rows that passed both checks are left, so PLU and Price parse to non-zero
            // values here. They are parsed again because the first pass kept only the rows, not
            // the parsed values.
            for (int i = 0; i < Input.Rows.Count; i++)
            {
                int PLU;
                int.TryParse(Input.Rows[i]["PLU"].ToString(), out PLU);
                string Price_Text = Input.Rows[i]["Unit_Price"].ToString();
                decimal Price;
                decimal.TryParse(Price_Text, out Price);

                // A new Setting, BIN_Generator and MainGroup are created, and Settings() is called
                // again, for every row.
                Setting settv = new Setting (); //Default Settings
                BIN_Generator bing = new BIN_Generator(); // For CRC & Status1,2 etc. of Scales
                CharEncoding charen = new CharEncoding(); // For ARABIC to Unicode Converstion
                MainGroup m = new MainGroup(); // For MainGroups
                int Department,Main_Group_ID;
                // If Main_Group is not a number, Department becomes 0 and the lookup runs with group id 0.
                int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out Department);
                // The lookup works on the number from the row. The group's own id, taken from the
                // first column of the first returned row, replaces that number below.
                DataTable dt = m.QueryMainGroup_ID(Department);
                // The id returned by the lookup is used both as the item's group (Main_Group_ID)
                // and as its department (Department). If no group matches, both fall back to 997.
                if (dt.Rows.Count != 0)
                {
                    // int.Parse needs the returned id to be numeric text.
                    Main_Group_ID = int.Parse(dt.Rows[0][0].ToString());
                    Department = int.Parse(dt.Rows[0][0].ToString());
                }
                else
                {
                    Main_Group_ID = 997;
                    Department = 997;
                }

                PLU p = new PLU();
                // The code is looked up within the resolved group. Any non-zero id is treated as
                // an existing item, which is deleted before the new one is added, so a repeated
                // import replaces items instead of adding copies.
                int Old_PLU_ID = p.PLU_ID_Return(Main_Group_ID,PLU);
                if (Old_PLU_ID!=0)
                {
                    p.Delete_PLU(Old_PLU_ID);
                    Duplicated_PLU++;
                }

                // Every item from this source is stored with the type Type_Func gives for "WEIGH".
                // Quantity and Symbol_Out are the form values derived from that type.
                string Type_Out = bing.Type_Func("WEIGH");
                string Quantity = bing.Quantity_Func_Form(Type_Out);
                string Symbol_Out = bing.Symbol_Func_Form(Type_Out);
                string Commodity = Input.Rows[i]["Commodity"].ToString();
                // SP_Message is a single space here, not empty, so Message_OK below always comes out
                // as "1".
                string SP_Message = " ";
                // This is the character count of the name as text. For example, "Apples" gives
                // "6".
                string Commodity_Length = Commodity.Length.ToString();
                DataTable dti = settv.Settings();
                // Font, barcode format, flag and label format all come from the first settings
                // row, so each item from this source shares them.
                int Font = int.Parse(dti.Rows[0]["Font"].ToString());
                int Font_DP = int.Parse(dti.Rows[0]["Font_DP"].ToString());
                int Barcode_Format = int.Parse(dti.Rows[0]["Barcode_Format"].ToString());
                string Flag = dti.Rows[0]["Flag"].ToString();
                // Item_Code keeps the raw text of the PLU cell. For example, "00123" stays "00123"
                // while PLU holds 123.
                string Item_Code = Input.Rows[i]["PLU"].ToString();
                // RS_Data is the type string itself.
                string RS_Data = Type_Out;
                int Label_Format = int.Parse(dti.Rows[0]["Label_Format"].ToString());
                int Packed_By_Date = 0;
                int Packed_By_Date_Print = 0;
                int Packed_By_Time = 0;
                int Packed_By_Time_Print = 0;
                int Image = 0;
                // The configured Sell_By_Date is used for the sell-by days as well as the
                // use-by days. The sell-by time stays 0.
                int Sell_By_Date = int.Parse(dti.Rows[0]["Sell_By_Date"].ToString());
                int Sell_By_Date_Print = bing.Use_By_Print_Form(dti.Rows[0]["Sell_By_Date"].ToString());
                int Sell_By_Time = 0;
                int Sell_By_Time_Print = 1;
                int Use_By_Date = int.Parse(dti.Rows[0]["Sell_By_Date"].ToString());
                int Use_By_Date_Print = bing.Use_By_Print_Form(dti.Rows[0]["Sell_By_Date"].ToString());
                // Each stored item records the current user from Users.Userid. Settings_ID is
                // always 1.
                int UserID = Users.Userid;
                int Settings_ID = 1;
                string Commodity_Encoding = Input.Rows[i]["Commodity"].ToString(); //"Commodity" For Generated CRC 
                // EAN_Data is the flag, then the code padded or cut to 11 characters with every
                // space turned into "0", then a final "0". With flag "21" and code "123" this
                // gives "21" + "12300000000" + "0". A code longer than 11 characters loses its
                // tail.
                string EAN_Data = Input.Rows[i]["PLU"].ToString().PadRight(11, ' ').Substring(0, 11);
                EAN_Data= Flag+EAN_Data.Replace(" ", "0")+"0";//"EAN_Data" For Generated CRC

                //String Concatenations
                string PLU_Code = string.Format("{0,8:00000000}",PLU);
                string Status1 = bing.Status1_Func(Type_Out, Use_By_Date);
                string Status2 = string.Format("{0,6:000000}",bing.Status2_Func(Status1));
                // Price_Code is scaled according to the text of the price. A whole number such as
                // 5 has no "." and becomes 500. Text ending in a point and one digit, such as 2.5,
                // is multiplied by 10 instead. Any other text, such as "2.55", passes through
                // unchanged. The two tests cannot both match, since the second needs a ".".
                string Price_Code = Price.ToString();
                if (Price.ToString().Contains(".") == false)
                {
                    Price_Code = (Price * 100).ToString();
                }
                if (Price.ToString().EndsWith(".1") || Price.ToString().EndsWith(".2") || Price.ToString().EndsWith(".3") || Price.ToString().EndsWith(".4") || Price.ToString().EndsWith(".5") || Price.ToString().EndsWith(".6") || Price.ToString().EndsWith(".7") || Price.ToString().EndsWith(".8") || Price.ToString().EndsWith(".9") || Price.ToString().EndsWith(".0"))
                {
                    Price_Code = (Price * 10).ToString();
                }
                // The codes are zero-padded. A label format of 3 gives "03", and a sell-by of 5
                // days gives "0005".
                string Label_Format_Code = string.Format("{0,2:00}", Label_Format);
                string Barcode_Format_Code = string.Format("{0,2:00}", Barcode_Format);
                // The department is the resolved group id padded to four digits. For example, the
                // fallback 997 becomes "0997".
                string Department_Code = string.Format("{0,4:0000}", Department);
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Sell_By_Date);
                // Pack_Time_Code is always "0000".
                string Pack_Time_Code = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Use_By_Date);
                // Packed_Date_Code is built from Sell_By_Time, which is 0 here, so it is always
                // "0000".
                string Packed_Date_Code = string.Format("{0,4:0000}", Sell_By_Time);
                // Quantity_Code is looked up from the literal "WEIGH" and is what the generators
                // receive, while AddPLU gets Quantity from the form lookup above.
                string Quantity_Code= bing.Quantity_Func("WEIGH");
                string Symbol_Code= bing.Symbol_Func("WEIGH");
                // Message_OK and Ingrd_OK are "0"/"1" flags for the generators, set by the tests
                // below.
                string Message_OK = "";
                string Ingrd_OK = "";
                if (SP_Message == "")
                {
                    Message_OK = "0";
                }
                if (SP_Message != "")
                {
                    Message_OK = "1";
                }
                string Graph_YN = string.Format("{0,2:00}", 0);
                Scales_Font sv = new Scales_Font();
                // The generators below read the static font fields of Scales_Font after Get_Fonts
                // has run on this instance.
                sv.Get_Fonts();
                // All 19 entries are empty, so Ingrd_OK is always "0" for these imports, and empty
                // strings are passed as the 19 extra text fields.
                string[] Ingredients = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                // The 19 slots are passed to the generators as one array and to AddPLU as separate
                // arguments.
                if (Ingredients[0] == "" && Ingredients[1] == "" && Ingredients[2] == "" && Ingredients[3] == "" && Ingredients[4] == "" && Ingredients[5] == "" && Ingredients[6] == "" && Ingredients[7] == "" && Ingredients[8] == "" && Ingredients[9] == "" && Ingredients[10] == "" && Ingredients[11] == "" && Ingredients[12] == "" && Ingredients[13] == "" && Ingredients[14] == "" && Ingredients[15] == "" && Ingredients[16] == "" && Ingredients[17] == "" && Ingredients[18] == "")
                {
                    Ingrd_OK = "0";
                }
                else
                {
                    Ingrd_OK = "1";
                }
                // All six generators get the same fields and differ only in their three font
                // values. The merged record reuses the SM5500 fonts. PLU_Code is the code
                // zero-padded to eight digits, so 123 becomes "00000123", while AddPLU gets the
                // number itself.
                string BIN_SM500 = bing.TWS_BIN_SM500_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM100 = bing.TWS_BIN_SM100_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM300 = bing.TWS_BIN_SM300_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM5500 = bing.TWS_BIN_SM5500_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_DPS = bing.TWS_BIN_DPS_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM_Merged = bing.TWS_BIN_SM_Merged_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);

                // AddPLU takes the six records in a different order from the one they were built
                // in: SM100, SM300, SM5500, SM500, DPS, then merged. Image fills four slots with
                // 0.
                p.AddPLU(PLU, Price, Main_Group_ID, Type_Out, Quantity, Symbol_Out, Commodity, SP_Message, Commodity_Length, Font,
                        Ingredients[0], Ingredients[1], Ingredients[2], Ingredients[3], Ingredients[4], Ingredients[5], Ingredients[6],
                        Ingredients[7], Ingredients[8], Ingredients[9], Ingredients[10], Ingredients[11], Ingredients[12], Ingredients[13],
                        Ingredients[14], Ingredients[15], Ingredients[16], Ingredients[17], Ingredients[18],
                        Barcode_Format, Flag, Item_Code, RS_Data, Label_Format, Packed_By_Date, Packed_By_Date_Print, Packed_By_Time, Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print,
                        Sell_By_Time, Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, Image, Image, Image, Image, UserID, Settings_ID, Commodity_Encoding, EAN_Data,
                        BIN_SM100, BIN_SM300, BIN_SM5500, BIN_SM500, BIN_DPS, BIN_SM_Merged);
                // Imported_Count is counted only after AddPLU returns.
                Imported_Count++;
            }
            return 1;
        }

        /// <summary>
        /// Same rules as Brirovio_Evlevel_AddPLU, for rows read from a spreadsheet. Rows with a
        /// zero, blank or non-numeric code or price are dropped first. Existing items in the same
        /// group are replaced and counted in Duplicated_PLU. The method always returns 1.
        /// </summary>
        public int Excel_AddPLU(DataTable Input)
        {
            Duplicated_PLU = 0;
            // The loop runs backwards for the same reason as in Brirovio_Evlevel_AddPLU.
            // Excel_File keeps its rows in the added state, so each Delete removes a row at once.
            for (int r = Input.Rows.Count - 1; r >= 0; r--)
            {
                int PLU;
                // An empty Excel cell arrives as DBNull. Its text is empty, so the code parses to
                // 0 and the row is dropped.
                int.TryParse(Input.Rows[r]["PLU"].ToString(), out PLU);
                if (PLU == 0 || PLU.ToString() == " ")
                {
                    Input.Rows[r].Delete();
                    continue;
                }
                string Price_Text = Input.Rows[r]["Unit_Price"].ToString();
                decimal Price;
                decimal.TryParse(Price_Text, out Price);
                if (Price==0||Price.ToString()==" ")
                {
                    Input.Rows[r].Delete();
                }
            }
            // Only rows with non-zero code and price remain, and each becomes one weighed item.
            for (int i = 0; i < Input.Rows.Count; i++)
            {
                int PLU;
                int.TryParse(Input.Rows[i]["PLU"].ToString(), out PLU);
                string Price_Text = Input.Rows[i]["Unit_Price"].ToString();
                decimal Price;
                decimal.TryParse(Price_Text, out Price);

                // Objects are created and Settings() is called again for every row.
                Setting settv = new Setting (); //Default Settings
                BIN_Generator bing = new BIN_Generator(); // For CRC & Status1,2 etc. of Scales
                CharEncoding charen = new CharEncoding(); // For ARABIC to Unicode Converstion
                MainGroup m = new MainGroup(); // For MainGroups
                int Department,Main_Group_ID;
                // If Main_Group is not numeric, the lookup runs with 0. If no group is found, both
                // the group and the department become 997.
                int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out Department);
                DataTable dt = m.QueryMainGroup_ID(Department);
                if (dt.Rows.Count != 0)
                {
                    Main_Group_ID = int.Parse(dt.Rows[0][0].ToString());
                    Department = int.Parse(dt.Rows[0][0].ToString());
                }
                else
                {
                    Main_Group_ID = 997;
                    Department = 997;
                }

                PLU p = new PLU();
                // An item with the same code in the same group is deleted first and counted as a
                // duplicate.
                int Old_PLU_ID = p.PLU_ID_Return(Main_Group_ID,PLU);
                if (Old_PLU_ID!=0)
                {
                    p.Delete_PLU(Old_PLU_ID);
                    Duplicated_PLU++;
                }

                // The type is always derived from "WEIGH", whatever the spreadsheet holds.
                string Type_Out = bing.Type_Func("WEIGH");
                string Quantity = bing.Quantity_Func_Form(Type_Out);
                string Symbol_Out = bing.Symbol_Func_Form(Type_Out);
                string Commodity = Input.Rows[i]["Commodity"].ToString();
                // A single space, not empty, so Message_OK ends up "1".
                string SP_Message = " ";
                string Commodity_Length = Commodity.Length.ToString();
                DataTable dti = settv.Settings();
                // Font, barcode format, flag and label format come from the first settings row,
                // and int.Parse throws if any is not numeric.
                int Font = int.Parse(dti.Rows[0]["Font"].ToString());
                int Font_DP = int.Parse(dti.Rows[0]["Font_DP"].ToString());
                int Barcode_Format = int.Parse(dti.Rows[0]["Barcode_Format"].ToString());
                string Flag = dti.Rows[0]["Flag"].ToString();
                // Item_Code keeps the cell's text, while PLU holds the parsed number.
                string Item_Code = Input.Rows[i]["PLU"].ToString();
                string RS_Data = Type_Out;
                int Label_Format = int.Parse(dti.Rows[0]["Label_Format"].ToString());
                int Packed_By_Date = 0;
                int Packed_By_Date_Print = 0;
                int Packed_By_Time = 0;
                int Packed_By_Time_Print = 0;
                int Image = 0;
                // Sell-by and use-by both take the configured Sell_By_Date.
                int Sell_By_Date = int.Parse(dti.Rows[0]["Sell_By_Date"].ToString());
                int Sell_By_Date_Print = bing.Use_By_Print_Form(dti.Rows[0]["Sell_By_Date"].ToString());
                int Sell_By_Time = 0;
                int Sell_By_Time_Print = 1;
                int Use_By_Date = int.Parse(dti.Rows[0]["Sell_By_Date"].ToString());
                int Use_By_Date_Print = bing.Use_By_Print_Form(dti.Rows[0]["Sell_By_Date"].ToString());
                int UserID = Users.Userid;
                int Settings_ID = 1;
                string Commodity_Encoding = Input.Rows[i]["Commodity"].ToString(); //"Commodity" For Generated CRC 
                // As in Brirovio_Evlevel_AddPLU, the flag is followed by the code padded with
                // zeros to 11 characters and a final "0".
                string EAN_Data = Input.Rows[i]["PLU"].ToString().PadRight(11, ' ').Substring(0, 11);
                EAN_Data= Flag+EAN_Data.Replace(" ", "0")+"0";//"EAN_Data" For Generated CRC

                //String Concatenations
                string PLU_Code = string.Format("{0,8:00000000}",PLU);
                string Status1 = bing.Status1_Func(Type_Out, Use_By_Date);
                string Status2 = string.Format("{0,6:000000}",bing.Status2_Func(Status1));
                // The same price rule applies: a whole price such as 5 becomes 500, and a price
                // with one decimal digit, such as 2.5, is multiplied by 10.
                string Price_Code = Price.ToString();
                if (Price.ToString().Contains(".") == false)
                {
                    Price_Code = (Price * 100).ToString();
                }
                if (Price.ToString().EndsWith(".1") || Price.ToString().EndsWith(".2") || Price.ToString().EndsWith(".3") || Price.ToString().EndsWith(".4") || Price.ToString().EndsWith(".5") || Price.ToString().EndsWith(".6") || Price.ToString().EndsWith(".7") || Price.ToString().EndsWith(".8") || Price.ToString().EndsWith(".9") || Price.ToString().EndsWith(".0"))
                {
                    Price_Code = (Price * 10).ToString();
                }
                string Label_Format_Code = string.Format("{0,2:00}", Label_Format);
                string Barcode_Format_Code = string.Format("{0,2:00}", Barcode_Format);
                string Department_Code = string.Format("{0,4:0000}", Department);
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Sell_By_Date);
                string Pack_Time_Code = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Use_By_Date);
                // Both packed codes come out as "0000".
                string Packed_Date_Code = string.Format("{0,4:0000}", Sell_By_Time);
                string Quantity_Code= bing.Quantity_Func("WEIGH");
                string Symbol_Code= bing.Symbol_Func("WEIGH");
                string Message_OK = "";
                string Ingrd_OK = "";
                if (SP_Message == "")
                {
                    Message_OK = "0";
                }
                if (SP_Message != "")
                {
                    Message_OK = "1";
                }
                string Graph_YN = string.Format("{0,2:00}", 0);
                Scales_Font sv = new Scales_Font();
                // Get_Fonts runs before the generators read the static Scales_Font fields.
                sv.Get_Fonts();
                // All entries are empty, so Ingrd_OK is always "0".
                string[] Ingredients = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                if (Ingredients[0] == "" && Ingredients[1] == "" && Ingredients[2] == "" && Ingredients[3] == "" && Ingredients[4] == "" && Ingredients[5] == "" && Ingredients[6] == "" && Ingredients[7] == "" && Ingredients[8] == "" && Ingredients[9] == "" && Ingredients[10] == "" && Ingredients[11] == "" && Ingredients[12] == "" && Ingredients[13] == "" && Ingredients[14] == "" && Ingredients[15] == "" && Ingredients[16] == "" && Ingredients[17] == "" && Ingredients[18] == "")
                {
                    Ingrd_OK = "0";
                }
                else
                {
                    Ingrd_OK = "1";
                }
                // Each record differs only in its model's fonts, and the merged one uses the
                // SM5500 fonts.
                string BIN_SM500 = bing.TWS_BIN_SM500_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM100 = bing.TWS_BIN_SM100_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM300 = bing.TWS_BIN_SM300_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM5500 = bing.TWS_BIN_SM5500_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_DPS = bing.TWS_BIN_DPS_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM_Merged = bing.TWS_BIN_SM_Merged_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);

                // The records go to AddPLU in the order SM100, SM300, SM5500, SM500, DPS, merged.
                p.AddPLU(PLU, Price, Main_Group_ID, Type_Out, Quantity, Symbol_Out, Commodity, SP_Message, Commodity_Length, Font,
                        Ingredients[0], Ingredients[1], Ingredients[2], Ingredients[3], Ingredients[4], Ingredients[5], Ingredients[6],
                        Ingredients[7], Ingredients[8], Ingredients[9], Ingredients[10], Ingredients[11], Ingredients[12], Ingredients[13],
                        Ingredients[14], Ingredients[15], Ingredients[16], Ingredients[17], Ingredients[18],
                        Barcode_Format, Flag, Item_Code, RS_Data, Label_Format, Packed_By_Date, Packed_By_Date_Print, Packed_By_Time, Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print,
                        Sell_By_Time, Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, Image, Image, Image, Image, UserID, Settings_ID, Commodity_Encoding, EAN_Data,
                        BIN_SM100, BIN_SM300, BIN_SM5500, BIN_SM500, BIN_DPS, BIN_SM_Merged);
                // Imported_Count is not reset by this method.
                Imported_Count++;
            }
            return 1;
        }

        /// <summary>
        /// Reads a fixed-width price file, one item per line, into a table whose columns match
        /// those the add methods read. The file is decoded with the system's default ANSI code
        /// page. Blank lines are skipped, and a line shorter than 108 characters is padded with
        /// spaces for the name and Ingredients (characters 38 to 107).
        /// The Main_Group column is added last, so every row gets the Import_Section_id that is
        /// current when this runs.
        /// </summary>
        public DataTable Bralabex_Input(string Import_Path)
        {
            // Input holds the raw line. The other columns are filled from fixed positions in the
            // loop below. Main_Group is added only after the rows exist.
            DataTable FILE = new DataTable();
            FILE.Columns.Add("Input", typeof(string));
            FILE.Columns.Add("PLU", typeof(string));
            FILE.Columns.Add("Commodity", typeof(string));
            FILE.Columns.Add("Unit_Price", typeof(string));
            FILE.Columns.Add("EAN", typeof(string));
            FILE.Columns.Add("FLAG", typeof(string));
            FILE.Columns.Add("Type", typeof(string));
            FILE.Columns.Add("Use_By_Date", typeof(string));
            FILE.Columns.Add("Ingredients", typeof(string));
            FILE.Columns.Add("SP_Message", typeof(string));
            FILE.Columns.Add("Barcode_Format", typeof(string));
            // The FileStream is closed when the StreamReader wrapping it is disposed at the end of
            // the using block.
            FileStream fsource = new FileStream(Import_Path,FileMode.Open, FileAccess.Read);
            using (StreamReader Reader = new StreamReader(fsource, Encoding.Default))
            {
                string Input;
                while ((Input = Reader.ReadLine()) != null)
                {
                    // Blank lines, such as a trailing one, hold no product.
                    if (Input.Trim() != "")
                    {
                        // Each line goes into the first column, and the other columns stay DBNull
                        // until the loop below.
                        FILE.Rows.Add(Input);
                    }
                    char[] CH = Input.ToCharArray();                
                }
            }
            for(int i =0; i < FILE.Rows.Count; i++)
            {

                string[] sep = { "  " };
                // The line is split at each pair of spaces, with empty pieces dropped. The second
                // piece becomes the special message, so a line with no double space has only one
                // piece and InputArray[1] throws.
                string[] InputArray = FILE.Rows[i]["Input"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);
                // Fixed positions: the flag is at characters 1 to 2, the code starts at 3, the
                // price is at 33 to 37 and the name starts at 38. The price is read without
                // padding, so a line shorter than 38 characters makes Substring throw. The code
                // and EAN set here are replaced in the branch below.
                FILE.Rows[i]["PLU"] = FILE.Rows[i]["Input"].ToString().Substring(3, 6);
                FILE.Rows[i]["FLAG"] = FILE.Rows[i]["Input"].ToString().Substring(1, 2);
                FILE.Rows[i]["EAN"] = FILE.Rows[i]["Input"].ToString().Substring(3, 6);
                // A line whose trailing spaces were cut is padded back to its 108 characters.
                FILE.Rows[i]["Commodity"]= FILE.Rows[i]["Input"].ToString().PadRight(108).Substring(38, 35).Trim();
                FILE.Rows[i]["SP_Message"]= InputArray[1];
                // Ingredients covers the same characters as the name and 35 more, untrimmed.
                // Bralabex_AddPLU does not read this column.
                FILE.Rows[i]["Ingredients"] = FILE.Rows[i]["Input"].ToString().PadRight(108).Substring(38, 70);
                // Price is five characters at offset 33 and holds no decimal point. For example,
                // "01250" becomes 1250 after parsing, and Bralabex_AddPLU divides it by 100.
                FILE.Rows[i]["Unit_Price"]= FILE.Rows[i]["Input"].ToString().Substring(33, 5);
                // The last character of the line is the use-by day count. Bralabex_AddPLU parses
                // it as an int, so it has to be a digit.
                FILE.Rows[i]["Use_By_Date"]= FILE.Rows[i]["Input"].ToString().Substring(FILE.Rows[i]["Input"].ToString().Length-1, 1);
                // Only lines starting with "027" count as non-weighed, with a six-character code
                // (characters 3 to 8) and barcode format 4. For example, "0271234567…" gives code
                // "123456" and flag "27". Any other line is weighed, with a five-character code
                // and format 5, so "0211234567…" gives "12345" and flag "21".
                if(FILE.Rows[i]["Input"].ToString().StartsWith("027")) //NON-WEIGH PRODUCTS
                {
                    FILE.Rows[i]["Type"] = "NON-WEIGH";
                    FILE.Rows[i]["EAN"] = FILE.Rows[i]["Input"].ToString().Substring(3, 6);
                    FILE.Rows[i]["PLU"] = FILE.Rows[i]["Input"].ToString().Substring(3, 6);
                    FILE.Rows[i]["Barcode_Format"]= "4";
                }
                else
                {
                    FILE.Rows[i]["Type"] = "WEIGH";
                    FILE.Rows[i]["EAN"] = FILE.Rows[i]["Input"].ToString().Substring(3, 5);
                    FILE.Rows[i]["PLU"] = FILE.Rows[i]["Input"].ToString().Substring(3, 5);
                    FILE.Rows[i]["Barcode_Format"]= "5";
                }
            }
            // Import_Section_id is read once, here, so changing it later does not change this
            // table.
            DataColumn dt = new DataColumn("Main_Group"); 
            dt.AllowDBNull=true;
            dt.DefaultValue = Import_Section_id;
            FILE.Columns.Add(dt);
            return FILE;
        }

        /// <summary>
        /// Imports rows produced by Bralabex_Input. Unlike the other add methods, there is no
        /// filtering pass: every row is stored, including ones whose code or price parses to 0.
        /// Type, barcode format, flag, special message and use-by days come from each row instead
        /// of the settings. Existing items in the same group are replaced and counted in
        /// Duplicated_PLU. The method always returns 1.
        /// </summary>
        public int Bralabex_AddPLU(DataTable Input)
        {
            Duplicated_PLU = 0;
            // Every row is processed, with no first pass. A row whose code or price fails to parse
            // is stored with 0.
            for (int i = 0; i < Input.Rows.Count; i++)
            {
                int PLU;
                // A code such as "01234" parses to 1234, while Item_Code below keeps the text
                // "01234".
                int.TryParse(Input.Rows[i]["PLU"].ToString(), out PLU);
                string Price_Text = Input.Rows[i]["Unit_Price"].ToString();
                decimal Price;
                decimal.TryParse(Price_Text, out Price);
                // The file's price holds no decimal point, so dividing by 100 gives the real
                // price. For example, 1250 becomes 12.5.
                Price=Price/100;
                Setting settv = new Setting (); //Default Settings
                BIN_Generator bing = new BIN_Generator(); // For CRC & Status1,2 etc. of Scales
                CharEncoding charen = new CharEncoding(); // For ARABIC to Unicode Converstion
                MainGroup m = new MainGroup(); // For MainGroups
                int Department,Main_Group_ID;
                // Main_Group holds the Import_Section_id default from Bralabex_Input. If no group
                // matches, both ids become 997.
                int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out Department);
                // Since Main_Group is the same default for every row, each row resolves to the
                // same group unless the lookup result changes between calls.
                DataTable dt = m.QueryMainGroup_ID(Department);
                if (dt.Rows.Count != 0)
                {
                    Main_Group_ID = int.Parse(dt.Rows[0][0].ToString());
                    Department = int.Parse(dt.Rows[0][0].ToString());
                }
                else
                {
                    Main_Group_ID = 997;
                    Department = 997;
                }

                PLU p = new PLU();
                // The existing item is only looked up here. It is deleted just before the new one
                // is stored, after the records are built.
                int Old_PLU_ID = p.PLU_ID_Return(Main_Group_ID,PLU);

                // Each row's Type, either "WEIGH" or "NON-WEIGH", sets the stored type. Quantity_Code
                // and Symbol_Code are still always built from "WEIGH".
                string Type_Out = bing.Type_Func(Input.Rows[i]["Type"].ToString());
                string Quantity = bing.Quantity_Func_Form(Type_Out);
                string Symbol_Out = bing.Symbol_Func_Form(Type_Out);
                string Commodity = Input.Rows[i]["Commodity"].ToString();
                // The special message is the second double-space-separated piece of the line.
                string SP_Message = Input.Rows[i]["SP_Message"].ToString();
                string Commodity_Length = Commodity.Length.ToString();
                DataTable dti = settv.Settings();
                int Font = int.Parse(dti.Rows[0]["Font"].ToString());
                int Font_DP = int.Parse(dti.Rows[0]["Font_DP"].ToString());
                // The barcode format and flag come from the line itself. Barcode_Format is 4 or 5,
                // as set by Bralabex_Input.
                int Barcode_Format = int.Parse(Input.Rows[i]["Barcode_Format"].ToString());
                // The table's column is named "FLAG". DataTable column lookup ignores case when no
                // other column differs only by case, so "Flag" finds it.
                string Flag = Input.Rows[i]["Flag"].ToString();
                string Item_Code = Input.Rows[i]["PLU"].ToString();
                string RS_Data = Type_Out;
                int Label_Format = int.Parse(dti.Rows[0]["Label_Format"].ToString());
                int Packed_By_Date = 0;
                int Packed_By_Date_Print = 0;
                int Packed_By_Time = 0;
                int Packed_By_Time_Print = 0;
                int Image = 0;
                // Sell-by days still come from the settings. Only use-by comes from the file.
                int Sell_By_Date = int.Parse(dti.Rows[0]["Sell_By_Date"].ToString());
                int Sell_By_Date_Print = bing.Use_By_Print_Form(dti.Rows[0]["Sell_By_Date"].ToString());
                int Sell_By_Time = 0;
                int Sell_By_Time_Print = 1;
                // The use-by days, a single digit from the end of the line, feed both the use-by
                // code and Status1.
                int Use_By_Date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                int Use_By_Date_Print = bing.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());
                int UserID = Users.Userid;
                int Settings_ID = 1;
                string Commodity_Encoding = Input.Rows[i]["Commodity"].ToString(); //"Commodity" For Generated CRC 
                // For flag "27" and code "123456" this gives "27" + "12345600000" + "0".
                string EAN_Data = Input.Rows[i]["PLU"].ToString().PadRight(11, ' ').Substring(0, 11);
                EAN_Data= Flag+EAN_Data.Replace(" ", "0")+"0"; //"EAN_Data" For Generated CRC 

                //String Concatenations
                string PLU_Code = string.Format("{0,8:00000000}",PLU);
                string Status1 = bing.Status1_Func(Type_Out, Use_By_Date);
                string Status2 = string.Format("{0,6:000000}",bing.Status2_Func(Status1));
                // For 12.5 the one-decimal rule applies and the price is multiplied by 10. A price
                // such as 12.34 has two decimal digits and passes through as its text.
                string Price_Code = Price.ToString();
                if (Price.ToString().Contains(".") == false)
                {
                    Price_Code = (Price * 100).ToString();
                }
                if (Price.ToString().EndsWith(".1") || Price.ToString().EndsWith(".2") || Price.ToString().EndsWith(".3") || Price.ToString().EndsWith(".4") || Price.ToString().EndsWith(".5") || Price.ToString().EndsWith(".6") || Price.ToString().EndsWith(".7") || Price.ToString().EndsWith(".8") || Price.ToString().EndsWith(".9") || Price.ToString().EndsWith(".0"))
                {
                    Price_Code = (Price * 10).ToString();
                }
                string Label_Format_Code = string.Format("{0,2:00}", Label_Format);
                string Barcode_Format_Code = string.Format("{0,2:00}", Barcode_Format);
                // Because every row shares the same Main_Group default, every item gets the same
                // department code.
                string Department_Code = string.Format("{0,4:0000}", Department);
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Sell_By_Date);
                string Pack_Time_Code = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Use_By_Date);
                string Packed_Date_Code = string.Format("{0,4:0000}", Sell_By_Time);
                string Quantity_Code= bing.Quantity_Func("WEIGH");
                string Symbol_Code= bing.Symbol_Func("WEIGH");
                string Message_OK = "";
                string Ingrd_OK = "";
                // SP_Message comes from the file and is never null, so Message_OK is "0" only for an
                // empty string.
                if (SP_Message == "")
                {
                    Message_OK = "0";
                }
                if (SP_Message != "")
                {
                    Message_OK = "1";
                }
                string Graph_YN = string.Format("{0,2:00}", 0);
                Scales_Font sv = new Scales_Font();
                // Get_Fonts runs before the static Scales_Font fields are read by the generators.
                sv.Get_Fonts();
                // All entries are empty, so Ingrd_OK is always "0".
                string[] Ingredients = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                if (Ingredients[0] == "" && Ingredients[1] == "" && Ingredients[2] == "" && Ingredients[3] == "" && Ingredients[4] == "" && Ingredients[5] == "" && Ingredients[6] == "" && Ingredients[7] == "" && Ingredients[8] == "" && Ingredients[9] == "" && Ingredients[10] == "" && Ingredients[11] == "" && Ingredients[12] == "" && Ingredients[13] == "" && Ingredients[14] == "" && Ingredients[15] == "" && Ingredients[16] == "" && Ingredients[17] == "" && Ingredients[18] == "")
                {
                    Ingrd_OK = "0";
                }
                else
                {
                    Ingrd_OK = "1";
                }
                // The six records differ only by model fonts, and the merged one reuses the SM5500
                // fonts.
                string BIN_SM500 = bing.TWS_BIN_SM500_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM100 = bing.TWS_BIN_SM100_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM300 = bing.TWS_BIN_SM300_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM5500 = bing.TWS_BIN_SM5500_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_DPS = bing.TWS_BIN_DPS_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);
                string BIN_SM_Merged = bing.TWS_BIN_SM_Merged_Generator(PLU_Code, Type_Out, Quantity_Code, Price_Code, Label_Format_Code, Barcode_Format_Code, Flag, Item_Code, Department_Code, Sell_By_Date_Code, Use_By_Date_Code, Use_By_Date_Print.ToString(), Packed_Date_Code, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity, SP_Message, Message_OK, Commodity_Length, Ingredients, Ingrd_OK);

                // The old item is deleted only now, after all six records are built, and right
                // before the new one is stored.
                if (Old_PLU_ID!=0)
                {
                    p.Delete_PLU(Old_PLU_ID);
                    Duplicated_PLU++;
                }
                // The records go in the order SM100, SM300, SM5500, SM500, DPS, merged.
                p.AddPLU(PLU, Price, Main_Group_ID, Type_Out, Quantity, Symbol_Out, Commodity, SP_Message, Commodity_Length, Font,
                        Ingredients[0], Ingredients[1], Ingredients[2], Ingredients[3], Ingredients[4], Ingredients[5], Ingredients[6],
                        Ingredients[7], Ingredients[8], Ingredients[9], Ingredients[10], Ingredients[11], Ingredients[12], Ingredients[13],
                        Ingredients[14], Ingredients[15], Ingredients[16], Ingredients[17], Ingredients[18],
                        Barcode_Format, Flag, Item_Code, RS_Data, Label_Format, Packed_By_Date, Packed_By_Date_Print, Packed_By_Time, Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print,
                        Sell_By_Time, Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, Image, Image, Image, Image, UserID, Settings_ID, Commodity_Encoding, EAN_Data,
                        BIN_SM100, BIN_SM300, BIN_SM5500, BIN_SM500, BIN_DPS, BIN_SM_Merged);
                // Every input row is counted, whatever its code or price parsed to.
                Imported_Count++;
            }
            return 1;
        }
        /// <summary>
        /// Loads a comma-separated file whose first line is a header, renames the first 13 columns
        /// by position, and adds the Main_Group column. Because the method is static,
        /// Import_Section_id is a static member.
        /// </summary>
        public static DataTable ObnoRex_View(string csv_file_path)
        {
            DataTable csvData = new DataTable();
            string[] colFields;
            using (TextFieldParser csvReader = new TextFieldParser(csv_file_path, Encoding.Default))
            {
                csvReader.SetDelimiters(new string[] { "," });
                // Quoted fields may contain commas.
                csvReader.HasFieldsEnclosedInQuotes = true;
                // The header line becomes the column names. Two identical names make Columns.Add
                // throw before any row is read.
                colFields = csvReader.ReadFields();
                foreach (string column in colFields)
                {
                    DataColumn datacolumn = new DataColumn(column);
                    datacolumn.AllowDBNull = true;
                    csvData.Columns.Add(datacolumn);
                }
                while (!csvReader.EndOfData)
                {
                    string[] fieldData = csvReader.ReadFields();
                    //Making empty value as null
                    for (int i = 0; i < fieldData.Length; i++)
                    {
                        if (fieldData[i] == "")
                        {
                            // A null element passed to Rows.Add leaves the column's default,
                            // DBNull, in that cell.
                            fieldData[i] = null;
                        }
                    }
                    // A line with more fields than the header makes Rows.Add throw. Fewer fields
                    // leave the remaining cells DBNull.
                    csvData.Rows.Add(fieldData);
                }
            }
            // The columns are renamed by position, so the file needs at least 13 columns or this
            // indexing throws. Extra columns keep their header names.
            csvData.Columns[0].ColumnName = "PLU";
            csvData.Columns[1].ColumnName = "Commodity";
            csvData.Columns[2].ColumnName = "Unit_Price";
            csvData.Columns[3].ColumnName = "EAN";
            csvData.Columns[4].ColumnName = "Use_By_Date";
            csvData.Columns[5].ColumnName = "Font";
            csvData.Columns[6].ColumnName = "FLAG";
            csvData.Columns[7].ColumnName = "Packed_By_Date";
            csvData.Columns[8].ColumnName = "Use_Print";
            csvData.Columns[9].ColumnName = "Type";
            csvData.Columns[10].ColumnName = "Quantity";
            csvData.Columns[11].ColumnName = "Special_Message";
            csvData.Columns[12].ColumnName = "Active";
            // The default is applied to each row already in the table when the column is added.
            DataColumn dt = new DataColumn("Main_Group");
            dt.AllowDBNull = true;
            dt.DefaultValue = Import_Section_id;
            csvData.Columns.Add(dt);
            return csvData;
        }

        /// <summary>
        /// Reads a comma-separated file whose first line is a header, for the readers below. The
        /// columns are named by position, so only their order in the file matters.
        /// </summary>
        DataTable Read_CSV_File(string csv_file_path, params string[] Column_Names)
        {
            // Unlike ObnoRex_View, empty fields stay as empty strings rather than DBNull.
            DataTable csvData = new DataTable();
            using (TextFieldParser csvReader = new TextFieldParser(csv_file_path, Encoding.Default))
            {
                csvReader.SetDelimiters(new string[] { "," });
                csvReader.HasFieldsEnclosedInQuotes = true;
                foreach (string column in csvReader.ReadFields())
                {
                    // A blank header name is given a default name by Columns.Add, and a repeated
                    // name throws.
                    csvData.Columns.Add(column);
                }
                while (!csvReader.EndOfData)
                {
                    // A line with more fields than the header makes Rows.Add throw.
                    csvData.Rows.Add(csvReader.ReadFields());
                }
            }
            // Only the first Column_Names.Length columns are renamed, and any columns after them
            // keep their header text. A file with fewer columns than names throws here.
            for (int i = 0; i < Column_Names.Length; i++)
            {
                csvData.Columns[i].ColumnName = Column_Names[i];
            }
            return csvData;
        }

        /// <summary>
        /// Reads Brirovio Evlevel's comma-separated product file. Every row goes to the section of
        /// this import.
        /// </summary>
        public DataTable Brirovio_Evlevel_File(string csv_file_path)
        {
            // The first three columns become the code, name and price that Brirovio_Evlevel_AddPLU
            // reads.
            DataTable csvData = Read_CSV_File(csv_file_path, "PLU", "Commodity", "Unit_Price");
            DataColumn Use1 = new DataColumn("Main_Group");
            Use1.AllowDBNull = true;
            // Import_Section_id is captured now, so every row carries the section that was current
            // when the file was read.
            Use1.DefaultValue = Import_Section_id;
            csvData.Columns.Add(Use1);
            return csvData;
        }

        /// <summary>
        /// Reads the first sheet of the Excel customer's workbook (.xls or .xlsx), whose first row
        /// is a header. Columns are taken by position, and every row goes to the section of this
        /// import.
        /// </summary>
        public DataTable Excel_File(string Import_Path)
        {
            DataTable Temp_Table = new DataTable();
            // The ACE OLEDB 12.0 provider must be installed for Open to succeed. HDR=YES makes the
            // provider use the first row as column names rather than data.
            string Excel_Connection_String = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Import_Path + ";" +
            "Extended Properties=\"Excel 12.0;HDR=YES;\"";
            using (OleDbConnection Excel_Connetion = new OleDbConnection(Excel_Connection_String))
            {
                Excel_Connetion.Open();
                // The schema query lists the workbook's sheets and named ranges as tables, and
                // Rows[0] is whichever one the provider lists first.
                DataTable Sheets = Excel_Connetion.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // The table name is wrapped in brackets so that names containing spaces still form
                // a valid query.
                OleDbDataAdapter Data_Adapter = new OleDbDataAdapter("Select * From [" + Sheets.Rows[0]["TABLE_NAME"].ToString() + "]", Excel_Connetion);
                // The rows stay new, so the ones Excel_AddPLU deletes leave the table at once.
                Data_Adapter.AcceptChangesDuringFill = false;
                Data_Adapter.Fill(Temp_Table);
            }
            // The columns are renamed by position, so the sheet needs at least three columns:
            // code, name and price, in that order.
            Temp_Table.Columns[0].ColumnName = "PLU";
            Temp_Table.Columns[1].ColumnName = "Commodity";
            Temp_Table.Columns[2].ColumnName = "Unit_Price";
            DataColumn Use1 = new DataColumn("Main_Group");
            Use1.AllowDBNull = true;
            // Every row gets the Import_Section_id that is current when the workbook is read, and
            // Excel_AddPLU resolves it to a group.
            Use1.DefaultValue = Import_Section_id;
            Temp_Table.Columns.Add(Use1);
            return Temp_Table;
        }
    }
}
