/*
 * Drives the program through three failure paths using the Stages helpers: a data file with no
 * rows, a wrong format or an unknown customer, a query against a table that is missing, and an
 * archive move that cannot complete. Each test then checks what the program leaves behind: the log
 * row, the PLU rows, the data file still in its place, or the Message window's text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Data_Worker.Tests
{
    public class FailurePathTests
    {
        [Theory]
        [InlineData("Standard", "empty.csv", "PLU,Price,EAN,Flag,Type,Qty,Packed,UseBy,Name\n")]
        [InlineData("Gourmet", "no_sheet.xlsx", null)]
        [InlineData("Nobody", "products.csv", "PLU\n1\n")]
        public void A_file_with_no_rows_or_of_the_wrong_format_or_customer_is_logged_and_the_program_exits(string customer, string fileName, string content)
        {
            string file = Stages.Prepare(customer, fileName);
            if (content == null)
            {
                // A workbook without Gourmet's sheet Scal_Bizabra.
                File.Copy(Path.Combine(Stages.Data, "excel.xlsx"), file);
            }
            else
            {
                File.WriteAllText(file, content);
            }
            using (Main main = Stages.Start())
            {
                Assert.False(Stages.Tick(main, 1));
                Assert.False(Stages.Enabled(main, 2));
            }
            Assert.StartsWith("Open Data File | Failed to open data file | ", Stages.Logs());
            // No product row reaches the PLU table.
            Assert.Equal("", Stages.Products());
            // The file that could not be read stays where it was instead of being archived.
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void A_query_that_throws_leaves_the_connection_closed_for_the_next_one()
        {
            Stages.Prepare("Standard", "unused.csv");
            Scale scale = new Scale();
            // Renaming Scales makes QueryScale throw. The finally block restores the table even
            // when the assertion fails, so later tests still find it.
            Stages.Execute("rename table Scales to Scales_Away");
            try
            {
                Assert.ThrowsAny<Exception>(() => scale.QueryScale());
            }
            finally
            {
                Stages.Execute("rename table Scales_Away to Scales");
            }
            // A second query on the same Scale object succeeds, which shows that the throw did not
            // leave its connection open.
            Assert.Equal(0, scale.QueryScale().Rows.Count);
        }

        [Fact]
        public void A_failed_archive_move_shows_its_error_in_the_Message_window()
        {
            string file = Stages.Prepare("Standard", "standard.csv");
            File.WriteAllText(file, "PLU,Price,EAN,Flag,Type,Qty,Packed,UseBy,Name\n101,1250,12345,21,WEIGH,1,0,5,Lamb Chops\n");
            // The archive is named after the time to the second; a file already standing under each
            // of the coming names (put there by File.Move, as Move_File does) makes the move fail.
            for (int s = 0; s < 30; s++)
            {
                File.WriteAllText("taken", "");
                // The name's format matches the archive's down to the second, AM or PM included.
                // Thirty names cover the seconds the import may take to reach the move.
                File.Move("taken", string.Format(@"C:\Scales_Cloud\dataFile\{0:yyyy-MM-dd_hh-mm-ss-tt}.xls", DateTime.Now.AddSeconds(s)));
            }
            using (Main main = Stages.Start())
            {
                Stages.RunImport(main);
            }
            Message window = Application.OpenForms.OfType<Message>().Single();
            // txt_Message is private, so reflection reads the window's text box.
            TextBox text = (TextBox)typeof(Message).GetField("txt_Message", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            Assert.Contains("exists", text.Text);
            window.Close();
            Assert.True(File.Exists(file));
            // The product is stored although the archive failed, so the import itself is kept.
            Assert.Equal("101:12.50:997", Stages.Products());
        }
    }
}
