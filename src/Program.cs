/*
 * Starts the program: it turns on visual styles and GDI text rendering, which must be set before
 * the first window is created, then runs MainFrm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;
using TVAMS.PresentationServices.Forms;

namespace TVAMS
{
    static class Program
    {
        /// <summary>
        /// Opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrm());
        }
    }
}
