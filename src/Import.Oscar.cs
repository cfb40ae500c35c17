/*
 * Turns rows of a product CSV file into stored PLU entries, each carrying six generated record
 * strings. Oscar_Input_File reads the file into a DataTable whose column names are the keys
 * Oscar_AddPLU reads. Oscar_AddPLU then walks the rows one at a time: it resolves the group,
 * converts prices, dates, codes and the barcode into fixed-width text, and splits the ingredients
 * into 19 slots through Ingredients_Function_Oscar. It passes these to the BIN_Generator methods,
 * deletes any PLU already stored under the same main group and number, and adds the new entry.
 * Each added row raises the shared Imported_Count, and the static Scales_Font fields are read only
 * after Get_Fonts has been called in the same row.
 */
using System;
using System.Linq;
using System.Data;

namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Returns 1 after every row has been added, including when the table has no rows. A cell
        /// that Int32.Parse cannot read stops the import with an exception, but the rows before it
        /// are already stored and counted.
        /// </summary>
        public int Oscar_AddPLU(DataTable Input)
        {

            // Starts as 19 empty slots and is replaced for each row by the array from
            // Ingredients_Function_Oscar. Later code indexes slots 0 to 18, so it depends on that
            // array always having 19 entries.
            string[] Ingrd_Oscar = new string[19] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            // Each row is handled on its own with fresh helper objects, and nothing carries over
            // between rows except Imported_Count.
            for (int Count = 0; Count < Input.Rows.Count; Count++)
            {
                int PLU;
                // TryParse leaves PLU at 0 when the cell is empty or not a whole number, and the
                // row is still imported under PLU 0.
                Int32.TryParse(Input.Rows[Count]["PLU"].ToString(), out PLU);
                decimal Price_Per_Unit;
                // Unit_Price holds hundredths: "1250" becomes 12.50 after the division. A cell
                // that fails TryParse, such as "1250%", stores 0, while Price_Code below trims the
                // '%' and keeps 1250.
                decimal.TryParse(Input.Rows[Count]["Unit_Price"].ToString(), out Price_Per_Unit);
                Price_Per_Unit = Price_Per_Unit / 100;
               
                Setting SettingObj = new Setting();
                BIN_Generator BIN_GeneratorObj = new BIN_Generator();
                CharEncoding CharEncodingObj = new CharEncoding();

                

                MainGroup mgobj = new MainGroup();
                int Main_Group, Group;
                // Section is parsed the same lenient way, so a non-numeric section is looked up as
                // group 0.
                Int32.TryParse(Input.Rows[Count]["Section"].ToString(), out Group);
                System.Data.DataTable dt = mgobj.QueryMainGroup_ID(Group);
                // When the lookup returns a row, its first column replaces both Main_Group and
                // Group, so the department code below comes from the looked-up value and not from
                // the raw Section.
                if (dt.Rows.Count != 0)
                {
                    Main_Group = Int32.Parse(dt.Rows[0][0].ToString());
                    Group = Int32.Parse(dt.Rows[0][0].ToString());
                }
                else
                {
                    // No matching row sends the product to 997 for both values, which
                    // Department_Code later writes as "0997".
                    Main_Group = 997;
                    Group = 997;
                }

                
                PLU PLUObj = new PLU();
                // Looks up an existing entry by main group and PLU number. A nonzero result makes
                // the delete below replace that entry instead of adding a duplicate.
                int PLU_ID = PLUObj.PLU_ID_Return(Main_Group, PLU);
                // Type is normalised by Type_Func, and Quantity and SymbolWeight are derived from
                // that normalised value, not from the raw cell.
                string Type = BIN_GeneratorObj.Type_Func(Input.Rows[Count]["Type"].ToString());
                string Quantity = BIN_GeneratorObj.Quantity_Func_Form(Type);
                string SymbolWeight = BIN_GeneratorObj.Symbol_Func_Form(Type);
                string Commodity_Name = Input.Rows[Count]["Commodity"].ToString();
                string English_Commodity = Input.Rows[Count]["English_Name"].ToString();
                // Char_Size is the length of the name written as text: "Apple" gives "5".
                string Char_Size = Commodity_Name.Length.ToString();
                // Settings are queried again for every row and only the first row is read. An
                // empty settings table, or a non-numeric Font, Font_DP or Barcode_Format, throws
                // here.
                DataTable SettingsTable = SettingObj.Settings();
                int Font = Int32.Parse(SettingsTable.Rows[0]["Font"].ToString());
                int Font_Sp = Int32.Parse(SettingsTable.Rows[0]["Font_DP"].ToString());
                int Barcode_Format = Int32.Parse(SettingsTable.Rows[0]["Barcode_Format"].ToString());
                string FLAG = Input.Rows[Count]["FLAG"].ToString();
                string EAN = Input.Rows[Count]["EAN"].ToString();
                string RS_Data = Type;
                // Format, Packed_By_Date and Use_By_Date use Int32.Parse, so an empty or
                // non-numeric cell throws and ends the whole import at this row.
                int PreFormat = Int32.Parse(Input.Rows[Count]["Format"].ToString());
                int PkdByDate = Int32.Parse(Input.Rows[Count]["Packed_By_Date"].ToString());
                int Packed_By_Date_Print = 0;
                int Packed_By_Time = 0;
                int Packed_By_Time_Print = 0;
                // Sell-by date and its print flag are both taken from the Use_By_Date column, so
                // sell-by and use-by always carry the same day count.
                int Sell_By_Date = Int32.Parse(Input.Rows[Count]["Use_By_Date"].ToString());
                int Sell_By_Date_Print = BIN_GeneratorObj.Use_By_Print_Form(Input.Rows[Count]["Use_By_Date"].ToString());
                int Sell_By_Time = 0;
                int Sell_By_Time_Print = 1;
                int Use_By_Date = Int32.Parse(Input.Rows[Count]["Use_By_Date"].ToString());
                int Use_By_Date_Print = BIN_GeneratorObj.Use_By_Print_Form(Input.Rows[Count]["Use_By_Date"].ToString());
                // The user id is read from the static Users.Userid as it stands when the row is
                // processed.
                int User = Users.Userid;
                int Settings_ID = 1;
                string Commodity = Input.Rows[Count]["Commodity"].ToString();
                // EAN is cut or padded to exactly 11 characters, every space becomes '0', FLAG
                // goes in front and a '0' goes at the end. Example: EAN "12345" with FLAG "2"
                // becomes "12345" plus six spaces, then "12345000000", then "2123450000000". A
                // space inside the EAN is also turned into '0'.
                string Barcode = Input.Rows[Count]["EAN"].ToString().PadRight(11, ' ').Substring(0, 11);
                Barcode = FLAG + Barcode.Replace(" ", "0") + "0";

                int Ingrd_Font = Int32.Parse(SettingsTable.Rows[0]["Font_Ingrdeint"].ToString());
                int Ingrd_Font_Sp = Int32.Parse(SettingsTable.Rows[0]["Font_DP_Ingrd"].ToString());
                string Ingrd_Font_Form = String.Format("{0,2:00}", Ingrd_Font);
                Scales_Font Scales_FontObj = new Scales_Font();
                // Get_Fonts is called before the generator calls below read the static Scales_Font
                // font fields.
                Scales_FontObj.Get_Fonts();
                // Only the whole text is trimmed. The parts split on '-' keep their own spaces, so
                // "Flour - Salt" gives "Flour " and " Salt".
                string Ingrd = Input.Rows[Count]["Ingredients"].ToString().Trim();

                // Replaces the array for this row. Ingrd_OK and the nineteen AddPLU ingredient
                // arguments below both read this result.
                Ingrd_Oscar = Ingredients_Function_Oscar(Ingrd);              

                // Stays "00" when Format is not in 1 to 83, such as 0, a negative number or 84. In
                // that case PreFormat also keeps its raw value for AddPLU.
                string Pre_Outport_Format = "00";

                // Each Format value n from 1 to 83 becomes n + 16, both as the two-digit text for
                // the generators and as the number stored by AddPLU. Example: Format 5 gives
                // PreFormat 21 and "21", and Format 83 gives 99, the largest value that fits two
                // digits.
                switch (PreFormat)
                {
                    case 1:
                        Pre_Outport_Format = String.Format("{0,2:00}", 17);
                        PreFormat = 17;
                        break;
                    case 2:
                        Pre_Outport_Format = String.Format("{0,2:00}", 18);
                        PreFormat = 18;
                        break;
                    case 3:
                        Pre_Outport_Format = String.Format("{0,2:00}", 19);
                        PreFormat = 19;
                        break;
                    case 4:
                        Pre_Outport_Format = String.Format("{0,2:00}", 20);
                        PreFormat = 20;
                        break;
                    case 5:
                        Pre_Outport_Format = String.Format("{0,2:00}", 21);
                        PreFormat = 21;
                        break;
                    case 6:
                        Pre_Outport_Format = String.Format("{0,2:00}", 22);
                        PreFormat = 22;
                        break;
                    case 7:
                        Pre_Outport_Format = String.Format("{0,2:00}", 23);
                        PreFormat = 23;
                        break;
                    case 8:
                        Pre_Outport_Format = String.Format("{0,2:00}", 24);
                        PreFormat = 24;
                        break;
                    case 9:
                        Pre_Outport_Format = String.Format("{0,2:00}", 25);
                        PreFormat = 25;
                        break;
                    case 10:
                        Pre_Outport_Format = String.Format("{0,2:00}", 26);
                        PreFormat = 26;
                        break;
                    case 11:
                        Pre_Outport_Format = String.Format("{0,2:00}", 27);
                        PreFormat = 27;
                        break;
                    case 12:
                        Pre_Outport_Format = String.Format("{0,2:00}", 28);
                        PreFormat = 28;
                        break;
                    case 13:
                        Pre_Outport_Format = String.Format("{0,2:00}", 29);
                        PreFormat = 29;
                        break;
                    case 14:
                        Pre_Outport_Format = String.Format("{0,2:00}", 30);
                        PreFormat = 30;
                        break;
                    case 15:
                        Pre_Outport_Format = String.Format("{0,2:00}", 31);
                        PreFormat = 31;
                        break;
                    case 16:
                        Pre_Outport_Format = String.Format("{0,2:00}", 32);
                        PreFormat = 32;
                        break;
                    case 17:
                        Pre_Outport_Format = String.Format("{0,2:00}", 33);
                        PreFormat = 33;
                        break;
                    case 18:
                        Pre_Outport_Format = String.Format("{0,2:00}", 34);
                        PreFormat = 34;
                        break;
                    case 19:
                        Pre_Outport_Format = String.Format("{0,2:00}", 35);
                        PreFormat = 35;
                        break;
                    case 20:
                        Pre_Outport_Format = String.Format("{0,2:00}", 36);
                        PreFormat = 36;
                        break;
                    case 21:
                        Pre_Outport_Format = String.Format("{0,2:00}", 37);
                        PreFormat = 37;
                        break;
                    case 22:
                        Pre_Outport_Format = String.Format("{0,2:00}", 38);
                        PreFormat = 38;
                        break;
                    case 23:
                        Pre_Outport_Format = String.Format("{0,2:00}", 39);
                        PreFormat = 39;
                        break;
                    case 24:
                        Pre_Outport_Format = String.Format("{0,2:00}", 40);
                        PreFormat = 40;
                        break;
                    case 25:
                        Pre_Outport_Format = String.Format("{0,2:00}", 41);
                        PreFormat = 41;
                        break;
                    case 26:
                        Pre_Outport_Format = String.Format("{0,2:00}", 42);
                        PreFormat = 42;
                        break;
                    case 27:
                        Pre_Outport_Format = String.Format("{0,2:00}", 43);
                        PreFormat = 43;
                        break;
                    case 28:
                        Pre_Outport_Format = String.Format("{0,2:00}", 44);
                        PreFormat = 44;
                        break;
                    case 29:
                        Pre_Outport_Format = String.Format("{0,2:00}", 45);
                        PreFormat = 45;
                        break;
                    case 30:
                        Pre_Outport_Format = String.Format("{0,2:00}", 46);
                        PreFormat = 46;
                        break;
                    case 31:
                        Pre_Outport_Format = String.Format("{0,2:00}", 47);
                        PreFormat = 47;
                        break;
                    case 32:
                        Pre_Outport_Format = String.Format("{0,2:00}", 48);
                        PreFormat = 48;
                        break;
                    case 33:
                        Pre_Outport_Format = String.Format("{0,2:00}", 49);
                        PreFormat = 49;
                        break;
                    case 34:
                        Pre_Outport_Format = String.Format("{0,2:00}", 50);
                        PreFormat = 50;
                        break;
                    case 35:
                        Pre_Outport_Format = String.Format("{0,2:00}", 51);
                        PreFormat = 51;
                        break;
                    case 36:
                        Pre_Outport_Format = String.Format("{0,2:00}", 52);
                        PreFormat = 52;
                        break;
                    case 37:
                        Pre_Outport_Format = String.Format("{0,2:00}", 53);
                        PreFormat = 53;
                        break;
                    case 38:
                        Pre_Outport_Format = String.Format("{0,2:00}", 54);
                        PreFormat = 54;
                        break;
                    case 39:
                        Pre_Outport_Format = String.Format("{0,2:00}", 55);
                        PreFormat = 55;
                        break;
                    case 40:
                        Pre_Outport_Format = String.Format("{0,2:00}", 56);
                        PreFormat = 56;
                        break;
                    case 41:
                        Pre_Outport_Format = String.Format("{0,2:00}", 57);
                        PreFormat = 57;
                        break;
                    case 42:
                        Pre_Outport_Format = String.Format("{0,2:00}", 58);
                        PreFormat = 58;
                        break;
                    case 43:
                        Pre_Outport_Format = String.Format("{0,2:00}", 59);
                        PreFormat = 59;
                        break;
                    case 44:
                        Pre_Outport_Format = String.Format("{0,2:00}", 60);
                        PreFormat = 60;
                        break;
                    case 45:
                        Pre_Outport_Format = String.Format("{0,2:00}", 61);
                        PreFormat = 61;
                        break;
                    case 46:
                        Pre_Outport_Format = String.Format("{0,2:00}", 62);
                        PreFormat = 62;
                        break;
                    case 47:
                        Pre_Outport_Format = String.Format("{0,2:00}", 63);
                        PreFormat = 63;
                        break;
                    case 48:
                        Pre_Outport_Format = String.Format("{0,2:00}", 64);
                        PreFormat = 64;
                        break;
                    case 49:
                        Pre_Outport_Format = String.Format("{0,2:00}", 65);
                        PreFormat = 65;
                        break;
                    case 50:
                        Pre_Outport_Format = String.Format("{0,2:00}", 66);
                        PreFormat = 66;
                        break;
                    case 51:
                        Pre_Outport_Format = String.Format("{0,2:00}", 67);
                        PreFormat = 67;
                        break;
                    case 52:
                        Pre_Outport_Format = String.Format("{0,2:00}", 68);
                        PreFormat = 68;
                        break;
                    case 53:
                        Pre_Outport_Format = String.Format("{0,2:00}", 69);
                        PreFormat = 69;
                        break;
                    case 54:
                        Pre_Outport_Format = String.Format("{0,2:00}", 70);
                        PreFormat = 70;
                        break;
                    case 55:
                        Pre_Outport_Format = String.Format("{0,2:00}", 71);
                        PreFormat = 71;
                        break;
                    case 56:
                        Pre_Outport_Format = String.Format("{0,2:00}", 72);
                        PreFormat = 72;
                        break;
                    case 57:
                        Pre_Outport_Format = String.Format("{0,2:00}", 73);
                        PreFormat = 73;
                        break;
                    case 58:
                        Pre_Outport_Format = String.Format("{0,2:00}", 74);
                        PreFormat = 74;
                        break;
                    case 59:
                        Pre_Outport_Format = String.Format("{0,2:00}", 75);
                        PreFormat = 75;
                        break;
                    case 60:
                        Pre_Outport_Format = String.Format("{0,2:00}", 76);
                        PreFormat = 76;
                        break;
                    case 61:
                        Pre_Outport_Format = String.Format("{0,2:00}", 77);
                        PreFormat = 77;
                        break;
                    case 62:
                        Pre_Outport_Format = String.Format("{0,2:00}", 78);
                        PreFormat = 78;
                        break;
                    case 63:
                        Pre_Outport_Format = String.Format("{0,2:00}", 79);
                        PreFormat = 79;
                        break;
                    case 64:
                        Pre_Outport_Format = String.Format("{0,2:00}", 80);
                        PreFormat = 80;
                        break;
                    case 65:
                        Pre_Outport_Format = String.Format("{0,2:00}", 81);
                        PreFormat = 81;
                        break;
                    case 66:
                        Pre_Outport_Format = String.Format("{0,2:00}", 82);
                        PreFormat = 82;
                        break;
                    case 67:
                        Pre_Outport_Format = String.Format("{0,2:00}", 83);
                        PreFormat = 83;
                        break;
                    case 68:
                        Pre_Outport_Format = String.Format("{0,2:00}", 84);
                        PreFormat = 84;
                        break;
                    case 69:
                        Pre_Outport_Format = String.Format("{0,2:00}", 85);
                        PreFormat = 85;
                        break;
                    case 70:
                        Pre_Outport_Format = String.Format("{0,2:00}", 86);
                        PreFormat = 86;
                        break;
                    case 71:
                        Pre_Outport_Format = String.Format("{0,2:00}", 87);
                        PreFormat = 87;
                        break;
                    case 72:
                        Pre_Outport_Format = String.Format("{0,2:00}", 88);
                        PreFormat = 88;
                        break;
                    case 73:
                        Pre_Outport_Format = String.Format("{0,2:00}", 89);
                        PreFormat = 89;
                        break;
                    case 74:
                        Pre_Outport_Format = String.Format("{0,2:00}", 90);
                        PreFormat = 90;
                        break;
                    case 75:
                        Pre_Outport_Format = String.Format("{0,2:00}", 91);
                        PreFormat = 91;
                        break;
                    case 76:
                        Pre_Outport_Format = String.Format("{0,2:00}", 92);
                        PreFormat = 92;
                        break;
                    case 77:
                        Pre_Outport_Format = String.Format("{0,2:00}", 93);
                        PreFormat = 93;
                        break;
                    case 78:
                        Pre_Outport_Format = String.Format("{0,2:00}", 94);
                        PreFormat = 94;
                        break;
                    case 79:
                        Pre_Outport_Format = String.Format("{0,2:00}", 95);
                        PreFormat = 95;
                        break;
                    case 80:
                        Pre_Outport_Format = String.Format("{0,2:00}", 96);
                        PreFormat = 96;
                        break;
                    case 81:
                        Pre_Outport_Format = String.Format("{0,2:00}", 97);
                        PreFormat = 97;
                        break;
                    case 82:
                        Pre_Outport_Format = String.Format("{0,2:00}", 98);
                        PreFormat = 98;
                        break;
                    case 83:
                        Pre_Outport_Format = String.Format("{0,2:00}", 99);
                        PreFormat = 99;
                        break;
                }
                // Pads the PLU number to at least eight digits: 42 gives "00000042". A longer
                // number is not cut, so 123456789 stays nine digits.
                string PLU_Code = String.Format("{0,8:00000000}", PLU);
                string Status_1 = BIN_GeneratorObj.Status1_Func(Type, Use_By_Date);
                string Status_2 = String.Format("{0,6:000000}", BIN_GeneratorObj.Status2_Ingrd_Func(Status_1));
                // Trims spaces and '%' from the raw cell and parses it as whole hundredths:
                // "1250%" gives "00001250". A decimal such as "12.50" or an empty cell throws
                // here.
                string Price_Code = String.Format("{0,8:00000000}", Int32.Parse(Input.Rows[Count]["Unit_Price"].ToString().Trim(new Char[] { ' ', '%' })));
                string Barcode_Format_St = String.Format("{0,2:00}", Barcode_Format);
                // Uses Group after the lookup, so this is the looked-up main group or 997, padded
                // to four digits, for example 12 gives "0012".
                string Department_Code = String.Format("{0,4:0000}", Group);
                // Day counts are padded to four digits: 7 gives "0007".
                string Sell_By_Date_St = String.Format("{0,4:0000}", Sell_By_Date);
                // The sell-by time always goes to the records as zero, matching Sell_By_Time.
                string Sell_By_Time_St = String.Format("{0,4:0000}", 0);
                string Use_By_Date_St = String.Format("{0,4:0000}", Use_By_Date);
                string PkdByDate_St = String.Format("{0,4:0000}", PkdByDate);
                // Quantity_St and Symbol_St are built from the raw Type cell, while Quantity and
                // SymbolWeight above use the Type_Func result.
                string Quantity_St = BIN_GeneratorObj.Quantity_Func(Input.Rows[Count]["Type"].ToString());
                string Symbol_St = BIN_GeneratorObj.Symbol_Func(Input.Rows[Count]["Type"].ToString());
                string Status1_Ver = String.Format("{0,2:00}", 1);
                string Settings_ID_St = String.Format("{0,2:00}", 1);
                string Commodity_Name_Font_St = String.Format("{0,2:00}", Font);
                string Commodity_Name_SP_St = String.Format("{0,2:00}", Font_Sp);
                string Ingrdrt_Font_Sp_St = String.Format("{0,2:00}", Ingrd_Font_Sp);
                string English_Active = "";
                string Ingrd_OK = "";             

                // English_Active is "1" exactly when an English name is present. The two tests
                // cover every case, so the initial "" never reaches the generators.
                if(English_Commodity == "")
                {
                    English_Active = "0";
                }
                if(English_Commodity != "")
                {
                    English_Active = "1";
                }
                // Ingrd_OK is "1" when at least one of the 19 slots holds text. An empty part kept
                // by the split, as in "-", still leaves every slot "" and gives "0".
                if (Ingrd_Oscar[0] == "" & Ingrd_Oscar[1] == "" & Ingrd_Oscar[2] == "" & Ingrd_Oscar[3] == "" & Ingrd_Oscar[4] == "" & Ingrd_Oscar[5] == "" & Ingrd_Oscar[6] == "" & Ingrd_Oscar[7] == "" & Ingrd_Oscar[8] == "" & Ingrd_Oscar[9] == "" & Ingrd_Oscar[10] == "" & Ingrd_Oscar[11] == "" & Ingrd_Oscar[12] == "" & Ingrd_Oscar[13] == "" & Ingrd_Oscar[14] == "" & Ingrd_Oscar[15] == "" & Ingrd_Oscar[16] == "" & Ingrd_Oscar[17] == "" & Ingrd_Oscar[18] == "")
                {
                    Ingrd_OK = "0";
                }
                else
                {
                    Ingrd_OK = "1";
                }

                // All six generator calls get the same arguments except the three font fields,
                // which are taken from the Scales_Font fields for that call's model.
                string BIN_SM500 = BIN_GeneratorObj.TWS_BIN_SM500_Generator(PLU_Code, Type, Quantity_St, Price_Code, Pre_Outport_Format, Barcode_Format_St, FLAG, EAN, Department_Code, Sell_By_Date_St, Use_By_Date_St, Use_By_Date_Print.ToString(), PkdByDate_St, Scales_Font.Font_SM500_Commodity, Scales_Font.Font_SM500_SP, Scales_Font.Font_SM500_Ingrd, Commodity_Name, English_Commodity, English_Active, Char_Size, Ingrd_Oscar, Ingrd_OK);
                string BIN_SM100 = BIN_GeneratorObj.TWS_BIN_SM100_Generator(PLU_Code, Type, Quantity_St, Price_Code, Pre_Outport_Format, Barcode_Format_St, FLAG, EAN, Department_Code, Sell_By_Date_St, Use_By_Date_St, Use_By_Date_Print.ToString(), PkdByDate_St, Scales_Font.Font_SM100_Commodity, Scales_Font.Font_SM100_SP, Scales_Font.Font_SM100_Ingrd, Commodity_Name, English_Commodity, English_Active, Char_Size, Ingrd_Oscar, Ingrd_OK);
                string BIN_SM300 = BIN_GeneratorObj.TWS_BIN_SM300_Generator(PLU_Code, Type, Quantity_St, Price_Code, Pre_Outport_Format, Barcode_Format_St, FLAG, EAN, Department_Code, Sell_By_Date_St, Use_By_Date_St, Use_By_Date_Print.ToString(), PkdByDate_St, Scales_Font.Font_SM300_Commodity, Scales_Font.Font_SM300_SP, Scales_Font.Font_SM300_Ingrd, Commodity_Name, English_Commodity, English_Active, Char_Size, Ingrd_Oscar, Ingrd_OK);
                string BIN_SM5500 = BIN_GeneratorObj.TWS_BIN_SM5500_Generator(PLU_Code, Type, Quantity_St, Price_Code, Pre_Outport_Format, Barcode_Format_St, FLAG, EAN, Department_Code, Sell_By_Date_St, Use_By_Date_St, Use_By_Date_Print.ToString(), PkdByDate_St, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity_Name, English_Commodity, English_Active, Char_Size, Ingrd_Oscar, Ingrd_OK);
                string BIN_DPS = BIN_GeneratorObj.TWS_BIN_DPS_Generator(PLU_Code, Type, Quantity_St, Price_Code, Pre_Outport_Format, Barcode_Format_St, FLAG, EAN, Department_Code, Sell_By_Date_St, Use_By_Date_St, Use_By_Date_Print.ToString(), PkdByDate_St, Scales_Font.Font_DPS_Commodity, Scales_Font.Font_DPS_SP, Scales_Font.Font_DPS_Ingrd, Commodity_Name, English_Commodity, English_Active, Char_Size, Ingrd_Oscar, Ingrd_OK);
                // The merged string is built with the SM5500 font fields rather than a set of its
                // own.
                string BIN_SM_Merged = BIN_GeneratorObj.TWS_BIN_SM_Merged_Generator(PLU_Code, Type, Quantity_St, Price_Code, Pre_Outport_Format, Barcode_Format_St, FLAG, EAN, Department_Code, Sell_By_Date_St, Use_By_Date_St, Use_By_Date_Print.ToString(), PkdByDate_St, Scales_Font.Font_SM5500_Commodity, Scales_Font.Font_SM5500_SP, Scales_Font.Font_SM5500_Ingrd, Commodity_Name, English_Commodity, English_Active, Char_Size, Ingrd_Oscar, Ingrd_OK);

                // A found entry is deleted before the add, so re-importing a product replaces it.
                // AddPLU below takes the six strings in the order SM100, SM300, SM5500, SM500,
                // DPS, merged, which differs from the order in which they are built.
                if (PLU_ID != 0)
                {
                    PLUObj.Delete_PLU(PLU_ID);
                }
                // The stored price is the divided Price_Per_Unit, while the records carry
                // Price_Code. The nineteen ingredient slots are passed one by one in slot order.
                PLUObj.AddPLU(PLU, Price_Per_Unit, Main_Group, Type, Quantity, SymbolWeight, Commodity_Name, English_Commodity, Char_Size, Font, Ingrd_Oscar[0], Ingrd_Oscar[1], Ingrd_Oscar[2], Ingrd_Oscar[3], Ingrd_Oscar[4], Ingrd_Oscar[5], Ingrd_Oscar[6], Ingrd_Oscar[7], Ingrd_Oscar[8], Ingrd_Oscar[9], Ingrd_Oscar[10], Ingrd_Oscar[11], Ingrd_Oscar[12], Ingrd_Oscar[13], Ingrd_Oscar[14], Ingrd_Oscar[15], Ingrd_Oscar[16], Ingrd_Oscar[17], Ingrd_Oscar[18], Barcode_Format, FLAG, EAN, RS_Data, PreFormat, PkdByDate, Packed_By_Date_Print, Packed_By_Time, Packed_By_Time_Print, Sell_By_Date, Sell_By_Date_Print, Sell_By_Time, Sell_By_Time_Print, Use_By_Date, Use_By_Date_Print, 0, 0, 0, 0, User, Settings_ID, Commodity, Barcode, BIN_SM100, BIN_SM300, BIN_SM5500, BIN_SM500, BIN_DPS, BIN_SM_Merged);
                // Rises once per row that reached AddPLU, so after an exception it shows how many
                // rows were stored before the failure.
                Imported_Count++;

            }
            // The result carries no count; callers learn the number of imported rows from
            // Imported_Count.
            return 1;
        }
        /// <summary>
        /// Splits ingredient text on '-' and always returns 19 slots, in order, with unused slots
        /// "". Empty parts are kept, so "Flour--Salt" fills slots 0 to 2 with "Flour", "" and
        /// "Salt". Text without '-' goes whole into slot 0, and empty text gives 19 empty slots.
        /// Parts past the nineteenth have no slot.
        /// </summary>
        public string[] Ingredients_Function_Oscar(string Ingrident)
        { 
            // The returned array; its length of 19 is what Oscar_AddPLU relies on when it reads
            // slots 0 to 18.
            string[] Ingrdrts_Col = new string[19] { "","","","","","","","","","","","","","","","","","",""};
            // Holds the raw parts. In the split branch it is replaced by an array exactly as long
            // as the number of parts, which may be fewer or more than 19.
            string[] Ingrdrt_Bakup = new string[19] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
         
                string[] sep = new string[18] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""};
         
            // Both tests are evaluated because '&' does not short-circuit. Empty text and text
            // with no '-' both take the else branch.
            if (Ingrident != "" & Ingrident.Contains("-"))
            {
                sep = new string[] { "-" };
                // StringSplitOptions.None keeps empty parts, so "Flour-Salt-" gives "Flour",
                // "Salt" and "".
                Ingrdrt_Bakup = Ingrident.Split(sep, StringSplitOptions.None);
            }
            else
            {
                // Puts the whole text in slot 0 of both arrays; the loop below copies it again to
                // the same slot with no change.
                Ingrdrt_Bakup[0] = Ingrident;
                Ingrdrts_Col[0] = Ingrdrt_Bakup[0];                
            }

            // Copies as many parts as exist up to 19. With 25 parts, slots 0 to 18 take the first
            // nineteen and the rest are dropped. With fewer parts, the remaining slots stay "".
            for (int Count = 0; Count < Ingrdrt_Bakup.Length; Count++)
            {
                if (Count < 19)
                {
                    Ingrdrts_Col[Count] = Ingrdrt_Bakup[Count];
                }
            }
            return Ingrdrts_Col;
        }

        /// <summary>
        /// Reads Oscar's comma-separated product file; Section is each product's own group code.
        /// </summary>
        public DataTable Oscar_Input_File(string csv_file_path)
        {
            // These twelve names are the column keys that Oscar_AddPLU reads from each row, so
            // renaming one here requires the same change there.
            return Read_CSV_File(csv_file_path, "PLU", "Section", "Commodity", "English_Name", "Unit_Price", "Type",
                "FLAG", "EAN", "Format", "Packed_By_Date", "Use_By_Date", "Ingredients");
        }
    }
}
