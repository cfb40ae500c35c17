/*
 * Turns imported product rows into stored PLU entries, each with one hex record string per scale
 * family. Hyper_AddPLU walks a whole DataTable and Brarito_0 handles a single DataRow. Each parses
 * the PLU number, price, department and dates, maps the department to a main group through
 * MainGroup (falling back to 997), and reads label, font and barcode settings from Setting. It
 * then builds the SM500, SM200, SM300, SM5500, DPS and merged-sections records by joining
 * fixed-width fields behind a computed byte length. Any entry with the same group and PLU is
 * deleted before AddPLU stores the new one and the shared Imported_Count is incremented, while
 * Brarito_1 deletes one entry and bumps Deleted_Count.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Imports every row of Input in order and returns 1 once the loop ends. The return value
        /// does not depend on how many rows were stored, so callers have to read Imported_Count to
        /// learn that. A parse exception on any row stops the loop, and rows before it stay stored.
        /// </summary>
        public int Hyper_AddPLU(
           DataTable Input)
        {
            // Nineteen empty slots, matching the nineteen ingredient arguments of AddPLU. The
            // array is replaced for each row by Ingredients_Function_Hyper, so these initial
            // values never reach AddPLU unless that call returns them.
            string[] ingredient_line = new string[19] { "", "", "", "","",
                                                        "", "", "", "",
                                                        "","", "", "", "",
                                                        "", "", "", "", "" };
            // Each pass builds and stores one PLU on its own. Nothing computed for one row carries
            // over to the next except the counters.
            for (int i = 0; i < Input.Rows.Count;i++)
            {
                int PLU;
                // On a non-numeric PLU, TryParse leaves PLU at 0 and the row is still imported
                // under PLU 0.
                bool int_status = Int32.TryParse(Input.Rows[i]["PLU"].ToString(), out PLU);
                decimal Price; 
                // Price is read as a whole number of hundredths. A value such as "1250" becomes
                // 12.50 after the division below. An unparsable value gives 0 instead of an error.
                bool dec_status = decimal.TryParse(Input.Rows[i]["Unit_Price"].ToString(), out Price);
                // Only the stored Price is scaled. The record strings use the raw integer from
                // Unit_Price in price_tmp.
                Price = Price / 100;

                // These helpers are created anew for every row, so the settings table and the
                // main-group lookup are queried again each time.
                Setting setting = new Setting();
                BIN_Generator Bin_Generator = new BIN_Generator();
                CharEncoding char_encoding = new CharEncoding();
                MainGroup PLU_Groups = new MainGroup();
                

                int section;
                // The Section column is the department number. It is used both to find the main
                // group and, formatted to four digits, as the department field of every record.
                bool int_status1 = int.TryParse(Input.Rows[i]["Section"].ToString(), out section);
                // The first column of the first returned row is taken as the group ID. Any further
                // rows are ignored.
                DataTable main_group = PLU_Groups.QueryMainGroup_ID(section);

                int group;
                // When the section has no main group, both group and section become 997. The row
                // is then filed under group 997, and its records carry department 0997.
                if (main_group.Rows.Count != 0)
                {
                    group = int.Parse(main_group.Rows[0][0].ToString());
                }

                else
                {
                    // Setting section here as well keeps department_tmp consistent with the
                    // fallback group.
                    group = 997;
                    section = 997;
                }

                PLU plu = new PLU();
                // Looks up an existing entry by group and PLU. A nonzero ID leads to deletion of
                // that entry before the new one is added, so importing the same PLU twice replaces
                // the earlier entry rather than duplicating it.
                int PLU_ID = plu.PLU_ID_Return(group, PLU);

                


                // Type_Str comes from the raw Type column. It is stored as rs_data and feeds
                // Status1_Func. Quantity_Func and Symbol_Func further down take the raw Type value
                // rather than Type_Str.
                string Type_Str = Bin_Generator.Type_Func(Input.Rows[i]["Type"].ToString());
                // The Form variants take the converted Type_Str and produce the Quantity and
                // Symbol values passed to AddPLU. They are not part of the record strings.
                string Quantity = Bin_Generator.Quantity_Func_Form(Type_Str);
                string Symbol = Bin_Generator.Symbol_Func_Form(Type_Str);

                string commodity = Input.Rows[i]["Commodity"].ToString();
                string sp_message = "";
                
                // Name_Size is the character count of the commodity text as a decimal string, for
                // example "Milk" gives "4".
                string name_size = commodity.Length.ToString();

                // Only the first row of the settings table is read. An empty table makes the
                // Rows[0] access below throw.
                DataTable main_set = setting.Settings();
                int comm_font = int.Parse(main_set.Rows[0]["Font"].ToString());
                int barcode_format = int.Parse(main_set.Rows[0]["Barcode_Format"].ToString());
                

                // The two flag columns are joined together. They form the front of ean_data,
                // and this value is also stored as the barcode prefix.
                string ecx_group = Input.Rows[i]["FLAG1"].ToString() + Input.Rows[i]["FLAG2"].ToString();
                // The unmodified EAN column is stored as the barcode number. The padded form built
                // below goes into ean_data.
                string barcode_number = Input.Rows[i]["EAN"].ToString();

                string rs_data = Type_Str;

                int label_format = int.Parse(main_set.Rows[0]["Label_Format"].ToString());
                int packed_by_date = int.Parse(main_set.Rows[0]["Pack_Time"].ToString());

                int packed_by_date_print = 0;
                int packed_by_time = 0;

                int packed_by_time_print = 0;

                // Use_By_Date feeds the sell-by, use-by and print values alike. int.Parse throws
                // on an empty or non-numeric value, unlike the TryParse calls used for PLU and
                // price.
                int sell_by_date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());

                // Use_By_Print_Form receives the same Use_By_Date text, so the sell-by and use-by
                // print flags are always equal on this path.
                int sell_by_date_print = Bin_Generator.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());
                
                int sell_by_time = 0;
                // The sell-by time is fixed at 0 while its print value is fixed at 1, whatever the
                // row contains.
                int sell_by_time_print = 1;

                int use_by_date = int.Parse(Input.Rows[i]["Use_By_Date"].ToString());

                int use_by_date_print = Bin_Generator.Use_By_Print_Form(Input.Rows[i]["Use_By_Date"].ToString());

                // Entries are attributed to the user held in the static Users.Userid at the moment
                // of import.
                int user_id_ = Users.Userid;
                // Every import is tied to settings record 1, whichever settings row was read
                // above.
                int settings_id = 1;
                string commodity_encoding = "";
                string ean_data = "";

                commodity_encoding = Input.Rows[i]["Commodity"].ToString();

                // The EAN is forced to exactly 11 characters. Shorter values are padded with
                // spaces, and longer ones are cut after the eleventh character.
                ean_data = Input.Rows[i]["EAN"].ToString().PadRight(11, ' ').Substring(0, 11);
                // Padding spaces become zeros, then the flag pair goes in front and a "0" at the
                // end. For example, FLAG1 "2", FLAG2 "1" and EAN "12345" give "12345      ", then
                // "12345000000", and finally "21123450000000". That is 14 characters when each
                // flag is one character.
                ean_data = ecx_group + ean_data.Replace(" ", "0") + "0";
                

                // The settings column name is spelled Font_Ingrdeint here and must stay that way
                // to match the table. The value becomes the two-digit ingredient font code given
                // to every ingredient generator.
                int ingrd_font = int.Parse(main_set.Rows[0]["Font_Ingrdeint"].ToString());
                string ingrd_font_tmp = string.Format("{0,2:00}", ingrd_font);
                
                
                // Surrounding whitespace is trimmed before splitting. Ingredients_Function_Hyper
                // returns the array that supplies the ingredient lines for AddPLU and for each
                // ingredient block below.
                string ingredients_input = Input.Rows[i]["Ingredients"].ToString().Trim();
                ingredient_line = Ingredients_Function_Hyper(ingredients_input);


                // The PLU becomes eight zero-padded digits, for example 123 becomes "00000123".
                // This value leads every record.
                string plu_code_bin = string.Format("{0,8:00000000}", PLU);
                // Status1_Func combines the type string with the use-by days. Its output feeds
                // Status2_Ingrd_Func, so the two status fields must be computed in this order.
                string status_1_tmp = Bin_Generator.Status1_Func(rs_data, use_by_date);
                // The ingredient-aware status2 variant is used here. Brarito_0 calls Status2_Func
                // instead, since it builds no ingredient block.
                string status_2_tmp = string.Format("{0,6:000000}", (Bin_Generator.Status2_Ingrd_Func(status_1_tmp)));
                // Spaces and percent signs are stripped from both ends before int.Parse. A value
                // with a decimal point or thousands separator throws here, even though the decimal
                // TryParse above accepted it. For example, "1250" becomes "00001250".
                string price_tmp = string.Format("{0,8:00000000}", int.Parse(Input.Rows[i]["Unit_Price"].ToString().Trim(new char[] { ' ', '%' })));
                // The label format is written as two uppercase hex digits, so 12 becomes "0C".
                string Sticker_Format_tmp = string.Format("{0:X2}", label_format);

                string comm_font_tmp = string.Format("{0,2:00}", barcode_format);

                // The date and day fields are all four-digit decimal strings, for example 7 days
                // becomes "0007". A value of 10000 or more would widen the field and shift every
                // field after it.
                string department_tmp = string.Format("{0,4:0000}", section);
                string Fresh_Days_Tmp = string.Format("{0,4:0000}", sell_by_date);
                string print_days_tmp = string.Format("{0,4:0000}", 0);
                string halt_shop_tmp = string.Format("{0,4:0000}", use_by_date);
                // The days-in-stock field carries the Pack_Time setting rather than any column of
                // the row.
                string days_in_stock_tmp = string.Format("{0,4:0000}", packed_by_date);
                // Quantity_Func and Symbol_Func return variable-length text. Their actual lengths
                // go into each main length sum, so an empty result simply shortens the record.
                string Quantity_Weight = Bin_Generator.Quantity_Func(Input.Rows[i]["Type"].ToString());
                string Symbol_Print = Bin_Generator.Symbol_Func(Input.Rows[i]["Type"].ToString());
                // upc_print is fixed at "00". one_tmp is "01" on this path but "00" in Brarito_0.
                string upc_print = string.Format("{0,2:00}", 0);
                // one_tmp is fixed at "01" on this path.
                string one_tmp = string.Format("{0,2:00}", 1);
                string font_num_tmp = string.Format("{0,2:00}", comm_font);


                string Commodity_SM500 = "";
                // Builds the SM500 ingredient block from the nineteen lines and the ingredient
                // font. Each scale family gets its own generator, and that block sits between the
                // two 0C markers of its record.
                Commodity_SM500 = Bin_Generator.Ingrident_Code_Generator_SM500(ingredient_line, ingrd_font_tmp);
                // The commodity byte count is half the length of the hex-encoded name, written as
                // two hex digits. For example, a 20-character encoding gives 10, which is written
                // "0A". X2 is a minimum width, so a count above 255 would take three digits.
                string commodity_count_SM500_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM500(Input.Rows[i]["Commodity"].ToString()).Length / 2);
                // The name is encoded a second time for the record itself. The count above depends
                // on this encoder returning the same text for the same input.
                string commodity_SM500_tmp = char_encoding.Get_Encoding_SM500(Input.Rows[i]["Commodity"].ToString());

                // The record length in bytes is the sum of the field lengths in hex characters,
                // halved and written as hex. The constant 4 covers the "00" plus the two length
                // characters, 20 covers the zero run, 6 covers "0C" and "0C00", and 1 + 1 covers
                // the two-character count. An odd total loses its half byte to integer division.
                string main_length_SM500_tmp = string.Format(
                    "{0:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + ecx_group.Length + ean_data.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + font_num_tmp.Length + 1
                  + 1 + commodity_SM500_tmp.Length
                  + Commodity_SM500.Length + 6) / 2).Replace(" ", "0");

                // Fields are joined in a fixed order, and the length field depends on that order
                // staying in step with the sum above. Any space left anywhere is removed at the
                // end.
                string SM500 = (plu_code_bin
                              + "00" + main_length_SM500_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + font_num_tmp
                              + commodity_count_SM500_tmp
                              + commodity_SM500_tmp
                              + "0C"
                              + Commodity_SM500
                              + "0C00").Replace(" ", "");

                //    SM200   
                string Commodity_SM200 = "";
                // The SM200 record uses the SM100 ingredient generator and the SM100 name encoder.
                // It is otherwise built exactly like the SM500 record.
                Commodity_SM200 = Bin_Generator.Ingrident_Code_Generator_SM100(ingredient_line, ingrd_font_tmp);
                // The count is taken from the same SM100 encoder whose output is placed in this
                // record.
                string commodity_count_SM200_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM100(Input.Rows[i]["Commodity"].ToString()).Length / 2);
                string commodity_SM200_tmp = char_encoding.Get_Encoding_SM100(Input.Rows[i]["Commodity"].ToString());

                // The same length formula as SM500, with the SM200 name and ingredient block
                // lengths substituted.
                string main_length_SM200_tmp = string.Format(
                    "{0:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + ecx_group.Length + ean_data.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + font_num_tmp.Length + 1
                  + 1 + commodity_SM200_tmp.Length
                  + Commodity_SM200.Length + 6) / 2).Replace(" ", "0");

                // This record has the same field order as SM500, with the SM200 count, name and
                // ingredient block in place.
                string SM200 = (plu_code_bin
                              + "00" + main_length_SM200_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + font_num_tmp
                              + commodity_count_SM200_tmp
                              + commodity_SM200_tmp
                              + "0C"
                              + Commodity_SM200
                              + "0C00").Replace(" ", "");


                //    SM300   
                string Commodity_SM300 = "";
                // The SM300 family has its own ingredient generator and name encoder. All shared
                // fields are reused unchanged from above.
                Commodity_SM300 = Bin_Generator.Ingrident_Code_Generator_SM300(ingredient_line, ingrd_font_tmp);
                string commodity_count_SM300_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM300(Input.Rows[i]["Commodity"].ToString()).Length / 2);
                string commodity_SM300_tmp = char_encoding.Get_Encoding_SM300(Input.Rows[i]["Commodity"].ToString());

                // The length is recomputed per family because the encoded name and the ingredient
                // block can differ in length between encoders.
                string main_length_SM300_tmp = string.Format(
                    "{0:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + ecx_group.Length + ean_data.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + font_num_tmp.Length + 1
                  + 1 + commodity_SM300_tmp.Length
                  + Commodity_SM300.Length + 6) / 2).Replace(" ", "0");

                string SM300 = (plu_code_bin
                              + "00" + main_length_SM300_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + font_num_tmp
                              + commodity_count_SM300_tmp
                              + commodity_SM300_tmp
                              + "0C"
                              + Commodity_SM300
                              + "0C00").Replace(" ", "");



                //    SM5500   
                string Commodity_SM5500 = "";
                // The SM5500 ingredient block and name encoding follow, with the same layout as
                // the other families.
                Commodity_SM5500 = Bin_Generator.Ingrident_Code_Generator_SM5500(ingredient_line, ingrd_font_tmp);
                string commodity_count_SM5500_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM5500(Input.Rows[i]["Commodity"].ToString()).Length / 2);
                string commodity_SM5500_tmp = char_encoding.Get_Encoding_SM5500(Input.Rows[i]["Commodity"].ToString());

                string main_length_SM5500_tmp = string.Format(
                    "{0:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + ecx_group.Length + ean_data.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + font_num_tmp.Length + 1
                  + 1 + commodity_SM5500_tmp.Length
                  + Commodity_SM5500.Length + 6) / 2).Replace(" ", "0");

                // This is the SM5500 record, built from the shared fields plus its own count, name
                // and ingredient block.
                string SM5500 = (plu_code_bin
                              + "00" + main_length_SM5500_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + font_num_tmp
                              + commodity_count_SM5500_tmp
                              + commodity_SM5500_tmp
                              + "0C"
                              + Commodity_SM5500
                              + "0C00").Replace(" ", "");

                //    DPS   
                string Commodity_DPS = "";
                // The DPS family uses its own ingredient generator and name encoder in the same
                // record layout.
                Commodity_DPS = Bin_Generator.Ingrident_Code_Generator_DPS(ingredient_line, ingrd_font_tmp);
                string commodity_count_DPS_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_DPS(Input.Rows[i]["Commodity"].ToString()).Length / 2);
                string commodity_DPS_tmp = char_encoding.Get_Encoding_DPS(Input.Rows[i]["Commodity"].ToString());

                string main_length_DPS_tmp = string.Format(
                    "{0:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + ecx_group.Length + ean_data.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + font_num_tmp.Length + 1
                  + 1 + commodity_DPS_tmp.Length
                  + Commodity_DPS.Length + 6) / 2).Replace(" ", "0");

                // This is the DPS record, built in the same field order as the others.
                string DPS = (plu_code_bin
                              + "00" + main_length_DPS_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + font_num_tmp
                              + commodity_count_DPS_tmp
                              + commodity_DPS_tmp
                              + "0C"
                              + Commodity_DPS
                              + "0C00").Replace(" ", "");


                //    Merged Sections   
                string Commodity_Merged_Sections = "";
                // The merged-sections block uses the SM_Merged ingredient generator.
                Commodity_Merged_Sections = Bin_Generator.Ingrident_Code_Generator_SM_Merged(ingredient_line, ingrd_font_tmp);
                // The count for this record is taken from Get_Encoding_SM_Merged. The encoded name
                // placed in the record and added to its length comes from Get_Encoding_SM5500 on
                // the next line.
                string commodity_count_Merged_Sections_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM_Merged(Input.Rows[i]["Commodity"].ToString()).Length / 2);
                string commodity_Merged_Sections_tmp = char_encoding.Get_Encoding_SM5500(Input.Rows[i]["Commodity"].ToString());

                string main_length_Merged_Sections_tmp = string.Format(
                    "{0:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + ecx_group.Length + ean_data.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + font_num_tmp.Length + 1
                  + 1 + commodity_Merged_Sections_tmp.Length
                  + Commodity_Merged_Sections.Length + 6) / 2).Replace(" ", "0");

                // The merged-sections record starts with plu_code_bin like the others. Brarito_0
                // instead heads its merged record with Merged_Sections(plu_code_bin,
                // department_tmp).
                string Merged_Sections = (plu_code_bin
                              + "00" + main_length_Merged_Sections_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + font_num_tmp
                              + commodity_count_Merged_Sections_tmp
                              + commodity_Merged_Sections_tmp
                              + "0C"
                              + Commodity_Merged_Sections
                              + "0C00").Replace(" ", "");

                // Deletion happens only after all records are built, so a parse exception earlier
                // in the row leaves the old entry in place.
                if (PLU_ID != 0)
                {
                    plu.Delete_PLU(PLU_ID);
                }
                // Arguments are positional and must follow the parameter order of AddPLU. The
                // ecx_group value goes in the barcode-prefix position and the raw EAN in the
                // barcode-number position. rs_data is passed twice, and the four zeros fill the
                // positions between use_by_date_print and user_id_.
                plu.AddPLU(PLU,
                                     Price,
                                     group,
                                     rs_data,
                                     Quantity,
                                     Symbol,
                                     commodity,
                                     sp_message,
                                     name_size,
                                     comm_font,
                                     ingredient_line[0],
                                     ingredient_line[1],
                                     ingredient_line[2],
                                     ingredient_line[3],
                                     ingredient_line[4],
                                     ingredient_line[5],
                                     ingredient_line[6],
                                     ingredient_line[7],
                                     ingredient_line[8],
                                     ingredient_line[9],
                                     ingredient_line[10],
                                     ingredient_line[11],
                                     ingredient_line[12],
                                     ingredient_line[13],
                                     ingredient_line[14],
                                     ingredient_line[15],
                                     ingredient_line[16],
                                     ingredient_line[17], 
                                     ingredient_line[18],
                                     barcode_format,
                                     ecx_group,
                                     barcode_number,
                                     rs_data,
                                     label_format,
                                     packed_by_date, 
                                     packed_by_date_print,
                                     packed_by_time,
                                     packed_by_time_print, 
                                     sell_by_date,
                                     sell_by_date_print,
                                     sell_by_time,
                                     sell_by_time_print, 
                                     use_by_date,
                                     use_by_date_print, 
                                     0,
                                     0,
                                     0, 
                                     0,
                                     user_id_,
                                     settings_id,
                                     commodity_encoding,
                                     ean_data,
                                     SM200,
                                     SM300,
                                     SM5500,
                                     SM500,
                                     DPS,
                                     Merged_Sections);
                // The counter goes up once for each row reaching this point, whatever AddPLU
                // reported.
                Imported_Count++;


            }
            // Always 1 when the loop completes, including when Input has no rows.
            return 1;
        }

        /// <summary>
        /// Deletes the entry whose group is the Main_Group column and whose PLU is the PLU column.
        /// Main_Group is used directly as the group here, whereas Brarito_0 first maps it through
        /// QueryMainGroup_ID.
        /// </summary>
        public void Brarito_1(DataRow Input)
        {

            PLU plu = new PLU();
            // Both columns go through int.Parse, so a blank or non-numeric value throws before
            // anything is deleted.
            int PLU_ID = plu.PLU_ID_Return(int.Parse(Input["Main_Group"].ToString()), int.Parse(Input["PLU"].ToString()));
            // The ID lookup is not checked before deleting. Deleted_Count changes only on a
            // nonzero status from Delete_PLU.
            int Status = plu.Delete_PLU(PLU_ID);
            if (Status != 0)
            {
                Deleted_Count++;
            }
           
        }

        /// <summary>
        /// Imports a single row. It follows the same steps as one pass of Hyper_AddPLU, with these
        /// differences: the EAN is split into a two-character prefix and a source part, there are
        /// no ingredient lines, fonts come from Scales_Font, and the record layout is shorter.
        /// </summary>
        public void Brarito_0(DataRow Input)
        {
            // The ingredient lines are never filled on this path. All nineteen reach AddPLU as
            // empty strings.
            string[] ingredient_line = new string[19] { "", "", "", "","",
                                                        "", "", "", "",
                                                        "","", "", "", "",
                                                        "", "", "", "", "" };

                int PLU;
                // As in Hyper_AddPLU, a failed parse leaves PLU at 0 and the row is still
                // imported.
                bool int_status = Int32.TryParse(Input["PLU"].ToString(), out PLU);
                decimal Price;
                bool dec_status = decimal.TryParse(Input["Unit_Price"].ToString(), out Price);
                // The price is read as hundredths, so "995" is stored as 9.95.
                Price = Price / 100;

                Setting setting = new Setting();
                BIN_Generator Bin_Generator = new BIN_Generator();
                CharEncoding char_encoding = new CharEncoding();
                MainGroup PLU_Groups = new MainGroup();


                int section;
                // On this path, the department number comes from the Main_Group column rather than
                // a Section column.
                bool int_status1 = int.TryParse(Input["Main_Group"].ToString(), out section);
                // The first column of the first row is taken as the group ID. When there are no
                // rows, the 997 fallback below applies to both group and section.
                DataTable main_group = PLU_Groups.QueryMainGroup_ID(section);

                int group;
                if (main_group.Rows.Count != 0)
                {
                    group = int.Parse(main_group.Rows[0][0].ToString());
                }

                else
                {
                    // Keeping section at 997 makes the department field "0997" for unmatched
                    // groups.
                    group = 997;
                    section = 997;
                }

                PLU plu = new PLU();
                // A nonzero result means an entry with the same group and PLU already exists. It
                // is removed just before AddPLU at the end.
                int PLU_ID = plu.PLU_ID_Return(group, PLU);
                


                // The conversion from the Type column feeds rs_data, Status1_Func and the Quantity
                // and Symbol values for AddPLU.
                string Type_Str = Bin_Generator.Type_Func(Input["Type"].ToString());
                string Quantity = Bin_Generator.Quantity_Func_Form(Type_Str);
                string Symbol = Bin_Generator.Symbol_Func_Form(Type_Str);

                string commodity = Input["Commodity"].ToString();
                string sp_message = "";

                string Name_Size = commodity.Length.ToString();



                DataTable main_set = setting.Settings();
                int comm_font = int.Parse(main_set.Rows[0]["Font"].ToString());
                // barcode_format starts from the settings table and may be overridden by the EAN
                // prefix below.
                int barcode_format = int.Parse(main_set.Rows[0]["Barcode_Format"].ToString());

                // The first two EAN characters become the barcode prefix. An EAN shorter than two
                // characters makes Substring throw.
                string EAN = Input["EAN"].ToString().Substring(0, 2);
                // With prefix "20", barcode format 8 replaces the configured one. It then also
                // appears in comm_font_tmp and in AddPLU.
                if (EAN == "20")
                    barcode_format = 8;

                // main_length here is only the EAN's character count, used to cut off the prefix.
                // It is not a record length.
                int main_length = Input["EAN"].ToString().Length;

                // source is everything after the two-character prefix. For example, "2212345"
                // gives "12345", and it is stored as the barcode number.
                string source = Input["EAN"].ToString().Substring(2, main_length - 2);

                string rs_data = Type_Str;

                int label_format = int.Parse(main_set.Rows[0]["Label_Format"].ToString());

                // The packed-by date is 0 on this path, whereas Hyper_AddPLU uses the Pack_Time
                // setting.
                int packed_by_date = 0;

                // Packed_Print is used for both packed-by print values, unlike
                // Hyper_AddPLU, which leaves both at 0.
                int packed_by_date_print = Bin_Generator.Packed_Print(Input["Use_By_Date"].ToString());
                int packed_by_time = 0;

                int packed_by_time_print = Bin_Generator.Packed_Print(Input["Use_By_Date"].ToString());
                // The sell-by and use-by days both come from Use_By_Date. int.Parse throws if it
                // is blank or non-numeric.
                int sell_by_date = int.Parse(Input["Use_By_Date"].ToString());
                int sell_by_date_print = Bin_Generator.Use_By_Print_Form(Input["Use_By_Date"].ToString());
                int sell_by_time = 0;
                int sell_by_time_print = 1;

                int use_by_date = int.Parse(Input["Use_By_Date"].ToString());
                // use_by_date_print equals sell_by_date_print, as both come from the same text.
                int use_by_date_print = Bin_Generator.Use_By_Print_Form(Input["Use_By_Date"].ToString());

                // The entry is attributed to the current static user ID and to settings record 1.
                int user_id_ = Users.Userid;
                int settings_id = 1;
                string commodity_encoding = "";

                string ean_data_temp = "";

                commodity_encoding = Input["Commodity"].ToString();

                // The EAN is parsed as a number and left-aligned in 14 characters. Leading zeros
                // are dropped and spaces pad the right, so "2212345" becomes "2212345" followed by
                // seven spaces. long.Parse throws on non-digits.
                ean_data_temp = string.Format("{0, -14}", long.Parse(Input["EAN"].ToString()));
                // The trailing pad becomes zeros, giving "22123450000000" for the example above.
                ean_data_temp = ean_data_temp.Replace(" ", "0");
                // The last two digits are always forced to "00", overwriting any real digits there
                // when the EAN already filled 14 places.
                ean_data_temp = ean_data_temp.Remove(ean_data_temp.Length - 2, 2) + "00";

                // The comparison uses the string prefix taken before long.Parse, so leading zeros
                // dropped by the parse do not affect it.
                if (EAN == "22")
                {
                    // With prefix "22", the final digit becomes "1", for example "22123450000001".
                    // The weight check below can still change it to "2".
                    ean_data_temp = ean_data_temp.Remove(ean_data_temp.Length - 1, 1) + "1";
                }


                // The PLU becomes eight zero-padded digits, and this value starts every record
                // except MS.
                string plu_code_bin = string.Format("{0,8:00000000}", PLU);
                string status_1_tmp = Bin_Generator.Status1_Func(rs_data, use_by_date);

                // This path uses Status2_Func rather than the ingredient variant, in keeping with
                // records that carry no ingredient block.
                string status_2_tmp = string.Format("{0,6:000000}", (Bin_Generator.Status2_Func(status_1_tmp)));
                // Spaces and percent signs are trimmed before int.Parse. A decimal point makes it
                // throw, and "995" becomes "00000995".
                string price_tmp = string.Format("{0,8:00000000}", int.Parse(Input["Unit_Price"].ToString().Trim(new char[] { ' ', '%' })));
                string Sticker_Format_tmp = string.Format("{0:X2}", label_format);

                string comm_font_tmp = string.Format("{0,2:00}", barcode_format);

                string department_tmp = string.Format("{0,4:0000}", section);
                string Fresh_Days_Tmp = string.Format("{0,4:0000}", sell_by_date);
                string print_days_tmp = string.Format("{0,4:0000}", 0);
                string halt_shop_tmp = string.Format("{0,4:0000}", use_by_date);
                string days_in_stock_tmp = string.Format("{0,4:0000}", packed_by_date);
                string Quantity_Weight = Bin_Generator.Quantity_Func(Input["Type"].ToString());
                string Symbol_Print = Bin_Generator.Symbol_Func(Input["Type"].ToString());
                string upc_print = string.Format("{0,2:00}", 0);
                // one_tmp is "00" here, unlike the "01" that Hyper_AddPLU writes in the same
                // position.
                string one_tmp = string.Format("{0,2:00}", 0);

                // The commodity font fields read below are static members of Scales_Font.
                Scales_Font fonts = new Scales_Font();
                // Get_Fonts runs before any Scales_Font font field is read by the record builders
                // below, so this call must stay ahead of them.
                fonts.Get_Fonts();

                // A non-empty Quantity_Weight forces the last EAN digit to "2". This runs after
                // the "22" rule, so a weighed item with prefix 22 ends in 2, not 1.
                if(Quantity_Weight != "")
                {
                    ean_data_temp = ean_data_temp.Remove(ean_data_temp.Length - 1, 1) + "2";
                }

                #region SM500
                //    SM500   
              
                string commodity_count_SM500_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM500(Input["Commodity"].ToString()).Length / 2);
                // The name is encoded once for the count above and once here for the record. The
                // two must match for the count byte to describe the bytes that follow.
                string commodity_SM500_tmp = char_encoding.Get_Encoding_SM500(Input["Commodity"].ToString());

                // Width 4 right-aligns the hex length and the Replace turns its leading spaces
                // into zeros, so 60 bytes becomes "  3C" and then "003C". In the sum, 2 is the
                // count field and 4 is the closing "0C00".
                string main_length_SM500_tmp = string.Format(
                    "{0,4:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + EAN.Length + ean_data_temp.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + Scales_Font.Font_SM500_Commodity.Length
                  + 2 + commodity_SM500_tmp.Length
                  + 4) / 2).Replace(" ", "0");

                // Unlike Hyper_AddPLU, no "00" literal follows the PLU, since the length field is
                // already four characters wide. The record ends with the encoded name and "0C00",
                // with no ingredient block in between.
                string SM500 = (plu_code_bin
                              + main_length_SM500_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data_temp
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + Scales_Font.Font_SM500_Commodity
                              + commodity_count_SM500_tmp
                              + commodity_SM500_tmp
                              + "0C00").Replace(" ", "");
                #endregion


                #region SM200
                //    SM200  
                string commodity_count_SM200_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM100(Input["Commodity"].ToString()).Length / 2);
                // The SM200 record takes the SM100 name encoding and the SM100 commodity font.
                string commodity_SM200_tmp = char_encoding.Get_Encoding_SM100(Input["Commodity"].ToString());

                // The layout arithmetic matches SM500, substituting the SM100 font field and the
                // SM200 name length.
                string main_length_SM200_tmp = string.Format(
                    "{0,4:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + EAN.Length + ean_data_temp.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + Scales_Font.Font_SM100_Commodity.Length
                  + 2 + commodity_SM200_tmp.Length
                  + 4) / 2).Replace(" ", "0");

                string SM200 = (plu_code_bin
                              + main_length_SM200_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data_temp
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + Scales_Font.Font_SM100_Commodity
                              + commodity_count_SM200_tmp
                              + commodity_SM200_tmp
                              + "0C00").Replace(" ", "");
                #endregion



                #region SM300
                //    SM300   
               
                string commodity_count_SM300_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM300(Input["Commodity"].ToString()).Length / 2);
                // The SM300 name encoding is used together with Font_SM300_Commodity.
                string commodity_SM300_tmp = char_encoding.Get_Encoding_SM300(Input["Commodity"].ToString());

                string main_length_SM300_tmp = string.Format(
                    "{0,4:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + EAN.Length + ean_data_temp.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + Scales_Font.Font_SM300_Commodity.Length
                  + 2 + commodity_SM300_tmp.Length
                  + 4) / 2).Replace(" ", "0");

                string SM300 = (plu_code_bin
                              + main_length_SM300_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data_temp
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + Scales_Font.Font_SM300_Commodity
                              + commodity_count_SM300_tmp
                              + commodity_SM300_tmp
                              + "0C00").Replace(" ", "");
                #endregion

                #region SM5500
                //    SM5500   
                               
                string commodity_count_SM5500_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM5500(Input["Commodity"].ToString()).Length / 2);
                // The SM5500 name encoding is used together with Font_SM5500_Commodity.
                string commodity_SM5500_tmp = char_encoding.Get_Encoding_SM5500(Input["Commodity"].ToString());

                string main_length_SM5500_tmp = string.Format(
                    "{0,4:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + EAN.Length + ean_data_temp.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + Scales_Font.Font_SM5500_Commodity.Length
                  + 2 + commodity_SM5500_tmp.Length
                  + 4) / 2).Replace(" ", "0");

                // This is the SM5500 record, built from the shared fields, its own font field,
                // count and encoded name, then "0C00".
                string SM5500 = (plu_code_bin
                              + main_length_SM5500_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data_temp
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + Scales_Font.Font_SM5500_Commodity
                              + commodity_count_SM5500_tmp
                              + commodity_SM5500_tmp
                              + "0C00").Replace(" ", "");
                #endregion


                #region DPS
                //    DPS   
               
                string commodity_count_DPS_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_DPS(Input["Commodity"].ToString()).Length / 2);
                // The DPS name encoding is used together with Font_DPS_Commodity.
                string commodity_DPS_tmp = char_encoding.Get_Encoding_DPS(Input["Commodity"].ToString());

                string main_length_DPS_tmp = string.Format(
                    "{0,4:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + EAN.Length + ean_data_temp.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + Scales_Font.Font_DPS_Commodity.Length
                  + 2 + commodity_DPS_tmp.Length
                  + 4) / 2).Replace(" ", "0");

                // This is the DPS record, in the same field order as the other families on this
                // path.
                string DPS = (plu_code_bin
                              + main_length_DPS_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data_temp
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + Scales_Font.Font_DPS_Commodity
                              + commodity_count_DPS_tmp
                              + commodity_DPS_tmp
                              + "0C00").Replace(" ", "");
                #endregion


                #region MS
                //    MS   
                                
                string commodity_count_MS_tmp = string.Format(
                   "{0,2:X2}", char_encoding.Get_Encoding_SM5500(Input["Commodity"].ToString()).Length / 2);
                    

                // The MS record reuses the SM5500 name encoder for both its count and its name
                // bytes.
                string commodity_MS_tmp = char_encoding.Get_Encoding_SM5500(Input["Commodity"].ToString());
                 
                string main_length_MS_tmp = string.Format(
                    "{0,4:X2}",
                    (plu_code_bin.Length + 4 + status_1_tmp.Length
                    + status_2_tmp.Length + price_tmp.Length + comm_font_tmp.Length
                    + EAN.Length + ean_data_temp.Length + department_tmp.Length + Fresh_Days_Tmp.Length + print_days_tmp.Length + halt_shop_tmp.Length
                    + days_in_stock_tmp.Length + Quantity_Weight.Length + Symbol_Print.Length + upc_print.Length + one_tmp.Length
                   + 20 + Scales_Font.Font_MS_Commodity.Length
                  + 2 + commodity_MS_tmp.Length
                 + 4) / 2).Replace(" ", "0");

                // Merged_Sections combines the PLU digits with the department field to form the
                // head of this record. The length field placed right after it is
                // main_length_SM5500_tmp.
                string MS = (Bin_Generator.Merged_Sections(plu_code_bin, department_tmp)
                              + main_length_SM5500_tmp
                              + status_1_tmp
                              + status_2_tmp
                              + price_tmp
                              + Sticker_Format_tmp
                              + comm_font_tmp
                              + ean_data_temp
                              + department_tmp
                              + Fresh_Days_Tmp
                              + print_days_tmp
                              + halt_shop_tmp
                              + days_in_stock_tmp
                              + Quantity_Weight
                              + Symbol_Print
                              + upc_print
                              + one_tmp
                              + "00000000000000000000"
                              + Scales_Font.Font_MS_Commodity
                              + commodity_count_MS_tmp
                              + commodity_MS_tmp
                              + "0C00").Replace(" ", "");


                #endregion

                // The old entry is deleted only after every record has been built, so an exception
                // above leaves it in place.
                if (PLU_ID != 0)
                {
                   plu.Delete_PLU(PLU_ID);
                }
                // Arguments are positional and must follow the AddPLU parameter order. The
                // two-character EAN prefix goes in the barcode-prefix position and source in the
                // barcode-number position. The adjusted ean_data_temp precedes the six records,
                // and MS goes in the last position.
                plu.AddPLU(PLU,
                                     Price,
                                     group,
                                     rs_data,
                                     Quantity,
                                     Symbol,
                                     commodity,
                                     sp_message,
                                     Name_Size,
                                     comm_font,
                                     ingredient_line[0],
                                     ingredient_line[1],
                                     ingredient_line[2],
                                     ingredient_line[3],
                                     ingredient_line[4],
                                     ingredient_line[5],
                                     ingredient_line[6],
                                     ingredient_line[7],
                                     ingredient_line[8],
                                     ingredient_line[9],
                                     ingredient_line[10],
                                     ingredient_line[11],
                                     ingredient_line[12],
                                     ingredient_line[13],
                                     ingredient_line[14],
                                     ingredient_line[15],
                                     ingredient_line[16],
                                     ingredient_line[17],
                                     ingredient_line[18],
                                     barcode_format,
                                     EAN,
                                     source,
                                     rs_data,
                                     label_format,
                                     packed_by_date,
                                     packed_by_date_print,
                                     packed_by_time,
                                     packed_by_time_print,
                                     sell_by_date,
                                     sell_by_date_print,
                                     sell_by_time,
                                     sell_by_time_print,
                                     use_by_date,
                                     use_by_date_print,
                                     0,
                                     0,
                                     0,
                                     0,
                                     user_id_,
                                     settings_id,
                                     commodity_encoding,
                                     ean_data_temp,
                                     SM200,
                                     SM300,
                                     SM5500,
                                     SM500,
                                     DPS,
                                     MS);

                // The counter is incremented once the row has been passed to AddPLU, whatever
                // AddPLU reported.
                Imported_Count++;
        }
    }
}
