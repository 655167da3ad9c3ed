/*
 * Starts the application on a single-threaded apartment thread, enables visual styles and runs
 * Form1's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace MagicShop
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
