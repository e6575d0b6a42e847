using System;
using System.Windows.Forms;

namespace RS08Application
{
    /// <summary>
    /// Entry point. The main form runs on the single-threaded apartment thread that Windows Forms
    /// requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both visual style calls must run before the first form is created, or they have no
            // effect.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmXMain());
        }
    }
}
