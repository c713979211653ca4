/*
 * Starts the application on a single-threaded apartment thread, which Windows Forms and the
 * clipboard need, and runs MainForm.
 */
using System;
using System.Windows.Forms;

namespace CSharp_Function_Finder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
