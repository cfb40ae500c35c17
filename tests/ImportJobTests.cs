using System.IO;
using System.Linq;
using Xunit;

namespace Data_Worker.Tests
{
    /// <summary>
    /// One test per customer job: its file goes through timer1 and timer2 as the program runs
    /// them, and its products, log row and archived file are checked.
    /// </summary>
    public class ImportJobTests
    {
        static void Import(string customer, string file, string expected)
        {
            using (Main main = Stages.Start())
            {
                Stages.RunImport(main);
            }
            Assert.Equal(expected, Stages.Products());
            Assert.Contains("Import Data File Records | Data File Imported Succefully | File Records: ", Stages.Logs());
            Assert.Contains("-Records Imported Succefully: " + Stages.Query("select count(*) from PLU").Rows[0][0] + "\n", Stages.Logs());
            Stages.AssertArchived(file);
        }

        static void ImportText(string customer, string fileName, string content, string expected)
        {
            string file = Stages.Prepare(customer, fileName);
            File.WriteAllText(file, content);
            Import(customer, file, expected);
        }

        static void ImportWorkbook(string customer, string fileName, string expected)
        {
            string file = Stages.Prepare(customer, fileName);
            File.Copy(Path.Combine(Stages.Data, fileName), file);
            Import(customer, file, expected);
        }

        [Fact]
        public void ObvoTia()
        {
            // Section 12 is group 5; an unknown section falls back to 997. Prices are in hundredths.
            // The first product has no ingredients.
            ImportText("ObvoTia", "obvotia.csv",
                "PLU,Section,A,B,Price,C,Type,UseBy,D,Flag1,Flag2,EAN,Name,Ingredients\n"
                + "201,12,x,x,1500,x,WEIGH,4,x,2,1,20100,Lamb Leg,\n"
                + "202,99,x,x,0,x,NON-WEIGH,2,x,2,7,20200,Chicken Wings,Chicken-Salt-Pepper\n",
                "201:15.00:5 202:0.00:997");
            Assert.Equal("Chicken", Stages.Query("select Ingrd1 from PLU where PLU_Code = 202").Rows[0][0]);
        }

        [Fact]
        public void Brarito()
        {
            // Process code 0 adds the row, 1 deletes the stored product of that PLU and group.
            string file = Stages.Prepare("Brarito", "brarito.xls");
            File.Copy(Path.Combine(Stages.Data, "brarito.xls"), file);
            Stages.Execute("insert into PLU (PLU_Code, Unit_Price, Main_Group_ID_FK) values (1003, 1, 997)");
            Import("Brarito", file, "1001:18.50:997 1002:9.00:5 1004:12.00:997");
            // Fifteen ingredient rows (code 8) of three items each are packed three to a slot; code 3 puts a message
            // on a stored product. The SM300 records carry each name encoded once.
            Assert.Equal("Item15a,Item15b,Item15c", Stages.Query("select Ingrd15 from PLU where PLU_Code = 1001").Rows[0][0]);
            Assert.Equal("Fresh Daily", Stages.Query("select SP_Message from PLU where PLU_Code = 1002").Rows[0][0]);
            foreach (string name in new[] { "Chicken Breast", "Beef Burger", "Lamb Shank" })
            {
                Assert.Contains(new CharEncoding().Get_Encoding_SM300(name), (string)Stages.Query("select TWS_BIN_SM300 from PLU where PLU_Commodity = '" + name + "'").Rows[0][0]);
            }
        }

        [Fact]
        public void Oscar()
        {
            ImportText("Oscar", "oscar.csv",
                "PLU,Section,Name,English,Price,Type,Flag,EAN,Format,Packed,UseBy,Ingredients\n"
                + "301,12,Kofta,Kofta,2200,WEIGH,21,30100,1,0,3,Beef-Onion-Parsley\n"
                + "302,77,Kebab,Kebab,950,NON-WEIGH,27,30200,1,0,2,\n"
                + "303,77,Mix,Mix,100,WEIGH,21,30300,1,0,2," + string.Join("-", Enumerable.Range(1, 20).Select(n => "Spice" + n)) + "\n",
                "301:22.00:5 302:9.50:997 303:1.00:997");
            Assert.Equal("Onion", Stages.Query("select Ingrd2 from PLU where PLU_Code = 301").Rows[0][0]);
            // Twenty parts fill the nineteen slots with the first nineteen.
            Assert.Equal("Spice19", Stages.Query("select Ingrd19 from PLU where PLU_Code = 303").Rows[0][0]);
        }

        [Fact]
        public void Gourmet()
        {
            ImportWorkbook("Gourmet", "gourmet.xlsx", "801:19.99:5 802:24.50:997");
        }

        [Fact]
        public void Brirovio_Evlevel()
        {
            // Rows with a zero or blank code or price are dropped, the last row among them.
            ImportText("Brirovio Evlevel", "brirovio.csv",
                "PLU,Name,Price\n401,Olives,3.5\n0,Broken,2\n,Blank,2\n402,Feta,12\n403,Free,0\n",
                "401:3.50:997 402:12.00:997");
        }

        [Fact]
        public void Standard()
        {
            ImportText("Standard", "standard.csv",
                "PLU,Price,EAN,Flag,Type,Qty,Packed,UseBy,Name\n"
                + "101,1250,12345,21,WEIGH,1,0,5,Lamb Chops\n"
                + "102,0,12346,21,NON-WEIGH,1,0,3,Beef Mince\n",
                "101:12.50:997 102:0.00:997");
        }

        [Fact]
        public void Al_Bralabex()
        {
            // Fixed width: a "027" line is a 6-digit non-weighed code, any other a 5-digit code.
            string line1 = "021801234".PadRight(33) + "01250" + "Fresh Salmon".PadRight(35) + "Salmon  Atlantic".PadRight(34) + "3";
            // A line may lose its trailing spaces before the last character, and a blank line may end the file.
            string line2 = "027802345".PadRight(33) + "00500" + "Smoked Mackerel".PadRight(35) + "Mackerel  Salt  7";
            ImportText("Al-Bralabex", "bralabex.txt", line1 + "\n" + line2 + "\n\n", "80123:12.50:997 802345:5.00:997");
        }

        [Fact]
        public void Torlafen_Market()
        {
            // Only rows whose 13th column is 1 are stored.
            ImportText("Torlafen-Market", "torlafen.csv",
                "PLU,Name,Price,EAN,UseBy,Font,Flag,Packed,UsePrint,Type,Qty,Message,Active\n"
                + "601,Basmati Rice,1250.000,60100,5,1,21,0,1,WEIGH,1,Keep dry,1\n"
                + "602,Lentils,800.000,60200,,1,21,0,1,NON-WEIGH,1,,1\n"
                + "603,Paused,100.000,60300,1,1,21,0,1,WEIGH,1,,2\n"
                + "604,Water,,60400,1,1,21,0,1,WEIGH,1,,1\n",
                "601:12.50:997 602:8.00:997 604:0.00:997");
            Assert.Equal("Keep dry", Stages.Query("select SP_Message from PLU where PLU_Code = 601").Rows[0][0]);
        }

        [Fact]
        public void Seldenix()
        {
            // The code's first two characters are dropped; a zero code or price drops the row.
            ImportText("Seldenix", "seldenix.csv",
                "PLU,Name,Price,Type\nPL501,Dates,4.25,WEIGH\nPL502,Figs,6,NON-WEIGH\n0,Bad,1,WEIGH\n",
                "501:4.25:997 502:6.00:997");
        }

        [Fact]
        public void Fijutso_File()
        {
            ImportText("Fijutso_File", "fijutso_file.csv",
                "PLU,Price,EAN,Flag,Type,Qty,Packed,UseBy,Name\n"
                + "701,9.75,70100,21,WEIGH,1,0,4,Halloumi Cheese\n"
                + "702,0,70200,21,WEIGH,1,0,4,Zero Priced\n"
                + "703,3,70300,27,NON-WEIGH,1,0,2,Pita Bread\n"
                + "704,12.5,70400,21,WEIGH,1,0,4,Sliced Smoked Turkey Breast\n",
                "701:9.75:997 703:0.03:997 704:12.50:997");
            // A name of over 25 characters goes on in the message.
            Assert.Equal("Sliced Smoked Turkey Brea|st", string.Join("|", Stages.Query("select PLU_Commodity, SP_Message from PLU where PLU_Code = 704").Rows[0].ItemArray));
        }

        [Fact]
        public void Excel()
        {
            ImportWorkbook("Excel", "excel.xlsx", "901:15.50:997 903:7.00:997");
        }
    }
}
