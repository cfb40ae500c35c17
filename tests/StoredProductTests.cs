/*
 * Checks how an import treats products that are already stored. Each test seeds a PLU row, writes
 * the data file, runs the import stages on a fresh Main and compares the stored products in code
 * order.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace Data_Worker.Tests
{
    public class StoredProductTests
    {
        [Fact]
        public void A_reimport_replaces_the_product_of_the_same_PLU_and_group_only()
        {
            // In this layout the second column carries the code 12, which Prepare maps to group 5.
            string file = Stages.Prepare("ObvoTia", "obvotia.csv");
            Stages.Execute("insert into PLU (PLU_Code, Unit_Price, Main_Group_ID_FK) values (201, 1, 997)");
            // Two imports of the same PLU, priced 1500 and then 1501, each through its own Main as
            // separate program starts.
            for (int i = 0; i < 2; i++)
            {
                // One second apart, so the two archives get two names.
                Thread.Sleep(1000);
                File.WriteAllText(file, "PLU,Section,A,B,Price,C,Type,UseBy,D,Flag1,Flag2,EAN,Name,Ingredients\n"
                    + "201,12,x,x,150" + i + ",x,WEIGH,4,x,2,1,20100,Lamb Leg,Lamb\n");
                using (Main main = Stages.Start())
                {
                    Stages.RunImport(main);
                }
            }
            // The seeded 201 in group 997 is untouched because the import went to group 5, and the
            // second import's 15.01 took the place of the first's 15.00 rather than adding a row.
            Assert.Equal("201:1.00:997 201:15.01:5", Stages.Products());
        }

        [Fact]
        public void A_reimport_that_stops_at_a_row_keeps_that_rows_stored_product()
        {
            // A blank use-by date stops the import at that row.
            string file = Stages.Prepare("Standard", "standard.csv");
            Stages.Execute("insert into PLU (PLU_Code, Unit_Price, Main_Group_ID_FK) values (101, 1, 997)");
            File.WriteAllText(file, "PLU,Price,EAN,Flag,Type,Qty,Packed,UseBy,Name\n101,1250,12345,21,WEIGH,1,0,,Lamb Chops\n");
            using (Main main = Stages.Start())
            {
                // Opening the file still hands on to timer2; the stop comes in timer2, so that
                // result goes unchecked.
                Assert.True(Stages.Tick(main, 1));
                Stages.Tick(main, 2);
            }
            // The seeded price 1.00 remains, so the row that stopped the import left its stored
            // product in place.
            Assert.Equal("101:1.00:997", Stages.Products());
        }
    }
}
