/*
 * Runs one update download in a small dialog. The form gets a type index and a target folder; once
 * it is shown, it starts a background thread that tests the server connection and then downloads.
 * Progress and results are passed back to the UI thread with BeginInvoke, and Finish shows the
 * outcome and enables Close.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using WinSCP;

namespace ZenriMex
{
    public partial class frmDownload : Form
    {
        /// <summary>
        /// Program checks the type argument against this array's length, so adding a name widens
        /// the accepted range.
        /// </summary>
        public static readonly string[] TypeNames = { "MCS", "MMI", "CBT", "OLP" };

        private FTP ftp = new FTP();
        private int type;
        private string path;

        public frmDownload(int type, string path)
        {
            InitializeComponent();

            this.type = type;
            this.path = path;
            this.Text = "ZenriMex - " + TypeNames[type] + " update";
            lblStatus.Text = "Connecting to the update server...";
            lblFile.Text = "Target: " + path;

            ftp.SetProgressBar += ftp_SetProgressBar;
        }

        private void frmDownload_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(Download);
            // As a background thread, it does not keep the process alive once the form closes.
            thread.IsBackground = true;
            thread.Start();
        }

        // Worker thread: connection test, then the download; the end goes back to the UI thread.
        private void Download()
        {
            if (!ftp.ConnectServer())
            {
                BeginInvoke(new Action<string>(Finish), "Cannot connect to the update server.");
                return;
            }

            BeginInvoke(new Action<string>(SetStatus), "Downloading " + TypeNames[type] + "...");

            if (ftp.DownloadFile(type, path))
                BeginInvoke(new Action<string>(Finish), "Download complete: " + TypeNames[type] + " is in " + path);
            else
                BeginInvoke(new Action<string>(Finish), "Download failed: " + TypeNames[type] + " could not be downloaded.");
        }

        private void ftp_SetProgressBar(object sender, FileTransferProgressEventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                // OverallProgress is a fraction, so 0.5 gives 50. Min keeps the value within the
                // bar's default 0-100 range.
                progressBar.Value = Math.Min(100, (int)(e.OverallProgress * 100));
                lblFile.Text = e.FileName;
            }));
        }

        private void SetStatus(string text)
        {
            lblStatus.Text = text;
        }

        private void Finish(string text)
        {
            lblStatus.Text = text;
            btnClose.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
