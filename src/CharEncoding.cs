/*
 * Turns text into strings of uppercase hex digits, in a coding picked by the method called.
 * Get_Encoding_SM5500, Get_Encoding_SM_Merged and Get_Encoding_DPS hex the iso-8859-6 bytes of the
 * text as given, and Get_Encoding_Unicode hexes its UTF-16 bytes. Get_Encoding_SM100 reverses the
 * text, hexes its UTF-16 bytes and splits them on "2000" into words. It maps each word through a
 * Replace table, rewrites the word's first and last two digits through their own tables, and joins
 * the words with "20". Get_Encoding_SM300 and Get_Encoding_SM500 do the same with other tables,
 * unless every character passes an ASCII class, which sends them to plain ASCII hex. Those three
 * also keep their results in static fields, and no method calls another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;

namespace Data_Worker
{
    /// <summary>
    /// The encoders are instance methods, so a caller has to construct a CharEncoding, and so run
    /// the constructor's connection setup, before encoding anything. What each encoder returns
    /// depends only on the string passed in. The only state the encoders touch is the three static
    /// result fields, and each of the SM100, SM300 and SM500 methods writes only its own field.
    /// </summary>
    class CharEncoding
    {
        /// <summary>
        /// Shared by every instance and overwritten by each Get_Encoding_SM300 call. It is assigned
        /// whole on the ASCII path, or reset to "" and then appended to once per word on the other
        /// path. After a call returns, it holds the same string that call returned, until the next
        /// call replaces it.
        /// </summary>
        public static string SM_300Code;
        /// <summary>
        /// Static and shared by all instances. Get_Encoding_SM100 clears it on every call and
        /// assigns it when the text has one to eight words. For any other count it returns "".
        /// </summary>
        public static string SM_100Code;
        /// <summary>
        /// Plays the same role for Get_Encoding_SM500. The table path collects its words in this
        /// field rather than in a local, so the reset to "" at the start of that path is what keeps
        /// a previous call's output from being prefixed to the new one.
        /// </summary>
        public static string SM_500Code;
    
        /// <summary>
        /// Created per instance from the string that ConnectionString() returns on a fresh
        /// Connection object. Constructing an SqlConnection only stores its settings; it doesn't
        /// connect.
        /// </summary>
        SqlConnection Con;
        /// <summary>
        /// Created empty: the constructor gives it no command text and doesn't attach it to Con.
        /// </summary>
        SqlCommand Command;

        /// <summary>
        /// Runs before any encoder can be used, since every encoder is an instance method. If
        /// ConnectionString() returns text the SqlConnection constructor can't parse, that
        /// constructor throws ArgumentException and no CharEncoding is created, so a bad connection
        /// setting stops encoding as well.
        /// </summary>
        public CharEncoding()
        {
            // A new Connection object is made for each CharEncoding; its ConnectionString() result
            // is read once and passed straight to the SqlConnection.
            Connection C = new Connection();
            Con = new SqlConnection(C.ConnectionString());
            Command = new SqlCommand();

        }
        /// <summary>
        /// Encodes text for the SM100 device. There is no ASCII-only path here: every input is
        /// reversed and run through the tables. Each word count from one to eight has its own
        /// branch repeating the same steps, and every word's last-code table maps 91, E3, E7 and
        /// FA. A null index throws from ToCharArray.
        /// </summary>
        public string Get_Encoding_SM100(string index)
        {

            // Working strings for up to eight words. Each word block uses three names: one for the
            // word's mapped hex, one for its rewritten first two digits and one for its rewritten
            // last two. The names are reused across branches and, from four words on, within a
            // branch, so follow the assignments rather than the numbers. The finished words sit in
            // STR2, STR4, STR7, STR5, STR10, STR13, STR16 and STR19, in that order.
            string STR2;
            string STR1;
            string STR3;
            string STR4;
            string STR5;
            string STR6;
            string STR7;
            string STR8;
            string STR9;
            string STR10;
            string STR11;
            string STR12;
            string STR13;
            string STR14;
            string STR15;
            string STR16;
            string STR17;
            string STR18;
            string STR19;
            string STR20;
            string STR21;

            string clear = index;
            char[] charArray = clear.ToCharArray();
            // Reverses the whole text, so both the order of the words and the order of characters
            // inside each word are flipped before encoding. For input "ab cd" the encoded text is
            // "dc ba", strlist[0] comes from "dc", and SM_100Code starts with the code built from
            // the original last word. Array.Reverse works on the char array, one UTF-16 code unit
            // at a time.
            Array.Reverse(charArray);
            clear = new string(charArray);

            // Encoding "Unicode" is UTF-16 little-endian, and GetBytes adds no byte-order mark, so
            // each char yields two bytes, low byte first. X2 prints each byte as two uppercase hex
            // digits. A char with code 0x1234 becomes "3412", and a text of n chars gives 4n
            // digits. Empty text gives "" because Aggregate then returns its seed.
            String hexValue = System.Text.Encoding.GetEncoding("Unicode").GetBytes(clear).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));
            string stringres = hexValue.TrimEnd(' ').TrimStart(' ');
 
            // Reset before any branch runs. A branch assigns the field only for its own word
            // count, so for other counts this "" is what the method returns, rather than the code
            // left by the previous call.
            SM_100Code = "";

            // Split looks for the separator as text in the hex string. RemoveEmptyEntries drops
            // empty pieces, so hex "2000AA" gives just "AA", and "AA2000" followed by "2000BB"
            // gives "AA" and "BB". The join later puts back exactly one "20" between words,
            // whatever stood between them before.
            string[] sep = { "2000" };

            string[] strlist = stringres.Split(sep, StringSplitOptions.RemoveEmptyEntries);

            int strLength = stringres.Split(sep, StringSplitOptions.RemoveEmptyEntries).Count();
            // The word count decides which branch runs. Each branch tests for equality with its
            // own count, so at most one of them runs per call.
            int demensionArray = strlist.Count();
           
            // One word: strlist[0] goes through the three steps every word block repeats. The main
            // table is applied to the whole word, then the first-code table to its first two
            // digits and the last-code table to its last two. Nothing is joined, so the result
            // holds no "20" separator.
            if (demensionArray == 1)
            {
                STR2 = strlist[0];
                // Each Replace runs on the output of the one before, over the whole word, left to
                // right and without overlaps. Every entry turns a four-digit group ending in 06 or
                // 00 into two digits, and text that no entry matches is left as it is, so a word
                // can mix two-digit codes with four-digit groups. Because each step sees the
                // previous result, reordering entries can change the output when an earlier result
                // forms a later pattern.
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");

                // Only the first two hex digits of the mapped word pass through this table, so
                // only the word's leading code can change. The entries apply in order: a leading
                // "E4" becomes "E2" through the last entry, and "93" becomes "92" with no later
                // entry touching it. A word that starts with a four-digit group the main table
                // didn't map contributes just that group's first two digits here. A word under two
                // digits long makes Substring throw ArgumentOutOfRangeException.
                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                // Worked example for this block: "2806" + "2F06" + "4706" maps to "93A2FA". The
                // first code "93" becomes "92", the last code "FA" becomes "FB", and the middle
                // "A2" is untouched, so after the splice below the word is "92A2FB".
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                // Splices the rewritten codes in: drop the first two digits and put the new first
                // code in front, then drop the last two digits and append the new last code. For a
                // word of only two digits both ends are the same pair, so the last step wins.
                // Mapped word "91" goes "" then "91" then "" then "90", and the first-code rewrite
                // is lost.
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                // The field is the only place a branch puts its result, and the single return at
                // the end reads it back, so every branch must assign it.
                SM_100Code = STR2;

            }

            // Two words: the first is built exactly as in the one-word branch, then strlist[1]
            // goes through the same three tables into STR4. Each branch carries its own copy of
            // the tables, one per word block, 36 blocks over the eight branches. A change to a
            // mapping therefore has to be repeated in every block to affect every word count.
            if (demensionArray == 2)
            {
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                // strlist[1] holds the second word from the end of the original text, with its
                // characters back to front, because the text was reversed before splitting.
                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");;

                // STR5 and STR6 play the roles for STR4 that STR1 and STR3 played for STR2: the
                // rewritten first and last codes of this word.
                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                // Adding the int 20 to a string appends its text "20", which restores a separator
                // between the two words. With STR2 "92A2FB" and STR4 "90" this gives "92A2FB2090";
                // neither end gets a separator.
                STR2 = STR2 + 20 + STR4;


                SM_100Code = STR2;

            }
            // Three words.
            if (demensionArray == 3)
            {
                // The blocks for strlist[0] and strlist[1] match the two-word branch; only the
                // third block and the longer join are new.
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");

                // Another first-code case: a mapped word "E4A3" gets first code "E2" through the
                // table's last entry. It keeps last code "A3", which the last-code table doesn't
                // list, so the word becomes "E2A3".
                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");


                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                // The third word goes into STR7, with STR8 and STR9 as its end codes. In the
                // longer branches the fourth word's block reassigns STR8 and STR9, which does no
                // harm because STR7 is already complete by then.
                STR7 = strlist[2];
                STR7 = STR7.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                // Same first-code table as before. A mapped word starting "A1" gets "A0", and one
                // starting "EA" gets "E9". One starting "A2" keeps "A2", because no entry lists
                // it.
                STR8 = STR7.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR7.Substring(STR7.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR7 = STR7.Remove(0, 2);
                STR7 = STR8 + STR7;
                STR7 = STR7.Remove(STR7.Length - 2, 2);
                STR7 += STR9;

                // Joins three words as word1 + "20" + word2 + "20" + word3. If every word is the
                // code "90", the result is "9020902090": three two-digit words and two separators,
                // ten digits in all.
                STR2 = STR2 + 20 + STR4 + 20 + STR7;
                SM_100Code = STR2;

            }
            // Four words.
            if (demensionArray == 4)
            {
                // Four words: the three blocks of the previous branch, then a fourth block for
                // strlist[3] that reuses names already spent on the second and third words.
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");

                // Worked example through the main table: "3A06" + "4A06", that is "3A064A06", maps
                // to "E8FE". The first-code table has no "E8" entry and the last-code table no
                // "FE" entry, so the word stays "E8FE".
                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                STR7 = strlist[2];
                STR7 = STR7.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR8 = STR7.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR7.Substring(STR7.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR7 = STR7.Remove(0, 2);
                STR7 = STR8 + STR7;
                STR7 = STR7.Remove(STR7.Length - 2, 2);
                STR7 += STR9;

                // STR5 is reused for the fourth word. Its earlier value, the second word's first
                // code, was already spliced into STR4 above, so overwriting it loses nothing. STR8
                // and STR9 are reused in the same way as this word's end codes.
                STR5 = strlist[3];
                STR5 = STR5.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                // Worked example for this block: a mapped fourth word "FEA8" gets first code "FD"
                // in place of "FE". It keeps last code "A8", which the last-code table doesn't
                // list, giving "FDA8".
                STR8 = STR5.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR5.Substring(STR5.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR5 = STR5.Remove(0, 2);
                STR5 = STR8 + STR5;
                STR5 = STR5.Remove(STR5.Length - 2, 2);
                STR5 += STR9;

                // The join order STR2, STR4, STR7, STR5 is the word order strlist[0] to
                // strlist[3], despite the names. Four words get three separators, so four
                // two-digit words give 4×2 + 3×2 = 14 digits.
                SM_100Code = STR2 + 20 + STR4 + 20 + STR7 + 20 + STR5;
            }
            // Five words: the four blocks of the four-word branch, then strlist[4] into STR10,
            // with STR11 and STR12 as its end codes.
            if (demensionArray == 5)
            {
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");

                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                STR7 = strlist[2];
                STR7 = STR7.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR8 = STR7.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR7.Substring(STR7.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR7 = STR7.Remove(0, 2);
                STR7 = STR8 + STR7;
                STR7 = STR7.Remove(STR7.Length - 2, 2);
                STR7 += STR9;

                STR5 = strlist[3];
                STR5 = STR5.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                // Worked example for the fourth word's first code: a mapped word "AEF3" gets first
                // code "AD". Its last code "F3" isn't in the last-code table, so the word becomes
                // "ADF3".
                STR8 = STR5.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR5.Substring(STR5.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR5 = STR5.Remove(0, 2);
                STR5 = STR8 + STR5;
                STR5 = STR5.Remove(STR5.Length - 2, 2);
                STR5 += STR9;

                // strlist[4] is the fifth word from the end of the original text; its block is the
                // same main table, first-code table and last-code table again.
                STR10 = strlist[4];
                STR10 = STR10.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR11 = STR10.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR12 = STR10.Substring(STR10.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR10 = STR10.Remove(0, 2);
                STR10 = STR11 + STR10;
                STR10 = STR10.Remove(STR10.Length - 2, 2);
                STR10 += STR12;

                // Five words and four separators. The field is assigned once, after every block
                // has finished, so an exception in any block leaves it at the "" set before the
                // branches.
                SM_100Code = STR2 + 20 + STR4 + 20 + STR7 + 20 + STR5 + 20 + STR10;
            }

            // Six words: the five blocks of the previous branch plus strlist[5] in STR13, with
            // STR14 and STR15 as its end codes.
            if (demensionArray == 6)
            {
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");

                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");

                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                STR7 = strlist[2];
                STR7 = STR7.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR8 = STR7.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR7.Substring(STR7.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR7 = STR7.Remove(0, 2);
                STR7 = STR8 + STR7;
                STR7 = STR7.Remove(STR7.Length - 2, 2);
                STR7 += STR9;

                STR5 = strlist[3];
                STR5 = STR5.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR8 = STR5.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR5.Substring(STR5.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR5 = STR5.Remove(0, 2);
                STR5 = STR8 + STR5;
                STR5 = STR5.Remove(STR5.Length - 2, 2);
                STR5 += STR9;

                STR10 = strlist[4];
                STR10 = STR10.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                // Worked example for the digit entries of the main table: "3100" + "3200" maps to
                // "3132". Neither "31" nor "32" appears in the first-code or last-code table, so
                // the word is "3132".
                STR11 = STR10.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR12 = STR10.Substring(STR10.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR10 = STR10.Remove(0, 2);
                STR10 = STR11 + STR10;
                STR10 = STR10.Remove(STR10.Length - 2, 2);
                STR10 += STR12;

                // strlist[5] is the sixth word from the end of the original text, with its
                // characters back to front.
                STR13 = strlist[5];
                STR13 = STR13.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR14 = STR13.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR15 = STR13.Substring(STR13.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR13 = STR13.Remove(0, 2);
                STR13 = STR14 + STR13;
                STR13 = STR13.Remove(STR13.Length - 2, 2);
                STR13 += STR15;

                // Six words joined with five separators; six two-digit words give 6×2 + 5×2 = 22
                // digits.
                SM_100Code = STR2 + 20 + STR4 + 20 + STR7 + 20 + STR5 + 20 + STR10 + 20 + STR13;



            }
            // Seven words: the blocks of the six-word branch again, then strlist[6] in STR16, with
            // STR17 and STR18 as its end codes.
            if (demensionArray == 7)
            {
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                STR7 = strlist[2];
                STR7 = STR7.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR8 = STR7.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR7.Substring(STR7.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR7 = STR7.Remove(0, 2);
                STR7 = STR8 + STR7;
                STR7 = STR7.Remove(STR7.Length - 2, 2);
                STR7 += STR9;

                STR5 = strlist[3];
                STR5 = STR5.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR8 = STR5.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR5.Substring(STR5.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR5 = STR5.Remove(0, 2);
                STR5 = STR8 + STR5;
                STR5 = STR5.Remove(STR5.Length - 2, 2);
                STR5 += STR9;

                STR10 = strlist[4];
                // This copy lists "2106" before "4906", unlike the other copies. The two patterns
                // can't overlap each other, and neither output "8F" nor "FC" contains a character
                // of the other pattern, so the word comes out the same as with the other order.
                STR10 = STR10.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("2106", "8F").Replace("4906", "FC")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR11 = STR10.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR12 = STR10.Substring(STR10.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR10 = STR10.Remove(0, 2);
                STR10 = STR11 + STR10;
                STR10 = STR10.Remove(STR10.Length - 2, 2);
                STR10 += STR12;

                STR13 = strlist[5];
                STR13 = STR13.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR14 = STR13.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR15 = STR13.Substring(STR13.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR13 = STR13.Remove(0, 2);
                STR13 = STR14 + STR13;
                STR13 = STR13.Remove(STR13.Length - 2, 2);
                STR13 += STR15;

                // Seventh word: strlist[6], the seventh word from the end of the original text.
                // STR16, STR17 and STR18 are first used in this branch and used again in the
                // eight-word one.
                STR16 = strlist[6];
                STR16 = STR16.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR17 = STR16.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR18 = STR16.Substring(STR16.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR16 = STR16.Remove(0, 2);
                STR16 = STR17 + STR16;
                STR16 = STR16.Remove(STR16.Length - 2, 2);
                STR16 += STR18;

                // Seven words and six separators, in strlist order 0 to 6 despite the jumps in the
                // names.
                SM_100Code = STR2 + 20 + STR4 + 20 + STR7 + 20 + STR5 + 20 + STR10 + 20 + STR13 + 20 + STR16;

            }
            // Eight words, the most any branch handles: the seven blocks of the seven-word branch
            // plus one for strlist[7].
            if (demensionArray == 8)
            {
                STR2 = strlist[0];
                STR2 = STR2.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
                .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
                .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
                .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
                .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
                .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
                .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR1 = STR2.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR3 = STR2.Substring(STR2.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR2 = STR2.Remove(0, 2);
                STR2 = STR1 + STR2;
                STR2 = STR2.Remove(STR2.Length - 2, 2);
                STR2 += STR3;

                STR4 = strlist[1];
                STR4 = STR4.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
               .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
               .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
               .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
               .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
               .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
               .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR5 = STR4.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR6 = STR4.Substring(STR4.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR4 = STR4.Remove(0, 2);
                STR4 = STR5 + STR4;
                STR4 = STR4.Remove(STR4.Length - 2, 2);
                STR4 += STR6;

                STR7 = strlist[2];
                STR7 = STR7.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR8 = STR7.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR7.Substring(STR7.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR7 = STR7.Remove(0, 2);
                STR7 = STR8 + STR7;
                STR7 = STR7.Remove(STR7.Length - 2, 2);
                STR7 += STR9;

                STR5 = strlist[3];
                STR5 = STR5.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR8 = STR5.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR9 = STR5.Substring(STR5.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR5 = STR5.Remove(0, 2);
                STR5 = STR8 + STR5;
                STR5 = STR5.Remove(STR5.Length - 2, 2);
                STR5 += STR9;

                STR10 = strlist[4];
                STR10 = STR10.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                STR11 = STR10.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR12 = STR10.Substring(STR10.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR10 = STR10.Remove(0, 2);
                STR10 = STR11 + STR10;
                STR10 = STR10.Remove(STR10.Length - 2, 2);
                STR10 += STR12;

                STR13 = strlist[5];
                STR13 = STR13.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR14 = STR13.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR15 = STR13.Substring(STR13.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR13 = STR13.Remove(0, 2);
                STR13 = STR14 + STR13;
                STR13 = STR13.Remove(STR13.Length - 2, 2);
                STR13 += STR15;

                STR16 = strlist[6];
                STR16 = STR16.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");;

                STR17 = STR16.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR18 = STR16.Substring(STR16.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR16 = STR16.Remove(0, 2);
                STR16 = STR17 + STR16;
                STR16 = STR16.Remove(STR16.Length - 2, 2);
                STR16 += STR18;

                // The eighth word is strlist[7]. A ninth word would reach no branch at all, and "" is returned.
                STR19 = strlist[7];
                // The eighth word's block writes into STR19, with STR20 and STR21 as its end
                // codes; these three names are used in this branch only.
                STR19 = STR19.Replace("2306", "90").Replace("2706", "91").Replace("2806", "93").Replace("2A06", "97").Replace("2B06", "99").Replace("2C06", "9B").Replace("2D06", "9F").Replace("2E06", "A1").Replace("2F06", "A2")
              .Replace("3006", "A3").Replace("3106", "A4").Replace("3206", "A5").Replace("3306", "A8").Replace("3406", "AA").Replace("3506", "AC").Replace("3606", "AE").Replace("3706", "AF")
              .Replace("3806", "E0").Replace("3906", "E4").Replace("3A06", "E8").Replace("4106", "EA").Replace("4206", "EC").Replace("4306", "EE").Replace("4406", "F3").Replace("4506", "F5")
              .Replace("4606", "F7").Replace("4806", "F8").Replace("4706", "FA").Replace("4A06", "FE").Replace("2D00", "8B").Replace("2906", "F9").Replace("4906", "FC").Replace("2106", "8F")
              .Replace("3000", "30").Replace("3100", "31").Replace("3200", "32").Replace("3300", "33").Replace("3400", "34").Replace("3500", "35").Replace("3600", "36").Replace("3700", "37")
              .Replace("3800", "38").Replace("3900", "39").Replace("2606", "8E").Replace("2F00", "2F").Replace("5C00", "5C").Replace("2800", "28").Replace("2900", "29")
              .Replace("2E00", "2E").Replace("2C00", "2C");

                // Worked example for this first code: a mapped word starting "F5" gets "F4", and
                // one starting "AC" gets "AB". No later entry in the table matches either result.
                STR20 = STR19.Substring(0, 2).Replace("93", "92").Replace("97", "96").Replace("9B", "9A").Replace("9F", "9E").Replace("A1", "A0").Replace("A8", "A7").Replace("AA", "A9").Replace("AC", "AB")
                    .Replace("AE", "AD").Replace("E3", "E2").Replace("F7", "F6").Replace("EA", "E9").Replace("EC", "EB").Replace("EE", "ED").Replace("F3", "F1").Replace("F5", "F4").Replace("F7", "E6")
                    .Replace("FA", "F9").Replace("FE", "FD").Replace("FA", "F9").Replace("E4", "E2");
                STR21 = STR19.Substring(STR19.Length - 2, 2).Replace("91", "90").Replace("E3", "E4").Replace("E7", "E8").Replace("FA", "FB");
                STR19 = STR19.Remove(0, 2);
                STR19 = STR20 + STR19;
                STR19 = STR19.Remove(STR19.Length - 2, 2);
                STR19 += STR21;

                // Seven separators join the eight words, so eight two-digit words give 16 + 14 =
                // 30 digits.
                SM_100Code = STR2 + 20 + STR4 + 20 + STR7 + 20 + STR5 + 20 + STR10 + 20 + STR13 + 20 + STR16 + 20 + STR19;

            }




            // Returns the static field. If no branch matched (empty text, only spaces, or more
            // than eight words), this is the "" set above.
            return SM_100Code;
        }


        /// <summary>
        /// Returns the iso-8859-6 bytes of the text as uppercase hex, two digits per byte, in the
        /// text's own order; there is no reversal, word split or table. A null index throws at
        /// ToCharArray. An empty one returns "" because Aggregate then returns its seed.
        /// </summary>
        public string Get_Encoding_SM5500(string index)
        {
            string clear = index;
            char[] charArray = clear.ToCharArray();
            string str2 = new string(charArray);

            // iso-8859-6 is a single-byte code page that keeps ASCII in its lower half, so "AB"
            // gives "4142", two digits for each byte.
            String hexValue = System.Text.Encoding.GetEncoding("iso-8859-6").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));

            string stringres = hexValue.TrimEnd(' ').TrimStart(' ');



            str2 = stringres;


            return str2;

        }
       
        /// <summary>
        /// Same steps and code page as Get_Encoding_SM5500, so both return the same hex for the
        /// same text.
        /// </summary>
        public string Get_Encoding_SM_Merged(string index)
        {

            string clear = index;
            char[] charArray = clear.ToCharArray();
            string str2 = new string(charArray);

            // Same encoding call as in Get_Encoding_SM5500; "AB" again gives "4142".
            String hexValue = System.Text.Encoding.GetEncoding("iso-8859-6").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));

            string stringres = hexValue.TrimEnd(' ').TrimStart(' ');



            str2 = stringres;


            return str2;
        }
        /// <summary>
        /// Chooses between two codings by checking the characters first. Text made wholly of
        /// characters in the class below goes out as ASCII hex. Any other text is reversed, hexed
        /// as UTF-16, split into words and rewritten through this method's own tables. Unlike
        /// Get_Encoding_SM100, it has no limit on the word count, because it handles the words in a
        /// loop rather than in one branch per count.
        /// </summary>
        public string Get_Encoding_SM500(string inputstring)
        {
            // Inside the class, ",-=" is a range from ',' to '=' in character code order. Besides
            // ',', '-' and '=', it also accepts '/', ':', ';' and '<', along with the digits and
            // '.' that are listed separately. Every character the class accepts is ASCII.
            Regex checkstyle = new Regex(@"[A-Za-z0-9 .,-=+(){}\[\]\\]");

            // Each match is a single accepted character, so the match count is the number of
            // accepted characters in the text. A null inputstring makes Matches throw
            // ArgumentNullException.
            MatchCollection typecheck = checkstyle.Matches(inputstring);

            char[] charArray = null;
            string str2;
            // Count equals Length only when every character is accepted. "AB-1" has four accepted
            // characters out of four and takes the ASCII path. A single character outside the
            // class sends the whole text to the other path; the two codings are never mixed. An
            // empty string gives 0 = 0 and returns "".
            if (typecheck.Count.Equals(inputstring.Length))
            {
                charArray = inputstring.ToCharArray();
                str2 = new string(charArray);
                // Every character passed the class, so each becomes one ASCII byte and two hex
                // digits: "AB 1" becomes "41422031". On this path the text keeps its own order;
                // only the other path reverses it.
                String hexValue = System.Text.Encoding.GetEncoding("ASCII").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));

                string stringres = hexValue.TrimEnd(' ').TrimStart(' ');



                // The ASCII result replaces whatever the field held from an earlier call.
                SM_500Code = stringres;


                return SM_500Code;

            }
            else
            {
                // Cleared first because the loop below only appends to the field; without this,
                // the previous call's code would lead the new result.
                SM_500Code = "";
                // Commas are turned into spaces before encoding, so they never reach the tables
                // and are treated exactly as spaces are. The ASCII path above keeps commas; only
                // this path changes them.
                string clear = inputstring.Replace(',', ' ');
                string clear1;
                string STR2;
                string STR3;
                charArray = clear.ToCharArray();

                // As in Get_Encoding_SM100, the text is reversed, so strlist[0] is built from the
                // original last word, with its characters back to front.
                Array.Reverse(charArray);
                str2 = new string(charArray);
                // UTF-16 little-endian hex, four digits per char with the low byte first, and no
                // byte-order mark.
                String hexValue = System.Text.Encoding.GetEncoding("Unicode").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));
                string stringres = hexValue.TrimEnd(' ').TrimStart(' ');
                str2 = stringres;
                string[] sep = { "2000" };

                // Empty pieces are discarded, so the loop below never receives an empty word.
                // Separators at either end or next to each other only shorten the list.
                string[] strlist = str2.Split(sep, StringSplitOptions.RemoveEmptyEntries);

                int strLength = str2.Split(sep, StringSplitOptions.RemoveEmptyEntries).Count();
                // The word count sets the number of loop passes and decides which pass skips the
                // trailing separator.
                int demensionArray = strlist.Count();

                // Each pass maps one word and appends it to SM_500Code, so the result grows in
                // strlist order. Any number of words is handled, and with none the loop doesn't
                // run and "" is returned.
                for (int i = 0; i < demensionArray; i++)
                {


                    // Main table for this target, applied left to right, each Replace on the
                    // previous output. Every pattern is a four-digit group ending in 06 or 00 and
                    // becomes two digits. Some different groups share one output: "2306" and
                    // "2706" both become "8F", and "4A06" and "4906" both become "F4". Groups with
                    // no entry keep their four digits.
                    clear1 = strlist[i].Replace("2306", "8F").Replace("2706", "8F").Replace("2806", "93").Replace("2A06", "99").Replace("2B06", "9D").Replace("2C06", "A1").Replace("2D06", "A5")
                    .Replace("2E06", "A9").Replace("2F06", "AB").Replace("3006", "AD").Replace("3106", "AF").Replace("3206", "B1").Replace("3306", "B5").Replace("3406", "B9").Replace("3506", "BD")
                    .Replace("3606", "C1").Replace("3706", "C5").Replace("3806", "C9").Replace("3906", "CD").Replace("3A06", "D1").Replace("4106", "D5").Replace("4206", "D9").Replace("4306", "DD").Replace("4406", "E1").Replace("4506", "E5")
                    .Replace("4606", "E9").Replace("2C00", "0A").Replace("4706", "ED").Replace("4A06", "F4").Replace("2D00", "0B").Replace("2906", "EA").Replace("4906", "F4")
                    .Replace("2106", "81").Replace("3000", "1C").Replace("3100", "1D").Replace("3200", "1E").Replace("3300", "1F").Replace("3400", "5B").Replace("3500", "5C").Replace("3600", "5D")
                    .Replace("3700", "60").Replace("3800", "7B").Replace("3900", "7C").Replace("3A00", "3A").Replace("2606", "8E").Replace("2F00", "0D")
                    .Replace("5C00", "0D").Replace("2800", "28").Replace("2900", "29")
                    .Replace("2E00", "2E")
                    .Replace("2C00", "2C")
                    .Replace("2000", "20")
                    .Replace("2100", "21")
                    .Replace("2200", "22")
                    .Replace("2300", "23")
                    .Replace("2400", "24")
                    .Replace("2500", "25")
                    .Replace("2600", "26")
                    .Replace("2700", "27")
                    .Replace("2800", "08")
                    .Replace("2900", "09")
                    .Replace("2A00", "2A")
                    .Replace("2B00", "2B")
                    .Replace("2C00", "2C")
                    .Replace("2D00", "2D")
                    .Replace("2E00", "2E")
                    .Replace("2F00", "2F")
                    .Replace("3A00", "3A")
                    .Replace("3B00", "3B")
                    .Replace("2C00", "3C")
                    .Replace("3D00", "3D")
                    .Replace("3E00", "3E")
                    .Replace("3F00", "3F")
                    .Replace("2D00", "2D")
                    .Replace("5F00", "5F")
                    .Replace("2F00", "2F")
                    .Replace("5C00", "5C")
                    .Replace("2B00", "2B")
                    .Replace("2A00", "2A")
                    .Replace("4806", "EF")
                    .Replace("2E00", "0E")
                    ;

                    // Rewrites only the word's first two digits, each Replace seeing the previous
                    // result. A leading "99" becomes "97", and no later entry matches "97", so the
                    // first code is "97". A leading "ED" becomes "EB".
                    STR2 = clear1.Substring(0, 2).Replace("ED", "EB").Replace("EC", "EB").Replace("93", "92").Replace("F5", "F3").Replace("93", "91")
                      .Replace("99", "97").Replace("9D", "9B").Replace("A1", "9F").Replace("A5", "A3").Replace("A9", "A7").Replace("B5", "B3").Replace("B9", "B7").Replace("BD", "BB")
                      .Replace("C1", "BF").Replace("C5", "C3").Replace("C9", "C7").Replace("CD", "CB").Replace("D1", "CF").Replace("D5", "D3").Replace("D9", "D7").Replace("DD", "DB")
                      .Replace("E1", "DF").Replace("E5", "E3").Replace("E9", "E7");

                    // Rewrites only the last two digits with a separate table. A trailing "A5"
                    // becomes "A4", "99" becomes "98", and a final "8F" becomes "8E" through the
                    // last entry.
                    STR3 = clear1.Substring(clear1.Length - 2, 2).Replace("99", "98").Replace("9D", "9C").Replace("A1", "A0").Replace("A5", "A4").Replace("A9", "A8").Replace("B5", "B4").Replace("B9", "B8")
                        .Replace("BD", "BC").Replace("C1", "C0").Replace("C5", "C4").Replace("B9", "B7").Replace("C9", "C8").Replace("CD", "CC").Replace("D1", "D0").Replace("D5", "D4").Replace("D9", "D8")
                        .Replace("DD", "DC").Replace("E1", "E0").Replace("F5", "F4").Replace("E5", "E4").Replace("E9", "E8").Replace("ED", "EC").Replace("8F", "8E");

                    // Same splice as in Get_Encoding_SM100: replace the first two digits with STR2
                    // and the last two with STR3. Mapped word "99B1A5" becomes "97B1A4". A word of
                    // only two digits, such as "99", ends as "98", because the last-code step
                    // removes the first-code write again.
                    clear1 = clear1.Remove(0, 2);
                    clear1 = STR2 + clear1;
                    clear1 = clear1.Remove(clear1.Length - 2, 2);
                    clear1 += STR3;
                    // Appends the text "20" after every word except the last, so three words give
                    // w1 20 w2 20 w3 with no separator at the end, and a single word gets none.
                    if (i < demensionArray - 1)
                        clear1 += 20;

                    // The field itself accumulates the words, so it holds a partial result until
                    // the loop ends.
                    SM_500Code += clear1;

                }

                // Returns the field, which now holds all the mapped words and the separators
                // between them.
                return SM_500Code;
            }

        }
        /// <summary>
        /// Same steps and code page as Get_Encoding_SM5500 and Get_Encoding_SM_Merged: the
        /// iso-8859-6 bytes as uppercase hex, in the given order, with no reversal or tables.
        /// </summary>
        public string Get_Encoding_DPS(string index)
        {
             string clear = index;
            char[] charArray = clear.ToCharArray();
            string str2 = new string(charArray);

            // Each byte becomes two digits, so "AB" gives "4142" here as well; empty text gives
            // "".
            String hexValue = System.Text.Encoding.GetEncoding("iso-8859-6").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));

            string stringres = hexValue.TrimEnd(' ').TrimStart(' ');



              str2 = stringres;


            return str2;
        }


        /// <summary>
        /// Returns the UTF-16 little-endian hex of the text, four digits per char, with no
        /// reversal, split or mapping. A char with code 0xABCD becomes "CDAB", low byte first. n
        /// chars give 4n digits, "" gives "", and null throws at ToCharArray.
        /// </summary>
        public string Get_Encoding_Unicode(string index)
        {

            string clear = index;
            char[] charArray = clear.ToCharArray();
            string str2 = new string(charArray);
            // Encoding names are matched without regard to case, so "unicode" here selects the
            // same UTF-16 encoding as "Unicode" in the SM methods.
            String hexValue = System.Text.Encoding.GetEncoding("unicode").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));
            string stringres = hexValue.TrimEnd(' ').TrimStart(' ');
            str2 = stringres;

            return str2;
        }


        /// <summary>
        /// Same checks, steps and tables as Get_Encoding_SM500; the only difference is that the
        /// result is written to and returned from SM_300Code instead of SM_500Code. Each method
        /// holds its own copy of the tables, so a change to one doesn't reach the other.
        /// </summary>
        public string Get_Encoding_SM300(string inputstring)
        {
            // Same class as in Get_Encoding_SM500, including the ',' to '=' range. Text made only
            // of accepted characters, the empty string included, takes the ASCII path.
            Regex checkstyle = new Regex(@"[A-Za-z0-9 .,-=+(){}\[\]\\]");

            MatchCollection typecheck = checkstyle.Matches(inputstring);

            char[] charArray = null;
            string str2;
            // "A+B" is all accepted and returns "412B42". Adding any character outside the class
            // sends the whole text to the table path.
            if (typecheck.Count.Equals(inputstring.Length))
            {
                charArray = inputstring.ToCharArray();
                str2 = new string(charArray);
                String hexValue = System.Text.Encoding.GetEncoding("ASCII").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));

                string stringres = hexValue.TrimEnd(' ').TrimStart(' ');



                // The ASCII result overwrites the field whole, and the field is then returned.
                SM_300Code = stringres;


                return SM_300Code;

            }
            else
            {
                // Reset before the loop, which never assigns the field and only adds to it.
                SM_300Code = "";
                // Commas are replaced by spaces before reversal, so they are handled as spaces and
                // never reach the tables.
                string clear = inputstring.Replace(',', ' ');
                string clear1;
                string STR2;
                string STR3;
                charArray = clear.ToCharArray();

                Array.Reverse(charArray);
                str2 = new string(charArray);
                String hexValue = System.Text.Encoding.GetEncoding("Unicode").GetBytes(str2).Aggregate("", (agg, Val) => agg + Val.ToString("X2"));
                string stringres = hexValue.TrimEnd(' ').TrimStart(' ');
                str2 = stringres;
                string[] sep = { "2000" };

                // Worked split: hex "AA20002000BB" gives the words "AA" and "BB". The empty piece
                // between the two separators is dropped, and the join below restores only one
                // "20".
                string[] strlist = str2.Split(sep, StringSplitOptions.RemoveEmptyEntries);

                int strLength = str2.Split(sep, StringSplitOptions.RemoveEmptyEntries).Count();
                int demensionArray = strlist.Count();

                // One pass per word in strlist order; the index i also decides whether a separator
                // follows the word.
                for (int i = 0; i < demensionArray; i++)
                {


                    // Same main table as Get_Encoding_SM500. The word "2A0632062D06" maps to
                    // "99B1A5": the "2A06", "3206" and "2D06" entries each turn their group into
                    // two digits, and nothing later matches the result.
                    clear1 = strlist[i].Replace("2306", "8F").Replace("2706", "8F").Replace("2806", "93").Replace("2A06", "99").Replace("2B06", "9D").Replace("2C06", "A1").Replace("2D06", "A5")
                    .Replace("2E06", "A9").Replace("2F06", "AB").Replace("3006", "AD").Replace("3106", "AF").Replace("3206", "B1").Replace("3306", "B5").Replace("3406", "B9").Replace("3506", "BD")
                    .Replace("3606", "C1").Replace("3706", "C5").Replace("3806", "C9").Replace("3906", "CD").Replace("3A06", "D1").Replace("4106", "D5").Replace("4206", "D9").Replace("4306", "DD").Replace("4406", "E1").Replace("4506", "E5")
                    .Replace("4606", "E9").Replace("2C00", "0A").Replace("4706", "ED").Replace("4A06", "F4").Replace("2D00", "0B").Replace("2906", "EA").Replace("4906", "F4")
                    .Replace("2106", "81").Replace("3000", "1C").Replace("3100", "1D").Replace("3200", "1E").Replace("3300", "1F").Replace("3400", "5B").Replace("3500", "5C").Replace("3600", "5D")
                    .Replace("3700", "60").Replace("3800", "7B").Replace("3900", "7C").Replace("3A00", "3A").Replace("2606", "8E").Replace("2F00", "0D")
                    .Replace("5C00", "0D").Replace("2800", "28").Replace("2900", "29")
                    .Replace("2E00", "2E")
                    .Replace("2C00", "2C")
                    .Replace("2000", "20")
                    .Replace("2100", "21")
                    .Replace("2200", "22")
                    .Replace("2300", "23")
                    .Replace("2400", "24")
                    .Replace("2500", "25")
                    .Replace("2600", "26")
                    .Replace("2700", "27")
                    .Replace("2800", "08")
                    .Replace("2900", "09")
                    .Replace("2A00", "2A")
                    .Replace("2B00", "2B")
                    .Replace("2C00", "2C")
                    .Replace("2D00", "2D")
                    .Replace("2E00", "2E")
                    .Replace("2F00", "2F")
                    .Replace("3A00", "3A")
                    .Replace("3B00", "3B")
                    .Replace("2C00", "3C")
                    .Replace("3D00", "3D")
                    .Replace("3E00", "3E")
                    .Replace("3F00", "3F")
                    .Replace("2D00", "2D")
                    .Replace("5F00", "5F")
                    .Replace("2F00", "2F")
                    .Replace("5C00", "5C")
                    .Replace("2B00", "2B")
                    .Replace("2A00", "2A")
                    .Replace("4806", "EF")
                    .Replace("2E00", "0E")
                    ;

                    // Same first-code table as in Get_Encoding_SM500; for the example word
                    // "99B1A5", the leading "99" becomes "97".
                    STR2 = clear1.Substring(0, 2).Replace("ED", "EB").Replace("EC", "EB").Replace("93", "92").Replace("F5", "F3").Replace("93", "91")
                      .Replace("99", "97").Replace("9D", "9B").Replace("A1", "9F").Replace("A5", "A3").Replace("A9", "A7").Replace("B5", "B3").Replace("B9", "B7").Replace("BD", "BB")
                      .Replace("C1", "BF").Replace("C5", "C3").Replace("C9", "C7").Replace("CD", "CB").Replace("D1", "CF").Replace("D5", "D3").Replace("D9", "D7").Replace("DD", "DB")
                      .Replace("E1", "DF").Replace("E5", "E3").Replace("E9", "E7");

                    // Same last-code table; the example's trailing "A5" becomes "A4", so after the
                    // splice the word is "97B1A4".
                    STR3 = clear1.Substring(clear1.Length - 2, 2).Replace("99", "98").Replace("9D", "9C").Replace("A1", "A0").Replace("A5", "A4").Replace("A9", "A8").Replace("B5", "B4").Replace("B9", "B8")
                        .Replace("BD", "BC").Replace("C1", "C0").Replace("C5", "C4").Replace("B9", "B7").Replace("C9", "C8").Replace("CD", "CC").Replace("D1", "D0").Replace("D5", "D4").Replace("D9", "D8")
                        .Replace("DD", "DC").Replace("E1", "E0").Replace("F5", "F4").Replace("E5", "E4").Replace("E9", "E8").Replace("ED", "EC").Replace("8F", "8E");

                    clear1 = clear1.Remove(0, 2);
                    clear1 = STR2 + clear1;
                    clear1 = clear1.Remove(clear1.Length - 2, 2);
                    clear1 += STR3;
                    // A separator follows every word but the last: the two words "97B1A4" and "98"
                    // give "97B1A42098".
                    if (i < demensionArray - 1)
                        clear1 += 20;

                    // The field, not a local, collects the words, which is why it was cleared
                    // before the loop.
                    SM_300Code += clear1;

                }

                // Returns the collected words. For a single-word text this is just that word's
                // code, with no "20".
                return SM_300Code;
            }

        }

    }
}
