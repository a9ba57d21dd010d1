using System;
using System.Windows.Forms;

namespace Optimizer
{
    static class Program
    {
        /// <summary>
        /// Optimizes the job file named on the command line and returns 0 once it is rewritten;
        /// any other value leaves the file as it was.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The caller passes the path unquoted, so a path with spaces arrives in pieces.
            frmOpt main = new frmOpt(string.Join(" ", args));
            Application.Run(main);

            return main.ExitCode;
        }
    }
}
