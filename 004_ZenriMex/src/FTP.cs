/*
 * Connects to an FTP server through WinSCP to test a login or to download one of four fixed remote
 * folders into a local path. Each public call builds its options from app settings, opens its own
 * session and closes it before returning, so no connection is kept between calls. Any exception is
 * reported as false, and transfer progress is passed on through SetProgressBar.
 */
using WinSCP;

namespace ZenriMex
{
    internal class FTP
    {
        /// <summary>
        /// Settings are read once per instance; only the host has a fallback, so a missing user or
        /// password goes into the options as null.
        /// </summary>
        string serverPath = System.Configuration.ConfigurationManager.AppSettings["FtpServer"] ?? "203.0.113.10";
        string userName = System.Configuration.ConfigurationManager.AppSettings["FtpUser"];
        string password = System.Configuration.ConfigurationManager.AppSettings["FtpPassword"];

        public delegate void OnProgressBarEventHandler(object sender, FileTransferProgressEventArgs e);

        public event OnProgressBarEventHandler SetProgressBar;

        public FTP() { }

        /// <summary>
        /// Reports true only if Open succeeds, meaning the host answered and accepted the login;
        /// the session is closed again straight away.
        /// </summary>
        public bool ConnectServer()
        {
            bool bResult;

            var sessionOption = new SessionOptions
            {
                Protocol = Protocol.Ftp,
                HostName = serverPath,
                UserName = userName,
                Password = password
            };

            try
            {
                using (Session session = new Session())
                {
                    session.FileTransferProgress += Session_FileTransferProgress;
                    session.Open(sessionOption);
                    bResult = true;

                    session.Close();
                    session.Dispose();
                }
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Nothing to do here, because each method closes the session it opened.
        /// </summary>
        public void CloseServer() { }

        /// <summary>
        /// type 0, 1, 2 or 3 selects the MCS, MMI, CBT or OLP folder under the login directory; for
        /// example, 2 copies ./CBT into path. Any other value downloads nothing and returns false.
        /// </summary>
        public bool DownloadFile(int type, string path)
        {
            bool bResult = false;
            var sessionOption = new SessionOptions
            {
                Protocol = Protocol.Ftp,
                HostName = serverPath,
                UserName = userName,
                Password = password
            };

            try
            {
                using (Session session = new Session())
                {
                    session.FileTransferProgress += Session_FileTransferProgress;
                    session.Open(sessionOption);

                    if (type == 0)
                    {                                                
                        // Check throws if any file failed, so a partial download still returns
                        // false.
                        session.GetFiles("./MCS", path).Check();
                        bResult = true;
                    }
                    else if (type == 1)
                    {
                        session.GetFiles("./MMI", path).Check();
                        bResult = true;
                    }
                    else if (type == 2)
                    {
                        session.GetFiles("./CBT", path).Check();
                        bResult = true;
                    }
                    else if (type == 3)
                    {
                        session.GetFiles("./OLP", path).Check();
                        bResult = true;
                    }

                    session.Close();
                    session.Dispose();
                }
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Hands every progress update to the SetProgressBar handlers with the session's own
        /// arguments.
        /// </summary>
        private void Session_FileTransferProgress(object sender, FileTransferProgressEventArgs e)
        {            
            SetProgressBar(sender, e);
        }
    }
}
