using Microsoft.VisualBasic.FileIO;
using System;
using System.Data;

namespace Data_Worker
{
    internal partial class Import
    {
        /// <summary>
        /// Imports rows whose column 12 is "1" and deletes rows whose column 12 is "0"; rows with
        /// any other value there are skipped. Always returns 1, so a caller cannot learn from the
        /// result whether any row was stored.
        /// </summary>
        public int ObnoRex_AddPLU(System.Data.DataTable Input)
        {
            for (int i = 0; i < Input.Rows.Count; i++)
            {
                // Column 12 is read by position, not by name, so the input table's column order
                // must keep this flag at index 12.
                if (Input.Rows[i][12].ToString() == "1")
                {
                    Setting setting;
                    int result;
                    decimal result2;
                    int no;
                    // TryParse leaves no at 0 when the PLU cell is blank or not numeric, and
                    // processing continues with PLU 0.
                    int.TryParse(Input.Rows[i]["PLU"].ToString(), out no);
                    // Only a literal ".000" suffix is stripped. "1250.000" becomes "1250", which
                    // is then divided by 100 to give 12.50. Any other fractional form is left in
                    // place and scaled the same way.
                    string value = Input.Rows[i]["Unit_Price"].ToString().Trim().Replace(".000", "");
                    decimal.TryParse(value, out result2);
                    // The file is taken to hold the price in hundredths, so 1250 is stored as
                    // 12.50.
                    result2 /= 100m;
                    setting = new Setting();
                    BIN_Generator bIN_Generator = new BIN_Generator();
                    CharEncoding charEncoding = new CharEncoding();
                    MainGroup mainGroup = new MainGroup();

                    // An unparsable Main_Group leaves result at 0, and that value is what gets
                    // looked up.
                    int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out result);
                    System.Data.DataTable dataTable = mainGroup.QueryMainGroup_ID(result);
                    int num;

                    // The first column of the first matching row is taken as the department id.
                    // When the lookup finds nothing, the item falls back to department 997.
                    if (dataTable.Rows.Count != 0)
                    {
                        num = int.Parse(dataTable.Rows[0][0].ToString());
                        // result is overwritten with the resolved department so that the
                        // four-digit department field below matches the value stored with the PLU.
                        result = int.Parse(dataTable.Rows[0][0].ToString());
                    }
                    else
                    {
                        num = 997;
                        result = 997;
                    }
                    PLU pLU = new PLU();
                    // An existing entry is looked up by department and PLU number together. The
                    // same PLU under a different department is not treated as an existing entry.
                    int num2 = pLU.PLU_ID_Return(num, no);
                    string type = bIN_Generator.Type_Func(Input.Rows[i]["Type"].ToString());
                    string text = bIN_Generator.Quantity_Func_Form(type);
                    string symbol = bIN_Generator.Symbol_Func_Form(type);
                    string text2 = Input.Rows[i]["Commodity"].ToString();
                    string text3 = Input.Rows[i]["Special_Message"].ToString();
                    string length = text2.Length.ToString();

                    // The settings table must have at least one row. Font, Font_DP, Barcode_Format
                    // and Label_Format are parsed with int.Parse, so a blank or non-numeric value
                    // throws and aborts the whole import.
                    System.Data.DataTable dataTable_Settings = setting.Settings();
                    int font = int.Parse(dataTable_Settings.Rows[0]["Font"].ToString());
                    int font_DP = int.Parse(dataTable_Settings.Rows[0]["Font_DP"].ToString());

                    int barcode_Format = int.Parse(dataTable_Settings.Rows[0]["Barcode_Format"].ToString());
                    string flag = Input.Rows[i]["FLAG"].ToString();
                    // The EAN is left-padded to the configured barcode width, and every space is
                    // then turned into '0', including spaces inside the value. For example, "123"
                    // at width 7 becomes "0000123".
                    string ean = Input.Rows[i]["EAN"].ToString().PadLeft(barcode_Format, ' ').Replace(" ", "0");
                    string type_info = type;
                    int label_Format = int.Parse(dataTable_Settings.Rows[0]["Label_Format"].ToString());
                    int notes = 0;
                    int notes2 = 0;
                    int notes_other = 0;
                    int notes4 = 0;
                    // ToString never returns null here, so in practice only the empty-string test
                    // matters. A DBNull cell gives "" and is replaced by 0 so that the parses
                    // below do not throw.
                    if (Input.Rows[i]["Use_By_Date"].ToString() == null | Input.Rows[i]["Use_By_Date"].ToString() == "")
                    {
                        Input.Rows[i]["Use_By_Date"] = 0;
                    }
                    // A non-numeric Use_By_Date still throws. The same value feeds the packed-by
                    // date, the use-by date and both print flags.
                    int packed_by_date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                    int packed_by_date_print = bIN_Generator.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());
                    int sell_by_date = 0;
                    int sell_by_date_print = 1;
                    int use_by_date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                    int packed_by_date_print2 = bIN_Generator.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());
                    int userId = Users.Userid;
                    int operator2 = 1;
                    string unique_ID = Input.Rows[i]["Commodity"].ToString();
                    string unique_commodity_code = ean;
                    // The code field is the EAN cut or space-padded to exactly 11 characters, with
                    // spaces turned into '0', then prefixed with the flag and suffixed with '0'.
                    unique_commodity_code = ean.ToString().PadRight(11, ' ').Substring(0, 11);
                    unique_commodity_code = flag + unique_commodity_code.Replace(" ", "0") + 0.ToString();
                    // Zero-pads the numeric PLU to eight digits, so 42 becomes "00000042".
                    string unique_commodity_code2 = string.Format("{0,8:00000000}", no);
                    string status_1 = bIN_Generator.Status1_Func(type, use_by_date);
                    string status_2 = string.Format("{0,6:000000}", bIN_Generator.Status2_Func(status_1));
                    // The price in hundredths, taken from the parsed price, so "12.50" or an empty
                    // price do not throw.
                    string tare = string.Format("{0,8:00000000}", (int)(result2 * 100m));
                    string szzz_script = string.Format("{0,2:00}", label_Format);
                    string barcode_format = string.Format("{0,2:00}", barcode_Format);
                    string department = string.Format("{0,4:0000}", result);
                    string packed_by_date2 = string.Format("{0,4:0000}", packed_by_date);
                    string sell_by_date2 = string.Format("{0,4:0000}", 0);
                    string use_by_date2 = string.Format("{0,4:0000}", use_by_date);
                    string notes3 = string.Format("{0,4:0000}", notes);
                    string quantity = bIN_Generator.Quantity_Func(Input.Rows[i]["Type"].ToString());
                    string symbol2 = bIN_Generator.Symbol_Func(Input.Rows[i]["Type"].ToString());
                    string ingrd1 = string.Format("{0,2:00}", 1);
                    string ingrd2 = string.Format("{0,2:00}", 0);
                    Scales_Font scales_Font = new Scales_Font();
                    scales_Font.Get_Fonts();

                    string ingrd3 = "";
                    string ingrd4 = "";
                    // ingrd3 marks whether a special message is present, with "1" when text3 is
                    // non-empty.
                    if (text3 == "")
                    {
                        ingrd3 = "0";
                    }
                    if (text3 != "")
                    {
                        ingrd3 = "1";
                    }

                    // Nineteen empty ingredient lines. Every generator and AddPLU expect exactly
                    // 19 entries, indexed 0 to 18.
                    string[] array = new string[]
                    {
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        ""
                    };
                    ingrd4 = "0";

                    // One binary label record is built per scale model. The merged record reuses
                    // the SM5500 font settings.
                    string text4 = bIN_Generator.TWS_BIN_SM500_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                        packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, text2,
                        text3, ingrd3, length, array, ingrd4);
                    string text5 = bIN_Generator.TWS_BIN_SM100_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                        packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, text2,
                        text3, ingrd3, length, array, ingrd4);

                    string text6 = bIN_Generator.TWS_BIN_SM300_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                        packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, text2,
                        text3, ingrd3, length, array, ingrd4);
                    string text7 = bIN_Generator.TWS_BIN_SM5500_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                        packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, text2,
                        text3, ingrd3, length, array, ingrd4);

                    string text8 = bIN_Generator.TWS_BIN_DPS_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                        packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, text2,
                        text3, ingrd3, length, array, ingrd4);
                    string text9 = bIN_Generator.TWS_BIN_SM_Merged_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                        packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, text2,
                        text3, ingrd3, length, array, ingrd4);

                    if (num2 != 0)
                    {
                        // The old entry is removed before the new one is added, so a re-import
                        // replaces the entry rather than duplicating it.
                        pLU.Delete_PLU(num2);
                    }
                    // The binary records are passed in a fixed order: SM100, SM300, SM5500, SM500,
                    // DPS, then merged. This order differs from the order in which they were
                    // built, so any change must keep AddPLU's parameter order.
                    int value2 = pLU.AddPLU(no, result2, num, type, text, symbol, text2, text3,
                        length, font, array[0].ToString(), array[1].ToString(), array[2].ToString(), array[3].ToString(), array[4].ToString(),
                        array[5].ToString(), array[6].ToString(), array[7].ToString(), array[8].ToString(), array[9].ToString(), array[10].ToString(),
                        array[11].ToString(), array[12].ToString(), array[13].ToString(), array[14].ToString(), array[15].ToString(), array[16].ToString(),
                        array[17].ToString(), array[18].ToString(), barcode_Format, flag, ean, type_info, label_Format, notes, notes2,
                        notes_other, notes4, packed_by_date, packed_by_date_print, sell_by_date, sell_by_date_print, use_by_date, packed_by_date_print2,
                        0, 0, 0, 0, userId, operator2,
                        unique_ID, unique_commodity_code, text5, text6, text7, text4, text8, text9);
                    Imported_Count++;
                }

                if (Input.Rows[i][12].ToString() == "0")
                {
                    int result;
                    int no;
                    int.TryParse(Input.Rows[i]["PLU"].ToString(), out no);
                    MainGroup mainGroup = new MainGroup();
                    int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out result);
                    System.Data.DataTable dataTable = mainGroup.QueryMainGroup_ID(result);
                    int num2;

                    if (dataTable.Rows.Count != 0)
                    {
                        num2 = int.Parse(dataTable.Rows[0][0].ToString());
                        result = int.Parse(dataTable.Rows[0][0].ToString());
                    }
                    else
                    {
                        num2 = 997;
                        result = 997;
                    }
                    PLU pLU = new PLU();
                    int num3 = pLU.PLU_ID_Return(num2, no);
                    if (num3 != 0)
                    {
                        pLU.Delete_PLU(num3);
                    }
                    // Delete_PLUs receives the whole input table and is called once for every
                    // deletion row, not just for the current row.
                    Delete_PLUs(Input);
                    if (Input.Rows.Count != 0)
                    {
                        // This raises a static flag telling other code that PLUs must also be
                        // removed from the scales.
                        Setting.Delete_PLU_ON_Scale = 1;
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Removes invalid rows first, then imports the rest. The price is taken as written, and
        /// the EAN is built from the PLU code. Duplicated_PLU counts the entries that were
        /// replaced. Always returns 1.
        /// </summary>
        public int Seldenix_AddPLU(System.Data.DataTable Input)
        {
            int result;
            Duplicated_PLU = 0;
            int i_no = 0;
            string Str;
            string price;
            decimal result_;
            for (i_no = Input.Rows.Count - 1; i_no >= 0; i_no--)
            {
                Str = Input.Rows[i_no]["PLU"].ToString();
                // The rows are new, so Delete takes a row out of the table at once: the loop runs
                // from the end, and a deleted row is not read again.
                if (Str == " " | Str.ToString() == "0")
                {
                    Input.Rows[i_no].Delete();
                    continue;
                }
                price = Input.Rows[i_no]["Unit_Price"].ToString();
                decimal.TryParse(price, out result_);
                // result_.ToString() is never " ", so only a zero or unparsable price triggers
                // deletion.
                if (result_ == 0m | result_.ToString() == " ")
                {
                    Input.Rows[i_no].Delete();
                }
            }
            i_no = 0;
            for (; i_no < Input.Rows.Count; i_no++)
            {
                // The first two characters of the PLU cell are dropped. A PLU shorter than two
                // characters throws, and the remainder must be numeric for the int.Parse calls
                // below.
                Str = Input.Rows[i_no]["PLU"].ToString().Remove(0, 2);

                decimal.TryParse(Input.Rows[i_no]["Unit_Price"].ToString(), out result_);

                Setting @Setting = new Setting();
                BIN_Generator @BIN_Generator = new BIN_Generator();
                CharEncoding @CharEncoding = new CharEncoding();

                decimal num = result_;

                MainGroup mainGroup = new MainGroup();
                int.TryParse(Input.Rows[i_no]["Main_Group"].ToString(), out result);
                System.Data.DataTable dataTable = mainGroup.QueryMainGroup_ID(result);
                int num2;
                if (dataTable.Rows.Count != 0)
                {
                    num2 = int.Parse(dataTable.Rows[0][0].ToString());
                    result = int.Parse(dataTable.Rows[0][0].ToString());
                }
                else
                {
                    num2 = 997;
                    result = 997;
                }
                PLU pLU = new PLU();
                int num3 = pLU.PLU_ID_Return(num2, int.Parse(Str));
                if (num3 != 0)
                {
                    pLU.Delete_PLU(num3);
                    Duplicated_PLU++;
                }
                string type = @BIN_Generator.Type_Func(Input.Rows[i_no]["Quantity"].ToString());
                string text = @BIN_Generator.Quantity_Func_Form(type);
                string symbol = @BIN_Generator.Symbol_Func_Form(type);
                string text2 = Input.Rows[i_no]["Commodity"].ToString();
                string text3 = " ";
                string length = text2.Length.ToString();
                System.Data.DataTable dataTable_Settings = @Setting.Settings();
                int font = int.Parse(dataTable_Settings.Rows[0]["Font"].ToString());
                int font_DP = int.Parse(dataTable_Settings.Rows[0]["Font_DP"].ToString());
                int barcode_Format = int.Parse(dataTable_Settings.Rows[0]["Barcode_Format"].ToString());
                // Flag, dates and message come from settings rather than from the file. The
                // message is fixed at a single space, so ingrd3 is always "1".
                string flag = dataTable_Settings.Rows[0]["Flag"].ToString();
                string ean = Str.ToString();
                ean = Str.ToString().PadLeft(barcode_Format, ' ').Replace(" ", "0");

                string type_info = type;
                int label_Format = int.Parse(dataTable_Settings.Rows[0]["Label_Format"].ToString());
                int notes = 0;
                int notes2 = 0;
                int notes_other = 0;
                int notes4 = 0;
                int packed_by_date = int.Parse(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int packed_by_date_print = @BIN_Generator.Use_By_Print_Form(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int sell_by_date = 0;
                int sell_by_date_print = 1;
                int use_by_date = int.Parse(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int packed_by_date_print2 = @BIN_Generator.Use_By_Print_Form(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int userId = Users.Userid;
                int operator2 = 1;
                string unique_ID = Input.Rows[i_no]["Commodity"].ToString();

                string unique_commodity_code = ean;
                unique_commodity_code = Str.PadRight(11, ' ').Substring(0, 11);
                unique_commodity_code = flag + unique_commodity_code.Replace(" ", "0") + 0.ToString();
                // Str is a string, so the numeric format has no effect and the code is not
                // zero-padded. It differs from the int formatting used in ObnoRex_AddPLU.
                string unique_commodity_code2 = string.Format("{0,8:00000000}", Str);
                string status_1 = @BIN_Generator.Status1_Func(type, use_by_date);
                string status_2 = string.Format("{0,6:000000}", @BIN_Generator.Status2_Func(status_1));
                // Scales the price into hundredths according to its current-culture text form. "5"
                // becomes 500 and "5.5" becomes 55, while "5.25" is kept as "5.25". Under a
                // culture whose decimal separator is a comma, none of the "." tests match.
                string tare = num.ToString();
                if (!num.ToString().Contains("."))
                {
                    tare = (num * 100m).ToString();
                }
                if (num.ToString().EndsWith(".1") | num.ToString().EndsWith(".2") | num.ToString().EndsWith(".3") | num.ToString().EndsWith(".4") | num.ToString().EndsWith(".5")
                    | num.ToString().EndsWith(".6") | num.ToString().EndsWith(".7") | num.ToString().EndsWith(".8") | num.ToString().EndsWith(".9") | num.ToString().EndsWith(".0"))
                {
                    tare = (num * 10m).ToString();
                }
                string szzz_script = string.Format("{0,2:00}", label_Format);
                string barcode_format = string.Format("{0,2:00}", barcode_Format);
                string department = string.Format("{0,4:0000}", result);
                string packed_by_date2 = string.Format("{0,4:0000}", packed_by_date);
                string sell_by_date2 = string.Format("{0,4:0000}", 0);
                string use_by_date2 = string.Format("{0,4:0000}", use_by_date);
                string notes3 = string.Format("{0,4:0000}", notes);
                // Quantity and symbol are always those of a weighed item, whatever the row's type.
                string quantity = @BIN_Generator.Quantity_Func("WEIGH");
                string symbol2 = @BIN_Generator.Symbol_Func("WEIGH");
                string ingrd3 = "";
                string ingrd4 = "";
                if (text3 == "")
                {
                    ingrd3 = "0";
                }
                if (text3 != "")
                {
                    ingrd3 = "1";
                }
                string ingrd1 = string.Format("{0,2:00}", 0);
                Scales_Font scales_Font = new Scales_Font();
                scales_Font.Get_Fonts();
                string[] array = new string[]
                {
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                };
                // Always true here, because the array is all empty, so ingrd4 is "0".
                if (array[0] == "" & array[1] == "" & array[2] == "" & array[3] == "" & array[4] == "" & array[5] == "" & array[6] == "" & array[7] == "" & array[8] == "" & array[9] == "" & array[10] == "" & array[11] == "" & array[12] == "" & array[13] == "" & array[14] == "" & array[15] == "" & array[16] == "" & array[17] == "" & array[18] == "")
                {
                    ingrd4 = "0";
                }
                else
                {
                    ingrd4 = "1";
                }

                string text4 = @BIN_Generator.TWS_BIN_SM500_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text5 = @BIN_Generator.TWS_BIN_SM100_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text6 = @BIN_Generator.TWS_BIN_SM300_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text7 = @BIN_Generator.TWS_BIN_SM5500_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text8 = @BIN_Generator.TWS_BIN_DPS_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text9 = @BIN_Generator.TWS_BIN_SM_Merged_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                int value = pLU.AddPLU(int.Parse(Str), num, num2, type, text, symbol, text2, text3,
                    length, font, array[0].ToString(), array[1].ToString(), array[2].ToString(), array[3].ToString(), array[4].ToString(),
                    array[5].ToString(), array[6].ToString(), array[7].ToString(), array[8].ToString(), array[9].ToString(), array[10].ToString(),
                    array[11].ToString(), array[12].ToString(), array[13].ToString(), array[14].ToString(), array[15].ToString(), array[16].ToString(),
                    array[17].ToString(), array[18].ToString(), barcode_Format, flag, ean, type_info, label_Format, notes, notes2,
                    notes_other, notes4, packed_by_date, packed_by_date_print, sell_by_date, sell_by_date_print, use_by_date, packed_by_date_print2,
                    0, 0, 0, 0, userId, operator2,
                    unique_ID, unique_commodity_code, text5, text6, text7, text4, text8, text9);
                Imported_Count++;
            }

            return 1;
        }

        /// <summary>
        /// Reads a comma-separated file whose first line is a header. Quoted fields are allowed,
        /// and the file is decoded with the system default ANSI code page. The first nine columns
        /// are renamed by position, and a Main_Group column is added.
        /// </summary>
        public static System.Data.DataTable Fijutso_File_View(string csv_file_path)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            using (TextFieldParser textFieldParser = new TextFieldParser(csv_file_path, System.Text.Encoding.Default))
            {
                textFieldParser.SetDelimiters(new string[]
                {
                    ","
                });
                textFieldParser.HasFieldsEnclosedInQuotes = true;
                // ReadFields returns null on an empty file, and the loop then throws.
                string[] array = textFieldParser.ReadFields();
                string[] array2 = array;
                for (int i = 0; i < array2.Length; i++)
                {
                    string columnName = array2[i];
                    DataColumn column = new DataColumn(columnName);
                    column.AllowDBNull = true;
                    dataTable.Columns.Add(column);
                }
                while (!textFieldParser.EndOfData)
                {
                    string[] array3 = textFieldParser.ReadFields();
                    for (int j = 0; j < array3.Length; j++)
                    {
                        // Empty fields become DBNull, so ToString later yields "", which the
                        // importers treat as blank.
                        if (array3[j] == "")
                        {
                            array3[j] = null;
                        }
                    }
                    // A row with more fields than the header has throws. A row with fewer fields
                    // leaves the remaining columns null.
                    dataTable.Rows.Add(array3);
                }
            }
            // Renaming needs at least nine columns, or it throws.
            dataTable.Columns[0].ColumnName = "PLU";
            dataTable.Columns[1].ColumnName = "Unit_Price";
            dataTable.Columns[2].ColumnName = "EAN";
            dataTable.Columns[3].ColumnName = "FLAG";
            dataTable.Columns[4].ColumnName = "Type";
            dataTable.Columns[5].ColumnName = "Quantity";
            dataTable.Columns[6].ColumnName = "Packed_By_Date";
            dataTable.Columns[7].ColumnName = "Use_By_Date";
            dataTable.Columns[8].ColumnName = "Commodity";
            DataColumn dataColumn = new DataColumn("Main_Group");
            dataColumn.AllowDBNull = true;
            // Rows already added take the default value only if the column's default applies on
            // Add, and Import_Section_id is read once at this point. Every row gets the same
            // department.
            dataColumn.DefaultValue = Import.Import_Section_id;
            dataTable.Columns.Add(dataColumn);
            return dataTable;
        }
        /// <summary>
        /// Like Seldenix_AddPLU, but it reads the EAN, flag and dates from the file, splits long
        /// names into a second line, and builds ingredients from the name.
        /// </summary>
        public int Fijutso_File_AddPLU(System.Data.DataTable Input)
        {
            int result;
            Duplicated_PLU = 0;
            int i_no = 0;
            string Str;
            string price;

            decimal result_;
            for (i_no = Input.Rows.Count - 1; i_no >= 0; i_no--)
            {
                Str = Input.Rows[i_no]["PLU"].ToString();
                if (Str == " " | Str.ToString() == "0")
                {
                    Input.Rows[i_no].Delete();
                    continue;
                }
                price = Input.Rows[i_no]["Unit_Price"].ToString();
                decimal.TryParse(price, out result_);
                if (result_ == 0m | result_.ToString() == " ")
                {
                    Input.Rows[i_no].Delete();
                }
            }
            i_no = 0;
            for (; i_no < Input.Rows.Count; i_no++)
            {
                Str = Input.Rows[i_no]["PLU"].ToString();

                // A price with one decimal digit gets a second one, then all dots are removed
                // before the value is scaled by 1/100. "12.50" and "12.5" both become 1250, which
                // gives 12.50.
                price = Input.Rows[i_no]["Unit_Price"].ToString().Trim().Replace(".000", "");
                price = (price.Length > 1 && price[price.Length - 2] == '.' ? price + "0" : price).Replace(".", "").Trim();
                decimal.TryParse(price, out result_);

                result_ /= 100m;

                Setting @Setting = new Setting();
                BIN_Generator @BIN_Generator = new BIN_Generator();
                CharEncoding @CharEncoding = new CharEncoding();

                MainGroup mainGroup = new MainGroup();
                int.TryParse(Input.Rows[i_no]["Main_Group"].ToString(), out result);
                System.Data.DataTable dataTable = mainGroup.QueryMainGroup_ID(result);
                int num2;
                if (dataTable.Rows.Count != 0)
                {
                    num2 = int.Parse(dataTable.Rows[0][0].ToString());
                    result = int.Parse(dataTable.Rows[0][0].ToString());
                }
                else
                {
                    num2 = 997;
                    result = 997;
                }
                PLU pLU = new PLU();
                int num3 = pLU.PLU_ID_Return(num2, int.Parse(Str));
                string type = @BIN_Generator.Type_Func(Input.Rows[i_no]["Type"].ToString());
                string text = @BIN_Generator.Quantity_Func_Form(type);
                string symbol = @BIN_Generator.Symbol_Func_Form(type);
                string text2 = Input.Rows[i_no]["Commodity"].ToString();
                string text3 = " ";
                // When the name exceeds 25 characters, text2 keeps the first 25 and text3 gets the
                // rest. For example, a 30-character name gives text2 of 25 characters and text3 of
                // 5.
                if (text2.Length > 25)
                {

                    text3 = text2.Substring(25, text2.Length - 25);
                    text2 = text2.Substring(0, 25);
                }
                string length = text2.Length.ToString();
                System.Data.DataTable dataTable_Settings = @Setting.Settings();
                int font = int.Parse(dataTable_Settings.Rows[0]["Font"].ToString());
                int font_DP = int.Parse(dataTable_Settings.Rows[0]["Font_DP"].ToString());
                int barcode_Format = int.Parse(dataTable_Settings.Rows[0]["Barcode_Format"].ToString());
                string flag = Input.Rows[i_no]["FLAG"].ToString();
                string ean = Input.Rows[i_no]["EAN"].ToString();
                ean = Input.Rows[i_no]["EAN"].ToString().PadLeft(barcode_Format, ' ').Replace(" ", "0");
                string type_info = type;
                int label_Format = int.Parse(dataTable_Settings.Rows[0]["Label_Format"].ToString());
                // A blank Packed_By_Date or Use_By_Date here throws. Unlike ObnoRex_AddPLU, no
                // default is applied.
                int notes = int.Parse(Input.Rows[i_no]["Packed_By_Date"].ToString());
                int notes2 = 0;
                int notes_other = 0;
                int notes4 = 0;
                int packed_by_date = int.Parse(Input.Rows[i_no]["Use_By_Date"].ToString());
                int packed_by_date_print = @BIN_Generator.Use_By_Print_Form(Input.Rows[i_no]["Use_By_Date"].ToString());
                int sell_by_date = 0;
                int sell_by_date_print = 1;
                int use_by_date = int.Parse(Input.Rows[i_no]["Use_By_Date"].ToString());
                int packed_by_date_print2 = @BIN_Generator.Use_By_Print_Form(Input.Rows[i_no]["Use_By_Date"].ToString());
                int userId = Users.Userid;
                int operator2 = 1;
                string unique_ID = Input.Rows[i_no]["Commodity"].ToString();
                string unique_commodity_code = ean;
                unique_commodity_code = Str.ToString().PadRight(11, ' ').Substring(0, 11);
                unique_commodity_code = flag + unique_commodity_code.Replace(" ", "0") + 0.ToString();
                string unique_commodity_code2 = string.Format("{0,8:00000000}", Str);
                string status_1 = @BIN_Generator.Status1_Func(type, use_by_date);
                string status_2 = string.Format("{0,6:000000}", @BIN_Generator.Status2_Func(status_1));
                // price already has its dots removed, so the tare matches the raw hundredths
                // figure, such as 00001250.
                string tare = string.Format("{0,8:00000000}", int.Parse(price.Trim(' ', '%')));
                string szzz_script = string.Format("{0,2:00}", label_Format);
                string barcode_format = string.Format("{0,2:00}", barcode_Format);
                string department = string.Format("{0,4:0000}", result);
                string packed_by_date2 = string.Format("{0,4:0000}", packed_by_date);
                string sell_by_date2 = string.Format("{0,4:0000}", 0);
                string use_by_date2 = string.Format("{0,4:0000}", use_by_date);
                string notes3 = string.Format("{0,4:0000}", notes);
                string quantity = @BIN_Generator.Quantity_Func(Input.Rows[i_no]["Type"].ToString());
                string symbol2 = @BIN_Generator.Symbol_Func(Input.Rows[i_no]["Type"].ToString());
                string ingrd3 = "";
                string ingrd4 = "";
                if (text3 == "")
                {
                    ingrd3 = "0";
                }
                if (text3 != "")
                {
                    ingrd3 = "1";
                }
                string ingrd1 = string.Format("{0,2:00}", 0);
                Scales_Font scales_Font = new Scales_Font();
                scales_Font.Get_Fonts();
                string[] array = new string[]
                {
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                };
                // This replaces the empty array. Standard_Ingrd must return at least 19 entries,
                // or the checks and AddPLU throw.
                array = Standard_Ingrd(Input.Rows[i_no]["Commodity"].ToString());
                if (array[0] == "" & array[1] == "" & array[2] == "" & array[3] == "" & array[4] == "" & array[5] == "" & array[6] == "" & array[7] == "" & array[8] == "" & array[9] == "" & array[10] == "" & array[11] == "" & array[12] == "" & array[13] == "" & array[14] == "" & array[15] == "" & array[16] == "" & array[17] == "" & array[18] == "")
                {
                    ingrd4 = "0";
                }
                else
                {
                    ingrd4 = "1";
                }

                string text4 = @BIN_Generator.TWS_BIN_SM500_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text5 = @BIN_Generator.TWS_BIN_SM100_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text6 = @BIN_Generator.TWS_BIN_SM300_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text7 = @BIN_Generator.TWS_BIN_SM5500_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text8 = @BIN_Generator.TWS_BIN_DPS_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                string text9 = @BIN_Generator.TWS_BIN_SM_Merged_Generator(unique_commodity_code2, type, quantity, tare, szzz_script, barcode_format, flag, ean, department,
                    packed_by_date2, use_by_date2, packed_by_date_print2.ToString(), notes3, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, text2,
                    text3, ingrd3, length, array, ingrd4);
                if (num3 != 0)
                {
                    pLU.Delete_PLU(num3);
                    Duplicated_PLU++;
                }
                int value = pLU.AddPLU(int.Parse(Str), result_, num2, type, text, symbol, text2, text3,
                    length, font, array[0].ToString(), array[1].ToString(), array[2].ToString(), array[3].ToString(), array[4].ToString(),
                    array[5].ToString(), array[6].ToString(), array[7].ToString(), array[8].ToString(), array[9].ToString(), array[10].ToString(),
                    array[11].ToString(), array[12].ToString(), array[13].ToString(), array[14].ToString(), array[15].ToString(), array[16].ToString(),
                    array[17].ToString(), array[18].ToString(), barcode_Format, flag, ean, type_info, label_Format, notes, notes2,
                    notes_other, notes4, packed_by_date, packed_by_date_print, sell_by_date, sell_by_date_print, use_by_date, packed_by_date_print2,
                    0, 0, 0, 0, userId, operator2,
                    unique_ID, unique_commodity_code, text5, text6, text7, text4, text8, text9);
                Imported_Count++;
            }
            return 1;
        }

        /// <summary>
        /// Reads Seldenix's comma-separated product file. Every row goes to the section of this
        /// import.
        /// </summary>
        public DataTable Seldenix_File(string csv_file_path)
        {
            DataTable csvData = Read_CSV_File(csv_file_path, "PLU", "Commodity", "Unit_Price", "Quantity");
            DataColumn Use1 = new DataColumn("Main_Group");
            Use1.AllowDBNull = true;
            Use1.DefaultValue = Import_Section_id;
            csvData.Columns.Add(Use1);
            return csvData;
        }
    }
}
