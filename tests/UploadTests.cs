/*
 * Runs timer3 over four seeded scales and two products in groups 997 and 5. SM100 and SM5500
 * scales receive their records through Config/TWS into scales/<ip>, and the SM120 scale receives
 * them over FTP. Prepare_Scales seeds the rows and can wrap the tool so that it prints a given
 * number of bytes first. It then runs the stage on a task with a sixty-second bound. The tests
 * check that each scale in use gets only its model's records of its group, that an FTP failure is
 * logged while the others still deliver, and that heavy tool output does not stall the stage.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Data_Worker.Tests
{
    /// <summary>
    /// timer3 as Main runs it: scales of two models and SM120 scales, with products of two groups.
    /// </summary>
    public class UploadTests
    {
        /// <summary>
        /// sm120_IP chooses whether the SM120 scale points at a listening FTP server or at an
        /// address with none; tool_output is a byte count for head -c, or empty to keep the tool
        /// unchanged.
        /// </summary>
        static Main Prepare_Scales(string sm120_IP, string tool_output = "")
        {
            Stages.Prepare("Standard", "unused.csv");
            // Scale A is in group 997 and B and C are in group 5; 'Off' has Scale_Use 0 and must
            // receive nothing.
            Stages.Execute("insert into Scales (Scale_Name, Scale_IP, Scale_Model_ID_FK, Main_Group_ID_FK, Scale_Use) values "
                + "('A', '127.0.0.5', 1, 997, 1), ('B', '127.0.0.6', 2, 5, 1), ('C', '" + sm120_IP + "', 3, 5, 1), ('Off', '127.0.0.9', 1, 5, 0); "
                + "insert into PLU (PLU_Code, Item_Code, PLU_Commodity, Unit_Price, Main_Group_ID_FK, TWS_BIN_SM100, TWS_BIN_SM5500) values "
                + "(101, '10100', 'Lamb', 12.5, 997, 'SM100-997', 'SM5500-997'), (102, '10200', 'Beef', 9, 5, 'SM100-5', 'SM5500-5')");
            if (tool_output != "")
            {
                // The transfer tool prints this much before it does its work.
                File.Move("Config/TWS", "Config/TWS.tool");
                // The wrapper writes that many zero bytes to standard output, then execs the real
                // tool with the same arguments.
                File.WriteAllText("Config/TWS", "#!/bin/sh\nhead -c " + tool_output + " /dev/zero\nexec Config/TWS.tool \"$@\"\n");
                // Without the execute bit, the script could not be started as the tool.
                Process.Start("chmod", "+x Config/TWS").WaitForExit();
            }
            Main main = Stages.Start();
            // Running the tick on a task with a bounded wait turns a blocked stage into a failed
            // assertion rather than a hung test.
            Assert.True(System.Threading.Tasks.Task.Run(() => Stages.Tick(main, 3)).Wait(60000));
            return main;
        }

        static string Delivered(string ip)
        {
            return File.ReadAllText(Path.Combine("scales", ip, ip + ".25.DAT"));
        }

        [Fact]
        public void Every_scale_in_use_gets_its_models_records_of_its_group()
        {
            // A fresh folder serves as the FTP root, so the plu0uall.csv read later can only have
            // come from this run.
            string ftp_folder = Path.Combine(Path.GetTempPath(), "ftp-" + Path.GetRandomFileName());
            Directory.CreateDirectory(ftp_folder);
            // A welcome text of over 75 characters comes as a reply of two lines.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-c \"import runpy; from pyftpdlib.handlers import FTPHandler; "
                + "FTPHandler.banner = 'Scale FTP ' + 'x' * 80; runpy.run_module('pyftpdlib', run_name='__main__')\" "
                + "-i 127.0.0.7 -p 21 -u admin -P admin -w -d " + ftp_folder) { UseShellExecute = false });
            try
            {
                // Polls up to 100 times at 100 ms, about ten seconds in all; if the server never
                // answers, the loop falls through and the upload assertions fail.
                for (int i = 0; i < 100 && !Listening("127.0.0.7"); i++)
                {
                    Thread.Sleep(100);
                }
                using (Main main = Prepare_Scales("127.0.0.7"))
                {
                    // Stage 3 has ended and handed on to timer4.
                    Assert.False(Stages.Enabled(main, 3));
                    Assert.True(Stages.Enabled(main, 4));
                }
                // FTP sends a file's bytes as they are.
                File.WriteAllBytes("bytes.bin", new byte[] { 0x80, 0xC8, 0xFF, 0x0A });
                // Calls FTP directly, so the bytes must arrive unchanged apart from the stage's
                // CSV.
                new FTP("127.0.0.7").Login_And_Upload("bytes.bin", "bytes.bin");
                Assert.Equal(new byte[] { 0x80, 0xC8, 0xFF, 0x0A }, File.ReadAllBytes(Path.Combine(ftp_folder, "bytes.bin")));
            }
            finally
            {
                // Killing the server in finally keeps it from outliving a failed assertion and
                // holding port 21.
                server.Kill();
            }
            Assert.Equal("SM100-997\n", Delivered("127.0.0.5"));
            Assert.Equal("SM5500-5\n", Delivered("127.0.0.6"));
            // The scale with Scale_Use 0 gets no folder at all.
            Assert.False(Directory.Exists(Path.Combine("scales", "127.0.0.9")));
            // The SM120 scale in group 5 receives only product 102, with the price 9 written as
            // 9.00; line endings are normalised before comparing.
            Assert.Equal("102,10200,Beef,9.00,01\n", File.ReadAllText(Path.Combine(ftp_folder, "plu0uall.csv")).Replace("\r\n", "\n"));
            string logs = Stages.Logs();
            // The log text has fixed padding around the IP, so the spacing matters to these
            // checks.
            Assert.Contains("Scale Update Result | 127.0.0.7    (FTP) Data Sent Succefully", logs);
            Assert.Contains("Scale Update Result |               127.0.0.5                  Data Sent Succefully", logs);
            Assert.Contains("Scale Update Result |               127.0.0.6                  Data Sent Succefully", logs);
            // The stage leaves no .25.DAT or "result" file behind in the run folder.
            Assert.Empty(Directory.GetFiles(".", "*.25.DAT"));
            Assert.False(File.Exists("result"));
        }

        [Fact]
        public void An_SM120_scale_whose_server_is_down_gets_its_FTP_error_and_the_others_still_go()
        {
            using (Main main = Prepare_Scales("127.0.0.8"))
            {
                Assert.True(Stages.Enabled(main, 4));
            }
            Assert.Contains("Scale Update Result | 127.0.0.8    FTP:", Stages.Logs());
            Assert.Equal("SM100-997\n", Delivered("127.0.0.5"));
            Assert.Equal("SM5500-5\n", Delivered("127.0.0.6"));
        }

        [Fact]
        public void A_transfer_tool_that_prints_more_than_a_pipe_holds_still_ends_the_stage()
        {
            // A million bytes is far more than a pipe buffers, so a stage that read the tool's
            // output only after it exited would block until the task bound fails it.
            using (Main main = Prepare_Scales("127.0.0.8", "1000000"))
            {
                Assert.True(Stages.Enabled(main, 4));
            }
            Assert.Equal("SM100-997\n", Delivered("127.0.0.5"));
        }

        /// <summary>
        /// Returns true once a TCP connection to port 21 succeeds; a refused connection raises
        /// SocketException and yields false.
        /// </summary>
        static bool Listening(string ip)
        {
            try
            {
                using (TcpClient client = new TcpClient(ip, 21))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
