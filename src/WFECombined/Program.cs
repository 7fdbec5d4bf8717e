/*
 * Starts the settings window on a single-threaded apartment thread, with visual styles and a
 * key-state message filter installed first.
 */
using System;
using System.Windows.Forms;

namespace WFECombined
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.AddMessageFilter(new Module1.KeyStateFilter());
            Application.Run(new WFEForm());
        }
    }
}
