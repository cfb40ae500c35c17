/*
 * Turns imported command-file rows into stored ingredient records for PLUs. Each run of
 * consecutive rows with process code 8 forms one block: its first row names the PLU and main
 * group, and the Commodity text of every row in it becomes an ingredient line. For each block the
 * PLU is resolved through its main group, and its stored record and the global settings are read.
 * Fixed-width decimal and hex fields are then built and joined into one command string per scale
 * model (SM500, SM5500, SM100, DPS, SM_Merged, SM300). The ingredient texts, special message and
 * all six strings are saved together through PLU.EditPLU_Ingrid. The Ingredients array and the
 * loop index i are shared between blocks, so the inner while loop and the reset at the end must
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;


namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Walks the rows of Data and skips rows whose Process_Code is not 8. It returns 1 whenever
        /// it completes; nothing here catches, so a parse or lookup failure reaches the caller as
        /// an exception.
        /// </summary>
        public int Add_Brarito_Ingrdients(DataTable Data)
        {
            // Ingredeint_Count is a class field. It is reset here and raised once for each row
            // that starts a process-code-8 block. When the PLU has no stored record the block is
            // not consumed, so each of its rows counts on its own.
            Ingredeint_Count = 0;
            // Nineteen slots, one per ingredient line saved with the PLU. The array is shared by
            // all blocks and is blanked again after each save.
            string[] Ingredients = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            for(int i=0;i<Data.Rows.Count;i++)                                                      //Data.Rows.Count, total records count in CMD File
            {
                // j counts every row of the current block, including rows past the nineteenth that
                // get no slot.
                int j = 0;
                if (Data.Rows[i]["Process_Code"].ToString() == "8")                                 //If processcode==8, it is related to Ingredient Section
                {
                    //Declare Needed Classes
                    Ingredeint_Count++;
                    BIN_Generator Generator = new BIN_Generator();                                  //To Create Yamato Command words
                    MainGroup GP = new MainGroup();                                                 //To find main group NO.
                    CharEncoding Char_Encoding = new CharEncoding();                                //To encode the commodity names and SP message and Ingredients
                    PLU Plu = new PLU();                                                            //To handle PLU Id.
                                                                                                    //Finding the PLU_ID
                    int PLU = Int32.Parse(Data.Rows[i]["PLU"].ToString());                          //PLU NO. of imported data in CMD File
                    // The Main_Group column holds a group number. Its table ID is taken from the
                    // first cell of the first returned row, so a number with no matching group
                    // throws at Rows[0].
                    DataTable Main_Group_Data = GP.QueryMainGroup_ID(Int32.Parse(Data.Rows[i]["Main_Group"].ToString()));
                    int Main_Group_ID = Int32.Parse(Main_Group_Data.Rows[0][0].ToString());         //Main Group ID in Main_Group Table
                    // The group's code, not its ID, later becomes the four-digit Unit_Weight
                    // field.
                    int Main_Group_Code = Int32.Parse(GP.QueryMainGroup_Code(Main_Group_ID));       //Main Group code in Main_Group Table
                    // The lookup takes both the main group ID and the PLU number from the row.
                    int PLU_ID = Plu.PLU_ID_Return(Main_Group_ID, PLU);                             //To get the PLU ID from business layer
                                                                                                    //Call Needed DataTables
                    DataTable PLUs = Plu.QueryPLU_Record(PLU_ID);
                    //Preparing except ingredeints part
                    Setting h = new Setting();
                    // Only the first settings row is read. Its Label_Format becomes a two-digit
                    // hex field, so 10 gives 0A.
                    DataTable Settings = h.Settings();
                    int Consumer_Label_Format = Int32.Parse(Settings.Rows[0]["Label_Format"].ToString());
                    // Parsed like the label format; a non-numeric value throws here.
                    int Ingredient_Font = Int32.Parse(Settings.Rows[0]["Font_Ingrdeint"].ToString());
                    // With no stored PLU the block is neither consumed nor saved, and the outer
                    // loop only moves on to the next row.
                    if (PLUs.Rows.Count != 0)
                    {
                        // PLU_Code is the numeric code zero-padded to eight digits, so 123 becomes
                        // 00000123.
                        string PLU_Code = string.Format("{0,8:00000000}", Int32.Parse(PLUs.Rows[0]["PLU_Code"].ToString()));                                                        //PLU Code
                        // Status_1 depends on PLU_Type and Use_By_Date. It also feeds Status_2, so
                        // it must be built first.
                        string Status_1 = Generator.Status1_Func(PLUs.Rows[0]["PLU_Type"].ToString(), Int32.Parse(PLUs.Rows[0]["Use_By_Date"].ToString()));                        //Status 1
                        // This Status_2 is for a record without a special message. It is replaced
                        // below when a message is present.
                        string Status_2 = string.Format("{0,6:000000}", Generator.Status2_Ingrd_Func(Status_1));                                                                    //Status 2
                        // The commodity name is encoded separately for each model further down.
                        string Commodity = PLUs.Rows[0]["PLU_Commodity"].ToString();                                                                                                //Commodity Name
                        // The price text loses surrounding spaces and percent signs and every dot,
                        // then is padded to eight digits: 12.50 becomes 1250 and then 00001250.
                        // Any other non-digit character makes int.Parse throw.
                        string Unit_Price = string.Format("{0,8:00000000}", int.Parse(PLUs.Rows[0]["Unit_Price"].ToString().Trim(new Char[] { ' ', '%' }).Replace(".","")));       //Unit Price
                        //Label Format
                        string Label_Format = string.Format("{0,2:X2}", Consumer_Label_Format);
                        //Barcode Format of the PLU
                        string Barcode_Format = string.Format("{0,2:00}", Int32.Parse(PLUs.Rows[0]["Barcode_Format_ID_FK"].ToString()));
                        //EAN Data
                        string Flag = string.Format("{0:2:00}", PLUs.Rows[0]["Flag"].ToString());
                        ////Determine Barcode Format when PLU flag is it 's 20
                        if (Flag == "20")
                        {
                            // Flag was passed to string.Format as a string, and a string ignores
                            // the format spec, so these checks compare the raw Flag column text.
                            // Flag 20 forces barcode format 08.
                            Barcode_Format = "08";
                        }
                        // The EAN number is left-aligned in 14 columns, so a shorter number is
                        // followed by spaces: 2012345 gives 2012345 plus seven spaces.
                        string EAN_Data = string.Format("{0, -14}", long.Parse(PLUs.Rows[0]["EAN_Data"].ToString()));
                        // The padding spaces become zeros, giving 20123450000000. The next step
                        // then overwrites the last two digits with 00, whatever they were.
                        EAN_Data = EAN_Data.Replace(" ", "0");
                        //For UPC-E =>Method 3 PCs
                        EAN_Data = EAN_Data.Remove((EAN_Data.Length - 2), 2) + "00";
                        // Flag 22 sets the final EAN digit to 1.
                        if (Flag == "22")
                        {
                            EAN_Data = EAN_Data.Remove((EAN_Data.Length - 1), 1) + "1";
                        }
                        //Unit Weight
                        string Unit_Weight = string.Format("{0,4:0000}", Main_Group_Code);                                                                                      //Unit Weight, should find the main group code to be self dependent to main group numbers
                        //Sell By Date
                        string Sell_By_Date = string.Format("{0,4:0000}", Int32.Parse(PLUs.Rows[0]["Sell_By_Date"].ToString()));                                               //Sell By Date, the way we use to have sell by date
                        //Tare, it will be defined later on read-sections, and it is defualt, here willl be 0000
                        string Tare = string.Format("{0,4:0000}", 0);
                        //Cooking By Date, this should read from Use_by_date, when user set it, default value will be 000000
                        string Use_By_Date = string.Format("{0,4:0000}", Int32.Parse(PLUs.Rows[0]["Use_By_Date"].ToString()));
                        //Packed By Date
                        string Packed_By_Date = string.Format("{0,4:0000}", Int32.Parse(PLUs.Rows[0]["Packed_By_Date"].ToString()));
                        //Determine Quantity, SelfDependent
                        string Quantity = Generator.Quantity_Func(PLUs.Rows[0]["PLU_Type"].ToString());
                        // Quantity and Symbol both come from PLU_Type. Their lengths can vary, and
                        // both lengths are counted into every length field below.
                        string Symbol = Generator.Symbol_Func(PLUs.Rows[0]["PLU_Type"].ToString());
                        //HACCP, it will be defined later on read-sections, and defualt value will be 00
                        string Haccp_No = string.Format("{0,2:00}", 0);
                        //Line2No, every sentence matches with line2No, initial it with 1
                        string Line2_No = string.Format("{0,2:00}", 1);
                        //Read Only
                        string Read_Only = string.Format("{0,2:00}",0);
                        //Count
                        string Count1 = string.Format("{0,2:00}",0);
                        //Flag2
                        string Ingrdeint_Message = string.Format("{0,2:00}",0);
                        string Flag2 = string.Format("{0,2:00}", 0);
                        string Flag3 = string.Format("{0,2:00}", 0);
                        string Flag4 = string.Format("{0,2:00}", 0);
                        string Flag5 = string.Format("{0,2:00}", 0);
                        string Flag6 = string.Format("{0,2:00}", 0);
                        // This runs after the flag-22 step, so a PLU with a non-empty Quantity
                        // ends its EAN with 2 even when its flag is 22.
                        if (Quantity != "")
                        {
                            EAN_Data = EAN_Data.Remove((EAN_Data.Length - 1), 1) + "2";
                        }
                        //Ingrdient 
                        //For improving Program speed and decreasing the row length of counter in Main_Frm.cs, this part
                        //is required so much. This part is defined to determine ingredients and their numbers 
                        Scales_Font Set_Font = new Scales_Font();
                        // Get_Fonts is called before any static Scales_Font font member is read
                        // below.
                        Set_Font.Get_Fonts();
                        string SP_Message = PLUs.Rows[0]["SP_Message"].ToString();
                        // The SP font codes stay empty unless a special message is present, so an
                        // absent message adds nothing to the records or their length sums.
                        string Font_Code_Generate_SM500_SP = "";
                        string Font_Code_Generate_SM300_SP = "";
                        string Font_Code_Generate_SM100_SP = "";
                        string Font_Code_Generate_SM5500_SP = "";
                        string Font_Code_Generate_DPS_SP = "";
                        string Font_Code_Generate_SM_Merged_SP = "";
                        // The loop advances the outer index i itself, so every ingredient row of
                        // the block is consumed here and the for loop's i++ then skips the row that
                        // ended the block; the first 19 rows fill the array's 19 slots.
                        while (Data.Rows[i]["Process_Code"].ToString() == "8")
                        {
                            //This part is for determining ingredients
                            //1. Reading ingrdeints data row by row in Switch_in file
                            //2. Making for loop for reading all commodities before reaching the definition of process code. It is possible to read 19 ingredeints in each part
                            string C1 = Data.Rows[i]["Commodity"].ToString().Trim();
                            // Rows past the nineteenth are still consumed, but their text is
                            // dropped.
                            if (j < Ingredients.Length)
                            {
                                Ingredients[j] = C1.Trim();
                            }
                            j++;
                            // Advancing the shared index here is what moves the outer loop past
                            // the block.
                            i++;
                            // Stops at the end of the table so the next while test does not read
                            // past the last row.
                            if (!(i < Data.Rows.Count)) break;
                        }
                        string[] Ingredients_Signer_9;
                        // Ingredients_Split and then Ingredients_Arrange turn the raw texts into
                        // the ingredient lines. The save below reads entries 0 to 18, so
                        // Ingredients_Text must hold at least 19 entries.
                        Ingredients_Signer_9 = Ingredients_Split(Ingredients);
                        string[] Ingredients_Text = Ingredients_Arrange(Ingredients_Signer_9);
                        // Only a message that is exactly one space counts as none. Any other
                        // value, including an empty string, takes this branch.
                        if (SP_Message != " ")                                           //If Special Message (SP) is true
                        {
                            // With a message, the status field switches to the message variant and
                            // the HACCP number becomes 01. Each model's message code ends with the
                            // 0C marker.
                            Status_2 = string.Format("{0,6:000000}", Generator.Status2_Message_Func(Status_1));
                            Haccp_No = string.Format("{0,2:00}", 1);
                            Font_Code_Generate_SM500_SP = Generator.Message_Code_Generator_SM500(SP_Message, Scales_Font.Font_SM500_SP) + "0C";
                            Font_Code_Generate_SM300_SP = Generator.Message_Code_Generator_SM300(SP_Message, Scales_Font.Font_SM300_SP) + "0C";
                            Font_Code_Generate_SM100_SP = Generator.Message_Code_Generator_SM100(SP_Message, Scales_Font.Font_SM100_SP) + "0C";
                            Font_Code_Generate_SM5500_SP = Generator.Message_Code_Generator_SM5500(SP_Message, Scales_Font.Font_SM5500_SP) + "0C";
                            Font_Code_Generate_DPS_SP = Generator.Message_Code_Generator_DPS(SP_Message, Scales_Font.Font_DPS_SP) + "0C";
                            Font_Code_Generate_SM_Merged_SP = Generator.Message_Code_Generator_SM_Merged(SP_Message, Scales_Font.Font_MS_SP) + "0C";
                        }
                        //For every count(i) we should reset ingredeint strings because string concatanetion is repetitive
                        string Font_Code_Generate_SM500_Ingrd = "";
                        // Reset for every block so codes from one PLU never carry into the next.
                        string Font_Code_Generate_SM5500_Ingrd = "";
                        string Font_Code_Generate_SM100_Ingrd = "";
                        string Font_Code_Generate_DPS_Ingrd = "";
                        string Font_Code_Generate_SM_Merged_Ingrd = "";
                        string Font_Code_Generate_SM300_Ingrd = "";
                        // Each model uses its own generator and font code for the same arranged
                        // ingredient text.
                        Font_Code_Generate_SM500_Ingrd = Generator.Ingrident_Code_Generator_SM500(Ingredients_Text, Scales_Font.Font_SM500_Ingrd);
                        // Font_Count is the encoded commodity's byte count as two hex digits: 24
                        // hex characters give 12, written 0C.
                        string Font_Count_SM500 = string.Format("{0,2:X2}", Char_Encoding.Get_Encoding_SM500(Commodity).Length / 2);
                        string Commodity_Encoding_SM500 = Char_Encoding.Get_Encoding_SM500(Commodity);
                        // The length field gives the record size in bytes. The sum adds the hex
                        // characters of every part, plus 4 for this field itself. It adds 20 for
                        // Read_Only, the seven Count1 copies, Ingrdeint_Message and the two single
                        // zeros. It also counts the commodity font code plus its two-digit count,
                        // and 6 for the 0C, 0C and 00 markers, then halves the total. A sum of 300
                        // gives 150, formatted as two spaces plus 96 and padded to 0096.
                        string L_SM500 = string.Format("{0,4:X2}", ((PLU_Code.Length + 4 + Status_1.Length + Status_2.Length + Unit_Price.Length + Barcode_Format.Length + Flag.Length + EAN_Data.Length + Unit_Weight.Length + Sell_By_Date.Length + Tare.Length + Use_By_Date.Length + Packed_By_Date.Length + Quantity.Length + Symbol.Length + Haccp_No.Length + Line2_No.Length + 20 + (Scales_Font.Font_SM500_Commodity.Length + 2) + Commodity_Encoding_SM500.Length + Font_Code_Generate_SM500_Ingrd.Length + Font_Code_Generate_SM500_SP.Length + 6) / 2)).Replace(" ", "0");
                        // The argument order here sets the record layout. The final Replace drops
                        // every space anywhere in the string, including any inside encoded text.
                        string BIN_SM500 = string.Concat(PLU_Code,L_SM500,Status_1,Status_2,Unit_Price,Label_Format,Barcode_Format,EAN_Data,Unit_Weight,Sell_By_Date,Tare,Use_By_Date,Packed_By_Date,Quantity,Symbol,
                            Haccp_No, Line2_No, Read_Only,Count1,Count1,Count1,Count1, Count1, Count1, Ingrdeint_Message, Count1, "0", "0",Scales_Font.Font_SM500_Commodity, Font_Count_SM500, Commodity_Encoding_SM500,
                            "0C",Font_Code_Generate_SM500_Ingrd,"0C",Font_Code_Generate_SM500_SP,"00").Replace(" ","");
                        ////Generat Ingrdient (SM5500 Font)
                        Font_Code_Generate_SM5500_Ingrd = Generator.Ingrident_Code_Generator_SM5500(Ingredients_Text, Scales_Font.Font_SM5500_Ingrd);
                        string Font_Count_SM5500 = string.Format("{0,2:X2}", Char_Encoding.Get_Encoding_SM5500(Commodity).Length / 2);
                        string Commodity_Encoding_SM5500 = Char_Encoding.Get_Encoding_SM5500(Commodity);
                        // Same layout and length rule as SM500, with the SM5500 font codes and
                        // encoding. A field added to one model's Concat has to be added to its
                        // length sum too.
                        string L_SM5500 = string.Format("{0,4:X2}", ((PLU_Code.Length + 4 + Status_1.Length + Status_2.Length + Unit_Price.Length + Barcode_Format.Length + Flag.Length + EAN_Data.Length + Unit_Weight.Length + Sell_By_Date.Length + Tare.Length + Use_By_Date.Length + Packed_By_Date.Length + Quantity.Length + Symbol.Length + Haccp_No.Length + Line2_No.Length + 20 + (Scales_Font.Font_SM5500_Commodity.Length + 2) + Commodity_Encoding_SM5500.Length + Font_Code_Generate_SM5500_Ingrd.Length + Font_Code_Generate_SM5500_SP.Length + 6) / 2)).Replace(" ", "0");
                        string BIN_SM5500 = string.Concat(PLU_Code, L_SM5500, Status_1, Status_2, Unit_Price, Label_Format, Barcode_Format, EAN_Data, Unit_Weight, Sell_By_Date, Tare, Use_By_Date, Packed_By_Date, Quantity, Symbol,
                            Haccp_No, Line2_No, Read_Only, Count1, Count1, Count1, Count1, Count1, Count1, Ingrdeint_Message, Count1, "0", "0", Scales_Font.Font_SM5500_Commodity, Font_Count_SM5500, Commodity_Encoding_SM5500,
                            "0C", Font_Code_Generate_SM5500_Ingrd, "0C", Font_Code_Generate_SM5500_SP, "00").Replace(" ", "");
                        ////Generate Ingrdient (SM100 Font)
                        Font_Code_Generate_SM100_Ingrd = Generator.Ingrident_Code_Generator_SM100(Ingredients_Text, Scales_Font.Font_SM100_Ingrd);
                        string Font_Count_SM100 = string.Format("{0,2:X2}", Char_Encoding.Get_Encoding_SM100(Commodity).Length / 2);
                        string Commodity_Encoding_SM100 = Char_Encoding.Get_Encoding_SM100(Commodity);
                        // Same length rule, with the SM100 commodity font and encodings.
                        string L_SM100 = string.Format("{0,4:X2}", ((PLU_Code.Length + 4 + Status_1.Length + Status_2.Length + Unit_Price.Length + Barcode_Format.Length + Flag.Length + EAN_Data.Length + Unit_Weight.Length + Sell_By_Date.Length + Tare.Length + Use_By_Date.Length + Packed_By_Date.Length + Quantity.Length + Symbol.Length + Haccp_No.Length + Line2_No.Length + 20 + (Scales_Font.Font_SM100_Commodity.Length + 2) + Commodity_Encoding_SM100.Length + Font_Code_Generate_SM100_Ingrd.Length + Font_Code_Generate_SM100_SP.Length + 6) / 2)).Replace(" ", "0");
                        string BIN_SM100 = string.Concat(PLU_Code, L_SM100, Status_1, Status_2, Unit_Price, Label_Format, Barcode_Format, EAN_Data, Unit_Weight, Sell_By_Date, Tare, Use_By_Date, Packed_By_Date, Quantity, Symbol,
                            Haccp_No, Line2_No, Read_Only, Count1, Count1, Count1, Count1, Count1, Count1, Ingrdeint_Message, Count1, "0", "0", Scales_Font.Font_SM100_Commodity, Font_Count_SM100, Commodity_Encoding_SM100,
                            "0C", Font_Code_Generate_SM100_Ingrd, "0C", Font_Code_Generate_SM100_SP, "00").Replace(" ", "");
                        ////Generate Ingrdient (DPS Font)
                        Font_Code_Generate_DPS_Ingrd = Generator.Ingrident_Code_Generator_DPS(Ingredients_Text, Scales_Font.Font_DPS_Ingrd);
                        string Font_Count_DPS = string.Format("{0,2:X2}", Char_Encoding.Get_Encoding_DPS(Commodity).Length / 2);
                        string Commodity_Encoding_DPS = Char_Encoding.Get_Encoding_DPS(Commodity);
                        // Same length rule, with the DPS commodity font and encodings.
                        string L_DPS = string.Format("{0,4:X2}", ((PLU_Code.Length + 4 + Status_1.Length + Status_2.Length + Unit_Price.Length + Barcode_Format.Length + Flag.Length + EAN_Data.Length + Unit_Weight.Length + Sell_By_Date.Length + Tare.Length + Use_By_Date.Length + Packed_By_Date.Length + Quantity.Length + Symbol.Length + Haccp_No.Length + Line2_No.Length + 20 + (Scales_Font.Font_DPS_Commodity.Length + 2) + Commodity_Encoding_DPS.Length + Font_Code_Generate_DPS_Ingrd.Length + Font_Code_Generate_DPS_SP.Length + 6) / 2)).Replace(" ", "0");
                        string BIN_DPS = string.Concat(PLU_Code, L_DPS, Status_1, Status_2, Unit_Price, Label_Format, Barcode_Format, EAN_Data, Unit_Weight, Sell_By_Date, Tare, Use_By_Date, Packed_By_Date, Quantity, Symbol,
                            Haccp_No, Line2_No, Read_Only, Count1, Count1, Count1, Count1, Count1, Count1, Ingrdeint_Message, Count1, "0", "0", Scales_Font.Font_DPS_Commodity, Font_Count_DPS, Commodity_Encoding_DPS,
                            "0C", Font_Code_Generate_DPS_Ingrd, "0C", Font_Code_Generate_DPS_SP, "00").Replace(" ", "");
                        ////Generate Ingrdient (SM_Merged Font)
                        Font_Code_Generate_SM_Merged_Ingrd = Generator.Ingrident_Code_Generator_SM_Merged(Ingredients_Text, Scales_Font.Font_MS_Ingrd);
                        string Font_Count_SM_Merged = string.Format("{0,2:X2}", Char_Encoding.Get_Encoding_SM_Merged(Commodity).Length / 2);
                        string Commodity_Encoding_SM_Merged = Char_Encoding.Get_Encoding_SM_Merged(Commodity);
                        string L_SM_Merged = string.Format("{0,4:X2}", ((PLU_Code.Length + 4 + Status_1.Length + Status_2.Length + Unit_Price.Length + Barcode_Format.Length + Flag.Length + EAN_Data.Length + Unit_Weight.Length + Sell_By_Date.Length + Tare.Length + Use_By_Date.Length + Packed_By_Date.Length + Quantity.Length + Symbol.Length + Haccp_No.Length + Line2_No.Length + 20 + (Scales_Font.Font_MS_Commodity.Length + 2) + Commodity_Encoding_SM_Merged.Length + Font_Code_Generate_SM_Merged_Ingrd.Length + Font_Code_Generate_SM_Merged_SP.Length + 6) / 2)).Replace(" ", "0");
                        // The merged record opens with Generator.Merged_Sections(PLU_Code,
                        // Unit_Weight) where the other models start with PLU_Code; the rest of the
                        // layout matches.
                        string BIN_SM_Merged = string.Concat(Generator.Merged_Sections(PLU_Code, Unit_Weight), L_SM_Merged, Status_1, Status_2, Unit_Price, Label_Format, Barcode_Format, EAN_Data, Unit_Weight, Sell_By_Date, Tare, Use_By_Date, Packed_By_Date, Quantity, Symbol,
                            Haccp_No, Line2_No, Read_Only, Count1, Count1, Count1, Count1, Count1, Count1, Ingrdeint_Message, Count1, "0", "0", Scales_Font.Font_MS_Commodity, Font_Count_SM_Merged, Commodity_Encoding_SM_Merged,
                            "0C", Font_Code_Generate_SM_Merged_Ingrd, "0C", Font_Code_Generate_SM_Merged_SP, "00").Replace(" ", "");
                        ////Generate Ingrdient (SM300 Font)
                        Font_Code_Generate_SM300_Ingrd = Generator.Ingrident_Code_Generator_SM300(Ingredients_Text, Scales_Font.Font_SM300_Ingrd);
                        string Font_Count_SM300 = string.Format("{0,2:X2}", Char_Encoding.Get_Encoding_SM300(Commodity).Length / 2);
                        string Commodity_Encoding_SM300 = Char_Encoding.Get_Encoding_SM300(Commodity);
                        // Same length rule, with the SM300 commodity font and encodings.
                        string L_SM300 = string.Format("{0,4:X2}", ((PLU_Code.Length + 4 + Status_1.Length + Status_2.Length + Unit_Price.Length + Barcode_Format.Length + Flag.Length + EAN_Data.Length + Unit_Weight.Length + Sell_By_Date.Length + Tare.Length + Use_By_Date.Length + Packed_By_Date.Length + Quantity.Length + Symbol.Length + Haccp_No.Length + Line2_No.Length + 20 + (Scales_Font.Font_SM300_Commodity.Length + 2) + Commodity_Encoding_SM300.Length + Font_Code_Generate_SM300_Ingrd.Length + Font_Code_Generate_SM300_SP.Length + 6) / 2)).Replace(" ", "0");
                        string BIN_SM300 = string.Concat(PLU_Code, L_SM300, Status_1, Status_2, Unit_Price, Label_Format, Barcode_Format, EAN_Data, Unit_Weight, Sell_By_Date, Tare, Use_By_Date, Packed_By_Date, Quantity, Symbol,
                            Haccp_No, Line2_No, Read_Only, Count1, Count1, Count1, Count1, Count1, Count1, Ingrdeint_Message, Count1, "0", "0", Scales_Font.Font_SM300_Commodity, Font_Count_SM300, Commodity_Encoding_SM300,
                            "0C", Font_Code_Generate_SM300_Ingrd, "0C", Font_Code_Generate_SM300_SP, "00").Replace(" ", "");
                        // Saves the message, the nineteen arranged ingredient lines and all six
                        // model records for PLU_ID in one call.
                        int Return_Type = Plu.EditPLU_Ingrid(PLU_ID,SP_Message,Ingredients_Text[0],Ingredients_Text[1],Ingredients_Text[2],Ingredients_Text[3],
                                        Ingredients_Text[4],Ingredients_Text[5],Ingredients_Text[6],Ingredients_Text[7],Ingredients_Text[8],Ingredients_Text[9],
                                        Ingredients_Text[10],Ingredients_Text[11],Ingredients_Text[12],Ingredients_Text[13],Ingredients_Text[14],Ingredients_Text[15],
                                        Ingredients_Text[16],Ingredients_Text[17],Ingredients_Text[18],BIN_SM100,BIN_SM300,BIN_SM5500,BIN_SM500,BIN_DPS,BIN_SM_Merged);
                        // Blanks every slot before the next block, so a shorter ingredient list
                        // does not keep lines from the previous PLU. This runs only when the PLU
                        // record existed.
                        Ingredients[0] = "";
                        Ingredients[1] = "";
                        Ingredients[2] = "";
                        Ingredients[3] = "";
                        Ingredients[4] = "";
                        Ingredients[5] = "";
                        Ingredients[6] = "";
                        Ingredients[7] = "";
                        Ingredients[8] = "";
                        Ingredients[9] = "";
                        Ingredients[10] = "";
                        Ingredients[11] = "";
                        Ingredients[12] = "";
                        Ingredients[13] = "";
                        Ingredients[14] = "";
                        Ingredients[15] = "";
                        Ingredients[16] = "";
                        Ingredients[17] = "";
                        Ingredients[18] = "";
                    }
                  }
            }
            // The value is 1 on every completed pass. The number of blocks started is left in
            // Ingredeint_Count.
            return 1;
        }
    }
}
