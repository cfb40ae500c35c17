/*
 * Runs one unattended import-and-upload pass as a chain of WinForms timers, where each tick
 * handler enables the next stage and disables itself. Main_Load starts timer1, which checks that
 * the data file parses with the reader chosen by the configured customer name. timer2 parses the
 * file again, writes its records through the matching Import method and moves the file. timer3
 * builds per-scale files, runs the TWS tool and the FTP uploads, and logs each scale's result.
 * Every stage logs through Log, and a failure or the end of timer3 enables timer4, whose tick
 * exits the application.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Collections;

namespace Data_Worker
{
    public partial class Main : OfficeForm
    {
        /// <summary>
        /// InitializeComponent attaches the four Tick handlers and Main_Load; the timers start
        /// disabled, so nothing runs until the form loads.
        /// </summary>
        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// First stage: proves the data file can be parsed for this customer before any import. A
        /// non-empty table passes control to timer2; an empty table, a thrown error or an unmatched
        /// customer name enables timer4 instead.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Import obj = new Import();
                this.Text = "                                                           Opening Data File";
                lbl_Message.Text = "Opening Data File ..." + obj.Query_File_Path();

                //Obj
                Setting obj1 = new Setting();

                // Stays null when the customer name matches none of the branches below; the Rows
                // check then throws a NullReferenceException, which the catch logs before ending
                // the run.
                DataTable dt = null;

                // Each branch reads the first row of Get_Customer again and compares Customer_Name
                // exactly, case and spaces included. The names are distinct, so at most one branch
                // assigns dt. An empty customer table throws here and is caught below.
                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "ObvoTia")
                {
                    dt = Import.Hyper_View(obj.Query_File_Path());
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Brarito")
                {
                    dt = ExcelHelper.Brarito_2_Data(obj.Query_File_Path());
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Oscar")
                {
                    dt = obj.Oscar_Input_File(obj.Query_File_Path());
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Gourmet")
                {
                    dt = Import.Gourmet_View(obj.Query_File_Path());
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Brirovio Evlevel")
                {
                    dt = obj.Brirovio_Evlevel_File(obj.Query_File_Path());
                }

                // "Standard" is read with Fijutso_View, not a reader of its own name; timer2 pairs
                // it with Fijutso_AddPLU, and both sides must change together.
                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Standard")
                {
                    dt = Import.Fijutso_View(obj.Query_File_Path());
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Al-Bralabex")
                {
                    dt = obj.Bralabex_Input(obj.Query_File_Path());
                }

                // "Torlafen-Market" is parsed by ObnoRex_View; renaming the customer or the reader
                // needs the matching branch in timer2 changed as well.
                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Torlafen-Market")
                {
                    dt = Import.ObnoRex_View(obj.Query_File_Path());
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Seldenix")
                {
                    dt = obj.Seldenix_File(obj.Query_File_Path());
                }
                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Fijutso_File")
                {
                    dt = Import.Fijutso_File_View(obj.Query_File_Path());
                }
                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Excel")
                {
                    dt = obj.Excel_File(obj.Query_File_Path());
                }

                // Only the row count is checked here; this parsed table is dropped, and timer2
                // parses the file again from the path.
                if (dt.Rows.Count != 0)
                {
                    Log obj2 = new Log();
                    int M = obj2.AddLog(1, "Data Worker", "Open Data File", DateTime.Now, "File Opened Succefully", obj.Query_File_Path());
                    // timer2 first ticks one 2000 ms interval later, and timer1 is stopped so the
                    // file is not opened a second time by this stage.
                    timer2.Enabled = true;
                    timer1.Enabled = false;
                }
                else
                {
                    Log obj2 = new Log();
                    int M = obj2.AddLog(1, "Data Worker", "Open Data File", DateTime.Now, "Failed to open data file", "File Format is Wrong or in adequate with this Customer");
                    // Failure ends the run: timer4 exits the application on its first tick, 1000
                    // ms later, so no later stage runs.
                    timer4.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log obj2 = new Log();
                int M = obj2.AddLog(1, "Data Worker", "Open Data File", DateTime.Now, "Failed to open data file", ex.Message);
                // Exceptions from the customer lookup, the readers or the success log inside the
                // try all end the run through timer4.
                timer4.Enabled = true;
            }
        }

        /// <summary>
        /// Second stage: parses the file again with the same customer-chosen reader as timer1,
        /// writes the rows through the matching add method, logs the counts, moves the file and
        /// hands control to timer3. Any exception, including one from the move after rows are
        /// written, is logged and ends the run through timer4 with no upload.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Text = "                                                                Importing Data";
                lbl_Message.Text = "Importing Data ...";

                //Table
                DataTable dt;
                int M;

                //Obj
                Import obj = new Import();
                Setting obj1 = new Setting();
                Log obj2 = new Log();

                // Each branch is a reader, adder and mover keyed by customer name, followed by the
                // same label, log and handoff steps; a new customer needs a branch here and a
                // matching one in timer1.
                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "ObvoTia")
                {
                    dt = Import.Hyper_View(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Hyper_AddPLU(dt);
                    // Imported_Count1 is a static on Import read after the add call. The label
                    // shows the parsed row count beside it, for example "File Records: 120-Records
                    // Imported Succefully: 118", and that same text becomes the log detail.
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    // These formats go through Move_File_Hyper, while Standard, Fijutso_File,
                    // Brarito and Al-Bralabex use Move_File. The choice of mover has to stay
                    // matched to the format.
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    // The handoff sits inside each branch, so control reaches timer3 only after
                    // that branch's move returned without throwing.
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Fijutso_File")
                {
                    dt = Import.Fijutso_File_View(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Fijutso_File_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Standard")
                {
                    dt = Import.Fijutso_View(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Fijutso_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Oscar")
                {
                    dt = obj.Oscar_Input_File(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Oscar_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Brarito")
                {
                    dt = ExcelHelper.Brarito_2_Data(obj.Query_File_Path());

                    // Each row is routed by its Process_Code: "1" goes to Brarito_1 and "0" to
                    // Brarito_0, and any other code gets neither. The label is refreshed on every
                    // row whatever the code.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Process_Code is compared as text, so a value such as "1.0" or " 1" fits
                        // neither branch.
                        string s = dt.Rows[i]["Process_Code"].ToString();

                        if (s == "1")
                        {
                            obj.Brarito_1(dt.Rows[i]);
                        }

                        // Deleted_Count1 and Imported_Count1 are static counters on Import; the
                        // label is overwritten twice per row, so after the loop it holds the
                        // updated count.
                        lbl_Message.Text = Import.Deleted_Count1.ToString() + "Deleted";

                        if (s == "0")
                        {
                            obj.Brarito_0(dt.Rows[i]);
                        }

                        lbl_Message.Text = Import.Imported_Count1.ToString() + "Updated";
                    }

                    // Brarito_3 runs once on the whole table after the per-row pass, and
                    // ingredients are added only after that.
                    obj.Brarito_3(dt);


                    lbl_Message.Text = "Adding Ingredeints ...";
                    // Add_Brarito_Ingrdients receives the same table after Brarito_3 has run on
                    // it.
                    int I = obj.Add_Brarito_Ingrdients(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Gourmet")
                {
                    dt = Import.Gourmet_View(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Gourmet_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Brirovio Evlevel")
                {
                    dt = obj.Brirovio_Evlevel_File(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Brirovio_Evlevel_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Excel")
                {
                    dt = obj.Excel_File(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Excel_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Al-Bralabex")
                {
                    dt = obj.Bralabex_Input(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Bralabex_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Torlafen-Market")
                {
                    dt = Import.ObnoRex_View(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.ObnoRex_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }

                if (obj1.Get_Customer().Rows[0]["Customer_Name"].ToString() == "Seldenix")
                {
                    dt = obj.Seldenix_File(obj.Query_File_Path());
                    lbl_Message.Text = "Adding Data ...";
                    M = obj.Seldenix_AddPLU(dt);
                    lbl_Message.Text = "File Records: " + dt.Rows.Count.ToString() + "-Records Imported Succefully: " + Import.Imported_Count1.ToString();
                    int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Data File Imported Succefully", lbl_Message.Text);
                    obj.Move_File_Hyper(obj.Query_File_Path());
                    timer3.Enabled = true;
                    timer2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log obj2 = new Log();
                int J = obj2.AddLog(1, "Data Worker", "Import Data File Records", DateTime.Now, "Failed to Import Records", ex.Message);
                timer4.Enabled = true;
            }
        }

        /// <summary>
        /// Third stage: builds upload data for every online scale, sends it and records the
        /// results. Non-SM120 scales get one .DAT file each and are sent together by the external
        /// TWS tool; SM120 scales are then processed one at a time and sent by FTP. Results from
        /// both paths go to Upload.Results and the log, temporary files are deleted, and timer4
        /// ends the run.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                lbl_Message.Text = "Uploading Scales ...";

                Upload obj = new Upload();

                // Each row's first column is taken as a scale address and appended to the static
                // Upload.IP_Addresses list, which is shared across Upload instances until it is
                // cleared near the end of this handler.
                DataTable dt = obj.IP_Address_Online();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Upload.IP_Addresses.Add(dt.Rows[i][0].ToString());
                }

                Scale obj1 = new Scale();

                // The model is looked up for each address; empty addresses are skipped, and SM120
                // scales wait for the FTP pass after TWS.
                for (int i = 0; i < Upload.IP_Addresses.Count; i++)
                {
                    string m = obj1.QueryScale_Model(Upload.IP_Addresses[i].ToString());

                    if (Upload.IP_Addresses[i].ToString() != "" && m != "SM120")
                    {
                        Upload obj2 = new Upload();
                        // The query takes the scale's address and model plus the main group IDs of
                        // its nine linked slots, each found through a QueryScale_Linked call fed
                        // into QueryScale_MainGroup_ID.
                        DataTable dt1 = obj2.Query_TWSBIN_IP_Address(
                            Upload.IP_Addresses[i].ToString(),
                            obj1.QueryScale_Model(Upload.IP_Addresses[i]),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked1(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked2(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked3(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked4(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked5(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked6(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked7(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked8(Upload.IP_Addresses[i])),
                            obj1.QueryScale_MainGroup_ID(obj1.QueryScale_Linked9(Upload.IP_Addresses[i])));
                        // The name comes from File_Name for this address plus ".DAT", relative to
                        // the working directory; File.CreateText overwrites an existing file of
                        // that name.
                        string s1 = obj2.File_Name(Upload.IP_Addresses[i]) + ".DAT";
                        StreamWriter sw1 = File.CreateText(s1);

                        // Only the first column of each returned row is written, one row per line.
                        for (int t = 0; t < dt1.Rows.Count; t++)
                        {
                            string j = dt1.Rows[t][0].ToString();
                            sw1.WriteLine(j);
                        }

                        sw1.Close();
                        sw1.Dispose();
                        // Set_Upload_IPS runs after the file is closed, so it is reached only for
                        // addresses whose file was written without throwing.
                        obj2.Set_Upload_IPS(Upload.IP_Addresses[i]);
                    }
                }

                // The TWS tool runs hidden with its output redirected, and this step blocks until
                // it exits. Its output is read to the end and dropped, so a full pipe never stops
                // the tool; the "result" file it leaves behind is the only outcome used.
                Process TWS_PS = new Process();
                // Config/TWS is resolved against the current working directory, as are the .DAT
                // files written above and the "result" file read later.
                ProcessStartInfo TWS_PSI = new ProcessStartInfo("Config/TWS", obj.TWS_Command());
                TWS_PSI.RedirectStandardOutput = true;
                TWS_PSI.RedirectStandardInput = true;
                TWS_PSI.UseShellExecute = false;
                TWS_PSI.CreateNoWindow = true;
                TWS_PS.StartInfo = TWS_PSI;
                TWS_PS.Start();
                TWS_PS.StandardOutput.ReadToEnd();
                TWS_PS.WaitForExit();
                TWS_PS.Close();
                TWS_PS.Dispose();

                for (int i = 0; i < Upload.IP_Addresses.Count; i++)
                {
                    string m = obj1.QueryScale_Model(Upload.IP_Addresses[i].ToString());

                    // Second pass over the same address list, after TWS has finished, for SM120
                    // scales only.
                    if (Upload.IP_Addresses[i].ToString() != "" && m == "SM120")
                    {
                        // The inner try keeps one SM120 scale's failure from stopping the rest;
                        // its message is recorded as that address's result.
                        try
                        {
                            SM120 obj2 = new SM120();
                            int J = obj2.SM120_Processing(Upload.IP_Addresses[i].ToString());
                            // Connects on port 21 and sends plu0uall.csv from the working
                            // directory; the name is fixed, so each scale receives the copy
                            // present right after its own SM120_Processing call.
                            FtpClient ftp = new FtpClient(Upload.IP_Addresses[i].ToString(), 21, "admin", "admin");
                            ftp.Login();
                            ftp.Put("plu0uall.csv");
                            ftp.Close();
                            Upload.Results.Add(Upload.IP_Addresses[i].ToString() + "    (FTP) Data Sent Succefully");
                        }
                        catch (Exception ex)
                        {
                            Upload.Results.Add(Upload.IP_Addresses[i].ToString() + "    FTP:" + ex.Message);
                        }
                        Log obj3 = new Log();
                        // The last entry of Results is the one just added by either the try or the
                        // catch, so each SM120 scale logs its own outcome.
                        int K = obj3.AddLog(1, "Data Worker", "Update Scale", DateTime.Now, "Scale Update Result", Upload.Results[Upload.Results.Count - 1]);
                    }
                }

                // Each "result" line is expected to end in ":25:" and a status code; a matching
                // suffix swaps that tail for readable text and prefixes padding. For example
                // "X:25:-3" ends with "-3" and becomes the padded "X" followed by "Write File
                // Error". Lines with any other code are kept unchanged.
                if (File.Exists("result"))
                {
                    StreamReader r = new StreamReader("result");
                    ArrayList ss = new ArrayList();
                    String l;
                    while ((l = r.ReadLine()) != null)
                    {
                        // A code of -10 also ends in "0", so this check fires for it: the padding
                        // is added but ":25:0" is not found, and the -10 branch then adds its text
                        // and a second padding.
                        if (l.EndsWith("0"))
                        {
                            l = "              " + l.Replace(":25:0", "                  Data Sent Succefully                 ");
                        }

                        if (l.EndsWith("-1"))
                        {
                            l = "              " + l.Replace(":25:-1", "                 Open File Error                 ");
                        }

                        if (l.EndsWith("-2"))
                        {
                            l = "              " + l.Replace(":25:-2", "                 Read File Error                 ");
                        }

                        if (l.EndsWith("-3"))
                        {
                            l = "              " + l.Replace(":25:-3", "                 Write File Error                 ");
                        }

                        if (l.EndsWith("-5"))
                        {
                            l = "              " + l.Replace(":25:-5", "                 Network Open Error                 ");
                        }

                        if (l.EndsWith("-6"))
                        {
                            l = "              " + l.Replace(":25:-6", "                 Network Read Error                 ");
                        }

                        if (l.EndsWith("-7"))
                        {
                            l = "              " + l.Replace(":25:-7", "                 Network Write Error                 ");
                        }

                        if (l.EndsWith("-8"))
                        {
                            l = "              " + l.Replace(":25:-8", "                 Machine Read Error                 ");
                        }

                        if (l.EndsWith("-9"))
                        {
                            l = "              " + l.Replace(":25:-9", "                 Machine Write Error                 ");
                        }

                        if (l.EndsWith("-10"))
                        {
                            l = "              " + l.Replace(":25:-10", "                 Machine No Record Error                 ");
                        }

                        if (l.EndsWith("-11"))
                        {
                            l = "              " + l.Replace(":25:-11", "                 Machine Space Eror                 ");
                        }

                        if (l.EndsWith("-12"))
                        {
                            l = "              " + l.Replace(":25:-12", "                 Machine Undefined Error                 ");
                        }

                        if (l.EndsWith("-14"))
                        {
                            l = "              " + l.Replace(":25:-14", "                 Data File Structure Error                 ");
                        }

                        if (l.EndsWith("259"))
                        {
                            l = "              " + l.Replace(":25:259", "                 System Error, Please Restart Scales Cloud                 ");
                        }

                        ss.Add(l);
                    }

                    // Lines are logged in reverse of their order in the file, last line first.
                    ss.Reverse();

                    // Each translated line joins Upload.Results and gets its own log entry.
                    foreach (string sss in ss)
                    {
                        Log obj3 = new Log();
                        Upload.Results.Add(sss);
                        int I = obj3.AddLog(1, "Data Worker", "Update Scale", DateTime.Now, "Scale Update Result", sss);
                    }

                    ss.Clear();

                    // The reader is closed before the deletes below, which would otherwise meet
                    // "result" still held open.
                    r.Close();
                    r.Dispose();
                }

                // "result" is deleted inside the loop, so it is removed once per address and stays
                // when the address list is empty; File.Delete raises no error for a file that does
                // not exist.
                for (int i = 0; i < Upload.IP_Addresses.Count; i++)
                {
                    File.Delete("result");
                    File.Delete(Upload.IP_Addresses[i].ToString() + ".25.DAT");
                    File.Delete(Upload.IP_Addresses[i].ToString() + ".25.LOG");
                }

                // Setting.Delete_PLU_ON_Scale is a static flag; only the value 1 runs the batch
                // file.
                if (Setting.Delete_PLU_ON_Scale == 1)
                {
                    Process processTest = null;
                    string execpath = string.Format("");
                    processTest = new Process();
                    processTest.StartInfo.WorkingDirectory = execpath;
                    // Delete_PLUs.BAT runs from the working directory, given by the empty
                    // WorkingDirectory, with the argument "10", and this step waits for it to
                    // exit.
                    processTest.StartInfo.FileName = "Delete_PLUs.BAT";
                    processTest.StartInfo.Arguments = string.Format("10");
                    processTest.StartInfo.CreateNoWindow = true;
                    processTest.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

                    processTest.Start();
                    processTest.WaitForExit();

                    // When there were addresses, any earlier "result" was deleted above, so a file
                    // found here comes from the batch run; its whole text goes into one log entry
                    // under Users.Userid.
                    if (File.Exists("result"))
                    {
                        Log obj3 = new Log();
                        StreamReader r = new StreamReader("result");
                        string ss = r.ReadToEnd();
                        r.Close();
                        int I = obj3.AddLog(Users.Userid, "Scales_Cloud", "Delete PLUs on the Scales", DateTime.Now, "Check Details", ss);
                    }
                    processTest.Close();
                    processTest.Dispose();
                }

                // Clearing the static lists leaves them empty for any later pass; the catch below
                // does not clear them, but it ends the application.
                Upload.IP_Addresses.Clear();
                Upload.Results.Clear();
                timer3.Enabled = false;
                timer4.Enabled = true;
            }
            catch (Exception ex)
            {
                Log obj4 = new Log();
                int I = obj4.AddLog(1, "Data Worker", "Update Scales", DateTime.Now, "Scales Update Failed", ex.Message);
                timer4.Enabled = true;
            }
        }

        /// <summary>
        /// Users.Userid is set before any stage logs with it. Import_Section_id is assigned after
        /// timer1 is enabled, but timer1's first tick comes 2000 ms later on this same UI thread,
        /// so the value is in place before any import code runs.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            Users.Userid = 1;
            timer1.Enabled = true;
            Import.Import_Section_id = 997;
        }

        /// <summary>
        /// Ends the message loop and closes the form; every path through the stages finishes here,
        /// either after timer3 or after a logged failure.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
