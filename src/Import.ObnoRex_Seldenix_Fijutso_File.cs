/*
 * Loads product (PLU) rows from DataTables into PLU storage and builds the scale records that are
 * stored with each PLU. ObnoRex_AddPLU, Seldenix_AddPLU and Fijutso_File_AddPLU share one path per
 * row: MainGroup.QueryMainGroup_ID resolves the Main_Group value, with 997 used when nothing
 * matches; PLU.PLU_ID_Return finds any existing record for that group and PLU number;
 * BIN_Generator turns fixed-width fields into six record strings; PLU.Delete_PLU removes the old
 * record and PLU.AddPLU stores the new one. Fijutso_File_View and Seldenix_File build tables whose
 * column names match what Fijutso_File_AddPLU and Seldenix_AddPLU read, each with a Main_Group
 * column defaulting to the import section id. Shared state includes Imported_Count,
 * Duplicated_PLU, Users.Userid, Setting.Delete_PLU_ON_Scale and the static font values on
 * Scales_Font.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Data;

namespace Data_Worker
{
    internal partial class Import
    {
        /// <summary>
        /// Walks the rows in order and lets the value in column index 12 choose the action: "1"
        /// imports or replaces the PLU, "0" removes it, and any other value skips the row. The row
        /// is otherwise read by column name (PLU, Unit_Price, Main_Group, Type, Commodity,
        /// Special_Message, FLAG, EAN, Use_By_Date). The method returns 1 whatever happens;
        /// progress is reported only through Imported_Count.
        /// </summary>
        public int ObnoRex_AddPLU(DataTable Input)
        {
            for (int i = 0; i < Input.Rows.Count; i++)
            {
                // Column 12 is read by position, so the input table's column order matters as much
                // as its names.
                if (Input.Rows[i][12].ToString() == "1")
                {
                    Setting setting;
                    int department_code;
                    decimal unit_price;
                    int plu_number;
                    // TryParse leaves plu_number at 0 when the PLU cell is blank or not numeric, and
                    // processing continues with PLU 0.
                    int.TryParse(Input.Rows[i]["PLU"].ToString(), out plu_number);
                    // The price text is trimmed and any ".000" is removed before parsing, so
                    // "1250.000" and "1250" both parse to 1250. A failed parse leaves unit_price
                    // at 0 and the row is still imported.
                    string price_text = Input.Rows[i]["Unit_Price"].ToString().Trim().Replace(".000", "");
                    decimal.TryParse(price_text, out unit_price);
                    unit_price /= 100m;
                    setting = new Setting();
                    BIN_Generator bin_generator = new BIN_Generator();
                    CharEncoding char_encoding = new CharEncoding();
                    MainGroup mainGroup = new MainGroup();

                    // An unparsable Main_Group leaves department_code at 0, and that value is what gets
                    // looked up.
                    int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out department_code);
                    // The first column of the first returned row is taken as both the main group
                    // id and the department number.
                    DataTable main_group_table = mainGroup.QueryMainGroup_ID(department_code);
                    int main_group_id;

                    if (main_group_table.Rows.Count != 0)
                    {
                        main_group_id = int.Parse(main_group_table.Rows[0][0].ToString());
                        // department_code is overwritten with the resolved department so that the
                        // four-digit department field below matches the value stored with the PLU.
                        department_code = int.Parse(main_group_table.Rows[0][0].ToString());
                    }
                    else
                    {
                        // With no matching main group, both the id passed to AddPLU and the
                        // four-digit department field fall back to 997, which prints as "0997".
                        main_group_id = 997;
                        department_code = 997;
                    }
                    PLU plu_handler = new PLU();
                    int old_plu_id = plu_handler.PLU_ID_Return(main_group_id, plu_number);
                    string type = bin_generator.Type_Func(Input.Rows[i]["Type"].ToString());
                    string quantity_form = bin_generator.Quantity_Func_Form(type);
                    string symbol = bin_generator.Symbol_Func_Form(type);
                    string commodity = Input.Rows[i]["Commodity"].ToString();
                    string special_message = Input.Rows[i]["Special_Message"].ToString();
                    string length = commodity.Length.ToString();

                    // Only the first settings row is read, so the settings table needs at least
                    // one row. Its Font, Font_DP, Barcode_Format and Label_Format columns must
                    // hold integers, or int.Parse throws and stops the import part-way.
                    DataTable dataTable_Settings = setting.Settings();
                    int font = int.Parse(dataTable_Settings.Rows[0]["Font"].ToString());
                    int font_DP = int.Parse(dataTable_Settings.Rows[0]["Font_DP"].ToString());

                    int barcode_Format = int.Parse(dataTable_Settings.Rows[0]["Barcode_Format"].ToString());
                    string flag = Input.Rows[i]["FLAG"].ToString();
                    // The EAN is left-padded with spaces to the Barcode_Format width, and then
                    // every space, including any inside the value, becomes "0". For example, width
                    // 7 and "12345" give "0012345". A value already longer than the width is not
                    // shortened.
                    string ean = Input.Rows[i]["EAN"].ToString().PadLeft(barcode_Format, ' ').Replace(" ", "0");
                    string type_info = type;
                    int label_Format = int.Parse(dataTable_Settings.Rows[0]["Label_Format"].ToString());
                    int packed_by_date = 0;
                    int packed_by_date_print = 0;
                    int packed_by_time = 0;
                    int packed_by_time_print = 0;
                    // A blank Use_By_Date is written back into the caller's row as 0, so the input
                    // table is changed and the parses below read "0" instead of an empty string.
                    if (Input.Rows[i]["Use_By_Date"].ToString() == null | Input.Rows[i]["Use_By_Date"].ToString() == "")
                    {
                        Input.Rows[i]["Use_By_Date"] = 0;
                    }
                    // A non-numeric Use_By_Date still throws. The same value feeds the sell-by
                    // date, the use-by date and both print flags.
                    int sell_by_date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                    // The print flag comes from Use_By_Print_Form applied to the same raw text,
                    // once for sell-by and once for use-by.
                    int sell_by_date_print = bin_generator.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());
                    int sell_by_time = 0;
                    // The sell-by time is fixed at 0 with its print flag at 1, and all packed-by
                    // fields stay at 0 for this input.
                    int sell_by_time_print = 1;
                    int use_by_date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());
                    int use_by_date_print = bin_generator.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());
                    // The current user id comes from the static Users.Userid, and settings_id is
                    // fixed at 1 for every row.
                    int userId = Users.Userid;
                    int settings_id = 1;
                    string commodity_encoding = Input.Rows[i]["Commodity"].ToString();
                    string ean_data = ean;
                    // The EAN is cut or space-padded to 11 characters, spaces become zeros, and
                    // then the flag goes in front and "0" at the end. For example, flag "2" and
                    // ean "0012345" give "0012345    ", then "00123450000", then "2001234500000".
                    ean_data = ean.PadRight(11, ' ').Substring(0, 11);
                    ean_data = flag + ean_data.Replace(" ", "0") + "0";
                    // The PLU number is zero-padded to eight digits, so 42 becomes "00000042".
                    string plu_code = string.Format("{0,8:00000000}", plu_number);
                    // Status1_Func combines the mapped type with the use-by value.
                    string status_1 = bin_generator.Status1_Func(type, use_by_date);
                    string status_2 = string.Format("{0,6:000000}", bin_generator.Status2_Func(status_1));
                    // The price in hundredths, taken from the parsed price, so "12.50" or an empty
                    // price do not throw.
                    string unit_price_code = string.Format("{0,8:00000000}", (int)(unit_price * 100m));
                    // Each numeric field gets a fixed width: label format 3 becomes "03", and
                    // department 997 and a date value of 5 become "0997" and "0005".
                    string label_format = string.Format("{0,2:00}", label_Format);
                    string barcode_format = string.Format("{0,2:00}", barcode_Format);
                    string department = string.Format("{0,4:0000}", department_code);
                    string sell_by_date2 = string.Format("{0,4:0000}", sell_by_date);
                    string sell_by_time2 = string.Format("{0,4:0000}", 0);
                    string use_by_date2 = string.Format("{0,4:0000}", use_by_date);
                    string packed_date = string.Format("{0,4:0000}", packed_by_date);
                    string quantity = bin_generator.Quantity_Func(Input.Rows[i]["Type"].ToString());
                    string symbol2 = bin_generator.Symbol_Func(Input.Rows[i]["Type"].ToString());
                    string ingrd1 = string.Format("{0,2:00}", 1);
                    string ingrd2 = string.Format("{0,2:00}", 0);
                    // The generator calls below read their font values as static members of
                    // Scales_Font, so Get_Fonts is called before any of them.
                    Scales_Font scales_Font = new Scales_Font();
                    scales_Font.Get_Fonts();

                    string message_ok = "";
                    string ingrd_ok = "";
                    // message_ok marks whether a special message is present, with "1" when
                    // special_message is non-empty.
                    if (special_message == "")
                    {
                        message_ok = "0";
                    }
                    if (special_message != "")
                    {
                        message_ok = "1";
                    }

                    // There are 19 empty ingredient slots because AddPLU takes exactly 19
                    // ingredient arguments, indexed 0 to 18. With none filled, ingrd_ok is set to
                    // "0".
                    string[] ingredients = new string[]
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
                    ingrd_ok = "0";

                    // The six generator calls get the same field values and differ only in the
                    // generator used and the font triple passed. The merged record reuses the
                    // SM5500 fonts.
                    string bin_sm500 = bin_generator.TWS_BIN_SM500_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                        sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, commodity,
                        special_message, message_ok, length, ingredients, ingrd_ok);
                    string bin_sm100 = bin_generator.TWS_BIN_SM100_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                        sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, commodity,
                        special_message, message_ok, length, ingredients, ingrd_ok);

                    string bin_sm300 = bin_generator.TWS_BIN_SM300_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                        sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, commodity,
                        special_message, message_ok, length, ingredients, ingrd_ok);
                    string bin_sm5500 = bin_generator.TWS_BIN_SM5500_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                        sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, commodity,
                        special_message, message_ok, length, ingredients, ingrd_ok);

                    string bin_dps = bin_generator.TWS_BIN_DPS_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                        sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, commodity,
                        special_message, message_ok, length, ingredients, ingrd_ok);
                    string bin_merged = bin_generator.TWS_BIN_SM_Merged_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                        sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, commodity,
                        special_message, message_ok, length, ingredients, ingrd_ok);

                    // The old record is removed only after every record string has been built, so
                    // a failure while building a record leaves the existing PLU in place.
                    if (old_plu_id != 0)
                    {
                        plu_handler.Delete_PLU(old_plu_id);
                    }
                    // AddPLU's arguments are positional: the record strings go in the order sm100,
                    // sm300, sm5500, sm500, dps, merged, which differs from the order they were
                    // generated in. The four zeros sit between use_by_date_print and userId.
                    plu_handler.AddPLU(plu_number, unit_price, main_group_id, type, quantity_form, symbol, commodity, special_message,
                        length, font, ingredients[0], ingredients[1], ingredients[2], ingredients[3], ingredients[4],
                        ingredients[5], ingredients[6], ingredients[7], ingredients[8], ingredients[9], ingredients[10],
                        ingredients[11], ingredients[12], ingredients[13], ingredients[14], ingredients[15], ingredients[16],
                        ingredients[17], ingredients[18], barcode_Format, flag, ean, type_info, label_Format, packed_by_date, packed_by_date_print,
                        packed_by_time, packed_by_time_print, sell_by_date, sell_by_date_print, sell_by_time, sell_by_time_print, use_by_date, use_by_date_print,
                        0, 0, 0, 0, userId, settings_id,
                        commodity_encoding, ean_data, bin_sm100, bin_sm300, bin_sm5500, bin_sm500, bin_dps, bin_merged);
                    // Imported_Count is a shared counter and is not reset here, so it also
                    // includes rows counted by earlier calls.
                    Imported_Count++;
                }

                // Removal branch: the main group and the old PLU id are resolved the same way as
                // on import, so the same PLU number and group select the record to delete.
                if (Input.Rows[i][12].ToString() == "0")
                {
                    int department_code;
                    int plu_number;
                    int.TryParse(Input.Rows[i]["PLU"].ToString(), out plu_number);
                    MainGroup mainGroup = new MainGroup();
                    int.TryParse(Input.Rows[i]["Main_Group"].ToString(), out department_code);
                    DataTable main_group_table = mainGroup.QueryMainGroup_ID(department_code);
                    int main_group_id;

                    if (main_group_table.Rows.Count != 0)
                    {
                        main_group_id = int.Parse(main_group_table.Rows[0][0].ToString());
                        department_code = int.Parse(main_group_table.Rows[0][0].ToString());
                    }
                    else
                    {
                        main_group_id = 997;
                        department_code = 997;
                    }
                    PLU plu_handler = new PLU();
                    int old_plu_id = plu_handler.PLU_ID_Return(main_group_id, plu_number);
                    if (old_plu_id != 0)
                    {
                        plu_handler.Delete_PLU(old_plu_id);
                    }
                    // Delete_PLUs receives the whole input table rather than the current row, and
                    // it is called again for every row marked "0".
                    Delete_PLUs(Input);
                    if (Input.Rows.Count != 0)
                    {
                        // Sets the static Setting.Delete_PLU_ON_Scale flag to 1; nothing in this
                        // file sets it back.
                        Setting.Delete_PLU_ON_Scale = 1;
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Runs in two passes: the first removes rows with no usable PLU or price, and the second
        /// imports what is left. Every imported row uses the weighed quantity and symbol, the
        /// settings' Flag and Sell_By_Date, and a one-space special message. Duplicated_PLU is
        /// reset at the start and counts the existing records that get replaced.
        /// </summary>
        public int Seldenix_AddPLU(DataTable Input)
        {
            int department_code;
            Duplicated_PLU = 0;
            int i_no = 0;
            string plu_text;
            string price;
            decimal unit_price;
            for (i_no = Input.Rows.Count - 1; i_no >= 0; i_no--)
            {
                plu_text = Input.Rows[i_no]["PLU"].ToString();
                // The rows are new, so Delete takes a row out of the table at once: the loop runs
                // from the end, and a deleted row is not read again.
                if (plu_text == " " | plu_text == "0")
                {
                    Input.Rows[i_no].Delete();
                    continue;
                }
                price = Input.Rows[i_no]["Unit_Price"].ToString();
                decimal.TryParse(price, out unit_price);
                // unit_price.ToString() is never " ", so only a zero or unparsable price triggers
                // deletion.
                if (unit_price == 0m | unit_price.ToString() == " ")
                {
                    Input.Rows[i_no].Delete();
                }
            }
            i_no = 0;
            for (; i_no < Input.Rows.Count; i_no++)
            {
                // The first two characters of the PLU text are dropped before use, so "211234"
                // gives PLU 1234. A value shorter than two characters makes Remove throw.
                plu_text = Input.Rows[i_no]["PLU"].ToString().Remove(0, 2);

                // The price is used as written, with no division by 100: "3.49" is stored as 3.49
                // in the AddPLU price argument.
                decimal.TryParse(Input.Rows[i_no]["Unit_Price"].ToString(), out unit_price);

                Setting setting = new Setting();
                BIN_Generator bin_generator = new BIN_Generator();
                CharEncoding char_encoding = new CharEncoding();

                MainGroup mainGroup = new MainGroup();
                int.TryParse(Input.Rows[i_no]["Main_Group"].ToString(), out department_code);
                DataTable main_group_table = mainGroup.QueryMainGroup_ID(department_code);
                int main_group_id;
                if (main_group_table.Rows.Count != 0)
                {
                    main_group_id = int.Parse(main_group_table.Rows[0][0].ToString());
                    department_code = int.Parse(main_group_table.Rows[0][0].ToString());
                }
                else
                {
                    main_group_id = 997;
                    department_code = 997;
                }
                PLU plu_handler = new PLU();
                // int.Parse needs the trimmed PLU text to be all digits, or the import stops at
                // this row.
                int old_plu_id = plu_handler.PLU_ID_Return(main_group_id, int.Parse(plu_text));
                if (old_plu_id != 0)
                {
                    // Here the old record is deleted before the new records are built, unlike the
                    // other two import methods, and each deletion adds one to Duplicated_PLU.
                    plu_handler.Delete_PLU(old_plu_id);
                    Duplicated_PLU++;
                }
                string type = bin_generator.Type_Func(Input.Rows[i_no]["Quantity"].ToString());
                string quantity_form = bin_generator.Quantity_Func_Form(type);
                string symbol = bin_generator.Symbol_Func_Form(type);
                string commodity = Input.Rows[i_no]["Commodity"].ToString();
                string special_message = " ";
                string length = commodity.Length.ToString();
                DataTable dataTable_Settings = setting.Settings();
                int font = int.Parse(dataTable_Settings.Rows[0]["Font"].ToString());
                int font_DP = int.Parse(dataTable_Settings.Rows[0]["Font_DP"].ToString());
                int barcode_Format = int.Parse(dataTable_Settings.Rows[0]["Barcode_Format"].ToString());
                // Flag, dates and message come from settings rather than from the file. The
                // message is fixed at a single space, so message_ok is always "1".
                string flag = dataTable_Settings.Rows[0]["Flag"].ToString();
                string ean = plu_text.ToString();
                // The EAN is the shortened PLU text, padded to the barcode width the same way as
                // in ObnoRex_AddPLU: width 7 and "1234" give "0001234".
                ean = plu_text.PadLeft(barcode_Format, ' ').Replace(" ", "0");

                string type_info = type;
                int label_Format = int.Parse(dataTable_Settings.Rows[0]["Label_Format"].ToString());
                int packed_by_date = 0;
                int packed_by_date_print = 0;
                int packed_by_time = 0;
                int packed_by_time_print = 0;
                // One settings value, Sell_By_Date, supplies both the sell-by and use-by dates and
                // both of their print flags.
                int sell_by_date = int.Parse(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int sell_by_date_print = bin_generator.Use_By_Print_Form(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int sell_by_time = 0;
                int sell_by_time_print = 1;
                int use_by_date = int.Parse(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int use_by_date_print = bin_generator.Use_By_Print_Form(dataTable_Settings.Rows[0]["Sell_By_Date"].ToString());
                int userId = Users.Userid;
                int settings_id = 1;
                string commodity_encoding = Input.Rows[i_no]["Commodity"].ToString();

                string ean_data = ean;
                // ean_data is built from the shortened PLU text, not from ean: "1234" with flag
                // "2" gives "2123400000000".
                ean_data = plu_text.PadRight(11, ' ').Substring(0, 11);
                ean_data = flag + ean_data.Replace(" ", "0") + "0";
                // plu_text is a string, so the numeric format has no effect and the code is not
                // zero-padded. It differs from the int formatting used in ObnoRex_AddPLU.
                string plu_code = string.Format("{0,8:00000000}", plu_text);
                string status_1 = bin_generator.Status1_Func(type, use_by_date);
                string status_2 = string.Format("{0,6:000000}", bin_generator.Status2_Func(status_1));
                // The record price depends on the text of the parsed decimal: with no dot, it is
                // multiplied by 100 ("3" becomes "300"); with one digit after the dot, it is
                // multiplied by 10 ("3.5" becomes "35"). Any other text, such as "3.49", is passed
                // on unchanged.
                string unit_price_code = unit_price.ToString();
                if (!unit_price.ToString().Contains("."))
                {
                    unit_price_code = (unit_price * 100m).ToString();
                }
                if (unit_price.ToString().EndsWith(".1") | unit_price.ToString().EndsWith(".2") | unit_price.ToString().EndsWith(".3") | unit_price.ToString().EndsWith(".4") | unit_price.ToString().EndsWith(".5")
                    | unit_price.ToString().EndsWith(".6") | unit_price.ToString().EndsWith(".7") | unit_price.ToString().EndsWith(".8") | unit_price.ToString().EndsWith(".9") | unit_price.ToString().EndsWith(".0"))
                {
                    unit_price_code = (unit_price * 10m).ToString();
                }
                string label_format = string.Format("{0,2:00}", label_Format);
                string barcode_format = string.Format("{0,2:00}", barcode_Format);
                string department = string.Format("{0,4:0000}", department_code);
                string sell_by_date2 = string.Format("{0,4:0000}", sell_by_date);
                string sell_by_time2 = string.Format("{0,4:0000}", 0);
                string use_by_date2 = string.Format("{0,4:0000}", use_by_date);
                string packed_date = string.Format("{0,4:0000}", packed_by_date);
                string quantity = bin_generator.Quantity_Func("WEIGH");
                string symbol2 = bin_generator.Symbol_Func("WEIGH");
                string message_ok = "";
                string ingrd_ok = "";
                if (special_message == "")
                {
                    message_ok = "0";
                }
                if (special_message != "")
                {
                    message_ok = "1";
                }
                string ingrd1 = string.Format("{0,2:00}", 0);
                Scales_Font scales_Font = new Scales_Font();
                scales_Font.Get_Fonts();
                // The array stays empty for this input, so every ingredient argument to AddPLU is
                // "".
                string[] ingredients = new string[]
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
                // Always true here, because the array is all empty, so ingrd_ok is "0".
                if (ingredients[0] == "" & ingredients[1] == "" & ingredients[2] == "" & ingredients[3] == "" & ingredients[4] == "" & ingredients[5] == "" & ingredients[6] == "" & ingredients[7] == "" & ingredients[8] == "" & ingredients[9] == "" & ingredients[10] == "" & ingredients[11] == "" & ingredients[12] == "" & ingredients[13] == "" & ingredients[14] == "" & ingredients[15] == "" & ingredients[16] == "" & ingredients[17] == "" & ingredients[18] == "")
                {
                    ingrd_ok = "0";
                }
                else
                {
                    ingrd_ok = "1";
                }

                string bin_sm500 = bin_generator.TWS_BIN_SM500_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_sm100 = bin_generator.TWS_BIN_SM100_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_sm300 = bin_generator.TWS_BIN_SM300_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_sm5500 = bin_generator.TWS_BIN_SM5500_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_dps = bin_generator.TWS_BIN_DPS_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_merged = bin_generator.TWS_BIN_SM_Merged_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                // The PLU number is parsed again from the shortened text, and the price passed is
                // the value read from the file as is.
                plu_handler.AddPLU(int.Parse(plu_text), unit_price, main_group_id, type, quantity_form, symbol, commodity, special_message,
                    length, font, ingredients[0], ingredients[1], ingredients[2], ingredients[3], ingredients[4],
                    ingredients[5], ingredients[6], ingredients[7], ingredients[8], ingredients[9], ingredients[10],
                    ingredients[11], ingredients[12], ingredients[13], ingredients[14], ingredients[15], ingredients[16],
                    ingredients[17], ingredients[18], barcode_Format, flag, ean, type_info, label_Format, packed_by_date, packed_by_date_print,
                    packed_by_time, packed_by_time_print, sell_by_date, sell_by_date_print, sell_by_time, sell_by_time_print, use_by_date, use_by_date_print,
                    0, 0, 0, 0, userId, settings_id,
                    commodity_encoding, ean_data, bin_sm100, bin_sm300, bin_sm5500, bin_sm500, bin_dps, bin_merged);
                Imported_Count++;
            }

            return 1;
        }

        /// <summary>
        /// Reads a comma-separated file with TextFieldParser, using its first line as the initial
        /// column names and each later line as one row. Empty fields are stored as null, which the
        /// AddPLU methods then read as "". The first nine columns are renamed by position to the
        /// names Fijutso_File_AddPLU reads, and a Main_Group column is added last.
        /// </summary>
        public static DataTable Fijutso_File_View(string csv_file_path)
        {
            DataTable csvData = new DataTable();
            using (TextFieldParser csvReader = new TextFieldParser(csv_file_path, System.Text.Encoding.Default))
            {
                csvReader.SetDelimiters(new string[]
                {
                    ","
                });
                // Quoted fields may contain commas without being split.
                csvReader.HasFieldsEnclosedInQuotes = true;
                // The header line is consumed here. If two header names are the same, Columns.Add
                // throws before any data is read.
                string[] colFields = csvReader.ReadFields();
                for (int i = 0; i < colFields.Length; i++)
                {
                    string columnName = colFields[i];
                    DataColumn column = new DataColumn(columnName);
                    column.AllowDBNull = true;
                    csvData.Columns.Add(column);
                }
                while (!csvReader.EndOfData)
                {
                    string[] fieldData = csvReader.ReadFields();
                    for (int j = 0; j < fieldData.Length; j++)
                    {
                        if (fieldData[j] == "")
                        {
                            fieldData[j] = null;
                        }
                    }
                    // A line with more fields than the header makes Rows.Add throw, while a
                    // shorter line leaves its remaining columns empty.
                    csvData.Rows.Add(fieldData);
                }
            }
            // Renaming by position needs at least nine columns. It also throws if a later header
            // column already uses one of these names.
            csvData.Columns[0].ColumnName = "PLU";
            csvData.Columns[1].ColumnName = "Unit_Price";
            csvData.Columns[2].ColumnName = "EAN";
            csvData.Columns[3].ColumnName = "FLAG";
            csvData.Columns[4].ColumnName = "Type";
            csvData.Columns[5].ColumnName = "Quantity";
            csvData.Columns[6].ColumnName = "Packed_By_Date";
            csvData.Columns[7].ColumnName = "Use_By_Date";
            csvData.Columns[8].ColumnName = "Commodity";
            DataColumn dataColumn = new DataColumn("Main_Group");
            dataColumn.AllowDBNull = true;
            // When a column with a DefaultValue is added, rows that already exist take that value,
            // so every row gets Import.Import_Section_id as its Main_Group.
            dataColumn.DefaultValue = Import.Import_Section_id;
            csvData.Columns.Add(dataColumn);
            return csvData;
        }
        /// <summary>
        /// Like Seldenix_AddPLU, but it reads the EAN, flag and dates from the file, splits long
        /// names into a second line, and builds ingredients from the name.
        /// </summary>
        public int Fijutso_File_AddPLU(DataTable Input)
        {
            // The same two-pass filter as Seldenix_AddPLU runs first, deleting rows whose PLU is "
            // " or "0", or whose price parses to 0, before any import.
            int department_code;
            Duplicated_PLU = 0;
            int i_no = 0;
            string plu_text;
            string price;

            decimal unit_price;
            for (i_no = Input.Rows.Count - 1; i_no >= 0; i_no--)
            {
                plu_text = Input.Rows[i_no]["PLU"].ToString();
                if (plu_text == " " | plu_text == "0")
                {
                    Input.Rows[i_no].Delete();
                    continue;
                }
                price = Input.Rows[i_no]["Unit_Price"].ToString();
                decimal.TryParse(price, out unit_price);
                if (unit_price == 0m | unit_price.ToString() == " ")
                {
                    Input.Rows[i_no].Delete();
                }
            }
            i_no = 0;
            for (; i_no < Input.Rows.Count; i_no++)
            {
                // Unlike Seldenix_AddPLU, the PLU text is used in full, with no characters
                // dropped.
                plu_text = Input.Rows[i_no]["PLU"].ToString();

                // A price with one decimal digit gets a second one, then all dots are removed
                // before the value is scaled by 1/100. "12.50" and "12.5" both become 1250, which
                // gives 12.50.
                price = Input.Rows[i_no]["Unit_Price"].ToString().Trim().Replace(".000", "");
                price = (price.Length > 1 && price[price.Length - 2] == '.' ? price + "0" : price).Replace(".", "").Trim();
                decimal.TryParse(price, out unit_price);

                unit_price /= 100m;

                Setting setting = new Setting();
                BIN_Generator bin_generator = new BIN_Generator();
                CharEncoding char_encoding = new CharEncoding();

                MainGroup mainGroup = new MainGroup();
                int.TryParse(Input.Rows[i_no]["Main_Group"].ToString(), out department_code);
                DataTable main_group_table = mainGroup.QueryMainGroup_ID(department_code);
                int main_group_id;
                if (main_group_table.Rows.Count != 0)
                {
                    main_group_id = int.Parse(main_group_table.Rows[0][0].ToString());
                    department_code = int.Parse(main_group_table.Rows[0][0].ToString());
                }
                else
                {
                    main_group_id = 997;
                    department_code = 997;
                }
                PLU plu_handler = new PLU();
                int old_plu_id = plu_handler.PLU_ID_Return(main_group_id, int.Parse(plu_text));
                string type = bin_generator.Type_Func(Input.Rows[i_no]["Type"].ToString());
                string quantity_form = bin_generator.Quantity_Func_Form(type);
                string symbol = bin_generator.Symbol_Func_Form(type);
                string commodity = Input.Rows[i_no]["Commodity"].ToString();
                string special_message = " ";
                // When the name exceeds 25 characters, commodity keeps the first 25 and
                // special_message gets the rest. For example, a 30-character name gives commodity of
                // 25 characters and special_message of 5.
                if (commodity.Length > 25)
                {

                    special_message = commodity.Substring(25, commodity.Length - 25);
                    commodity = commodity.Substring(0, 25);
                }
                string length = commodity.Length.ToString();
                DataTable dataTable_Settings = setting.Settings();
                int font = int.Parse(dataTable_Settings.Rows[0]["Font"].ToString());
                int font_DP = int.Parse(dataTable_Settings.Rows[0]["Font_DP"].ToString());
                int barcode_Format = int.Parse(dataTable_Settings.Rows[0]["Barcode_Format"].ToString());
                string flag = Input.Rows[i_no]["FLAG"].ToString();
                string ean = Input.Rows[i_no]["EAN"].ToString();
                // The EAN comes from the file's EAN column, padded to the barcode width with
                // zeros: width 7 and "12345" give "0012345".
                ean = Input.Rows[i_no]["EAN"].ToString().PadLeft(barcode_Format, ' ').Replace(" ", "0");
                string type_info = type;
                int label_Format = int.Parse(dataTable_Settings.Rows[0]["Label_Format"].ToString());
                // A blank Packed_By_Date or Use_By_Date here throws. Unlike ObnoRex_AddPLU, no
                // default is applied.
                int packed_by_date = int.Parse(Input.Rows[i_no]["Packed_By_Date"].ToString());
                int packed_by_date_print = 0;
                int packed_by_time = 0;
                int packed_by_time_print = 0;
                // Use_By_Date supplies both the sell-by and use-by values and their print flags.
                // Packed_By_Date is the only source whose packed field is not 0.
                int sell_by_date = int.Parse(Input.Rows[i_no]["Use_By_Date"].ToString());
                int sell_by_date_print = bin_generator.Use_By_Print_Form(Input.Rows[i_no]["Use_By_Date"].ToString());
                int sell_by_time = 0;
                int sell_by_time_print = 1;
                int use_by_date = int.Parse(Input.Rows[i_no]["Use_By_Date"].ToString());
                int use_by_date_print = bin_generator.Use_By_Print_Form(Input.Rows[i_no]["Use_By_Date"].ToString());
                int userId = Users.Userid;
                int settings_id = 1;
                string commodity_encoding = Input.Rows[i_no]["Commodity"].ToString();
                string ean_data = ean;
                // ean_data is built from the PLU text, not the EAN column, with the file's flag in
                // front: flag "2" and PLU "1234" give "2123400000000".
                ean_data = plu_text.PadRight(11, ' ').Substring(0, 11);
                ean_data = flag + ean_data.Replace(" ", "0") + "0";
                string plu_code = string.Format("{0,8:00000000}", plu_text);
                string status_1 = bin_generator.Status1_Func(type, use_by_date);
                string status_2 = string.Format("{0,6:000000}", bin_generator.Status2_Func(status_1));
                // price already has its dots removed, so the record price is the raw hundredths
                // figure, such as 00001250.
                string unit_price_code = string.Format("{0,8:00000000}", int.Parse(price.Trim(' ', '%')));
                string label_format = string.Format("{0,2:00}", label_Format);
                string barcode_format = string.Format("{0,2:00}", barcode_Format);
                string department = string.Format("{0,4:0000}", department_code);
                string sell_by_date2 = string.Format("{0,4:0000}", sell_by_date);
                string sell_by_time2 = string.Format("{0,4:0000}", 0);
                string use_by_date2 = string.Format("{0,4:0000}", use_by_date);
                string packed_date = string.Format("{0,4:0000}", packed_by_date);
                // Quantity and symbol come from the raw Type text, which is the same column that
                // Type_Func mapped above.
                string quantity = bin_generator.Quantity_Func(Input.Rows[i_no]["Type"].ToString());
                string symbol2 = bin_generator.Symbol_Func(Input.Rows[i_no]["Type"].ToString());
                string message_ok = "";
                string ingrd_ok = "";
                // special_message is either the single space or the tail of a name longer than 25
                // characters, and both are non-empty, so message_ok ends as "1".
                if (special_message == "")
                {
                    message_ok = "0";
                }
                if (special_message != "")
                {
                    message_ok = "1";
                }
                string ingrd1 = string.Format("{0,2:00}", 0);
                Scales_Font scales_Font = new Scales_Font();
                scales_Font.Get_Fonts();
                string[] ingredients = new string[]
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
                // Standard_Ingrd replaces the empty array with entries built from the full
                // commodity name. The code reads indexes 0 to 18, so the returned array needs at
                // least 19 elements.
                ingredients = Standard_Ingrd(Input.Rows[i_no]["Commodity"].ToString());
                // ingrd_ok becomes "1" as soon as any one of the 19 slots is non-empty.
                if (ingredients[0] == "" & ingredients[1] == "" & ingredients[2] == "" & ingredients[3] == "" & ingredients[4] == "" & ingredients[5] == "" & ingredients[6] == "" & ingredients[7] == "" & ingredients[8] == "" & ingredients[9] == "" & ingredients[10] == "" & ingredients[11] == "" & ingredients[12] == "" & ingredients[13] == "" & ingredients[14] == "" & ingredients[15] == "" & ingredients[16] == "" & ingredients[17] == "" & ingredients[18] == "")
                {
                    ingrd_ok = "0";
                }
                else
                {
                    ingrd_ok = "1";
                }

                string bin_sm500 = bin_generator.TWS_BIN_SM500_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_sm100 = bin_generator.TWS_BIN_SM100_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_sm300 = bin_generator.TWS_BIN_SM300_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_sm5500 = bin_generator.TWS_BIN_SM5500_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_dps = bin_generator.TWS_BIN_DPS_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                string bin_merged = bin_generator.TWS_BIN_SM_Merged_Generator(plu_code, type, quantity, unit_price_code, label_format, barcode_format, flag, ean, department,
                    sell_by_date2, use_by_date2, use_by_date_print.ToString(), packed_date, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, commodity,
                    special_message, message_ok, length, ingredients, ingrd_ok);
                // The replaced record is deleted just before the insert, and the deletion is
                // counted in Duplicated_PLU.
                if (old_plu_id != 0)
                {
                    plu_handler.Delete_PLU(old_plu_id);
                    Duplicated_PLU++;
                }
                // Arguments follow the same positional order as the other AddPLU calls, with the
                // price passed as the value already divided by 100.
                plu_handler.AddPLU(int.Parse(plu_text), unit_price, main_group_id, type, quantity_form, symbol, commodity, special_message,
                    length, font, ingredients[0], ingredients[1], ingredients[2], ingredients[3], ingredients[4],
                    ingredients[5], ingredients[6], ingredients[7], ingredients[8], ingredients[9], ingredients[10],
                    ingredients[11], ingredients[12], ingredients[13], ingredients[14], ingredients[15], ingredients[16],
                    ingredients[17], ingredients[18], barcode_Format, flag, ean, type_info, label_Format, packed_by_date, packed_by_date_print,
                    packed_by_time, packed_by_time_print, sell_by_date, sell_by_date_print, sell_by_time, sell_by_time_print, use_by_date, use_by_date_print,
                    0, 0, 0, 0, userId, settings_id,
                    commodity_encoding, ean_data, bin_sm100, bin_sm300, bin_sm5500, bin_sm500, bin_dps, bin_merged);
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
            // Read_CSV_File is asked for the four column names that Seldenix_AddPLU reads: PLU,
            // Commodity, Unit_Price and Quantity.
            DataTable csvData = Read_CSV_File(csv_file_path, "PLU", "Commodity", "Unit_Price", "Quantity");
            DataColumn Use1 = new DataColumn("Main_Group");
            Use1.AllowDBNull = true;
            // The default applies to rows already in the table, so Seldenix_AddPLU resolves every
            // row against the section id set for this import.
            Use1.DefaultValue = Import_Section_id;
            csvData.Columns.Add(Use1);
            return csvData;
        }
    }
}
