/*
 * Entry point that runs the search form on an STA thread and shows any exception escaping the
 * message loop, with its stack trace, in a message box.
 */
using System;
using System.Windows.Forms;

namespace Telvotia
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
            try
            {
                
                Application.Run(new FirstForm());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace);
            }
            
        }
    }
}
