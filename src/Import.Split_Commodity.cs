/*
 * Reduces a line of text to its leading words. The trimmed input is broken on spaces, and the
 * first half of the resulting words, rounded up when the count is odd, is rejoined with single
 * spaces and returned. A single switch on the word count decides how many leading words to keep,
 * and the only state it uses is the local word array. Inputs with no words or more than forty-two
 * words match no case and come back as an empty string. The method belongs to the partial Import
 * class but reads and writes none of its fields.
 */
using System;


namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Input must not be null, because Trim is called on it directly and would throw a
        /// NullReferenceException. Kept words are rejoined with exactly one space, so the result
        /// never has leading, trailing or doubled spaces. For example, "  A   B  C  " yields the
        /// words A, B and C, and the method returns "A B".
        /// </summary>
        public string Split_Commodity(string Input)
        {
            // Trimming first strips whitespace of any kind from both ends, including tabs and
            // newlines, so the split below never sees it. Reassigning the parameter changes only
            // the local reference, not the caller's string.
            Input = Input.Trim();
            // Only the space character separates words here. RemoveEmptyEntries drops the empty
            // entries that runs of spaces would otherwise produce, so "A  B" gives two entries
            // rather than three. A tab inside the text is not a separator, so "A\tB" stays a
            // single entry.
            string[] Split = Input.Split(new string[]{" "},StringSplitOptions.RemoveEmptyEntries);

            // Starts empty so that a word count with no matching case, which means zero or above
            // forty-two, returns an empty string rather than null.
            string commodity = "";
            // Every case keeps the first (n + 1) / 2 words in integer arithmetic, where n is the
            // word count, so each odd count and the even count just after it give the same result.
            // No case falls through to another, so changing the rule means editing every case in
            // step.
            switch (Split.Length)
            {
                // A single word is returned on its own. This is the only case where every word of
                // the input survives.
                case 1:
                    commodity = Split[0].Trim();
                    break;

                // With two words the second is dropped, so "A B" returns "A".
                case 2:
                    commodity = Split[0].Trim();
                    break;

                // Three words keep two: "A B C" returns "A B", because the odd middle word goes to
                // the kept half.
                case 3:
                    commodity = Split[0].Trim() + " " + Split[1].Trim();
                    break;

                // Four words split evenly, keeping indexes 0 and 1 and dropping 2 and 3.
                case 4:
                    commodity = Split[0].Trim() + " " + Split[1].Trim();
                    break;

                // From here on, each pair of cases keeps one more word than the pair before. Five
                // words keep indexes 0 to 2, since (5 + 1) / 2 = 3.
                case 5:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim();
                    break;

                case 6:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim();
                    break;

                // Seven words keep four, indexes 0 to 3, and the eight-word case below keeps the
                // same four.
                case 7:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim();
                    break;

                case 8:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim();
                    break;

                // Nine words keep five, ending at Split[4]. The tenth word in the next case is
                // dropped along with the rest of the second half.
                case 9:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim();
                    break;

                case 10:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim();
                    break;

                case 11:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim();
                    break;

                case 12:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim();
                    break;

                // Thirteen words keep seven: with n = 13, (13 + 1) / 2 = 7, so Split[0] through
                // Split[6] are joined.
                case 13:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim();
                    break;

                case 14:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim();
                    break;

                case 15:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim();
                    break;

                case 16:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim();
                    break;


                // Seventeen words keep nine, indexes 0 to 8. The Trim on each kept word can only
                // remove whitespace other than spaces, such as a tab at its edge, because the
                // split has already consumed every space.
                case 17:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim();
                    break;

                case 18:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim();
                    break;

                case 19:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim();
                    break;

                case 20:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim();
                    break;

                case 21:
                    // Twenty-one words keep eleven, Split[0] to Split[10], and the twenty-two-word
                    // case keeps the same eleven.
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim(); 
                    break;

                case 22:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim();
                    break;

                case 23:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim();
                    break;

                case 24:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim();
                    break;

                case 25:
                    // Twenty-five words keep thirteen, so the kept half ends at Split[12].
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim();
                    break;

                case 26:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim();
                    break;

                case 27:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim();
                    break;

                case 28:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim();
                    break;

                case 29:
                    // Twenty-nine words keep fifteen, indexes 0 to 14: (29 + 1) / 2 = 15.
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim(); 
                    break;

                case 30:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim();                    
                    break;

                case 31:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim();
                    break;

                case 32:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim();
                    break;

                case 33:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim();
                    break;

                case 34:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim();
                    break;

                case 35:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim();
                    break;

                case 36:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim();
                    break;

                case 37:
                    // Thirty-seven words keep nineteen, ending at Split[18].
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim(); 
                    break;

                case 38:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim();
                    break;

                case 39:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim();
                    break;

                case 40:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim();
                    break;


                // Forty-one words keep twenty-one, Split[0] to Split[20]. This case and the next
                // are the largest word counts the switch handles.
                case 41:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim(); 
                    break;

                // Forty-two words also keep twenty-one. A forty-third word leaves the switch with
                // no match and the empty initial value.
                case 42:
                    commodity = Split[0].Trim() + " " + Split[1].Trim() + " " + Split[2].Trim() + " " + Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim(); 
                    break;
            }
            
            // Blank input and input longer than forty-two words both return an empty string, so a
            // caller cannot tell those two cases apart from this value alone.
            return commodity;
        }

        
       

    }
    
}
