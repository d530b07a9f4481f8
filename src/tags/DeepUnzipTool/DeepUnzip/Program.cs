/*
 * Starts the application by running the deep-unzip form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace DeepUnzip
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmDeepUnzip());
        }
    }
}
