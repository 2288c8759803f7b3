/*
 * Turns on visual styles and runs MainForm as the main window until that window is closed.
 */
using System;



using System.Windows.Forms;



namespace SLASAR20004FM
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }
    }
}
