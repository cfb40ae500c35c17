/*
 * Builds a record of hex text for each of six targets (DPS, SM100, SM300, SM500, SM5500 and
 * SM_Merged) from item fields that arrive as strings. Each TWS_BIN_*_Generator turns its inputs
 * into fixed-width decimal or hex fields. It picks status literals through Status1_Func and one of
 * the Status2 variants. It encodes the commodity name, plus the optional message and ingredient
 * sections, through CharEncoding and the matching Message_/Ingrident_Code_Generator. It then puts
 * a byte count, computed from every part, right after the leading key. The encoded sections live
 * in public static fields, so all instances share them and each call overwrites what the last one
 * left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Data_Worker
{
    /// <summary>
    /// Apart from the twelve static encoding fields, nothing carries over between calls, because
    /// each method creates the CharEncoding, MainGroup or Setting object it needs on every call.
    /// </summary>
    class BIN_Generator
    {

            /// <summary>
            /// Message_Encoding_* hold the last message section built for each target. A
            /// Message_Code_Generator_* call leaves it there without the closing 0C. A
            /// TWS_BIN_*_Generator call then replaces it with the section exactly as placed in the
            /// record, ending in 0C0C, or with "" when no message was requested. Being static, a
            /// call on any instance changes what every other instance reads.
            /// </summary>
            public static string Message_Encoding_DPS;
            public static string Message_Encoding_SM100;
            public static string Message_Encoding_SM300;
            public static string Message_Encoding_SM500;
            public static string Message_Encoding_SM5500;
            public static string Message_Encoding_SM_Merged;
            /// <summary>
            /// Ingrident_Encoding_* follow the same pattern for the joined ingredient lines. After
            /// a TWS_BIN_*_Generator call they hold the section as placed in the record, ending in
            /// the single 0C that the generator appends, or "" when ingredients are off.
            /// </summary>
            public static string Ingrident_Encoding_SM100;
            public static string Ingrident_Encoding_SM300;
            public static string Ingrident_Encoding_DPS;
            public static string Ingrident_Encoding_SM500;
            public static string Ingrident_Encoding_SM5500;
            public static string Ingrident_Encoding_SM_Merged;


            /// <summary>
            /// Builds one message section from three parts: Font, then the character count of Input
            /// as at least two uppercase hex digits, then the DPS encoding of the text, with 0C
            /// closing the result. A 5-character message gives Font + "05" + encoded text + "0C",
            /// and a 26-character one uses "1A". A 300-character message gives the three-digit
            /// "12C", because X2 sets a minimum width and not a maximum.
            /// </summary>
            public string Message_Code_Generator_DPS(string Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                // The static field is cleared first, so an empty Input cannot return a section
                // left over from an earlier call.
                Message_Encoding_DPS = "";
                // An empty Input skips the block, so the method returns only "0C" and Font is
                // dropped. A null Input throws at the ToString call.
                if (Input.ToString() != "")
                {
                    // The count is taken from the plain text, not from the encoded output, so it
                    // stays a character count whatever width the encoding gives each character.
                    Message_Encoding_DPS = Font + string.Format("{0,2:X2}", Input.Length) + Get_Char_Code.Get_Encoding_DPS(Input.ToString());
                }

                // Only the returned value carries the 0C; the static field keeps the section
                // without it.
                return Message_Encoding_DPS + "0C";
            }
            /// <summary>
            /// Same layout as the DPS builder, but the text goes through Get_Encoding_SM100.
            /// TWS_BIN_SM100_Generator appends another 0C to the returned value, so the message in
            /// an SM100 record ends in 0C0C, or is just 0C0C for an empty message.
            /// </summary>
            public string Message_Code_Generator_SM100(string Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Message_Encoding_SM100 = "";
                if (Input.ToString() != "")
                {
                    // Example: a message of 12 characters gives Font + "0C" + encoded text. Here
                    // 0C is the hex count, not the closing marker, which follows on the return
                    // line.
                    Message_Encoding_SM100 = Font + string.Format("{0,2:X2}", Input.Length) + Get_Char_Code.Get_Encoding_SM100(Input.ToString());
                }

                return Message_Encoding_SM100 + "0C";
            }

            /// <summary>
            /// SM300 form of the message builder. It writes Message_Encoding_SM300 and uses
            /// Get_Encoding_SM300, and is otherwise identical to the SM100 one, including the bare
            /// "0C" result for empty text.
            /// </summary>
            public string Message_Code_Generator_SM300(string Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Message_Encoding_SM300 = "";
                if (Input.ToString() != "")
                {
                    Message_Encoding_SM300 = Font + string.Format("{0,2:X2}", Input.Length) + Get_Char_Code.Get_Encoding_SM300(Input.ToString());
                }


                return Message_Encoding_SM300 + "0C";
            }


            /// <summary>
            /// SM500 form of the message builder. The count prefix is still derived from
            /// Input.Length, so a 16-character message gets "10" ahead of its SM500 encoding.
            /// </summary>
            public string Message_Code_Generator_SM500(string Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Message_Encoding_SM500 = "";
                if (Input.ToString() != "")
                {
                    Message_Encoding_SM500 = Font + string.Format("{0,2:X2}", Input.Length) + Get_Char_Code.Get_Encoding_SM500(Input.ToString());
                }


                return Message_Encoding_SM500 + "0C";
            }

            /// <summary>
            /// SM5500 form of the message builder, writing Message_Encoding_SM5500. A null Input
            /// throws at the ToString check before any encoding happens.
            /// </summary>
            public string Message_Code_Generator_SM5500(string Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Message_Encoding_SM5500 = "";
                if (Input.ToString() != "")
                {
                    Message_Encoding_SM5500 = Font + string.Format("{0,2:X2}", Input.Length) + Get_Char_Code.Get_Encoding_SM5500(Input.ToString());
                }


                return Message_Encoding_SM5500 + "0C";
            }

            /// <summary>
            /// Merged-target form of the message builder, using Get_Encoding_SM_Merged. It is
            /// called only from TWS_BIN_SM_Merged_Generator, which adds the second 0C.
            /// </summary>
            public string Message_Code_Generator_SM_Merged(string Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Message_Encoding_SM_Merged = "";
                if (Input.ToString() != "")
                {
                    Message_Encoding_SM_Merged = Font + string.Format("{0,2:X2}", Input.Length) + Get_Char_Code.Get_Encoding_SM_Merged(Input.ToString());
                }


                return Message_Encoding_SM_Merged + "0C";
            }


            #region Ingrident_Generator
            /// <summary>
            /// Joins up to fifteen ingredient lines into one section. Each non-empty line becomes
            /// Font + its character count in hex + its SM100 encoding, and 0D separates the lines.
            /// For example, if the first three entries are "ab", "" and "xyz" and the rest are
            /// empty, the result is Font + "02" + encoded "ab" + "0D" + Font + "03" + encoded
            /// "xyz". The empty line contributes nothing, and fifteen empty lines give "".
            /// </summary>
            public string Ingrident_Code_Generator_SM100(string[] Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Ingrident_Encoding_SM100 = "";
                // The bound is the constant 15, not Input.Length. An array shorter than fifteen
                // throws IndexOutOfRangeException, and entries after index 14 are never read.
                for (int i = 0; i < 15; i++)
                {
                    // A null entry among the first fifteen throws here. Empty entries are skipped
                    // without leaving a separator, so gaps in the list do not produce empty lines.
                    if (Input[i].ToString() != "")
                    {
                        Ingrident_Encoding_SM100 = Ingrident_Encoding_SM100 + Font + string.Format("{0,2:X2}", Input[i].Length) + Get_Char_Code.Get_Encoding_SM100(Input[i].ToString()) + "0D";
                    }
                }

                // removing the last unrequired "0D ", start 
                if (Ingrident_Encoding_SM100.Length >= 2)
                {
                    // Whenever at least one line was added, the last two characters are the 0D
                    // written after it. The length check only stops an all-empty result from
                    // reaching Remove with a negative start index.
                    Ingrident_Encoding_SM100 = Ingrident_Encoding_SM100.Remove(Ingrident_Encoding_SM100.Length - 2, 2);
                }
                // removing the last unrequired "0D ", end 

                return Ingrident_Encoding_SM100;
            }

            /// <summary>
            /// SM300 form of the ingredient joiner, writing Ingrident_Encoding_SM300. It needs the
            /// same fifteen non-null entries and returns "" when all are empty.
            /// </summary>
            public string Ingrident_Code_Generator_SM300(string[] Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Ingrident_Encoding_SM300 = "";
                for (int i = 0; i < 15; i++)
                {
                    if (Input[i].ToString() != "")
                    {
                        // Each line's prefix repeats Font, so with three non-empty lines Font
                        // appears three times in the section.
                        Ingrident_Encoding_SM300 = Ingrident_Encoding_SM300 + Font + string.Format("{0,2:X2}", Input[i].Length) + Get_Char_Code.Get_Encoding_SM300(Input[i].ToString()) + "0D";
                    }
                }

                // removing the last unrequired "0D ", start 
                if (Ingrident_Encoding_SM300.Length >= 2)
                {
                    Ingrident_Encoding_SM300 = Ingrident_Encoding_SM300.Remove(Ingrident_Encoding_SM300.Length - 2, 2);
                }
                // removing the last unrequired "0D ", end 
                return Ingrident_Encoding_SM300;
            }

            public string Ingrident_Code_Generator_DPS(string[] Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Ingrident_Encoding_DPS = "";
                for (int i = 0; i < 15; i++)
                {
                    if (Input[i].ToString() != "")
                    {
                        // A 20-character line is prefixed with "14", the hex form of its length.
                        Ingrident_Encoding_DPS = Ingrident_Encoding_DPS + Font + string.Format("{0,2:X2}", Input[i].Length) + Get_Char_Code.Get_Encoding_DPS(Input[i].ToString()) + "0D";
                    }
                }

                // removing the last unrequired "0D ", start 
                if (Ingrident_Encoding_DPS.Length >= 2)
                {
                    Ingrident_Encoding_DPS = Ingrident_Encoding_DPS.Remove(Ingrident_Encoding_DPS.Length - 2, 2);
                }
                // removing the last unrequired "0D ", end 

                return Ingrident_Encoding_DPS;
            }

            /// <summary>
            /// SM500 form of the ingredient joiner, leaving its result, without the caller's 0C, in
            /// Ingrident_Encoding_SM500.
            /// </summary>
            public string Ingrident_Code_Generator_SM500(string[] Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Ingrident_Encoding_SM500 = "";
                for (int i = 0; i < 15; i++)
                {
                    if (Input[i].ToString() != "")
                    {
                        Ingrident_Encoding_SM500 = Ingrident_Encoding_SM500 + Font + string.Format("{0,2:X2}", Input[i].Length) + Get_Char_Code.Get_Encoding_SM500(Input[i].ToString()) + "0D";
                    }
                }

                // removing the last unrequired "0D ", start 
                if (Ingrident_Encoding_SM500.Length >= 2)
                {
                    Ingrident_Encoding_SM500 = Ingrident_Encoding_SM500.Remove(Ingrident_Encoding_SM500.Length - 2, 2);
                }
                // removing the last unrequired "0D ", end 

                return Ingrident_Encoding_SM500;
            }
            /// <summary>
            /// SM5500 form of the ingredient joiner. It uses the same fixed count of fifteen and
            /// the same handling of the final separator.
            /// </summary>
            public string Ingrident_Code_Generator_SM5500(string[] Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Ingrident_Encoding_SM5500 = "";
                for (int i = 0; i < 15; i++)
                {
                    if (Input[i].ToString() != "")
                    {
                        Ingrident_Encoding_SM5500 = Ingrident_Encoding_SM5500 + Font + string.Format("{0,2:X2}", Input[i].Length) + Get_Char_Code.Get_Encoding_SM5500(Input[i].ToString()) + "0D";
                    }
                }

                // removing the last unrequired "0D ", start 
                if (Ingrident_Encoding_SM5500.Length >= 2)
                {
                    Ingrident_Encoding_SM5500 = Ingrident_Encoding_SM5500.Remove(Ingrident_Encoding_SM5500.Length - 2, 2);
                }
                // removing the last unrequired "0D ", end 

                return Ingrident_Encoding_SM5500;
            }

            /// <summary>
            /// Merged-target form of the ingredient joiner, used by TWS_BIN_SM_Merged_Generator
            /// with Font_Ingrd as the per-line prefix.
            /// </summary>
            public string Ingrident_Code_Generator_SM_Merged(string[] Input, string Font)
            {
                CharEncoding Get_Char_Code = new CharEncoding();

                Ingrident_Encoding_SM_Merged = "";
                for (int i = 0; i < 15; i++)
                {
                    if (Input[i].ToString() != "")
                    {
                        Ingrident_Encoding_SM_Merged = Ingrident_Encoding_SM_Merged + Font + string.Format("{0,2:X2}", Input[i].Length) + Get_Char_Code.Get_Encoding_SM_Merged(Input[i].ToString()) + "0D";
                    }
                }

                // removing the last unrequired "0D ", start 
                if (Ingrident_Encoding_SM_Merged.Length >= 2)
                {
                    Ingrident_Encoding_SM_Merged = Ingrident_Encoding_SM_Merged.Remove(Ingrident_Encoding_SM_Merged.Length - 2, 2);
                }
                // removing the last unrequired "0D ", end 

                return Ingrident_Encoding_SM_Merged;
            }


            #endregion

            /// <summary>
            /// Returns "0" for the four weighed markers and "1" for anything else, including null
            /// and "Weight". The markers are "   G" with three leading spaces, "WEIGH", "G" and
            /// "0". The single | evaluates every comparison, but gives the same result as || here.
            /// </summary>
            public string Quantity_Func_Form(string Input)
            {
                if ((Input == "   G" | Input == "WEIGH" | Input == "G" | Input == "0"))
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }
            /// <summary>
            /// Uses the same marker test to produce the record's quantity field. It returns "" for
            /// weighed markers, so the field drops out of the record, and "0001" (the constant 1
            /// padded to four digits) otherwise. That four-character difference reaches TotalLength
            /// through Quantity_Code.Length.
            /// </summary>
            public string Quantity_Func(string Input)
            {
                if ((Input == "   G" | Input == "WEIGH" | Input == "G" | Input == "0"))
                {
                    return "";
                }
                else
                {
                    return string.Format("{0,4:0000}", 1);
                }
            }
            /// <summary>
            /// Display text for the same test: "Kg" for the weighed markers and "PCS" for every
            /// other value, null included.
            /// </summary>
            public string Symbol_Func_Form(string Input)
            {
                if ((Input == "   G" | Input == "WEIGH" | Input == "G" | Input == "0"))
                {
                    return "Kg";
                }
                else
                {
                    return "PCS";
                }
            }
            /// <summary>
            /// Returns 1 for any integer above zero except 999, and 0 otherwise. A failed parse
            /// leaves Round_Value at 0, so "", null or "abc" give 0. For example, "5" gives 1,
            /// while "999", "0" and "-2" give 0.
            /// </summary>
            public int Use_By_Print_Form(string Input)
            {
                int Round_Value;

                bool isNum = int.TryParse(Input, out Round_Value);

                if (Round_Value > 0 & Round_Value != 999)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// Returns 1 only when Input parses to exactly 999. Together with Use_By_Print_Form, at
            /// most one of the two returns 1 for a given input: "999" gives 0 there and 1 here, "5"
            /// gives 1 there and 0 here, and "0" gives 0 in both.
            /// </summary>
            public int Packed_Print(string Input)
            {
                int Round_Value;

                bool isNum = int.TryParse(Input, out Round_Value);

                if (Round_Value == 999)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// The record's symbol field, decided by the same weighed test as Quantity_Func. It
            /// returns "" for weighed markers and "01" otherwise, so it adds zero or two characters
            /// to the record.
            /// </summary>
            public string Symbol_Func(string Input)
            {
                if ((Input == "   G" | Input == "WEIGH" | Input == "G" | Input == "0"))
                {
                    return "";
                }
                else
                {
                    return string.Format("{0,2:00}", 1);
                }
            }
            /// <summary>
            /// Maps the markers to "WEIGH" or "NON-WEIGH" and also accepts "Weight". "0" counts as
            /// weighed here and "1" falls to NON-WEIGH. "WEIGH" is itself a weighed marker for
            /// Quantity_Func and Symbol_Func, and "NON-WEIGH" is one of the values Status1_Func
            /// tests for.
            /// </summary>
            public string Type_Func(string Input)
            {
                if ((Input == "   G" | Input == "WEIGH" | Input == "G" | Input == "0" | Input == "Weight"))
                {
                    return "WEIGH";
                }
                else
                {
                    return "NON-WEIGH";
                }
            }

            /// <summary>
            /// Identical to Type_Func except for the numeric marker, where "1" means weighed and
            /// "0" falls to NON-WEIGH. For example, "0" gives "WEIGH" from Type_Func but
            /// "NON-WEIGH" here.
            /// </summary>
            public string Type_Func_Gourmet(string Input)
            {
                if ((Input == "   G" | Input == "WEIGH" | Input == "G" | Input == "1" | Input == "Weight"))
                {
                    return "WEIGH";
                }
                else
                {
                    return "NON-WEIGH";
                }
            }

            /// <summary>
            /// Returns one of four four-character literals, chosen by two tests. The first is
            /// whether Input is "   H", "NON-WEIGH", "H" or "1". The second is whether Use_By_Print
            /// is zero. Marked input gives 7D00, or 7500 when Use_By_Print is 0. Any other input,
            /// null and weighed markers included, gives 7C00, or 7400 when Use_By_Print is 0. Any
            /// non-zero Use_By_Print, such as 999 or -1, keeps the first literal of its pair.
            /// </summary>
            public string Status1_Func(string Input, int Use_By_Print)
            {
                string DateFormat;
                if ((Input == "   H" | Input == "NON-WEIGH" | Input == "H" | Input == "1"))
                {
                    // A string argument ignores the numeric format, and the literal already fills
                    // the width of 4, so DateFormat is exactly the quoted text.
                    DateFormat = string.Format("{0,4:0000}", "7D00");
                    if (Use_By_Print == 0)
                    {
                        DateFormat = string.Format("{0,4:0000}", "7500");
                    }

                    return DateFormat;
                }
                else
                {
                    DateFormat = string.Format("{0,4:0000}", "7C00");
                    if (Use_By_Print == 0)
                    {
                        DateFormat = string.Format("{0,4:0000}", "7400");
                    }

                    return DateFormat;
                }
            }
            /// <summary>
            /// Tests the Status1_Func result: 7D00 or 7500, the pair returned for marked input,
            /// selects the first literal, and anything else selects the second. The Ingrd, Message
            /// and MessageOnly variants below use the same test and differ only in the literals
            /// they return. The generators choose among the four by the Message_OK and Ingrd_OK
            /// flags.
            /// </summary>
            public string Status2_Func(string Input)
            {
                if ((Input == "7D00" | Input == "7500"))
                {
                    return "9D2197";
                }
                else
                {
                    return "1D2097";
                }
            }
            /// <summary>
            /// The variant used when ingredients are requested and the message is not.
            /// </summary>
            public string Status2_Ingrd_Func(string Input)
            {
                if ((Input == "7D00" | Input == "7500"))
                {
                    return "9DA197";
                }
                else
                {
                    return "1DA097";
                }
            }
            /// <summary>
            /// The variant used when both the message and the ingredients are requested.
            /// </summary>
            public string Status2_Message_Func(string Input)
            {
                if ((Input == "7D00" | Input == "7500"))
                {
                    return "9DE197";
                }
                else
                {
                    return "1DE097";
                }
            }

            /// <summary>
            /// The variant used when only the message is requested.
            /// </summary>
            public string Status2_MessageOnly_Func(string Input)
            {
                if ((Input == "7D00" | Input == "7500"))
                {
                    return "9D6197";
                }
                else
                {
                    return "1D6097";
                }
            }
            /// <summary>
            /// Builds the leading key: the main-group number followed by the PLU number. The split
            /// between them comes from the multisection setting, which is read on every call.
            /// "2D4P" and any unrecognized value give 4 group + 4 PLU digits, "1D5P" gives 3 + 5,
            /// and "3D3P" gives 5 + 3. With PLU "123" and group "7", the results are "00070123",
            /// "00700123" and "00007123".
            /// </summary>
            public string Merged_Sections(string PLU_Number, string Main_Group)
            {
                Setting Get_Setting = new Setting();

                string Multisection = Get_Setting.Query_MultiSection();
                string Merged_PLU_Main_Group;
                string PLU_Part;
                string MenuLinkPart;

                if (Multisection == "2D4P")
                {
                    // Both inputs must parse as Int32, and leading zeros are accepted, so the
                    // padded "00000123" from the generator works. A number wider than its slot is
                    // kept whole, which makes the key longer than eight characters.
                    PLU_Part = string.Format("{0,4:0000}", Int32.Parse(PLU_Number));
                    MenuLinkPart = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                    Merged_PLU_Main_Group = MenuLinkPart + PLU_Part;
                    return Merged_PLU_Main_Group;
                }
                else if (Multisection == "1D5P")
                {
                    PLU_Part = string.Format("{0,5:00000}", Int32.Parse(PLU_Number));
                    MenuLinkPart = string.Format("{0,3:000}", Int32.Parse(Main_Group));
                    Merged_PLU_Main_Group = MenuLinkPart + PLU_Part;
                    return Merged_PLU_Main_Group;
                }
                else if (Multisection == "3D3P")
                {
                    PLU_Part = string.Format("{0,3:000}", Int32.Parse(PLU_Number));
                    MenuLinkPart = string.Format("{0,5:00000}", Int32.Parse(Main_Group));
                    Merged_PLU_Main_Group = MenuLinkPart + PLU_Part;
                    return Merged_PLU_Main_Group;
                }

                else
                {
                    // An empty or unknown setting falls through to the 4 + 4 layout, so the key
                    // has the same shape as in the 2D4P case.
                    PLU_Part = string.Format("{0,4:0000}", Int32.Parse(PLU_Number));
                    MenuLinkPart = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                    Merged_PLU_Main_Group = MenuLinkPart + PLU_Part;
                    return Merged_PLU_Main_Group;
                }
            }

            /// <summary>
            /// Produces one complete SM100 record as hex text. In order, it holds: the key, a
            /// four-digit length, the status literals, price, label and barcode formats, Flag with
            /// the item code, the group code, four date or reserve fields, optional quantity and
            /// symbol, two section numbers, eleven "00" fields, then Font, commodity count and
            /// name, ingredients, message and a closing "00". Every Int32.Parse below throws
            /// FormatException on empty or non-numeric text, and no record is returned.
            /// </summary>
            public string TWS_BIN_SM100_Generator(string PLU_Number, string Type, string Quantity, string Unit_Price, string Label_Format,
                string Barcode_Format, string Flag, string Item_Code, string Main_Group,
                string Sell_By_Date, string Use_By_Date, string Use_Date_Print, string Packed_Date,
                string Font, string Font_SP, string Font_Ingrd, string Commodity, string SP_Message,
                string Message_OK, string ComChar, string[] Ingrd, string Ingrd_OK)
            {


                // Eight zero-padded decimal digits, so 123 gives "00000123". A PLU above
                // 99,999,999 produces more digits and shifts every later field.
                string PLU_Number_Code = string.Format("{0,8:00000000}", Int32.Parse(PLU_Number));
                // Use_Date_Print goes to Status1_Func as a raw integer, so only 0 picks 7500 or
                // 7400. A value such as 999 still counts as non-zero.
                string Type_Code = Status1_Func(Type, Int32.Parse(Use_Date_Print));
                // This is the default for a record that carries neither a message nor ingredients.
                // The branches below replace it when either section is requested.
                string Status2_Code = string.Format("{0,6:000000}", Status2_Func(Type_Code));
                // Every dot is removed before trimming, so the price keeps the decimals exactly as
                // typed: "12.50" gives "00001250", while "12.5" gives "00000125". Spaces and '%'
                // are trimmed only at the ends, and one inside the text makes Int32.Parse throw.
                Unit_Price = Unit_Price.Replace(".", "");
                string Unit_Price_Code = string.Format("{0,8:00000000}", Int32.Parse(Unit_Price.Trim(new char[] { ' ', '%' })));
                // Hex with at least two digits: 10 gives "0A" and 255 gives "FF". 256 gives the
                // three-character "100", which lengthens the record.
                string Label_Format_Code = string.Format("{0:X2}", Int32.Parse(Label_Format));
                // Two decimal digits, so 3 gives "03".
                string Barcode_Format_Code = string.Format("{0,2:00}", Int32.Parse(Barcode_Format));
                Flag = string.Format("{0:2:00}", Flag);
                // Pads with spaces or cuts so the item code is exactly twelve characters. "ABC"
                // gains nine spaces, and a 15-character code loses its last three.
                string Item_Code_Code = Item_Code.PadRight(12, ' ').Substring(0, 12);
                // With Flag "20" and code "ABC", the result is "20ABC000000000". Spaces anywhere
                // in Flag or in the code also become '0'. Flag's own length is not fixed and feeds
                // straight into the record and into TotalLength.
                Item_Code_Code = (Flag + Item_Code_Code).Replace(" ", "0");

                MainGroup Get_MainGroup_Code = new MainGroup();
                // The group number is looked up through MainGroup, and the returned string is
                // parsed again on the next line. The lookup must therefore return integer text, or
                // the record fails with FormatException.
                Main_Group = Get_MainGroup_Code.QueryMainGroup_Code(Int32.Parse(Main_Group));



                // Four decimal digits, so group code 7 becomes "0007".
                Main_Group = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                // The sell-by and use-by inputs are written as plain decimal numbers padded to
                // four digits: 5 becomes "0005" and 12345 stays "12345".
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Sell_By_Date));
                // Reserve_1 and Packed_Date_Code are always "0000", whatever the inputs are.
                string Reserve_1 = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Use_By_Date));
                string Packed_Date_Code = string.Format("{0,4:0000}", 0);
                // These two fields are "" for the weighed markers, and otherwise "0001" and "01".
                // They test a different marker set from Status1_Func, so a Type such as "X" takes
                // the 7C00/7400 branch there but still gets "0001" and "01" here.
                string Quantity_Code = Quantity_Func(Type);
                string Symbol_Code = Symbol_Func(Type);
                // Message_OK and Ingrd_OK must be integer text for these two fields. The branches
                // below compare the raw strings with "1", so "01" writes "01" here but adds no
                // section.
                string Message_No_Code = string.Format("{0,2:00}", Int32.Parse(Message_OK));
                string Item_No_Code = string.Format("{0,2:00}", Int32.Parse(Ingrd_OK));
                // These eleven fields are always "00" and add 22 characters to every record.
                string Serving_Suggestion_No_Code = string.Format("{0,2:00}", 0);
                string Promotional_Message_No_Code = string.Format("{0,2:00}", 0);
                string Sell_Position_No_Code = string.Format("{0,2:00}", 0);
                string Storage_No_Code = string.Format("{0,2:00}", 0);
                string Tare_No_Code = string.Format("{0,2:00}", 0);
                string Shelf_Life_No_Code = string.Format("{0,2:00}", 0);
                string Packing_Date_No_Code = string.Format("{0,2:00}", 0);
                string Grower_Name_Code = string.Format("{0,2:00}", 0);
                string Grower_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Name_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Code = string.Format("{0,2:00}", 0);
                CharEncoding Obj_Fonts_Encoding = new CharEncoding();
                // Both static section fields are cleared, so sections from an earlier call cannot
                // reach this record when neither flag is "1".
                Message_Encoding_SM100 = "";
                Ingrident_Encoding_SM100 = "";

                // The three conditions exclude each other. When neither flag is exactly "1", none
                // runs, and Status2_Code keeps its default with both sections empty. Each branch
                // appends one more 0C, so the message section ends in 0C0C (one from
                // Message_Code_Generator_SM100) and the ingredient section ends in a single 0C.
                if (Ingrd_OK == "1" & Message_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Ingrd_Func(Type_Code));
                    Ingrident_Encoding_SM100 = Ingrident_Code_Generator_SM100(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM100 = "";
                }
                // With both flags set, ingredients are placed before the message in the record,
                // even though both are built here.
                if (Message_OK == "1" & Ingrd_OK == "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Message_Func(Type_Code));
                    Ingrident_Encoding_SM100 = Ingrident_Code_Generator_SM100(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM100 = Message_Code_Generator_SM100(SP_Message, Font_SP) + "0C";
                }
                // Message only: the ingredient field is set to "", so nothing from the ingredient
                // array reaches the record.
                if (Message_OK == "1" & Ingrd_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_MessageOnly_Func(Type_Code));
                    Ingrident_Encoding_SM100 = "";
                    Message_Encoding_SM100 = Message_Code_Generator_SM100(SP_Message, Font_SP) + "0C";
                }


                string Commodity_No_Code = string.Format("{0,2:00}", 0);
                // The character count of the commodity name, taken before encoding, so a
                // 12-character name gives "0C". A null Commodity throws here.
                string Commodity_Name_Code_Hex = string.Format("{0,2:X2}", Commodity.Length);
                // Unlike a message line, the name carries no prefix of its own. Font and the count
                // are placed just before it in the record.
                string Commodity_Name_Code = Obj_Fonts_Encoding.Get_Encoding_SM100(Commodity) + "0C";

                // Adds the length of every piece, with 4 standing for this field itself, and
                // halves the sum to count two-character pairs in the whole record. For example,
                // 170 characters give 85, then "55", then "  55" at width 4, then "0055". 600
                // characters give "012C". An odd sum rounds down. The lengths are measured before
                // spaces are stripped on the next line, so the count matches the output only when
                // no piece holds a space.
                string TotalLength = string.Format("{0,4:X2}", (PLU_Number_Code.Length + 4 + Type_Code.Length + Status2_Code.Length + Unit_Price_Code.Length + Label_Format_Code.Length + Barcode_Format_Code.Length + Item_Code_Code.Length + Main_Group.Length + Sell_By_Date_Code.Length + Reserve_1.Length + Use_By_Date_Code.Length + Packed_Date_Code.Length + Quantity_Code.Length + Symbol_Code.Length + Message_No_Code.Length + Item_No_Code.Length + Serving_Suggestion_No_Code.Length + Promotional_Message_No_Code.Length + Sell_Position_No_Code.Length + Storage_No_Code.Length + Tare_No_Code.Length + Shelf_Life_No_Code.Length + Packing_Date_No_Code.Length + Grower_Name_Code.Length + Grower_Code.Length + Suppliers_Name_Code.Length + Suppliers_Code.Length + Font.Length + Commodity_Name_Code_Hex.Length + Commodity_Name_Code.Length + Message_Encoding_SM100.Length + Ingrident_Encoding_SM100.Length + Commodity_No_Code.Length) / 2).Replace(" ", "0");
                // The order here fixes the record layout. Ingredients come before the message,
                // although the length sum lists them the other way round, which does not change
                // the total. Replace then strips spaces from every piece, Font and encoded text
                // included.
                string Message_Data = (PLU_Number_Code + TotalLength + Type_Code + Status2_Code + Unit_Price_Code + Label_Format_Code + Barcode_Format_Code + Item_Code_Code + Main_Group + Sell_By_Date_Code + Reserve_1 + Use_By_Date_Code + Packed_Date_Code + Quantity_Code + Symbol_Code + Message_No_Code + Item_No_Code + Serving_Suggestion_No_Code + Promotional_Message_No_Code + Sell_Position_No_Code + Storage_No_Code + Tare_No_Code + Shelf_Life_No_Code + Packing_Date_No_Code + Grower_Name_Code + Grower_Code + Suppliers_Name_Code + Suppliers_Code + Font + Commodity_Name_Code_Hex + Commodity_Name_Code + Ingrident_Encoding_SM100 + Message_Encoding_SM100 + Commodity_No_Code).Replace(" ", "");


                return Message_Data;
            }
            /// <summary>
            /// Builds the same record as TWS_BIN_SM100_Generator, field for field. The only
            /// differences are the SM300 encoding of the commodity name, the SM300 section
            /// builders, and the static SM300 fields it clears and overwrites.
            /// </summary>
            public string TWS_BIN_SM300_Generator(string PLU_Number, string Type, string Quantity, string Unit_Price, string Label_Format,
                string Barcode_Format, string Flag, string Item_Code, string Main_Group,
                string Sell_By_Date, string Use_By_Date, string Use_Date_Print, string Packed_Date,
                string Font, string Font_SP, string Font_Ingrd, string Commodity, string SP_Message,
                string Message_OK, string ComChar, string[] Ingrd, string Ingrd_OK)
            {
                string PLU_Number_Code = string.Format("{0,8:00000000}", Int32.Parse(PLU_Number));
                // A Use_Date_Print that does not parse throws here, before any section is built or
                // any static field is cleared.
                string Type_Code = Status1_Func(Type, Int32.Parse(Use_Date_Print));
                string Status2_Code = string.Format("{0,6:000000}", Status2_Func(Type_Code));
                Unit_Price = Unit_Price.Replace(".", "");
                // A leading or trailing '%' is trimmed after the dots are removed, so "  9.99%"
                // becomes "999" and then "00000999".
                string Unit_Price_Code = string.Format("{0,8:00000000}", Int32.Parse(Unit_Price.Trim(new char[] { ' ', '%' })));
                string Label_Format_Code = string.Format("{0:X2}", Int32.Parse(Label_Format));
                string Barcode_Format_Code = string.Format("{0,2:00}", Int32.Parse(Barcode_Format));
                Flag = string.Format("{0:2:00}", Flag);
                string Item_Code_Code = Item_Code.PadRight(12, ' ').Substring(0, 12);
                Item_Code_Code = (Flag + Item_Code_Code).Replace(" ", "0");

                MainGroup Get_MainGroup_Code = new MainGroup();
                // The returned group code goes through Int32.Parse before it is padded. Text with
                // a leading sign or spaces still parses, but letters make the whole call throw.
                Main_Group = Get_MainGroup_Code.QueryMainGroup_Code(Int32.Parse(Main_Group));

                Main_Group = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Sell_By_Date));
                string Reserve_1 = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Use_By_Date));
                string Packed_Date_Code = string.Format("{0,4:0000}", 0);
                string Quantity_Code = Quantity_Func(Type);
                string Symbol_Code = Symbol_Func(Type);
                string Message_No_Code = string.Format("{0,2:00}", Int32.Parse(Message_OK));
                string Item_No_Code = string.Format("{0,2:00}", Int32.Parse(Ingrd_OK));
                string Serving_Suggestion_No_Code = string.Format("{0,2:00}", 0);
                string Promotional_Message_No_Code = string.Format("{0,2:00}", 0);
                string Sell_Position_No_Code = string.Format("{0,2:00}", 0);
                string Storage_No_Code = string.Format("{0,2:00}", 0);
                string Tare_No_Code = string.Format("{0,2:00}", 0);
                string Shelf_Life_No_Code = string.Format("{0,2:00}", 0);
                string Packing_Date_No_Code = string.Format("{0,2:00}", 0);
                string Grower_Name_Code = string.Format("{0,2:00}", 0);
                string Grower_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Name_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Code = string.Format("{0,2:00}", 0);
                CharEncoding Obj_Fonts_Encoding = new CharEncoding();
                Message_Encoding_SM300 = "";
                // Clearing both fields here makes the record's sections depend only on this call's
                // flags.
                Ingrident_Encoding_SM300 = "";

                // If Ingrd_OK is "1", the Ingrd array must satisfy the joiner's fifteen-entry
                // rule, or this call throws.
                if (Ingrd_OK == "1" & Message_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Ingrd_Func(Type_Code));
                    Ingrident_Encoding_SM300 = Ingrident_Code_Generator_SM300(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM300 = "";
                }
                if (Message_OK == "1" & Ingrd_OK == "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Message_Func(Type_Code));
                    Ingrident_Encoding_SM300 = Ingrident_Code_Generator_SM300(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM300 = Message_Code_Generator_SM300(SP_Message, Font_SP) + "0C";
                }
                if (Message_OK == "1" & Ingrd_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_MessageOnly_Func(Type_Code));
                    Ingrident_Encoding_SM300 = "";
                    Message_Encoding_SM300 = Message_Code_Generator_SM300(SP_Message, Font_SP) + "0C";
                }

                string Commodity_No_Code = string.Format("{0,2:00}", 0);
                string Commodity_Name_Code_Hex = string.Format("{0,2:X2}", Commodity.Length);
                string Commodity_Name_Code = Obj_Fonts_Encoding.Get_Encoding_SM300(Commodity) + "0C";

                // Example: a record totalling 256 characters gives 128, then "80", then "0080". A
                // weighed Type removes six characters (quantity and symbol), which reduces the
                // count by three.
                string TotalLength = string.Format("{0,4:X2}", (PLU_Number_Code.Length + 4 + Type_Code.Length + Status2_Code.Length + Unit_Price_Code.Length + Label_Format_Code.Length + Barcode_Format_Code.Length + Item_Code_Code.Length + Main_Group.Length + Sell_By_Date_Code.Length + Reserve_1.Length + Use_By_Date_Code.Length + Packed_Date_Code.Length + Quantity_Code.Length + Symbol_Code.Length + Message_No_Code.Length + Item_No_Code.Length + Serving_Suggestion_No_Code.Length + Promotional_Message_No_Code.Length + Sell_Position_No_Code.Length + Storage_No_Code.Length + Tare_No_Code.Length + Shelf_Life_No_Code.Length + Packing_Date_No_Code.Length + Grower_Name_Code.Length + Grower_Code.Length + Suppliers_Name_Code.Length + Suppliers_Code.Length + Font.Length + Commodity_Name_Code_Hex.Length + Commodity_Name_Code.Length + Message_Encoding_SM300.Length + Ingrident_Encoding_SM300.Length + Commodity_No_Code.Length) / 2).Replace(" ", "0");
                string Message_Data = (PLU_Number_Code + TotalLength + Type_Code + Status2_Code + Unit_Price_Code + Label_Format_Code + Barcode_Format_Code + Item_Code_Code + Main_Group + Sell_By_Date_Code + Reserve_1 + Use_By_Date_Code + Packed_Date_Code + Quantity_Code + Symbol_Code + Message_No_Code + Item_No_Code + Serving_Suggestion_No_Code + Promotional_Message_No_Code + Sell_Position_No_Code + Storage_No_Code + Tare_No_Code + Shelf_Life_No_Code + Packing_Date_No_Code + Grower_Name_Code + Grower_Code + Suppliers_Name_Code + Suppliers_Code + Font + Commodity_Name_Code_Hex + Commodity_Name_Code + Ingrident_Encoding_SM300 + Message_Encoding_SM300 + Commodity_No_Code).Replace(" ", "");


                return Message_Data;
            }
            /// <summary>
            /// Builds the SM500 record, with the same layout and parsing rules as the SM100
            /// generator. It encodes with Get_Encoding_SM500 and overwrites Message_Encoding_SM500
            /// and Ingrident_Encoding_SM500.
            /// </summary>
            public string TWS_BIN_SM500_Generator(string PLU_Number, string Type, string Quantity, string Unit_Price, string Label_Format,
                string Barcode_Format, string Flag, string Item_Code, string Main_Group,
                string Sell_By_Date, string Use_By_Date, string Use_Date_Print, string Packed_Date,
                string Font, string Font_SP, string Font_Ingrd, string Commodity, string SP_Message,
                string Message_OK, string ComChar, string[] Ingrd, string Ingrd_OK)
            {
                string PLU_Number_Code = string.Format("{0,8:00000000}", Int32.Parse(PLU_Number));
                string Type_Code = Status1_Func(Type, Int32.Parse(Use_Date_Print));
                string Status2_Code = string.Format("{0,6:000000}", Status2_Func(Type_Code));
                Unit_Price = Unit_Price.Replace(".", "");
                // A price written with a thousands separator, such as "1,200.00", keeps its comma
                // after the trim, and Int32.Parse throws.
                string Unit_Price_Code = string.Format("{0,8:00000000}", Int32.Parse(Unit_Price.Trim(new char[] { ' ', '%' })));
                // Label formats above 255 give three hex digits, which shifts the fields after
                // them.
                string Label_Format_Code = string.Format("{0:X2}", Int32.Parse(Label_Format));
                string Barcode_Format_Code = string.Format("{0,2:00}", Int32.Parse(Barcode_Format));
                Flag = string.Format("{0:2:00}", Flag);
                string Item_Code_Code = Item_Code.PadRight(12, ' ').Substring(0, 12);
                // Flag is prepended before the spaces are replaced, so a Flag of " 2" becomes
                // "02".
                Item_Code_Code = (Flag + Item_Code_Code).Replace(" ", "0");

                MainGroup Get_MainGroup_Code = new MainGroup();
                Main_Group = Get_MainGroup_Code.QueryMainGroup_Code(Int32.Parse(Main_Group));

                Main_Group = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Sell_By_Date));
                string Reserve_1 = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Use_By_Date));
                string Packed_Date_Code = string.Format("{0,4:0000}", 0);
                string Quantity_Code = Quantity_Func(Type);
                string Symbol_Code = Symbol_Func(Type);
                string Message_No_Code = string.Format("{0,2:00}", Int32.Parse(Message_OK));
                string Item_No_Code = string.Format("{0,2:00}", Int32.Parse(Ingrd_OK));
                string Serving_Suggestion_No_Code = string.Format("{0,2:00}", 0);
                string Promotional_Message_No_Code = string.Format("{0,2:00}", 0);
                string Sell_Position_No_Code = string.Format("{0,2:00}", 0);
                string Storage_No_Code = string.Format("{0,2:00}", 0);
                string Tare_No_Code = string.Format("{0,2:00}", 0);
                string Shelf_Life_No_Code = string.Format("{0,2:00}", 0);
                string Packing_Date_No_Code = string.Format("{0,2:00}", 0);
                string Grower_Name_Code = string.Format("{0,2:00}", 0);
                string Grower_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Name_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Code = string.Format("{0,2:00}", 0);
                CharEncoding Obj_Fonts_Encoding = new CharEncoding();
                Message_Encoding_SM500 = "";
                Ingrident_Encoding_SM500 = "";

                // The static fields set in these branches are read back on the length and record
                // lines below, so the order of the two steps matters.
                if (Ingrd_OK == "1" & Message_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Ingrd_Func(Type_Code));
                    Ingrident_Encoding_SM500 = Ingrident_Code_Generator_SM500(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM500 = "";
                }
                if (Message_OK == "1" & Ingrd_OK == "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Message_Func(Type_Code));
                    Ingrident_Encoding_SM500 = Ingrident_Code_Generator_SM500(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM500 = Message_Code_Generator_SM500(SP_Message, Font_SP) + "0C";
                }
                if (Message_OK == "1" & Ingrd_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_MessageOnly_Func(Type_Code));
                    Ingrident_Encoding_SM500 = "";
                    Message_Encoding_SM500 = Message_Code_Generator_SM500(SP_Message, Font_SP) + "0C";
                }

                string Commodity_No_Code = string.Format("{0,2:00}", 0);
                string Commodity_Name_Code_Hex = string.Format("{0,2:X2}", Commodity.Length);
                string Commodity_Name_Code = Obj_Fonts_Encoding.Get_Encoding_SM500(Commodity) + "0C";

                // The two section lengths include their closing 0C markers, because those were
                // appended in the branches above.
                string TotalLength = string.Format("{0,4:X2}", (PLU_Number_Code.Length + 4 + Type_Code.Length + Status2_Code.Length + Unit_Price_Code.Length + Label_Format_Code.Length + Barcode_Format_Code.Length + Item_Code_Code.Length + Main_Group.Length + Sell_By_Date_Code.Length + Reserve_1.Length + Use_By_Date_Code.Length + Packed_Date_Code.Length + Quantity_Code.Length + Symbol_Code.Length + Message_No_Code.Length + Item_No_Code.Length + Serving_Suggestion_No_Code.Length + Promotional_Message_No_Code.Length + Sell_Position_No_Code.Length + Storage_No_Code.Length + Tare_No_Code.Length + Shelf_Life_No_Code.Length + Packing_Date_No_Code.Length + Grower_Name_Code.Length + Grower_Code.Length + Suppliers_Name_Code.Length + Suppliers_Code.Length + Font.Length + Commodity_Name_Code_Hex.Length + Commodity_Name_Code.Length + Message_Encoding_SM500.Length + Ingrident_Encoding_SM500.Length + Commodity_No_Code.Length) / 2).Replace(" ", "0");
                string Message_Data = (PLU_Number_Code + TotalLength + Type_Code + Status2_Code + Unit_Price_Code + Label_Format_Code + Barcode_Format_Code + Item_Code_Code + Main_Group + Sell_By_Date_Code + Reserve_1 + Use_By_Date_Code + Packed_Date_Code + Quantity_Code + Symbol_Code + Message_No_Code + Item_No_Code + Serving_Suggestion_No_Code + Promotional_Message_No_Code + Sell_Position_No_Code + Storage_No_Code + Tare_No_Code + Shelf_Life_No_Code + Packing_Date_No_Code + Grower_Name_Code + Grower_Code + Suppliers_Name_Code + Suppliers_Code + Font + Commodity_Name_Code_Hex + Commodity_Name_Code + Ingrident_Encoding_SM500 + Message_Encoding_SM500 + Commodity_No_Code).Replace(" ", "");

                return Message_Data;
            }


            /// <summary>
            /// Builds the SM5500 record, using the same field order, widths and section rules as
            /// the other targets, with the SM5500 encoding and static fields.
            /// </summary>
            public string TWS_BIN_SM5500_Generator(string PLU_Number, string Type, string Quantity, string Unit_Price, string Label_Format,
                string Barcode_Format, string Flag, string Item_Code, string Main_Group,
                string Sell_By_Date, string Use_By_Date, string Use_Date_Print, string Packed_Date,
                string Font, string Font_SP, string Font_Ingrd, string Commodity, string SP_Message,
                string Message_OK, string ComChar, string[] Ingrd, string Ingrd_OK)
            {
                string PLU_Number_Code = string.Format("{0,8:00000000}", Int32.Parse(PLU_Number));
                string Type_Code = Status1_Func(Type, Int32.Parse(Use_Date_Print));
                // If neither section is requested, this value stays in the record unchanged.
                string Status2_Code = string.Format("{0,6:000000}", Status2_Func(Type_Code));
                Unit_Price = Unit_Price.Replace(".", "");
                string Unit_Price_Code = string.Format("{0,8:00000000}", Int32.Parse(Unit_Price.Trim(new char[] { ' ', '%' })));
                string Label_Format_Code = string.Format("{0:X2}", Int32.Parse(Label_Format));
                string Barcode_Format_Code = string.Format("{0,2:00}", Int32.Parse(Barcode_Format));
                Flag = string.Format("{0:2:00}", Flag);
                // PadRight adds nothing to a code that is already twelve or more characters long,
                // and Substring then keeps the first twelve, so the field is always twelve
                // characters.
                string Item_Code_Code = Item_Code.PadRight(12, ' ').Substring(0, 12);
                Item_Code_Code = (Flag + Item_Code_Code).Replace(" ", "0");

                MainGroup Get_MainGroup_Code = new MainGroup();
                Main_Group = Get_MainGroup_Code.QueryMainGroup_Code(Int32.Parse(Main_Group));

                Main_Group = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                // A date value that fails to parse, such as "" or "7d", throws FormatException
                // here.
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Sell_By_Date));
                string Reserve_1 = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Use_By_Date));
                string Packed_Date_Code = string.Format("{0,4:0000}", 0);
                string Quantity_Code = Quantity_Func(Type);
                string Symbol_Code = Symbol_Func(Type);
                string Message_No_Code = string.Format("{0,2:00}", Int32.Parse(Message_OK));
                string Item_No_Code = string.Format("{0,2:00}", Int32.Parse(Ingrd_OK));
                string Serving_Suggestion_No_Code = string.Format("{0,2:00}", 0);
                string Promotional_Message_No_Code = string.Format("{0,2:00}", 0);
                string Sell_Position_No_Code = string.Format("{0,2:00}", 0);
                string Storage_No_Code = string.Format("{0,2:00}", 0);
                string Tare_No_Code = string.Format("{0,2:00}", 0);
                string Shelf_Life_No_Code = string.Format("{0,2:00}", 0);
                string Packing_Date_No_Code = string.Format("{0,2:00}", 0);
                string Grower_Name_Code = string.Format("{0,2:00}", 0);
                string Grower_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Name_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Code = string.Format("{0,2:00}", 0);
                CharEncoding Obj_Fonts_Encoding = new CharEncoding();
                Message_Encoding_SM5500 = "";
                Ingrident_Encoding_SM5500 = "";

                // Ingrd_OK "1" with Message_OK "0" takes this branch. Message_OK "2" also takes
                // it, because the test is only "not exactly 1", while the message-number field
                // then reads "02".
                if (Ingrd_OK == "1" & Message_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Ingrd_Func(Type_Code));
                    Ingrident_Encoding_SM5500 = Ingrident_Code_Generator_SM5500(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM5500 = "";
                }
                if (Message_OK == "1" & Ingrd_OK == "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Message_Func(Type_Code));
                    Ingrident_Encoding_SM5500 = Ingrident_Code_Generator_SM5500(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM5500 = Message_Code_Generator_SM5500(SP_Message, Font_SP) + "0C";
                }
                if (Message_OK == "1" & Ingrd_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_MessageOnly_Func(Type_Code));
                    Ingrident_Encoding_SM5500 = "";
                    Message_Encoding_SM5500 = Message_Code_Generator_SM5500(SP_Message, Font_SP) + "0C";
                }

                string Commodity_No_Code = string.Format("{0,2:00}", 0);
                string Commodity_Name_Code_Hex = string.Format("{0,2:X2}", Commodity.Length);
                string Commodity_Name_Code = Obj_Fonts_Encoding.Get_Encoding_SM5500(Commodity) + "0C";

                // Above 131,070 characters the halved sum exceeds 0xFFFF, and the field grows to
                // five hex digits.
                string TotalLength = string.Format("{0,4:X2}", (PLU_Number_Code.Length + 4 + Type_Code.Length + Status2_Code.Length + Unit_Price_Code.Length + Label_Format_Code.Length + Barcode_Format_Code.Length + Item_Code_Code.Length + Main_Group.Length + Sell_By_Date_Code.Length + Reserve_1.Length + Use_By_Date_Code.Length + Packed_Date_Code.Length + Quantity_Code.Length + Symbol_Code.Length + Message_No_Code.Length + Item_No_Code.Length + Serving_Suggestion_No_Code.Length + Promotional_Message_No_Code.Length + Sell_Position_No_Code.Length + Storage_No_Code.Length + Tare_No_Code.Length + Shelf_Life_No_Code.Length + Packing_Date_No_Code.Length + Grower_Name_Code.Length + Grower_Code.Length + Suppliers_Name_Code.Length + Suppliers_Code.Length + Font.Length + Commodity_Name_Code_Hex.Length + Commodity_Name_Code.Length + Message_Encoding_SM5500.Length + Ingrident_Encoding_SM5500.Length + Commodity_No_Code.Length) / 2).Replace(" ", "0");
                string Message_Data = (PLU_Number_Code + TotalLength + Type_Code + Status2_Code + Unit_Price_Code + Label_Format_Code + Barcode_Format_Code + Item_Code_Code + Main_Group + Sell_By_Date_Code + Reserve_1 + Use_By_Date_Code + Packed_Date_Code + Quantity_Code + Symbol_Code + Message_No_Code + Item_No_Code + Serving_Suggestion_No_Code + Promotional_Message_No_Code + Sell_Position_No_Code + Storage_No_Code + Tare_No_Code + Shelf_Life_No_Code + Packing_Date_No_Code + Grower_Name_Code + Grower_Code + Suppliers_Name_Code + Suppliers_Code + Font + Commodity_Name_Code_Hex + Commodity_Name_Code + Ingrident_Encoding_SM5500 + Message_Encoding_SM5500 + Commodity_No_Code).Replace(" ", "");


                return Message_Data;
            }

            /// <summary>
            /// Builds the DPS record, with the same layout as the SM generators. The message,
            /// ingredient lines and commodity name go through the DPS encoding, and the results
            /// land in the static DPS fields.
            /// </summary>
            public string TWS_BIN_DPS_Generator(string PLU_Number, string Type, string Quantity, string Unit_Price, string Label_Format,
                string Barcode_Format, string Flag, string Item_Code, string Main_Group,
                string Sell_By_Date, string Use_By_Date, string Use_Date_Print, string Packed_Date,
                string Font, string Font_SP, string Font_Ingrd, string Commodity, string SP_Message,
                string Message_OK, string ComChar, string[] Ingrd, string Ingrd_OK)
            {
                // Leading zeros or surrounding spaces in PLU_Number are accepted by Int32.Parse,
                // and the output is always re-padded to eight digits.
                string PLU_Number_Code = string.Format("{0,8:00000000}", Int32.Parse(PLU_Number));
                string Type_Code = Status1_Func(Type, Int32.Parse(Use_Date_Print));
                string Status2_Code = string.Format("{0,6:000000}", Status2_Func(Type_Code));
                Unit_Price = Unit_Price.Replace(".", "");
                // A negative price such as "-1.00" parses to -100, and the format then gives
                // "-00000100", nine characters.
                string Unit_Price_Code = string.Format("{0,8:00000000}", Int32.Parse(Unit_Price.Trim(new char[] { ' ', '%' })));
                string Label_Format_Code = string.Format("{0:X2}", Int32.Parse(Label_Format));
                string Barcode_Format_Code = string.Format("{0,2:00}", Int32.Parse(Barcode_Format));
                Flag = string.Format("{0:2:00}", Flag);
                string Item_Code_Code = Item_Code.PadRight(12, ' ').Substring(0, 12);
                Item_Code_Code = (Flag + Item_Code_Code).Replace(" ", "0");

                MainGroup Get_MainGroup_Code = new MainGroup();
                // MainGroup is created fresh for this lookup, so it keeps no state between
                // records.
                Main_Group = Get_MainGroup_Code.QueryMainGroup_Code(Int32.Parse(Main_Group));

                Main_Group = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Sell_By_Date));
                string Reserve_1 = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Use_By_Date));
                string Packed_Date_Code = string.Format("{0,4:0000}", 0);
                string Quantity_Code = Quantity_Func(Type);
                string Symbol_Code = Symbol_Func(Type);
                string Message_No_Code = string.Format("{0,2:00}", Int32.Parse(Message_OK));
                string Item_No_Code = string.Format("{0,2:00}", Int32.Parse(Ingrd_OK));
                string Serving_Suggestion_No_Code = string.Format("{0,2:00}", 0);
                string Promotional_Message_No_Code = string.Format("{0,2:00}", 0);
                string Sell_Position_No_Code = string.Format("{0,2:00}", 0);
                string Storage_No_Code = string.Format("{0,2:00}", 0);
                string Tare_No_Code = string.Format("{0,2:00}", 0);
                string Shelf_Life_No_Code = string.Format("{0,2:00}", 0);
                string Packing_Date_No_Code = string.Format("{0,2:00}", 0);
                string Grower_Name_Code = string.Format("{0,2:00}", 0);
                string Grower_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Name_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Code = string.Format("{0,2:00}", 0);
                CharEncoding Obj_Fonts_Encoding = new CharEncoding();
                Message_Encoding_DPS = "";
                Ingrident_Encoding_DPS = "";

                // With Ingrd_OK "1" and Message_OK "0", the record gets the ingredient section and
                // Status2_Ingrd_Func's literal. SP_Message is not read in that case.
                if (Ingrd_OK == "1" & Message_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Ingrd_Func(Type_Code));
                    Ingrident_Encoding_DPS = Ingrident_Code_Generator_DPS(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_DPS = "";
                }
                if (Message_OK == "1" & Ingrd_OK == "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Message_Func(Type_Code));
                    Ingrident_Encoding_DPS = Ingrident_Code_Generator_DPS(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_DPS = Message_Code_Generator_DPS(SP_Message, Font_SP) + "0C";
                }
                if (Message_OK == "1" & Ingrd_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_MessageOnly_Func(Type_Code));
                    Ingrident_Encoding_DPS = "";
                    Message_Encoding_DPS = Message_Code_Generator_DPS(SP_Message, Font_SP) + "0C";
                }


                string Commodity_No_Code = string.Format("{0,2:00}", 0);
                // The count is the number of characters in Commodity, so a 10-character name gives
                // "0A" even if its DPS encoding is longer.
                string Commodity_Name_Code_Hex = string.Format("{0,2:X2}", Commodity.Length);
                string Commodity_Name_Code = Obj_Fonts_Encoding.Get_Encoding_DPS(Commodity) + "0C";

                // Font.Length is counted once here for the commodity name. The Font copies inside
                // the sections are already part of their own lengths.
                string TotalLength = string.Format("{0,4:X2}", (PLU_Number_Code.Length + 4 + Type_Code.Length + Status2_Code.Length + Unit_Price_Code.Length + Label_Format_Code.Length + Barcode_Format_Code.Length + Item_Code_Code.Length + Main_Group.Length + Sell_By_Date_Code.Length + Reserve_1.Length + Use_By_Date_Code.Length + Packed_Date_Code.Length + Quantity_Code.Length + Symbol_Code.Length + Message_No_Code.Length + Item_No_Code.Length + Serving_Suggestion_No_Code.Length + Promotional_Message_No_Code.Length + Sell_Position_No_Code.Length + Storage_No_Code.Length + Tare_No_Code.Length + Shelf_Life_No_Code.Length + Packing_Date_No_Code.Length + Grower_Name_Code.Length + Grower_Code.Length + Suppliers_Name_Code.Length + Suppliers_Code.Length + Font.Length + Commodity_Name_Code_Hex.Length + Commodity_Name_Code.Length + Message_Encoding_DPS.Length + Ingrident_Encoding_DPS.Length + Commodity_No_Code.Length) / 2).Replace(" ", "0");
                string Message_Data = (PLU_Number_Code + TotalLength + Type_Code + Status2_Code + Unit_Price_Code + Label_Format_Code + Barcode_Format_Code + Item_Code_Code + Main_Group + Sell_By_Date_Code + Reserve_1 + Use_By_Date_Code + Packed_Date_Code + Quantity_Code + Symbol_Code + Message_No_Code + Item_No_Code + Serving_Suggestion_No_Code + Promotional_Message_No_Code + Sell_Position_No_Code + Storage_No_Code + Tare_No_Code + Shelf_Life_No_Code + Packing_Date_No_Code + Grower_Name_Code + Grower_Code + Suppliers_Name_Code + Suppliers_Code + Font + Commodity_Name_Code_Hex + Commodity_Name_Code + Ingrident_Encoding_DPS + Message_Encoding_DPS + Commodity_No_Code).Replace(" ", "");


                return Message_Data;
            }

            /// <summary>
            /// Builds the record for the merged target. It follows the SM layout, but its leading
            /// field is the key from Merged_Sections instead of the eight-digit PLU. Main_Group
            /// therefore appears twice: inside that key, and again as the four-digit group field.
            /// </summary>
            public string TWS_BIN_SM_Merged_Generator(string PLU_Number, string Type, string Quantity, string Unit_Price, string Label_Format,
                string Barcode_Format, string Flag, string Item_Code, string Main_Group,
                string Sell_By_Date, string Use_By_Date, string Use_Date_Print, string Packed_Date,
                string Font, string Font_SP, string Font_Ingrd, string Commodity, string SP_Message,
                string Message_OK, string ComChar, string[] Ingrd, string Ingrd_OK)
            {
                // This padded PLU is passed to Merged_Sections once the sections are built. The
                // padding is harmless because Merged_Sections parses the value again.
                string PLU_Number_Code = string.Format("{0,8:00000000}", Int32.Parse(PLU_Number));

                string Type_Code = Status1_Func(Type, Int32.Parse(Use_Date_Print));
                string Status2_Code = string.Format("{0,6:000000}", Status2_Func(Type_Code));
                Unit_Price = Unit_Price.Replace(".", "");
                string Unit_Price_Code = string.Format("{0,8:00000000}", Int32.Parse(Unit_Price.Trim(new char[] { ' ', '%' })));
                string Label_Format_Code = string.Format("{0:X2}", Int32.Parse(Label_Format));
                string Barcode_Format_Code = string.Format("{0,2:00}", Int32.Parse(Barcode_Format));
                Flag = string.Format("{0:2:00}", Flag);
                string Item_Code_Code = Item_Code.PadRight(12, ' ').Substring(0, 12);
                Item_Code_Code = (Flag + Item_Code_Code).Replace(" ", "0");

                MainGroup Get_MainGroup_Code = new MainGroup();
                // Main_Group holds the looked-up code from here on. That code, not the original
                // group number, is what Merged_Sections places in the key.
                Main_Group = Get_MainGroup_Code.QueryMainGroup_Code(Int32.Parse(Main_Group));

                Main_Group = string.Format("{0,4:0000}", Int32.Parse(Main_Group));
                string Sell_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Sell_By_Date));
                string Reserve_1 = string.Format("{0,4:0000}", 0);
                string Use_By_Date_Code = string.Format("{0,4:0000}", Int32.Parse(Use_By_Date));
                string Packed_Date_Code = string.Format("{0,4:0000}", 0);
                string Quantity_Code = Quantity_Func(Type);
                string Symbol_Code = Symbol_Func(Type);
                string Message_No_Code = string.Format("{0,2:00}", Int32.Parse(Message_OK));
                string Item_No_Code = string.Format("{0,2:00}", Int32.Parse(Ingrd_OK));
                string Serving_Suggestion_No_Code = string.Format("{0,2:00}", 0);
                string Promotional_Message_No_Code = string.Format("{0,2:00}", 0);
                string Sell_Position_No_Code = string.Format("{0,2:00}", 0);
                string Storage_No_Code = string.Format("{0,2:00}", 0);
                string Tare_No_Code = string.Format("{0,2:00}", 0);
                string Shelf_Life_No_Code = string.Format("{0,2:00}", 0);
                string Packing_Date_No_Code = string.Format("{0,2:00}", 0);
                string Grower_Name_Code = string.Format("{0,2:00}", 0);
                string Grower_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Name_Code = string.Format("{0,2:00}", 0);
                string Suppliers_Code = string.Format("{0,2:00}", 0);
                CharEncoding Obj_Fonts_Encoding = new CharEncoding();
                Message_Encoding_SM_Merged = "";
                Ingrident_Encoding_SM_Merged = "";

                // Font_Ingrd and Font_SP are passed to the merged section builders unchanged, so
                // each ingredient line and the message start with those strings.
                if (Ingrd_OK == "1" & Message_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Ingrd_Func(Type_Code));
                    Ingrident_Encoding_SM_Merged = Ingrident_Code_Generator_SM_Merged(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM_Merged = "";
                }
                if (Message_OK == "1" & Ingrd_OK == "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_Message_Func(Type_Code));
                    Ingrident_Encoding_SM_Merged = Ingrident_Code_Generator_SM_Merged(Ingrd, Font_Ingrd) + "0C";
                    Message_Encoding_SM_Merged = Message_Code_Generator_SM_Merged(SP_Message, Font_SP) + "0C";
                }
                if (Message_OK == "1" & Ingrd_OK != "1")
                {
                    Status2_Code = string.Format("{0,6:000000}", Status2_MessageOnly_Func(Type_Code));
                    Ingrident_Encoding_SM_Merged = "";
                    Message_Encoding_SM_Merged = Message_Code_Generator_SM_Merged(SP_Message, Font_SP) + "0C";
                }

                // After Generating Messages \ ingrident header part eг: SM08700000000031001D2097 , Then we are merging the sections
                PLU_Number = Merged_Sections(PLU_Number_Code, Main_Group);

                string Commodity_No_Code = string.Format("{0,2:00}", 0);
                string Commodity_Name_Code_Hex = string.Format("{0,2:X2}", Commodity.Length);
                // The commodity name uses Get_Encoding_SM_Merged, the same encoding as the merged
                // sections.
                string Commodity_Name_Code = Obj_Fonts_Encoding.Get_Encoding_SM_Merged(Commodity) + "0C";

                // The length uses PLU_Number, which now holds the merged key. Under 1D5P, PLU 123
                // with group code 7 gives "00700123", still eight characters. A value wider than
                // its slot adds characters here.
                string TotalLength = string.Format("{0,4:X2}", (PLU_Number.Length + 4 + Type_Code.Length + Status2_Code.Length + Unit_Price_Code.Length + Label_Format_Code.Length + Barcode_Format_Code.Length + Item_Code_Code.Length + Main_Group.Length + Sell_By_Date_Code.Length + Reserve_1.Length + Use_By_Date_Code.Length + Packed_Date_Code.Length + Quantity_Code.Length + Symbol_Code.Length + Message_No_Code.Length + Item_No_Code.Length + Serving_Suggestion_No_Code.Length + Promotional_Message_No_Code.Length + Sell_Position_No_Code.Length + Storage_No_Code.Length + Tare_No_Code.Length + Shelf_Life_No_Code.Length + Packing_Date_No_Code.Length + Grower_Name_Code.Length + Grower_Code.Length + Suppliers_Name_Code.Length + Suppliers_Code.Length + Font.Length + Commodity_Name_Code_Hex.Length + Commodity_Name_Code.Length + Message_Encoding_SM_Merged.Length + Ingrident_Encoding_SM_Merged.Length + Commodity_No_Code.Length) / 2).Replace(" ", "0");
                // The record starts with the merged key and then the length field, so the key
                // decided by the multisection setting is what a reader of the record sees first.
                string Message_Data = (PLU_Number + TotalLength + Type_Code + Status2_Code + Unit_Price_Code + Label_Format_Code + Barcode_Format_Code + Item_Code_Code + Main_Group + Sell_By_Date_Code + Reserve_1 + Use_By_Date_Code + Packed_Date_Code + Quantity_Code + Symbol_Code + Message_No_Code + Item_No_Code + Serving_Suggestion_No_Code + Promotional_Message_No_Code + Sell_Position_No_Code + Storage_No_Code + Tare_No_Code + Shelf_Life_No_Code + Packing_Date_No_Code + Grower_Name_Code + Grower_Code + Suppliers_Name_Code + Suppliers_Code + Font + Commodity_Name_Code_Hex + Commodity_Name_Code + Ingrident_Encoding_SM_Merged + Message_Encoding_SM_Merged + Commodity_No_Code).Replace(" ", "");


                return Message_Data;
            }


    }
}
