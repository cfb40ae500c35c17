/*
 * Joins an array of text fragments into one string, splits it at Arabic or Latin commas, and
 * repacks the trimmed pieces three to a slot into a fixed array of nineteen strings. Within each
 * slot the pieces are rejoined with Latin commas. The raw piece count is stored in Co before
 * packing starts. Counts 1 to 42 go to explicit cases that write each slot directly. Zero and
 * larger counts go to a loop that builds the same layout by appending, so callers get the pieces
 * in input order with unused slots left as empty strings.
 */
using System;
using System.Windows.Forms;

namespace Data_Worker
{    
    partial class Import
    {
        /// <summary>
        /// يقسم المكونات عند الفواصل ويجمعها في مجموعات من ثلاثة عناصر
        /// </summary>
        /// <param name="Input">المكونات</param>
        public string[] Ingredients_Split(string[] Input)
        {            
            // The accumulator starts empty, so the first concatenation adds nothing in front of
            // the first element.
            string input_item = "";
            // Input must not be null, because reading Input.Length on a null array throws
            // NullReferenceException. An empty array skips the loop and leaves the accumulator as
            // "", which later splits into zero pieces.
            for (int i = 0; i < Input.Length; i++)
            {
                // Each element is followed by a space, so the boundary between two elements
                // becomes a space and never a separator. For example, {"salt","sugar"} becomes
                // "salt sugar ", which splits into one piece. Only commas inside the elements
                // divide pieces. A null element throws when ToString is called on it.
                input_item += Input[i].ToString() + " ";
            }
            // Trimming removes the space added after the last element. Without it, {"salt,"} would
            // stay "salt, " and split into "salt" and " ". That whitespace-only piece survives
            // RemoveEmptyEntries and would raise the count to 2. Trimmed, the text is "salt," and
            // gives one piece.
            input_item = input_item.Trim();            
            // The array has nineteen slots, each starting as an empty string rather than null, so
            // every slot can be read without a null check. Up to 57 items fill Out[0] through
            // Out[18]; items past the 57th have no slot. The slots after the last filled group
            // always stay empty.
            string[] Out ={"","","","","","","","","",
                               "","","","","","","","","",
                               ""};            
            // Either the Arabic comma or the Latin comma splits the text. Every join below uses
            // the Latin comma, so input written with Arabic commas comes back with Latin ones. For
            // example, "salt، sugar" comes out as "salt,sugar".
            string[] Valid = { "،", "," };
            // RemoveEmptyEntries drops only zero-length pieces, such as those between doubled
            // commas or at a leading or trailing comma, so "a,,b" gives two pieces. A piece
            // holding only spaces is kept. For example, {"a,", ",b"} joins to "a, ,b", which
            // splits into "a", " " and "b" with a count of 3. The middle piece then trims to "",
            // so Out[0] becomes "a,,b".
            string[] sben = input_item.Split(Valid, StringSplitOptions.RemoveEmptyEntries);
            // Co is set from the raw piece count before the switch runs. It holds the real number
            // even when the count is zero and nothing is written to Out.
            Co = sben.Length;
            // Each case n puts items 3k, 3k+1 and 3k+2 into Out[k]. So n items fill the first n/3
            // slots, rounded up, and the last of them holds n mod 3 items when that is not zero.
            // For 8 items, Out[0] gets items 0 to 2, Out[1] gets items 3 to 5, and Out[2] gets
            // items 6 and 7. A count of zero writes nothing, so every slot comes back as an empty
            // string. Counts above 42 go to the default case, which packs them the same way.
            switch (sben.Length)
            {
                // With one piece no comma is added, and Out[0] holds just that piece without its
                // surrounding spaces.
                case 1:
                    {
                        // Trim removes spaces that sat next to a comma in the input or came from
                        // the joining spaces. For example, "salt , sugar" splits into "salt " and
                        // " sugar", and both lose their spaces here.
                        Out[0] = sben[0].Trim();
                        break;
                    }
                // Two pieces share Out[0] with one comma between them, and Out[1] onward stay
                // empty.
                case 2:
                    {
                        // Because each piece is trimmed before the comma is added, "salt ، sugar"
                        // comes out as "salt,sugar" with no spaces and a Latin comma.
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim();
                        break;
                    }
                // Three pieces fill Out[0] exactly, which is the most any slot holds. Out[1] to
                // Out[18] keep their empty strings.
                case 3:
                    {
                        // Each full slot holds two commas and three trimmed pieces. A caller
                        // splitting a slot at commas gets three values back, or fewer when a
                        // whitespace-only piece trims to an empty string.
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        break;
                    }
                // Four is the smallest count that reaches a second slot. Out[1] holds only the
                // fourth piece, with no leading comma.
                case 4:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        // The last slot of a count one past a multiple of three always holds a
                        // single piece. This is the first case of that pattern.
                        Out[1] = sben[3].Trim();
                        break;
                    }
                // Five pieces give Out[0] three items and Out[1] two.
                case 5:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        // Pieces 3 and 4 share Out[1]. The comma goes only between them, never
                        // before the first piece of a slot.
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim();
                        break;
                    }
                // Six pieces fill Out[0] and Out[1] exactly, leaving Out[2] empty.
                case 6:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        break;
                    }
                // Seven opens Out[2]. From here each case repeats the full-slot lines of the
                // smaller counts. A change to how a slot is formatted has to be made in every case
                // and in the default loop, or different counts would give different layouts.
                case 7:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        // Out[2] receives sben[6] alone, matching the rule that slot k starts at
                        // piece 3k.
                        Out[2] = sben[6].Trim();
                        break;
                    }
                // Eight pieces need three slots; Out[2] ends with two items.
                case 8:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim();
                        break;
                    }
                // Nine pieces fill three slots exactly. The rounded-up slot count, nine divided by
                // three, is 3.
                case 9:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        break;
                    }
                // Ten opens Out[3], whose first piece is sben[9], since 3 × 3 = 9.
                case 10:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        // The lone tenth piece goes into Out[3] without a comma, as in every count
                        // of the form 3k + 1.
                        Out[3] = sben[9].Trim();
                        break;
                    }
                case 11:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim();
                        break;
                    }
                // Twelve pieces fill Out[0] to Out[3] completely. Nothing is written to Out[4].
                case 12:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        break;
                    }
                // Thirteen opens Out[4], starting at sben[12].
                case 13:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        // Out[4] holds one piece here and grows to two in case 14 and three in
                        // case 15.
                        Out[4] = sben[12].Trim();
                        break;
                    }
                case 14:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim();
                        break;
                    }
                // Fifteen pieces give five full slots, Out[0] to Out[4].
                case 15:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        break;
                    }
                // Sixteen opens Out[5] with sben[15]. Six slots are now in use, since sixteen
                // divided by three, rounded up, is 6.
                case 16:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim();
                        break;
                    }
                // Seventeen pieces leave Out[5] with two items, sben[15] and sben[16].
                case 17:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim();
                        break;
                    }
                // Eighteen pieces fill six slots exactly, ending at sben[17] in Out[5].
                case 18:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        break;
                    }
                // Nineteen opens Out[6], starting at sben[18], so seven slots are in use.
                case 19:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim();
                        break;
                    }
                // Twenty pieces put sben[18] and sben[19] into Out[6].
                case 20:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim();
                        break;
                    }
                // Twenty-one pieces fill Out[0] to Out[6], seven full slots of three.
                case 21:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        break;
                    }
                // Twenty-two opens Out[7] with sben[21], the eighth slot in use.
                case 22:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim();
                        break;
                    }
                // Twenty-three pieces leave Out[7] holding two items.
                case 23:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim();
                        break;
                    }
                // Twenty-four pieces fill eight slots exactly, the last ending at sben[23].
                case 24:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        break;
                    }
                // Twenty-five opens Out[8] with sben[24]. Nine of the nineteen slots are now
                // written.
                case 25:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim();
                        break;
                    }
                // Twenty-six pieces put sben[24] and sben[25] into Out[8].
                case 26:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim();
                        break;
                    }
                // Twenty-seven pieces fill Out[0] to Out[8], nine full slots.
                case 27:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        break;
                    }
                // Twenty-eight opens Out[9], starting at sben[27], since 3 × 9 = 27.
                case 28:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim();
                        break;
                    }
                // Twenty-nine pieces leave Out[9] with two items.
                case 29:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim();
                        break;
                    }
                // Thirty pieces fill ten slots exactly, Out[0] to Out[9].
                case 30:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        break;
                    }
                // Thirty-one opens Out[10] with sben[30]. Eleven slots are in use.
                case 31:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim();
                        break;
                    }
                // Thirty-two pieces put sben[30] and sben[31] into Out[10].
                case 32:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim();
                        break;
                    }
                // Thirty-three pieces fill eleven slots exactly, ending with sben[32].
                case 33:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        break;
                    }
                // Thirty-four opens Out[11] with sben[33].
                case 34:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim();
                        break;
                    }
                // Thirty-five pieces leave Out[11] with two items, sben[33] and sben[34].
                case 35:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim();
                        break;
                    }
                // Thirty-six pieces fill twelve slots, Out[0] to Out[11].
                case 36:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        break;
                    }
                // Thirty-seven opens Out[12] with sben[36], so thirteen slots are in use.
                case 37:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        Out[12] = sben[36].Trim();
                        break;
                    }
                // Thirty-eight pieces put sben[36] and sben[37] into Out[12].
                case 38:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        Out[12] = sben[36].Trim() + "," + sben[37].Trim();
                        break;
                    }
                // Thirty-nine pieces fill thirteen slots exactly.
                case 39:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        Out[12] = sben[36].Trim() + "," + sben[37].Trim() + "," + sben[38].Trim();
                        break;
                    }
                // Forty opens Out[13] with sben[39]. This is the last slot any explicit case
                // starts.
                case 40:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        Out[12] = sben[36].Trim() + "," + sben[37].Trim() + "," + sben[38].Trim();
                        Out[13] = sben[39].Trim();
                        break;
                    }
                // Forty-one pieces leave Out[13] with two items, sben[39] and sben[40].
                case 41:
                    {
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        Out[12] = sben[36].Trim() + "," + sben[37].Trim() + "," + sben[38].Trim();
                        Out[13] = sben[39].Trim() + "," + sben[40].Trim();
                        break;
                    }
                // Forty-two is the largest count with a case of its own and gives exactly fourteen
                // full slots, Out[0] to Out[13].
                case 42:
                    {
                        // Out[14] to Out[18] are never touched by an explicit case. They are
                        // written only by the default loop.
                        Out[0] = sben[0].Trim() + "," + sben[1].Trim() + "," + sben[2].Trim();
                        Out[1] = sben[3].Trim() + "," + sben[4].Trim() + "," + sben[5].Trim();
                        Out[2] = sben[6].Trim() + "," + sben[7].Trim() + "," + sben[8].Trim();
                        Out[3] = sben[9].Trim() + "," + sben[10].Trim() + "," + sben[11].Trim();
                        Out[4] = sben[12].Trim() + "," + sben[13].Trim() + "," + sben[14].Trim();
                        Out[5] = sben[15].Trim() + "," + sben[16].Trim() + "," + sben[17].Trim();
                        Out[6] = sben[18].Trim() + "," + sben[19].Trim() + "," + sben[20].Trim();
                        Out[7] = sben[21].Trim() + "," + sben[22].Trim() + "," + sben[23].Trim();
                        Out[8] = sben[24].Trim() + "," + sben[25].Trim() + "," + sben[26].Trim();
                        Out[9] = sben[27].Trim() + "," + sben[28].Trim() + "," + sben[29].Trim();
                        Out[10] = sben[30].Trim() + "," + sben[31].Trim() + "," + sben[32].Trim();
                        Out[11] = sben[33].Trim() + "," + sben[34].Trim() + "," + sben[35].Trim();
                        Out[12] = sben[36].Trim() + "," + sben[37].Trim() + "," + sben[38].Trim();
                        Out[13] = sben[39].Trim() + "," + sben[40].Trim() + "," + sben[41].Trim();
                        break;
                    }
                // Only a count of zero or a count above 42 reaches this branch. With zero pieces
                // the loop body never runs, and every slot stays an empty string.
                default:
                    {
                        // The second test stops the loop once k reaches 57, because 57 divided by
                        // 3 is 19, which equals Out.Length. Without it, a 58th piece would index
                        // Out[19] and throw IndexOutOfRangeException. Integer division maps pieces
                        // 0 to 2 to slot 0, pieces 3 to 5 to slot 1, and so on.
                        for (int k = 0; k < sben.Length && k / 3 < Out.Length; k++)
                        {
                            // Each slot is built by appending onto its starting empty string, and
                            // a comma goes in front of every piece except the first in a slot.
                            // Tracing 44 pieces: k = 42 gives 42 % 3 == 0, so Out[14] becomes the
                            // trimmed sben[42]. Then k = 43 appends "," and sben[43], leaving
                            // Out[14] with two items, just as an explicit case would produce.
                            Out[k / 3] += (k % 3 == 0 ? "" : ",") + sben[k].Trim();
                        }
                        // After the loop, the slots past the last one written stay empty. For 44
                        // pieces these are Out[15] to Out[18].
                        break;
                    }
            }
            // The same nineteen-slot array shape is returned for every count. When Co is between 1
            // and 57, the number of slots written is Co divided by three, rounded up.
            return Out;            
        }
    }    
}
