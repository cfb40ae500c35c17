/*
 * Tests the program end to end. It prepares a standard-layout file with one product and one SM100
 * scale in use, then starts the built executable under mono in the run folder and waits for it to
 * exit by itself. Afterwards it checks the logs for open, import and update in that order, the
 * stored product and the file the scale received.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Data_Worker.Tests
{
    public class StartTests
    {
        [Fact]
        public void The_program_runs_its_four_stages_by_itself_and_exits()
        {
            string file = Stages.Prepare("Standard", "standard.csv");
            File.WriteAllText(file, "PLU,Price,EAN,Flag,Type,Qty,Packed,UseBy,Name\n101,1250,12345,21,WEIGH,1,0,5,Lamb Chops\n");
            Stages.Execute("insert into Scales (Scale_Name, Scale_IP, Scale_Model_ID_FK, Main_Group_ID_FK, Scale_Use) values ('A', '127.0.0.5', 1, 997, 1)");
            Process program = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data_Worker.exe"))
            {
                UseShellExecute = false,
                WorkingDirectory = Environment.CurrentDirectory
            });
            // Waits at most sixty seconds, so a program that never ends its stages fails here and
            // does not hang the test run.
            Assert.True(program.WaitForExit(60000));
            Assert.Matches("^Open Data File \\| File Opened Succefully .*\n"
                + "Import Data File Records \\| Data File Imported Succefully .*\n"
                + "Update Scale \\| Scale Update Result \\| +127.0.0.5 +Data Sent Succefully +\n$", Stages.Logs());
            // The file's price 1250 is stored as 12.50, in group 997.
            Assert.Equal("101:12.50:997", Stages.Products());
            // The scale's delivery is found relative to the run folder, under scales/<ip> and
            // named by the IP plus ".25.DAT".
            Assert.True(File.Exists(Path.Combine("scales", "127.0.0.5", "127.0.0.5.25.DAT")));
        }
    }
}
