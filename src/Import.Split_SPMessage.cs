/*
 * Returns the back half of a space-separated message. The input is trimmed and split into words on
 * single spaces; of the N words, the first ceil(N/2) are dropped and the last floor(N/2) are
 * joined again with single spaces. For example, "A B C D E" gives "D E". The switch only handles
 * word counts from 1 to 42; any other count, including zero, falls through and yields an empty
 * string. The method keeps no state and touches no other member of the class, so calls may come in
 * any order.
 */
using System;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using DevComponents.DotNetBar;

namespace Data_Worker
{
    partial class Import
    {
        /// <summary>
        /// Input is trimmed straight away, so a null argument throws NullReferenceException.
        /// Otherwise the result is built only from the words in Input, in their original order, and
        /// the caller's string is left unchanged because strings are immutable.
        /// </summary>
        public string Split_SPMessage(string Input)
        {
            // Trimming first removes whitespace of any kind from both ends, including tabs and
            // newlines. Stray characters at the edges of the message therefore never turn into
            // words of their own or push the split point.
            Input = Input.Trim();
            // General_Word starts empty and stays empty unless a case below assigns it. That
            // initial value is what the method returns for zero words or for more than 42 words.
            string[] Delimiter, Split; string General_Word = "";
            // Only the plain space character separates words. Tabs or newlines inside the message
            // stay attached to the word they touch, so "a\tb c" counts as two words, "a\tb" and
            // "c".
            Delimiter = new string[] { " " };
            // RemoveEmptyEntries makes a run of spaces act as one separator, so "x   y" yields two
            // words rather than four. After the Trim above, a message of only whitespace yields an
            // empty array, which no case matches.
            Split = Input.Split(Delimiter, StringSplitOptions.RemoveEmptyEntries);

            // Each case starts at index (N+1)/2 in integer arithmetic and takes every word from
            // there to the last one. An odd count and the even count after it share the same
            // start, so the even one keeps one word more. For example, 5 and 6 words both start at
            // index 3 and keep 2 and 3 words.
            switch (Split.Length)
            {

                // A single word rounds down to zero kept words, so "Hello" gives an empty string,
                // the same as no words at all.
                case 1:
                    {

                        General_Word = "";

                        break;
                    }
                // Two words keep only the second: for "send report" the start is (2+1)/2 = 1,
                // giving "report".
                case 2:
                    {

                        // Trim on a single word only strips non-space whitespace, such as a tab on
                        // its edge, because the split has already removed the spaces. A word made
                        // only of tabs still counts toward N and adds empty text, which can leave
                        // two spaces side by side in the result.
                        General_Word = Split[1].Trim();

                        break;
                    }
                // With three words the middle one goes with the dropped front half: for "a b c"
                // the start is (3+1)/2 = 2, giving just "c".
                case 3:
                    {

                        General_Word = Split[2].Trim();

                        break;
                    }
                // Four words split evenly: the start is (4+1)/2 = 2, so "w x y z" gives "y z".
                case 4:
                    {

                        General_Word = Split[2].Trim() + " " + Split[3].Trim();

                        break;
                    }
                // Five words start at (5+1)/2 = 3 and keep Split[3] and Split[4]. The first three
                // words are dropped.
                case 5:
                    {

                        General_Word = Split[3].Trim() + " " + Split[4].Trim();

                        break;
                    }
                // Six words share the start index 3 with five words but keep three: Split[3]
                // through Split[5].
                case 6:
                    {

                        General_Word = Split[3].Trim() + " " + Split[4].Trim() + " " + Split[5].Trim();

                        break;
                    }
                // Seven words start at (7+1)/2 = 4 and keep the last three, indices 4 to 6.
                case 7:
                    {

                        General_Word = Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim();

                        break;
                    }
                // Eight words also start at index 4 and keep the last four, so the halves are
                // equal whenever N is even.
                case 8:
                    {

                        General_Word = Split[4].Trim() + " " + Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim();

                        break;
                    }
                case 9:
                    {

                        General_Word = Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim();

                        break;
                    }
                // Ten words start at (10+1)/2 = 5 and keep indices 5 through 9, so five words are
                // dropped and five kept.
                case 10:
                    {

                        General_Word = Split[5].Trim() + " " + Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim();

                        break;
                    }
                case 11:
                    {

                        General_Word = Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim();

                        break;
                    }
                // Twelve words start at index 6 and keep six, matching the rule that an even count
                // keeps exactly half.
                case 12:
                    {

                        General_Word = Split[6].Trim() + " " + Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim();

                        break;
                    }
                case 13:
                    {

                        General_Word = Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim();

                        break;
                    }
                case 14:
                    {

                        General_Word = Split[7].Trim() + " " + Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim();

                        break;
                    }
                // Fifteen words start at (15+1)/2 = 8, so eight are dropped and the last seven,
                // indices 8 to 14, are joined.
                case 15:
                    {

                        General_Word = Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim();

                        break;
                    }
                case 16:
                    {

                        General_Word = Split[8].Trim() + " " + Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim();

                        break;
                    }
                case 17:
                    {

                        General_Word = Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim();

                        break;
                    }
                case 18:
                    {

                        General_Word = Split[9].Trim() + " " + Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim();

                        break;
                    }
                case 19:
                    {

                        General_Word = Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim();

                        break;
                    }
                // Twenty words start at index 10, and the ten kept words are joined with one space
                // between each pair, whatever spacing they had in the input.
                case 20:
                    {

                        General_Word = Split[10].Trim() + " " + Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim();

                        break;
                    }
                case 21:
                    {

                        General_Word = Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim();

                        break;
                    }
                case 22:
                    {

                        General_Word = Split[11].Trim() + " " + Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim();

                        break;
                    }
                case 23:
                    {

                        General_Word = Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim();

                        break;
                    }
                // Twenty-four words start at (24+1)/2 = 12 and keep indices 12 through 23, twelve
                // words in all.
                case 24:
                    {

                        General_Word = Split[12].Trim() + " " + Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim();

                        break;
                    }
                case 25:
                    {

                        General_Word = Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim();

                        break;
                    }
                case 26:
                    {

                        General_Word = Split[13].Trim() + " " + Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim();

                        break;
                    }
                // Twenty-seven words start at (27+1)/2 = 14 and keep thirteen, indices 14 to 26;
                // the fourteenth word, Split[13], is still dropped.
                case 27:
                    {

                        General_Word = Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim();

                        break;
                    }
                case 28:
                    {

                        General_Word = Split[14].Trim() + " " + Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim();

                        break;
                    }
                case 29:
                    {

                        General_Word = Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim();

                        break;
                    }
                case 30:
                    {

                        General_Word = Split[15].Trim() + " " + Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim();

                        break;
                    }
                // Thirty-one words start at index 16 and keep fifteen, indices 16 to 30.
                // Thirty-two words share this start and keep sixteen.
                case 31:
                    {

                        General_Word = Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim();

                        break;
                    }
                case 32:
                    {

                        General_Word = Split[16].Trim() + " " + Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim();

                        break;
                    }
                case 33:
                    {

                        General_Word = Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim();

                        break;
                    }
                case 34:
                    {

                        General_Word = Split[17].Trim() + " " + Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim();

                        break;
                    }
                case 35:
                    {

                        General_Word = Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim();

                        break;
                    }
                case 36:
                    {

                        General_Word = Split[18].Trim() + " " + Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim();

                        break;
                    }
                // Thirty-seven words start at (37+1)/2 = 19 and keep the last eighteen, indices 19
                // through 36.
                case 37:
                    {

                        General_Word = Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim() + " " + Split[36].Trim();

                        break;
                    }
                case 38:
                    {

                        General_Word = Split[19].Trim() + " " + Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim() + " " + Split[36].Trim() + " " + Split[37].Trim();

                        break;
                    }
                case 39:
                    {

                        General_Word = Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim() + " " + Split[36].Trim() + " " + Split[37].Trim() + " " + Split[38].Trim();

                        break;
                    }
                case 40:
                    {

                        General_Word = Split[20].Trim() + " " + Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim() + " " + Split[36].Trim() + " " + Split[37].Trim() + " " + Split[38].Trim() + " " + Split[39].Trim();

                        break;
                    }
                // Forty-one words start at (41+1)/2 = 21 and keep twenty, indices 21 to 40.
                case 41:
                    {

                        General_Word = Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim() + " " + Split[36].Trim() + " " + Split[37].Trim() + " " + Split[38].Trim() + " " + Split[39].Trim() + " " + Split[40].Trim();

                        break;
                    }
                // Forty-two words is the highest count the switch handles: the start is 21 and all
                // twenty-one words from Split[21] to Split[41] are kept. A message of 43 or more
                // words matches no case and returns the empty initial value.
                case 42:
                    {

                        General_Word = Split[21].Trim() + " " + Split[22].Trim() + " " + Split[23].Trim() + " " + Split[24].Trim() + " " + Split[25].Trim() + " " + Split[26].Trim() + " " + Split[27].Trim() + " " + Split[28].Trim() + " " + Split[29].Trim() + " " + Split[30].Trim() + " " + Split[31].Trim() + " " + Split[32].Trim() + " " + Split[33].Trim() + " " + Split[34].Trim() + " " + Split[35].Trim() + " " + Split[36].Trim() + " " + Split[37].Trim() + " " + Split[38].Trim() + " " + Split[39].Trim() + " " + Split[40].Trim() + " " + Split[41].Trim();

                        break;
                    }

            }
            // The result is either the words joined by single spaces or the empty string set at
            // the start. It has no leading or trailing space unless a kept edge word was made only
            // of tabs or similar whitespace.
            return General_Word;
        }
    }
}
