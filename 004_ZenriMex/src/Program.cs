using System;
using System.Windows.Forms;

namespace ZenriMex
{
    static class Program
    {
        // ZenriMex.exe <type> [target folder]
        // type as FTP.DownloadFile takes it: 0 = MCS, 1 = MMI, 2 = CBT, 3 = OLP; the target is by default the program's own folder.
        [STAThread]
        static void Main(string[] args)
        {
            int type;

            if (args.Length < 1 || !int.TryParse(args[0], out type) || type < 0 || type >= frmDownload.TypeNames.Length)
            {
                MessageBox.Show("Usage: ZenriMex.exe <type: 0 = MCS, 1 = MMI, 2 = CBT, 3 = OLP> [target folder]", "ZenriMex");
                return;
            }

            string path = args.Length > 1 ? args[1] : Application.StartupPath;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmDownload(type, path));
        }
    }
}
