using System;
using System.Windows.Forms;

namespace JobsFinder
{
    /// <summary>
    /// The program's start.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Shows the splash, which initializes the data and closes itself, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashForm splashForm = new SplashForm();
            splashForm.ShowDialog();
            splashForm.Dispose();
            Application.Run(new MainForm());
        }
    }
}
