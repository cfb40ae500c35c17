/*
 * Reads rows from an Excel worksheet and turns each one into a stored PLU record, with one binary
 * string built per target model (SM100, SM300, SM500, SM5500, DPS and a merged form). Gourmet_View
 * loads the "Scal_Bizabra$" sheet through the ACE OLE DB provider. It renames columns by position
 * and adds a Packed_By_Date column. Gourmet_AddPLU reads those names, so a table must pass through
 * Gourmet_View before it reaches Gourmet_AddPLU. For each row, Gourmet_AddPLU combines the cells
 * with the settings table and a main-group lookup, builds fixed-width fields, splits the commodity
 * text into ingredient lines with Gourmet_Ingrd, calls the BIN_Generator methods and hands
 * everything to PLU.AddPLU. Ingredients_Arrange is a separate splitter that breaks entries apart
 * at a '*' character.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using DevComponents.DotNetBar;

namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Each input entry goes to the next free slot, in order. An entry without '*' fills one
        /// slot. An entry with '*' fills two: the text before the character that precedes the '*',
        /// then the text from the '*' to the end. For "Flour *Wheat", IndexOf('*') is 6, so slot n
        /// gets Substring(0, 5) = "Flour" with the space dropped, and slot n+1 gets Substring(6, 12
        /// - 6) = "*Wheat".
        /// </summary>
        public string[] Ingredients_Arrange(string[] Input)
        {
            // The output has a fixed 23 slots. The whole input must fit, counting two slots for
            // each entry with a '*'. An input that needs a 24th slot makes the assignment throw
            // IndexOutOfRangeException.
            string[] Keyword_Split = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            int n = 0;
            for (int i = 0; i < Input.Length; i++)
            {

                // This test and the one below are exact opposites, so each entry passes through
                // exactly one branch. n therefore always points at the first unwritten slot.
                if (!Input[i].Contains('*'))
                {
                    Keyword_Split[n] = Input[i];
                    n += 1;
                }

                // Contains and IndexOf both act on the first '*'. Any later '*' in the same entry
                // stays inside the second part. For "A *B*C", the slots are "A" and "*B*C".
                if (Input[i].Contains('*'))
                {
                    Keyword_Split[n] = Input[i].Substring(0, Input[i].ToString().IndexOf('*') - 1);
                    Keyword_Split[n + 1] = Input[i].Substring(Input[i].ToString().IndexOf('*'), Input[i].ToString().Length - Input[i].ToString().IndexOf('*'));
                    // n moves past both slots just written, so the next entry cannot overwrite the
                    // second part.
                    n += 2;
                }
            }

            // The caller receives the full 23-slot array, trailing empty strings included, not
            // just the part that was filled.
            return Keyword_Split;
        }

        //Imports

        public static DataTable Gourmet_View(string Import_Path)
        {

            //Create a query string.
            string Query_String = "Select * From [Scal_Bizabra$]";

            //create dataset object
            DataSet Data_Set = new DataSet();

            //Create and access connection string
            string Excel_Connection_String = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Import_Path + ";" +
            "Extended Properties=\"Excel 12.0;HDR=YES;\"";
            // The connection string built above uses the ACE 12.0 provider with HDR=YES. The first
            // worksheet row therefore supplies the column names and is not returned as a data row.
            // The "$" in the query's table name marks a whole worksheet under this provider.
            OleDbConnection Excel_Connetion = new OleDbConnection(Excel_Connection_String);
            // A DataAdapter opens a closed connection itself during Fill and closes it again
            // afterwards. That is why no Open call appears between building the adapter and
            // filling the DataSet.
            OleDbDataAdapter Data_Adapter = new OleDbDataAdapter(Query_String, Excel_Connetion);

            //Fill data set from adapter.
            Data_Adapter.Fill(Data_Set);

            //Renaming imported columns to use in write module and db store.

            DataTable Temp_Table = Data_Set.Tables[0];
            // Columns are renamed by position, not by their header text, so the sheet's column
            // order decides which data lands under each name. Index 38 is the highest one used, so
            // the sheet needs at least 39 columns or the Columns indexer throws. These names are
            // the keys Gourmet_AddPLU reads.
            Temp_Table.Columns[2].ColumnName = "PLU_Name";
            Temp_Table.Columns[3].ColumnName = "Main_Group";
            Temp_Table.Columns[1].ColumnName = "EAN";
            Temp_Table.Columns[6].ColumnName = "Unit_Price";
            Temp_Table.Columns[11].ColumnName = "Use_By_Date";
            Temp_Table.Columns[25].ColumnName = "Commodity";
            Temp_Table.Columns[38].ColumnName = "FLAG";
            // Column 20 becomes "Type". Gourmet_AddPLU reads it in two ways: through
            // Type_Func_Gourmet for the stored type, and raw for Quantity_Func and Symbol_Func.
            Temp_Table.Columns[20].ColumnName = "Type";

            // The sheet has no Packed_By_Date column, so one is added here. Gourmet_AddPLU runs
            // int.Parse on this column for every row, and the "0" default gives it a numeric value
            // to parse.
            DataColumn Column = new DataColumn("Packed_By_Date");
            Column.AllowDBNull = true;
            Column.DefaultValue = "0";
            Temp_Table.Columns.Add(Column);


            // Only the first table of the DataSet is returned. The query fills exactly one.
            return Temp_Table;

        }

        /// <summary>
        /// Imports every row of a table shaped by Gourmet_View and returns 1 once the loop has
        /// finished. A parse failure inside the loop throws out of the method. Rows handled before
        /// that failure have already been passed to AddPLU and counted in Imported_Count.
        /// </summary>
        public int Gourmet_AddPLU(DataTable Input)
        {
            // Duplicated_PLU is reset at the start of each call, and nothing in this method
            // changes it afterwards. Imported_Count is not reset here, so it keeps growing across
            // calls.
            Duplicated_PLU = 0;

            for (int n = 0; n < Input.Rows.Count; n++)
            {
                //Sets use by date if empty.
                if (Input.Rows[n]["Use_By_Date"].ToString() == "")
                {
                    // The "0" is written back into the input table itself. The int.Parse and
                    // Use_By_Print_Form calls further down then read "0" rather than an empty
                    // string, which int.Parse would reject.
                    Input.Rows[n]["Use_By_Date"] = "0";
                }

                int Temp_PLU;
                // TryParse leaves Temp_PLU at 0 when the PLU_Name cell is not a whole number. Such
                // a row is imported as PLU 0 instead of stopping the loop.
                int.TryParse(Input.Rows[n]["PLU_Name"].ToString(), out Temp_PLU);

                // The order of the Replace calls matters. Removing ".000" before ".00" keeps
                // "7.000" from becoming "70". Any decimal point left after the three suffixes is
                // then dropped, which joins the whole and fractional digits.
                string Price_String = Input.Rows[n]["Unit_Price"].ToString().Replace(".000", "").Replace(".00", "").Replace(".0", "").Replace(".", "").Trim();
                decimal Price;
                decimal.TryParse(Price_String, out Price);
                // The remaining digits are read as hundredths. "1250" gives 12.50, and "12.50"
                // becomes "1250" after the Replace calls, which also gives 12.50. A cell that
                // still fails TryParse gives a price of 0.
                Price /= 100;

                //Gets Data from Settings
                Setting Setting_Job = new Setting();

                //Create Class Object
                BIN_Generator BIN_Job = new BIN_Generator();
                CharEncoding Ascii_Job = new CharEncoding();
                MainGroup MainGroup_Job = new MainGroup();

                int Main_Group;
                int.TryParse(Input.Rows[n]["Main_Group"].ToString(), out Main_Group);

                // The lookup is keyed by the Main_Group cell as parsed above. A non-numeric cell
                // gives 0 from TryParse, and the query runs with 0.
                DataTable MainGroup_Temp = MainGroup_Job.QueryMainGroup_ID(Main_Group);
                int Department;

                // When the lookup returns a row, Department and Main_Group both take column 0 of
                // its first row. Otherwise both fall back to 997, which reaches the binary record
                // as "0997". Temp_Barcode and EAN_Data further down still use the raw Main_Group
                // cell, not this result.
                if (MainGroup_Temp.Rows.Count != 0)
                {
                    Department = int.Parse(MainGroup_Temp.Rows[0][0].ToString());
                    Main_Group = int.Parse(MainGroup_Temp.Rows[0][0].ToString());
                }
                else
                {
                    Department = 997;
                    Main_Group = 997;
                }

                PLU PLU_Job = new PLU();

                // Temp_Type is the converted form of the raw Type cell. It drives Quantity_Form,
                // Symbol_Form, the NON-WEIGH override, the Status1 field and the type passed to
                // AddPLU and to every generator.
                string Temp_Type = BIN_Job.Type_Func_Gourmet(Input.Rows[n]["Type"].ToString());

                string Quantity_Form = BIN_Job.Quantity_Func_Form(Temp_Type);
                string Symbol_Form = BIN_Job.Symbol_Func_Form(Temp_Type);

                //Temp_Commodity
                string Temp_Commodity = Input.Rows[n]["Commodity"].ToString();
                // Temp_SP stays a single space, so the tests that follow set Message_OK to "1".
                // The generators and AddPLU receive a one-space SP text.
                string Temp_SP = " ";

                // This is the character count of the raw commodity text, passed on as a string.
                // "Beef Mince" gives "10".
                string Commodity_Modifier_Length = Temp_Commodity.Length.ToString();

                DataTable Setting_Table;

                //Sets Default Font values
                Setting_Table = Setting_Job.Settings();
                // Settings are read again for every row, always from row 0 of the settings table.
                // An empty settings table, or a non-numeric Font, Font_DP, Barcode_Format or
                // Label_Format value, throws here.
                int Font = int.Parse(Setting_Table.Rows[0]["Font"].ToString());
                int Font_DP = int.Parse(Setting_Table.Rows[0]["Font_DP"].ToString());

                int Barcode_Format = int.Parse(Setting_Table.Rows[0]["Barcode_Format"].ToString());
                string Flag = Setting_Table.Rows[0]["Flag"].ToString();

                // Plain concatenation of the two raw cells, with no padding: "12" and "345" give
                // "12345". The padded and zero-filled form is built separately in EAN_Data.
                string Temp_Barcode = Input.Rows[n]["Main_Group"].ToString() + Input.Rows[n]["EAN"].ToString();

                string Temp_LFlag_Type = Temp_Type;

                // This override must come after Barcode_Format and Flag are read from settings,
                // and before EAN_Data and the generators use them. NON-WEIGH items get
                // barcode format 8 and flag "60" whatever the settings hold.
                if (Temp_Type == "NON-WEIGH")
                {
                    Barcode_Format = 8;
                    Flag = "60";
                }

                // Label_Format from the settings goes only to AddPLU. The binary records get the
                // fixed "00" built in Temp_Label_Format_Bin.
                int Label_Format = int.Parse(Setting_Table.Rows[0]["Label_Format"].ToString());
                // This reads the column added by Gourmet_View. A table that did not come from
                // Gourmet_View has no such column, and the lookup throws.
                int Pack_By_Date = int.Parse(Input.Rows[n]["Packed_By_Date"].ToString());
                int Packed_By_Date_Print = 0;
                int Packed_By_Time = 0;
                int Packed_By_Time_Print = 0;
                // Sell_By_Date and Use_By_Date are parsed from the same cell and are always
                // equal. Sell_By_Date_Print and Use_By_Date_Print are likewise equal.
                int Sell_By_Date = int.Parse(Input.Rows[n]["Use_By_Date"].ToString());
                int Sell_By_Date_Print = BIN_Job.Use_By_Print_Form(Input.Rows[n]["Use_By_Date"].ToString());
                int Sell_By_Time = 0;
                int Sell_By_Time_Print = 1;
                int Use_By_Date = int.Parse(Input.Rows[n]["Use_By_Date"].ToString());
                int Use_By_Date_Print = BIN_Job.Use_By_Print_Form(Input.Rows[n]["Use_By_Date"].ToString());
                // The user id is read from the static Users.Userid at import time, not from the
                // row.
                int Userid = Users.Userid;
                int Settings_ID = 1;
                string Full_Commodity = Input.Rows[n]["Commodity"].ToString();
                // The raw Main_Group and EAN cells are joined, padded with spaces to 11 characters
                // and cut to 11. Anything beyond the first 11 characters is lost.
                string EAN_Data = (Input.Rows[n]["Main_Group"].ToString() + Input.Rows[n]["EAN"].ToString()).PadRight(11, ' ').Substring(0, 11);
                // Spaces become zeros, the settings flag (or "60" for NON-WEIGH) goes in front,
                // and a "0" goes at the end. With flag "60", Main_Group "12" and EAN "345":
                // "12345" is padded to "12345      ", filled to "12345000000", and becomes
                // "60123450000000", 14 characters.
                EAN_Data = Flag + EAN_Data.Replace(" ", "0") + "0";


                //create temp values for bin gen.
                string Temp_PLU_Bin = String.Format("{0,8:00000000}", Temp_PLU);
                // Status1 is built from the converted type and the parsed use-by value. Status2 is
                // derived from Status1, so Status1 has to be computed first.
                string Temp_Status1_Bin = BIN_Job.Status1_Func(Temp_Type, Use_By_Date);
                // The {0,6:000000} format pads a number to six digits. The same scheme gives
                // "00000042" for PLU 42 in the 8-digit field above.
                string Temp_Status2_Bin = String.Format("{0,6:000000}", BIN_Job.Status2_Func(Temp_Status1_Bin));
                // This uses the raw Unit_Price cell, not the Price decimal. After spaces and
                // percent signs are trimmed, int.Parse needs a plain integer: "1250" becomes
                // "00001250", and a cell containing a decimal point throws here.
                string Temp_Price_Bin = String.Format("{0,8:00000000}", int.Parse(Input.Rows[n]["Unit_Price"].ToString().Trim(new char[] { ' ', '%' })));
                // The label format field is always "00" in the binary data, whatever Label_Format
                // holds.
                string Temp_Label_Format_Bin = String.Format("{0,2:00}", 0);
                // Two-digit barcode type. Because the NON-WEIGH override ran above, NON-WEIGH rows
                // always get "08" here.
                string Temp_Barcode_Type_Bin = String.Format("{0,2:00}", Barcode_Format);
                // Four-digit department, for example "0997" when the main-group lookup found
                // nothing.
                string Temp_Department_Bin = String.Format("{0,4:0000}", Department);
                // The sell-by and use-by fields are built from the same parsed value, so both
                // read, for example, "0005" for a use-by cell of 5.
                string Temp_Sell_By_Date_Bin = String.Format("{0,4:0000}", Sell_By_Date);
                string Temp_Class2_Bin = String.Format("{0,4:0000}", 0);
                string Temp_Use_By_Date_Bin = String.Format("{0,4:0000}", Use_By_Date);
                // Pack_By_Date comes from the Packed_By_Date column, so a row left at its default
                // gives "0000".
                string Temp_Pack_By_Date_Bin = String.Format("{0,4:0000}", Pack_By_Date);
                // Quantity and symbol for the binary data are taken from the raw Type cell.
                // Quantity_Form and Symbol_Form for AddPLU are taken from the converted Temp_Type.
                string Temp_Quantity = BIN_Job.Quantity_Func(Input.Rows[n]["Type"].ToString());
                string Temp_Symbol = BIN_Job.Symbol_Func(Input.Rows[n]["Type"].ToString());

                //Temps for bin gen.
                string Message_OK = "";
                string Ingrd_OK = "";

                if (Temp_SP == "")
                {
                    Message_OK = "0";
                }

                if (Temp_SP != "")
                {
                    Message_OK = "1";
                }

                //Create new formats for ext commodity.
                string Extended_Tare_Bin = String.Format("{0,2:00}", 0);
                Scales_Font Fonts = new Scales_Font();
                // Get_Fonts is called on this instance before the generator calls below read the
                // static font fields of Scales_Font.
                Fonts.Get_Fonts();

                string[] Big_Ingred_Bin = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                // The initial 19-entry array is replaced by the one Gourmet_Ingrd returns, which
                // also always has 19 entries. Indices 0 to 18 below are therefore always in range.
                Big_Ingred_Bin = Gourmet_Ingrd(Input.Rows[n]["Commodity"].ToString());

                // All 19 comparisons are evaluated because & does not short-circuit. Ingrd_OK is
                // "0" only when every line is empty. That happens for an empty commodity and also
                // for one of more than 28 words, since Gourmet_Ingrd fills nothing in either case.
                if (Big_Ingred_Bin[0] == "" & Big_Ingred_Bin[1] == "" & Big_Ingred_Bin[2] == "" & Big_Ingred_Bin[3] == "" & Big_Ingred_Bin[4] == "" & Big_Ingred_Bin[5] == "" & Big_Ingred_Bin[6] == "" & Big_Ingred_Bin[7] == "" & Big_Ingred_Bin[8] == "" & Big_Ingred_Bin[9] == "" & Big_Ingred_Bin[10] == "" & Big_Ingred_Bin[11] == "" & Big_Ingred_Bin[12] == "" & Big_Ingred_Bin[13] == "" & Big_Ingred_Bin[14] == "" & Big_Ingred_Bin[15] == "" & Big_Ingred_Bin[16] == "" & Big_Ingred_Bin[17] == "" & Big_Ingred_Bin[18] == "")
                {
                    Ingrd_OK = "0";
                }
                else
                {
                    Ingrd_OK = "1";
                }

                // Every generator receives the same field strings. They differ only in the font
                // triple taken from Scales_Font for each model.
                string Bin_Data_SM500 = BIN_Job.TWS_BIN_SM500_Generator(Temp_PLU_Bin, Temp_Type, Temp_Quantity, Temp_Price_Bin, Temp_Label_Format_Bin, Temp_Barcode_Type_Bin, Flag, Temp_Barcode, Temp_Department_Bin, Temp_Sell_By_Date_Bin, Temp_Use_By_Date_Bin, Use_By_Date_Print.ToString(), Temp_Pack_By_Date_Bin, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, Temp_Commodity, Temp_SP, Message_OK, Commodity_Modifier_Length, Big_Ingred_Bin, Ingrd_OK);
                string Bin_Data_SM100 = BIN_Job.TWS_BIN_SM100_Generator(Temp_PLU_Bin, Temp_Type, Temp_Quantity, Temp_Price_Bin, Temp_Label_Format_Bin, Temp_Barcode_Type_Bin, Flag, Temp_Barcode, Temp_Department_Bin, Temp_Sell_By_Date_Bin, Temp_Use_By_Date_Bin, Use_By_Date_Print.ToString(), Temp_Pack_By_Date_Bin, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, Temp_Commodity, Temp_SP, Message_OK, Commodity_Modifier_Length, Big_Ingred_Bin, Ingrd_OK);
                string Bin_Data_SM300 = BIN_Job.TWS_BIN_SM300_Generator(Temp_PLU_Bin, Temp_Type, Temp_Quantity, Temp_Price_Bin, Temp_Label_Format_Bin, Temp_Barcode_Type_Bin, Flag, Temp_Barcode, Temp_Department_Bin, Temp_Sell_By_Date_Bin, Temp_Use_By_Date_Bin, Use_By_Date_Print.ToString(), Temp_Pack_By_Date_Bin, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, Temp_Commodity, Temp_SP, Message_OK, Commodity_Modifier_Length, Big_Ingred_Bin, Ingrd_OK);
                string Bin_Data_SM5500 = BIN_Job.TWS_BIN_SM5500_Generator(Temp_PLU_Bin, Temp_Type, Temp_Quantity, Temp_Price_Bin, Temp_Label_Format_Bin, Temp_Barcode_Type_Bin, Flag, Temp_Barcode, Temp_Department_Bin, Temp_Sell_By_Date_Bin, Temp_Use_By_Date_Bin, Use_By_Date_Print.ToString(), Temp_Pack_By_Date_Bin, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Temp_Commodity, Temp_SP, Message_OK, Commodity_Modifier_Length, Big_Ingred_Bin, Ingrd_OK);
                string Bin_Data_DPS = BIN_Job.TWS_BIN_DPS_Generator(Temp_PLU_Bin, Temp_Type, Temp_Quantity, Temp_Price_Bin, Temp_Label_Format_Bin, Temp_Barcode_Type_Bin, Flag, Temp_Barcode, Temp_Department_Bin, Temp_Sell_By_Date_Bin, Temp_Use_By_Date_Bin, Use_By_Date_Print.ToString(), Temp_Pack_By_Date_Bin, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, Temp_Commodity, Temp_SP, Message_OK, Commodity_Modifier_Length, Big_Ingred_Bin, Ingrd_OK);
                // The merged string reuses the SM5500 fonts. AddPLU, called next, takes the six
                // strings in the order SM100, SM300, SM5500, SM500, DPS, Merged, which differs
                // from the order they are built here. An edit to those arguments must keep these
                // positions.
                string Bin_Data_Merged = BIN_Job.TWS_BIN_SM_Merged_Generator(Temp_PLU_Bin, Temp_Type, Temp_Quantity, Temp_Price_Bin, Temp_Label_Format_Bin, Temp_Barcode_Type_Bin, Flag, Temp_Barcode, Temp_Department_Bin, Temp_Sell_By_Date_Bin, Temp_Use_By_Date_Bin, Use_By_Date_Print.ToString(), Temp_Pack_By_Date_Bin, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Temp_Commodity, Temp_SP, Message_OK, Commodity_Modifier_Length, Big_Ingred_Bin, Ingrd_OK);

                //Settings
                PLU_Job.AddPLU(Temp_PLU, Price, Department, Temp_Type, Quantity_Form, Symbol_Form, Temp_Commodity, Temp_SP, Commodity_Modifier_Length, Font, Big_Ingred_Bin[0], Big_Ingred_Bin[1], Big_Ingred_Bin[2], Big_Ingred_Bin[3], Big_Ingred_Bin[4], Big_Ingred_Bin[5], Big_Ingred_Bin[6], Big_Ingred_Bin[7], Big_Ingred_Bin[8], Big_Ingred_Bin[9], Big_Ingred_Bin[10], Big_Ingred_Bin[11], Big_Ingred_Bin[12], Big_Ingred_Bin[13], Big_Ingred_Bin[14], Big_Ingred_Bin[15], Big_Ingred_Bin[16], Big_Ingred_Bin[17], Big_Ingred_Bin[18], Barcode_Format, Flag, Temp_Barcode, Temp_LFlag_Type, Label_Format, Pack_By_Date, Packed_By_Date_Print, Packed_By_Time, Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print, Sell_By_Time, Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, 0, 0, 0, 0, Userid, Settings_ID, Full_Commodity, EAN_Data, Bin_Data_SM100, Bin_Data_SM300, Bin_Data_SM5500, Bin_Data_SM500, Bin_Data_DPS, Bin_Data_Merged);
                // Incremented once for every row after AddPLU returns, whatever AddPLU did with
                // that row.
                Imported_Count++;
            }

            // The return value does not reflect how many rows were imported. That count lives in
            // Imported_Count.
            return 1;
        }


        /// <summary>
        /// Breaks a commodity text into ingredient lines of at most two words each, in reading
        /// order. Line k gets words 2k and 2k+1 joined by one space, and an odd last word stands
        /// alone. For "Beef Mince Lean Cut Fresh", the lines are "Beef Mince", "Lean Cut" and
        /// "Fresh".
        /// </summary>
        public string[] Gourmet_Ingrd(string Input)
        {

            Input = Input.Trim();
            string[] Seperator = (new string[] { " " });
            // Splitting on single spaces with RemoveEmptyEntries collapses runs of spaces. "Beef
            // Mince" gives two words, not four entries.
            string[] Keyword_Split = Input.Split(Seperator, StringSplitOptions.RemoveEmptyEntries);

            // The array has 19 entries to match the Big_Ingred_Bin slots Gourmet_AddPLU passes to
            // AddPLU. The largest case fills only 14 of them.
            string[] Keyword_Split_Arranged = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            // The switch has no default case. Zero words (an empty or blank commodity) or more
            // than 28 words match no case, and the array comes back with all 19 entries empty.
            switch (Keyword_Split.Length)
            {
                case 1:
                    // The split only separates at spaces, so a word can still carry tabs or other
                    // whitespace at its ends. The Trim calls remove that.
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim();
                    break;

                case 2:
                    // Two words share one line: "Beef Mince" stays "Beef Mince" in slot 0.
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    break;

                case 3:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    // From three words on, each case repeats the pairs of the case before it and
                    // adds the new word: alone on the next slot for an odd count, or joined to the
                    // previous lone word for an even count.
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim();
                    break;

                case 4:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    break;

                case 5:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim();
                    break;

                case 6:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    break;

                case 7:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim();
                    break;

                case 8:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    break;

                case 9:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim();
                    break;

                case 10:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    break;

                case 11:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim();
                    break;

                case 12:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    break;

                case 13:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim();
                    break;

                case 14:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    // Fourteen words fill slots 0 to 6, two words each.
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();

                    break;

                case 15:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim();

                    break;

                case 16:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();

                    break;

                case 17:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim();

                    break;

                case 18:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();

                    break;


                // For an odd count, the last word sits alone in slot (count - 1) / 2. With 19
                // words, words 0 to 17 fill slots 0 to 8, and word 18 goes to slot 9.
                case 19:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim();

                    break;

                case 20:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    break;

                case 21:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim();

                    break;

                case 22:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    // Twenty-two words end with words 20 and 21 together in slot 10.
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    break;

                case 23:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    Keyword_Split_Arranged[11] = Keyword_Split[22].Trim();

                    break;

                case 24:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    Keyword_Split_Arranged[11] = Keyword_Split[22].Trim() + " " + Keyword_Split[23].Trim();
                    break;

                case 25:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    Keyword_Split_Arranged[11] = Keyword_Split[22].Trim() + " " + Keyword_Split[23].Trim();
                    Keyword_Split_Arranged[12] = Keyword_Split[24].Trim();
                    break;

                case 26:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    Keyword_Split_Arranged[11] = Keyword_Split[22].Trim() + " " + Keyword_Split[23].Trim();
                    Keyword_Split_Arranged[12] = Keyword_Split[24].Trim() + " " + Keyword_Split[25].Trim();
                    break;

                case 27:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    Keyword_Split_Arranged[11] = Keyword_Split[22].Trim() + " " + Keyword_Split[23].Trim();
                    Keyword_Split_Arranged[12] = Keyword_Split[24].Trim() + " " + Keyword_Split[25].Trim();
                    Keyword_Split_Arranged[13] = Keyword_Split[26].Trim();
                    break;

                // Twenty-eight words is the largest count handled, filling slots 0 to 13. No case
                // ever writes slots 14 to 18.
                case 28:
                    Keyword_Split_Arranged[0] = Keyword_Split[0].Trim() + " " + Keyword_Split[1].Trim();
                    Keyword_Split_Arranged[1] = Keyword_Split[2].Trim() + " " + Keyword_Split[3].Trim();
                    Keyword_Split_Arranged[2] = Keyword_Split[4].Trim() + " " + Keyword_Split[5].Trim();
                    Keyword_Split_Arranged[3] = Keyword_Split[6].Trim() + " " + Keyword_Split[7].Trim();
                    Keyword_Split_Arranged[4] = Keyword_Split[8].Trim() + " " + Keyword_Split[9].Trim();
                    Keyword_Split_Arranged[5] = Keyword_Split[10].Trim() + " " + Keyword_Split[11].Trim();
                    Keyword_Split_Arranged[6] = Keyword_Split[12].Trim() + " " + Keyword_Split[13].Trim();
                    Keyword_Split_Arranged[7] = Keyword_Split[14].Trim() + " " + Keyword_Split[15].Trim();
                    Keyword_Split_Arranged[8] = Keyword_Split[16].Trim() + " " + Keyword_Split[17].Trim();
                    Keyword_Split_Arranged[9] = Keyword_Split[18].Trim() + " " + Keyword_Split[19].Trim();
                    Keyword_Split_Arranged[10] = Keyword_Split[20].Trim() + " " + Keyword_Split[21].Trim();
                    Keyword_Split_Arranged[11] = Keyword_Split[22].Trim() + " " + Keyword_Split[23].Trim();
                    Keyword_Split_Arranged[12] = Keyword_Split[24].Trim() + " " + Keyword_Split[25].Trim();
                    Keyword_Split_Arranged[13] = Keyword_Split[26].Trim() + " " + Keyword_Split[27].Trim();
                    break;
            }

            // The caller always receives all 19 entries, with unfilled slots left as empty
            // strings. Gourmet_AddPLU relies on those empty strings in its Ingrd_OK test.
            return Keyword_Split_Arranged;
        }

    }
}
