/*
 * Sets up WinForms rendering before any form exists, then runs one form as the main window until
 * it closes; any first argument other than "minesweeper", or none, opens quiz2.
 */
using System;
using System.Windows.Forms;

namespace WeQUIZ
{
    static class Program
    {
        /// <summary>
        /// Punctul de intrare: "minesweeper" pornește Form8, altfel pornește quiz-ul.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "minesweeper")
            {
                Application.Run(new Form8());
            }
            else
            {
                Application.Run(new quiz2());
            }
        }
    }
}
