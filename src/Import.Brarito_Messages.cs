/*
 * Turns each import row marked with process code "3" into label-message records for an existing
 * PLU and writes them back to that PLU. For each such row, Brarito_3 looks up the main group and
 * the PLU record and reads the label format from the settings. It then builds fixed-width fields
 * from the PLU record and joins them six times, once per scale family (SM500, SM5500, SM100, DPS,
 * merged SM, SM300), each with its own font header, encoded product name, message code and
 * four-hex-digit length. The six records, the trimmed Commodity text and nineteen empty strings go
 * to PLU.EditPLU_Ingrid under the looked-up PLU ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DevComponents.DotNetBar.Validator;
using System.Data.OleDb;

namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Special_Message_Brarito is set to zero on entry, so after the call it holds only the
        /// number of code-3 rows in this table, not a running total across calls.
        /// </summary>
        public void Brarito_3(DataTable Data)
        {
            //*** Initial for Message_2 ***//
            Special_Message_Brarito = 0;
            //*** Initial for Message_2 ***//

            string[] Data_Array_Ignore = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            //*** Batch Query
            for (int i = 0; i < Data.Rows.Count; i++)
            {
                // Process_Code is compared as text, so only the exact string "3" matches; rows
                // with any other code, including " 3", are skipped and not counted.
                if (Data.Rows[i]["Process_Code"].ToString() == "3")
                {
                    // The counter goes up before the PLU record is checked, so rows whose PLU is
                    // not found are still counted even though nothing is written for them.
                    Special_Message_Brarito++;
                    //*** Define Objects 
                    BIN_Generator BIN = new BIN_Generator();
                    // Fresh helper objects are made for every matching row; none of them carries
                    // state from one row to the next within this method.
                    MainGroup MGr = new MainGroup();
                    CharEncoding Ch = new CharEncoding();
                    PLU PLU = new PLU();

                    //*** Get PLU_Data
                    int PLU_Repeated = int.Parse(Data.Rows[i]["PLU"].ToString());
                    // Main_Group and PLU must be integer text, or int.Parse throws a
                    // FormatException and aborts the whole loop, including the rows after this
                    // one.
                    DataTable Main_NoDB = MGr.QueryMainGroup_ID(int.Parse(Data.Rows[i]["Main_Group"].ToString()));
                    // The first cell of the first row is taken as the main group number; an empty
                    // result makes Rows[0] throw instead of skipping the row.
                    int Main_No = int.Parse(Main_NoDB.Rows[0][0].ToString());
                    // The main group code comes back as a string and is parsed to an int so that
                    // it can be zero-padded to four digits further down.
                    int Main_NoCode = int.Parse(MGr.QueryMainGroup_Code(Main_No));
                    //*** Get PLU_Data

                    //*** Get PLU Record
                    int ID_Get = PLU.PLU_ID_Return(Main_No, PLU_Repeated);
                    // The record found by the ID lookup drives every field below; when it has no
                    // rows, the whole message build and the update are skipped for this import
                    // row.
                    DataTable PLU_Result = PLU.QueryPLU_Record(ID_Get);
                    //*** Get PLU Record

                    //*** Load Label Format
                    Setting Setting = new Setting();
                    // The settings table is read again for every matching row, and only its first
                    // row's Label_Format value is used.
                    DataTable Set = Setting.Settings();
                    // Label_Format must be an integer; it is later written as two hex digits, for
                    // example 10 becomes "0A".
                    int Label_Format_Path = int.Parse(Set.Rows[0]["Label_Format"].ToString());
                    //*** Load Label Format

                    //*** Get Array
                    if (PLU_Result.Rows.Count != 0)
                    {
                        // The PLU code is zero-padded to eight digits, for example 42 becomes
                        // "00000042"; this fixed width is what the length sums below count.
                        string Data_Array_PLU = String.Format("{0,8:00000000}", int.Parse(PLU_Result.Rows[0]["PLU_Code"].ToString()));
                        // Status1 depends on the PLU type and the use-by value. Status2 is
                        // computed from it on the next line, so the two calls must stay in this
                        // order.
                        string Status1 = BIN.Status1_Func(PLU_Result.Rows[0]["PLU_Type"].ToString(), int.Parse(PLU_Result.Rows[0]["Use_By_Date"].ToString()));
                        // Status2 is derived from Status1 alone, with a six-character width and
                        // zero format applied to whatever the helper returns.
                        string Status2 = String.Format("{0,6:000000}", BIN.Status2_MessageOnly_Func(Status1));
                        string Data_Array_Name = PLU_Result.Rows[0]["PLU_Commodity"].ToString();
                        // Spaces and percent signs are trimmed off the ends and every dot is
                        // removed before parsing, so "12.50" becomes 1250 and then "00001250". Any
                        // other non-digit character makes int.Parse throw.
                        string Data_Array_Price = String.Format("{0,8:00000000}", int.Parse(PLU_Result.Rows[0]["Unit_Price"].ToString().Trim(new Char[] { ' ', '%' }).Replace(".", "")));
                        // The label format is written as uppercase hex with at least two digits,
                        // for example 255 becomes "FF".
                        string Data_Array_LFormat = String.Format("{0,2:X2}", Label_Format_Path);
                        // The barcode format ID is zero-padded to two digits, for example 5
                        // becomes "05"; the Flag check just below can replace it.
                        string Data_Array_Barcode_Format = String.Format("{0,2:00}", int.Parse(PLU_Result.Rows[0]["Barcode_Format_ID_FK"].ToString()));
                        // The Flag column's text ends up in Bar_Format, and that text is what the
                        // checks against "20" and "22" below compare.
                        string Bar_Format = String.Format("{0:2:00}", PLU_Result.Rows[0]["Flag"].ToString());
                        // A Flag of "20" forces the barcode format field to "08", whatever the
                        // stored format ID was.
                        if (Bar_Format == "20")
                        {
                            Data_Array_Barcode_Format = "08";
                        }
                        // The EAN is parsed as a long, which drops leading zeros, and is
                        // left-aligned in 14 characters. The padding spaces then become zeros, so
                        // 2012345 turns into "20123450000000".
                        string Data_Array_EAN = String.Format("{0, -14}", long.Parse(PLU_Result.Rows[0]["EAN_Data"].ToString()));
                        Data_Array_EAN = Data_Array_EAN.Replace(" ", "0");
                        //*** Check code is end at 20 or not 
                        Data_Array_EAN = Data_Array_EAN.Remove(Data_Array_EAN.Length - 2, 2) + "00";
                        // With Flag "22", the final character becomes "1", so the EAN ends in
                        // "01". The quantity check further down can still overwrite that last
                        // character.
                        if (Bar_Format == "22")
                        {
                            Data_Array_EAN = Data_Array_EAN.Remove(Data_Array_EAN.Length - 1, 1) + "1";
                        }
                        // The main group code becomes four zero-padded digits, for example 7
                        // becomes "0007". The merged record also passes it to Merged_Sections.
                        string Data_Array_Main_Group = String.Format("{0,4:0000}", Main_NoCode);
                        // The sell-by, use-by and packed-by values become four zero-padded digits
                        // each. Non-integer text in any of these columns throws.
                        string Data_Array_Sell_by_Date = String.Format("{0,4:0000}", int.Parse(PLU_Result.Rows[0]["Sell_By_Date"].ToString()));
                        // The sell-by symbol is always "0000" here; it is not read from the PLU
                        // record.
                        string Sell_By_Symbol = String.Format("{0,4:0000}", 0);
                        string Data_Array_Use_by_Date = String.Format("{0,4:0000}", int.Parse(PLU_Result.Rows[0]["Use_By_Date"].ToString()));
                        string Data_Array_Pack_by_Date = String.Format("{0,4:0000}", int.Parse(PLU_Result.Rows[0]["Packed_By_Date"].ToString()));
                        // Quantity and Symbol both come from the PLU type. An empty Quantity adds
                        // nothing to the records, and a non-empty one changes the EAN's last
                        // character below.
                        string Data_Array_Quantity = BIN.Quantity_Func(PLU_Result.Rows[0]["PLU_Type"].ToString());
                        string Data_Array_Symbol = BIN.Symbol_Func(PLU_Result.Rows[0]["PLU_Type"].ToString());
                        // The twelve nutrition fields are fixed: the first is "01" and the other
                        // eleven are "00".
                        string Data_Array_Nutr1 = String.Format("{0,2:00}", 1);
                        string Data_Array_Nutr2 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr3 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr4 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr5 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr6 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr7 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr8 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr9 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr10 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr11 = String.Format("{0,2:00}", 0);
                        string Data_Array_Nutr12 = String.Format("{0,2:00}", 0);
                        //*** Get Array

                        //*** For check Font_Setup exist
                        Scales_Font SF = new Scales_Font();
                        // Get_Fonts is called before any Scales_Font font field is read below, so
                        // the SP and Commodity values used in all six records are read after this
                        // load.
                        SF.Get_Fonts();
                        //*** For check Font_Setup exist

                        //*** Converting Message part ***//

                        //*** Get Name
                        string Name_Mes = Data.Rows[i]["Commodity"].ToString().Trim();

                        //*** Check Qtymode
                        if (Data_Array_Quantity != "")
                        {
                            // A non-empty quantity sets the EAN's last character to "2",
                            // overriding the "1" set for Flag "22". For example, "...00" or
                            // "...01" becomes "...02".
                            Data_Array_EAN = Data_Array_EAN.Remove(Data_Array_EAN.Length - 1, 1) + "2";
                        }

                        //*** Get Processing_Code & Label_Format_Code, for sending bin.
                        string Message_Code_SM500 = "";
                        // The SM500 message code is built from the row's commodity text using the
                        // SM500 font setting. Its length feeds both the record and its length
                        // field.
                        Message_Code_SM500 = BIN.Message_Code_Generator_SM500(Name_Mes, Scales_Font.Font_SM500_SP);

                        // The encoded name is counted as two characters per byte and written as
                        // two hex digits, for example a 24-character encoding gives "0C". The same
                        // encoding is computed again on the next line.
                        string Label_Format_SM500_Input1 = String.Format("{0,2:X2}", Ch.Get_Encoding_SM500(Data_Array_Name).Length / 2);
                        string Label_Format_SM500_Input2 = Ch.Get_Encoding_SM500(Data_Array_Name);

                        // The length field counts characters and halves them to get bytes. The 4
                        // covers this field itself, 20 covers Nutr3 to Nutr12, 2 covers Input1,
                        // and 6 covers "0C" and "0C00". For example, 200 characters gives 100,
                        // written as "0064" once spaces become zeros.
                        string Length_SM500 = String.Format("{0,4:X2}", ((Data_Array_PLU.Length +
                            4 + Status1.Length + Status2.Length + Data_Array_Price.Length + Data_Array_Barcode_Format.Length +
                            Bar_Format.Length + Data_Array_EAN.Length + Data_Array_Main_Group.Length + Data_Array_Sell_by_Date.Length +
                            Sell_By_Symbol.Length + Data_Array_Use_by_Date.Length + Data_Array_Pack_by_Date.Length + Data_Array_Quantity.Length + Data_Array_Symbol.Length +
                            Data_Array_Nutr1.Length + Data_Array_Nutr2.Length + 20 + Scales_Font.Font_SM500_Commodity.Length + 2 + Label_Format_SM500_Input2.Length + Message_Code_SM500.Length +
                            6) / 2)).Replace(" ", "0");

                        // The SM500 record is every field in a fixed order, with the font header,
                        // encoded name and message code near the end. All spaces are stripped from
                        // the joined text before it is stored.
                        string Data_Array = String.Concat(new string[] { Data_Array_PLU, Length_SM500, Status1, Status2, Data_Array_Price, Data_Array_LFormat, Data_Array_Barcode_Format,
                                    Data_Array_EAN, Data_Array_Main_Group, Data_Array_Sell_by_Date,Sell_By_Symbol,Data_Array_Use_by_Date ,Data_Array_Pack_by_Date, Data_Array_Quantity,
                                    Data_Array_Symbol, Data_Array_Nutr1,Data_Array_Nutr2,Data_Array_Nutr3,Data_Array_Nutr4,Data_Array_Nutr5,Data_Array_Nutr6,Data_Array_Nutr7,Data_Array_Nutr8,Data_Array_Nutr9,Data_Array_Nutr10,
                                    Data_Array_Nutr11,Data_Array_Nutr12,Scales_Font.Font_SM500_Commodity,Label_Format_SM500_Input1,Label_Format_SM500_Input2,"0C",Message_Code_SM500,
                                    "0C00"}).Replace(" ", "");
                        //*** Get Processing_Code & Label_Format_Code, for sending bin.

                        //*** Get Processing_Code & Label_Format_Code, for sending bin.
                        string Message_Code_SM5500 = "";
                        // The SM5500 message code uses the SM5500 font setting and the same
                        // commodity text as the SM500 build.
                        Message_Code_SM5500 = BIN.Message_Code_Generator_SM5500(Name_Mes, Scales_Font.Font_SM5500_SP);

                        // Same byte-count rule as for SM500, but applied to the SM5500 encoding of
                        // the PLU record's name.
                        string Label_Format_SM5500_Input1 = String.Format("{0,2:X2}", Ch.Get_Encoding_SM5500(Data_Array_Name).Length / 2);
                        string Label_Format_SM5500_Input2 = Ch.Get_Encoding_SM5500(Data_Array_Name);
                        // Same length sum and formula as for SM500, using the SM5500 font header,
                        // name encoding and message code lengths.
                        string Length_SM5500 = String.Format("{0,4:X2}", ((Data_Array_PLU.Length +
                            4 + Status1.Length + Status2.Length + Data_Array_Price.Length + Data_Array_Barcode_Format.Length +
                            Bar_Format.Length + Data_Array_EAN.Length + Data_Array_Main_Group.Length + Data_Array_Sell_by_Date.Length +
                            Sell_By_Symbol.Length + Data_Array_Use_by_Date.Length + Data_Array_Pack_by_Date.Length + Data_Array_Quantity.Length + Data_Array_Symbol.Length +
                            Data_Array_Nutr1.Length + Data_Array_Nutr2.Length + 20 + Scales_Font.Font_SM5500_Commodity.Length + 2 + Label_Format_SM5500_Input2.Length + Message_Code_SM5500.Length +
                            6) / 2)).Replace(" ", "0");

                        // The SM5500 record is stored in Data_Array_FormNo6 and is passed to the
                        // update in that variable's slot.
                        string Data_Array_FormNo6 = String.Concat(new string[] { Data_Array_PLU, Length_SM5500, Status1, Status2, Data_Array_Price, Data_Array_LFormat, Data_Array_Barcode_Format,
                                    Data_Array_EAN, Data_Array_Main_Group, Data_Array_Sell_by_Date,Sell_By_Symbol,Data_Array_Use_by_Date ,Data_Array_Pack_by_Date, Data_Array_Quantity,
                                    Data_Array_Symbol, Data_Array_Nutr1,Data_Array_Nutr2,Data_Array_Nutr3,Data_Array_Nutr4,Data_Array_Nutr5,Data_Array_Nutr6,Data_Array_Nutr7,Data_Array_Nutr8,Data_Array_Nutr9,Data_Array_Nutr10,
                                    Data_Array_Nutr11,Data_Array_Nutr12,Scales_Font.Font_SM5500_Commodity,Label_Format_SM5500_Input1,Label_Format_SM5500_Input2,"0C",Message_Code_SM5500,
                                    "0C00"}).Replace(" ", "");
                        //*** Get Processing_Code & Label_Format_Code, for sending bin.

                        //*** Get Processing_Code & Label_Format_Code, for sending bin.
                        string Message_Code_SM100 = "";
                        // The SM100 message code uses the SM100 font setting; the fields before it
                        // are shared unchanged with the other families.
                        Message_Code_SM100 = BIN.Message_Code_Generator_SM100(Name_Mes, Scales_Font.Font_SM100_SP);

                        // Same byte-count rule as above, applied to the SM100 encoding of the
                        // product name.
                        string Label_Format_SM100_Input1 = String.Format("{0,2:X2}", Ch.Get_Encoding_SM100(Data_Array_Name).Length / 2);
                        string Label_Format_SM100_Input2 = Ch.Get_Encoding_SM100(Data_Array_Name);
                        // Same length sum as the other families, with the SM100 font header, name
                        // encoding and message code lengths in place.
                        string Length_SM100 = String.Format("{0,4:X2}", ((Data_Array_PLU.Length +
                            4 + Status1.Length + Status2.Length + Data_Array_Price.Length + Data_Array_Barcode_Format.Length +
                            Bar_Format.Length + Data_Array_EAN.Length + Data_Array_Main_Group.Length + Data_Array_Sell_by_Date.Length +
                            Sell_By_Symbol.Length + Data_Array_Use_by_Date.Length + Data_Array_Pack_by_Date.Length + Data_Array_Quantity.Length + Data_Array_Symbol.Length +
                            Data_Array_Nutr1.Length + Data_Array_Nutr2.Length + 20 + Scales_Font.Font_SM100_Commodity.Length + 2 + Label_Format_SM100_Input2.Length + Message_Code_SM100.Length +
                            6) / 2)).Replace(" ", "0");

                        // The SM100 record has the same field order as SM500 and differs only in
                        // its font header, name encoding, message code and length.
                        string Data_Array_SM100 = String.Concat(new string[] { Data_Array_PLU, Length_SM100, Status1, Status2, Data_Array_Price, Data_Array_LFormat, Data_Array_Barcode_Format,
                                    Data_Array_EAN, Data_Array_Main_Group, Data_Array_Sell_by_Date,Sell_By_Symbol,Data_Array_Use_by_Date ,Data_Array_Pack_by_Date, Data_Array_Quantity,
                                    Data_Array_Symbol, Data_Array_Nutr1,Data_Array_Nutr2,Data_Array_Nutr3,Data_Array_Nutr4,Data_Array_Nutr5,Data_Array_Nutr6,Data_Array_Nutr7,Data_Array_Nutr8,Data_Array_Nutr9,Data_Array_Nutr10,
                                    Data_Array_Nutr11,Data_Array_Nutr12,Scales_Font.Font_SM100_Commodity,Label_Format_SM100_Input1,Label_Format_SM100_Input2,"0C",Message_Code_SM100,
                                    "0C00"}).Replace(" ", "");
                        //*** Get Processing_Code & Label_Format_Code, for sending bin.

                        //*** Get Processing_Code & Label_Format_Code, for sending bin.
                        string Message_Code_DPS = "";
                        // The DPS message code uses the DPS font setting.
                        Message_Code_DPS = BIN.Message_Code_Generator_DPS(Name_Mes, Scales_Font.Font_DPS_SP);
                        // Same byte-count rule as above, applied to the DPS encoding of the
                        // product name.
                        string Label_Format_DPS_Input1 = String.Format("{0,2:X2}", Ch.Get_Encoding_DPS(Data_Array_Name).Length / 2);
                        string Label_Format_DPS_Input2 = Ch.Get_Encoding_DPS(Data_Array_Name);
                        // Same length sum as the other families, built from the DPS-specific
                        // parts.
                        string Length_DPS = String.Format("{0,4:X2}", ((Data_Array_PLU.Length +
                            4 + Status1.Length + Status2.Length + Data_Array_Price.Length + Data_Array_Barcode_Format.Length +
                            Bar_Format.Length + Data_Array_EAN.Length + Data_Array_Main_Group.Length + Data_Array_Sell_by_Date.Length +
                            Sell_By_Symbol.Length + Data_Array_Use_by_Date.Length + Data_Array_Pack_by_Date.Length + Data_Array_Quantity.Length + Data_Array_Symbol.Length +
                            Data_Array_Nutr1.Length + Data_Array_Nutr2.Length + 20 + Scales_Font.Font_DPS_Commodity.Length + 2 + Label_Format_DPS_Input2.Length + Message_Code_DPS.Length +
                            6) / 2)).Replace(" ", "0");

                        // The DPS record keeps the shared field order, with the DPS font header
                        // and encodings.
                        string Data_Array_DPS = String.Concat(new string[] { Data_Array_PLU, Length_DPS, Status1, Status2, Data_Array_Price, Data_Array_LFormat, Data_Array_Barcode_Format,
                                    Data_Array_EAN, Data_Array_Main_Group, Data_Array_Sell_by_Date,Sell_By_Symbol,Data_Array_Use_by_Date ,Data_Array_Pack_by_Date, Data_Array_Quantity,
                                    Data_Array_Symbol, Data_Array_Nutr1,Data_Array_Nutr2,Data_Array_Nutr3,Data_Array_Nutr4,Data_Array_Nutr5,Data_Array_Nutr6,Data_Array_Nutr7,Data_Array_Nutr8,Data_Array_Nutr9,Data_Array_Nutr10,
                                    Data_Array_Nutr11,Data_Array_Nutr12,Scales_Font.Font_DPS_Commodity,Label_Format_DPS_Input1,Label_Format_DPS_Input2,"0C",Message_Code_DPS,
                                    "0C00"}).Replace(" ", "");
                        //*** Get Processing_Code & Label_Format_Code, for sending bin.

                        //*** Get Processing_Code & Label_Format_Code, for sending bin.
                        string Message_Code_SM_Merged = "";
                        // The merged variant reads the Font_MS font settings rather than a font
                        // field named after a single model.
                        Message_Code_SM_Merged = BIN.Message_Code_Generator_SM_Merged(Name_Mes, Scales_Font.Font_MS_SP);

                        // Same byte-count rule as above, applied to the merged encoding of the
                        // product name.
                        string Label_Format_SM_Merged_Input1 = String.Format("{0,2:X2}", Ch.Get_Encoding_SM_Merged(Data_Array_Name).Length / 2);
                        string Label_Format_SM_Merged_Input2 = Ch.Get_Encoding_SM_Merged(Data_Array_Name);
                        // The sum still counts Data_Array_PLU.Length as the first field, even
                        // though the merged record below starts with the output of
                        // Merged_Sections.
                        string Length_SM_Merged = String.Format("{0,4:X2}", ((Data_Array_PLU.Length +
                            4 + Status1.Length + Status2.Length + Data_Array_Price.Length + Data_Array_Barcode_Format.Length +
                            Bar_Format.Length + Data_Array_EAN.Length + Data_Array_Main_Group.Length + Data_Array_Sell_by_Date.Length +
                            Sell_By_Symbol.Length + Data_Array_Use_by_Date.Length + Data_Array_Pack_by_Date.Length + Data_Array_Quantity.Length + Data_Array_Symbol.Length +
                            Data_Array_Nutr1.Length + Data_Array_Nutr2.Length + 20 + Scales_Font.Font_MS_Commodity.Length + 2 + Label_Format_SM_Merged_Input2.Length + Message_Code_SM_Merged.Length +
                            6) / 2)).Replace(" ", "0");

                        // The merged record is the only variant whose first field comes from
                        // Merged_Sections(PLU, main group) instead of the padded PLU code. The
                        // rest follows the shared order.
                        string Data_Array_SM_Merged = String.Concat(new string[] { BIN.Merged_Sections(Data_Array_PLU, Data_Array_Main_Group), Length_SM_Merged, Status1, Status2, Data_Array_Price, Data_Array_LFormat, Data_Array_Barcode_Format,
                                    Data_Array_EAN, Data_Array_Main_Group, Data_Array_Sell_by_Date,Sell_By_Symbol,Data_Array_Use_by_Date ,Data_Array_Pack_by_Date, Data_Array_Quantity,
                                    Data_Array_Symbol, Data_Array_Nutr1,Data_Array_Nutr2,Data_Array_Nutr3,Data_Array_Nutr4,Data_Array_Nutr5,Data_Array_Nutr6,Data_Array_Nutr7,Data_Array_Nutr8,Data_Array_Nutr9,Data_Array_Nutr10,
                                    Data_Array_Nutr11,Data_Array_Nutr12,Scales_Font.Font_MS_Commodity,Label_Format_SM_Merged_Input1,Label_Format_SM_Merged_Input2,"0C",Message_Code_SM_Merged,
                                    "0C00"}).Replace(" ", "");
                        //*** Get Processing_Code & Label_Format_Code, for sending bin.

                        //*** Get Processing_Code & Label_Format_Code, for sending bin.
                        string Message_Code_SM300 = "";
                        // The SM300 message code uses the SM300 font setting.
                        Message_Code_SM300 = BIN.Message_Code_Generator_SM300(Name_Mes, Scales_Font.Font_SM300_SP);

                        // Same byte-count rule as above, applied to the SM300 encoding of the
                        // product name.
                        string Label_Format_SM300_Input1 = String.Format("{0,2:X2}", Ch.Get_Encoding_SM300(Data_Array_Name).Length / 2);
                        string Label_Format_SM300_Input2 = Ch.Get_Encoding_SM300(Data_Array_Name);
                        // Same length sum as the other families, built from the SM300-specific
                        // parts.
                        string Length_SM300 = String.Format("{0,4:X2}", ((Data_Array_PLU.Length +
                            4 + Status1.Length + Status2.Length + Data_Array_Price.Length + Data_Array_Barcode_Format.Length +
                            Bar_Format.Length + Data_Array_EAN.Length + Data_Array_Main_Group.Length + Data_Array_Sell_by_Date.Length +
                            Sell_By_Symbol.Length + Data_Array_Use_by_Date.Length + Data_Array_Pack_by_Date.Length + Data_Array_Quantity.Length + Data_Array_Symbol.Length +
                            Data_Array_Nutr1.Length + Data_Array_Nutr2.Length + 20 + Scales_Font.Font_SM300_Commodity.Length + 2 + Label_Format_SM300_Input2.Length + Message_Code_SM300.Length +
                            6) / 2)).Replace(" ", "0");

                        // This is the last record built. The update call that follows passes the
                        // six records in the order SM100, SM300, SM5500, SM500, DPS, merged, so
                        // their argument positions must match EditPLU_Ingrid.
                        string Data_Array_SM300 = String.Concat(new string[] { Data_Array_PLU, Length_SM300, Status1, Status2, Data_Array_Price, Data_Array_LFormat, Data_Array_Barcode_Format,
                                    Data_Array_EAN, Data_Array_Main_Group, Data_Array_Sell_by_Date,Sell_By_Symbol,Data_Array_Use_by_Date ,Data_Array_Pack_by_Date, Data_Array_Quantity,
                                    Data_Array_Symbol, Data_Array_Nutr1,Data_Array_Nutr2,Data_Array_Nutr3,Data_Array_Nutr4,Data_Array_Nutr5,Data_Array_Nutr6,Data_Array_Nutr7,Data_Array_Nutr8,Data_Array_Nutr9,Data_Array_Nutr10,
                                    Data_Array_Nutr11,Data_Array_Nutr12,Scales_Font.Font_SM300_Commodity,Label_Format_SM300_Input1,Label_Format_SM300_Input2,"0C",Message_Code_SM300,
                                    "0C00"}).Replace(" ", "");
                        //*** Get Processing_Code & Label_Format_Code, for sending bin.

                        //*** Update
                        int PLU_Result_Final = PLU.EditPLU_Ingrid(ID_Get, Name_Mes, Data_Array_Ignore[0], Data_Array_Ignore[1], Data_Array_Ignore[2], Data_Array_Ignore[3],
                            Data_Array_Ignore[4], Data_Array_Ignore[5], Data_Array_Ignore[6], Data_Array_Ignore[7], Data_Array_Ignore[8], Data_Array_Ignore[9], Data_Array_Ignore[10],
                            Data_Array_Ignore[11], Data_Array_Ignore[12], Data_Array_Ignore[13], Data_Array_Ignore[14], Data_Array_Ignore[15], Data_Array_Ignore[16], Data_Array_Ignore[17],
                            Data_Array_Ignore[18], Data_Array_SM100, Data_Array_SM300, Data_Array_FormNo6, Data_Array, Data_Array_DPS, Data_Array_SM_Merged);

                        //*** Update
                    }

                    //*** Get Array
                }
            }
        }
    }
}
