using System;
using System.Windows.Forms;

namespace Data_Worker
{   
    /// <summary>
    /// ملف الاستدعاء الخاص بعمل البرنامج كامل
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// نقطة الدخول الرئيسية للبرنامج.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created, or it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs this form's message loop on this thread until the form closes; Windows Forms
            // needs the STAThread mark on Main.
            Application.Run(new Main());
        }
    }
}
