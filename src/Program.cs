/*
 * Starts the application by running the FrmMain form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SenseControl
{
    static class Program
    {
        /// <summary>
        /// Main entry point.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
        }
    }
}
