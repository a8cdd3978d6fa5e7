/*
 * Enables visual styles and runs MainForm until it closes, in the single-threaded apartment its
 * file and folder dialogs need.
 */
using System;
using System.Windows.Forms;

namespace StarcraftItemCreator
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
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
