/*
 * Starts the program, turning on visual styles and running AI_Panel as the main window.
 */
using System;
using System.Windows.Forms;

namespace AIPanel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AI_Panel());
        }
    }
}
