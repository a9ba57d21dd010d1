/*
 * Checks for program updates on an FTP server and downloads them through WinSCP sessions. Host,
 * user and password come from the app configuration, and each public method opens its own session
 * that is disposed when its using block ends, so no connection carries over between calls.
 * CheckVersion compares a remote version text with the file version of the local executable,
 * refreshes that program's folder when they differ, and returns the remote version text for the
 * component chosen by type. DownloadFiles fetches the chosen component's folder into the startup
 * directory.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace NorteVel
{
    class UpdateProgram
    {
        /// <summary>
        /// The host falls back to a fixed address when the FtpServer setting is absent; user and
        /// password have no fallback and stay null if unset.
        /// </summary>
        private String serverIP = System.Configuration.ConfigurationManager.AppSettings["FtpServer"] ?? "203.0.113.10";
        private String userName = System.Configuration.ConfigurationManager.AppSettings["FtpUser"];
        private String password = System.Configuration.ConfigurationManager.AppSettings["FtpPassword"];

        public UpdateProgram()
        {

        }

        /// <summary>
        /// Returns true if a session opens without throwing and false on any exception; the session
        /// is disposed right after opening, so nothing stays connected.
        /// </summary>
        public Boolean ConnectServer()
        {
            bool result;
            WinSCP.SessionOptions sessionOptions = new WinSCP.SessionOptions
            {

                Protocol = WinSCP.Protocol.Ftp,
                HostName = this.serverIP,
                UserName = this.userName,
                Password = this.password
            };
            try
            {
                using (var session = new WinSCP.Session())
                {
                    // Connect
                    session.FileTransferProgress += new WinSCP.FileTransferProgressEventHandler(Session_FileTransferProgress);
                    session.Open(sessionOptions);
                    result = true;
                }
            }
            catch {
                result = false;
            }
            return result;
        }

        public String CheckVersion(int type)
        {
            String srcpath = "";
            String buffer = "";
            String currentVer = "";

            try
            {
                WinSCP.SessionOptions sessionOptions = new WinSCP.SessionOptions
                {

                    Protocol = WinSCP.Protocol.Ftp,
                    HostName = this.serverIP,
                    UserName = this.userName,
                    Password = this.password
                };
                using (var session = new WinSCP.Session())
                {
                    // Connect
                    session.Open(sessionOptions);
                    srcpath = Application.StartupPath + "\\ZenriMex Version.txt";
                    session.GetFiles("./ZENRIMEX/ZenriMex Version.txt", srcpath).Check();
                    buffer = File.ReadAllText(srcpath);
                    currentVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\ZenriMex.exe").FileVersion;
                    if (!buffer.Equals(currentVer))
                    {
                        // Check throws if any transfer in the folder fails, which sends control to
                        // the catch below.
                        session.GetFiles("./ZENRIMEX", Application.StartupPath).Check();
                    }
                    // For type 0 or 1, buffer is replaced by that component's remote version text
                    // and the local copy is deleted; any other type returns the version text read
                    // above.
                    if (type == 0)
                    {
                        srcpath = Application.StartupPath + "\\BRANELOR Version.txt";
                        session.GetFiles("./BRANELOR/BRANELOR Version.txt", srcpath).Check();
                        buffer = File.ReadAllText(srcpath);
                        File.Delete(srcpath);
                    }
                    else if(type == 1){

                        srcpath = Application.StartupPath + "\\MMI Version.txt";
                        session.GetFiles("./MMI/MMI Version.txt", srcpath).Check();
                        buffer = File.ReadAllText(srcpath);
                        File.Delete(srcpath);
                    }

                }
            }catch(Exception e)
            {
                // On any failure, the error is shown to the user and the caller gets an empty
                // string.
                buffer = "";
                System.Windows.Forms.MessageBox.Show("ExecuteNonQuery : " + e.Message);
            }
            return buffer;
        }
        public Boolean DownloadFiles(int type)
        {
            Boolean bResult = false;
            try
            {
                WinSCP.SessionOptions sessionOptions = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Ftp,
                    HostName = this.serverIP,
                    UserName = this.userName,
                    Password = this.password
                };
                using (var session = new WinSCP.Session())
                {
                    session.Open(sessionOptions);
                    // Types other than 0 and 1 still open a session but download nothing and
                    // return false.
                    if (type == 0)
                    {
                        session.GetFiles("./BRANELOR", Application.StartupPath).Check();
                        bResult = true;
                    }
                    else if (type == 1)
                    {
                        session.GetFiles("./MMI", Application.StartupPath).Check();
                        bResult = true;
                    }
                    session.Close();
                    session.Dispose();
                }
            }
            catch {
                // Any exception, such as a failed open or a transfer failure raised by Check,
                // yields false.
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Has an empty body, because each method's using block already closes its session.
        /// </summary>
        public void CloseServer()
        {
        }

        private void Session_FileTransferProgress(object sender, WinSCP.FileTransferProgressEventArgs e)
        {
        }
    }
}
