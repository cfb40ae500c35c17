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
            string file = Stages.Prepare("ObvoTia", "obvotia.csv");
            Stages.Execute("insert into PLU (PLU_Code, Unit_Price, Main_Group_ID_FK) values (201, 1, 997)");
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
            Assert.Equal("201:1.00:997 201:15.01:5", Stages.Products());
        }
    }
}
