/*
 * Pins what Get_Encoding_SM100 returns for two digits, one letter, two and three words, and a
 * string of spaces only.
 */
using Xunit;

namespace Data_Worker.Tests
{
    public class CharEncodingTests
    {
        [Fact]
        public void SM100_codes_nine_as_nine_gives_every_word_count_the_same_last_codes_and_keeps_no_earlier_text()
        {
            CharEncoding encoding = new CharEncoding();
            Assert.Equal("3938", encoding.Get_Encoding_SM100("89"));
            // U+0647 typed first in a word is FA, and its last-code form FB.
            Assert.Equal("FB", encoding.Get_Encoding_SM100("\u0647"));
            // Each further leading word adds 2093 after FB, so the codes come out with the last
            // word first.
            Assert.Equal("FB2093", encoding.Get_Encoding_SM100("\u0628 \u0647"));
            Assert.Equal("FB20932093", encoding.Get_Encoding_SM100("\u0628 \u0628 \u0647"));
            Assert.Equal("", encoding.Get_Encoding_SM100("  "));
        }
    }
}
