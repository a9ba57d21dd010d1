using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenriMex;

namespace Robotics.Tests.ZenriMex
{
    // The program's download form, run in-process as Program.Main runs it, against Debian's pyftpdlib
    // on the address and with the login tests/App.config gives (FtpServer, FtpUser, FtpPassword).
    public class ZenriMexTests
    {
        private const int Port = 28521;

        [Fact]
        public void Type1DownloadsTheMmiFolderWithProgress()
        {
            string root = TestPaths.TempDir();
            Directory.CreateDirectory(Path.Combine(root, "MMI"));
            byte[] program = new byte[300000];
            new Random(5).NextBytes(program);
            File.WriteAllBytes(Path.Combine(root, "MMI", "NorteVel.exe"), program);
            File.WriteAllText(Path.Combine(root, "MMI", "MMI Version.txt"), "1.0.1");
            string target = TestPaths.TempDir();

            using (Process server = TestPaths.StartFtpServer(root, Port))
            {
                try
                {
                    using (Form form = Run(1, target))
                    {
                        Assert.Equal("Download complete: MMI is in " + target, form.Controls["lblStatus"].Text);
                        Assert.Equal(100, ((ProgressBar)form.Controls["progressBar"]).Value);
                    }
                    Assert.Equal(2, Directory.GetFiles(target).Length);
                    Assert.Equal(program, File.ReadAllBytes(Path.Combine(target, "NorteVel.exe")));
                    Assert.Equal("1.0.1", File.ReadAllText(Path.Combine(target, "MMI Version.txt")));

                    // Connected, but the server has no CBT folder: the transfer's Check fails.
                    using (Form form = Run(2, TestPaths.TempDir()))
                        Assert.Equal("Download failed: CBT could not be downloaded.", form.Controls["lblStatus"].Text);
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        [Fact]
        public void WithNoServerDownloadFileFailsAndTheProgramSaysSo()
        {
            string target = TestPaths.TempDir();

            Assert.False(new FTP().DownloadFile(1, target));
            using (Form form = Run(1, target))
                Assert.Equal("Cannot connect to the update server.", form.Controls["lblStatus"].Text);
            Assert.Empty(Directory.GetFileSystemEntries(target));
        }

        // Shows the form and pumps its messages until it offers Close, i.e. the download has ended.
        private static Form Run(int type, string target)
        {
            var form = new frmDownload(type, target);
            form.Show();
            var watch = Stopwatch.StartNew();
            while (!form.Controls["btnClose"].Enabled && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return form;
        }
    }
}
