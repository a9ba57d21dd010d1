/*
 * Appends timestamped lines to a CSV log with one file per day, and creates the folder and the
 * file when they are missing. SaveLogFile takes the file name from GetDateString and builds each
 * line from GetDateTimeString plus the caller's fields. It turns any I/O error into a false
 * result.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace NorteVel
{
    public class CFileLog
    {
        /// <summary>
        /// Writes one line, timestamp,provider,msg, with both fields written unquoted. Any
        /// exception yields false.
        /// </summary>
        public static bool SaveLogFile(string LogPath,string provider,string msg)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(LogPath);
                if (di.Exists == false)
                {
                    di.Create();
                }
                string FileName = LogPath + "\\";
                FileName += GetDateString();
                FileName += ".csv";

                String Content;
                FileInfo fi = new FileInfo(FileName);
                Content = GetDateTimeString();
                Content += ",";
                Content += provider;
                Content += ",";
                Content += msg;
                // Both branches write the same line. The first creates the file, and the second
                // opens it in append mode.
                if (fi.Exists == false)
                {
                    StreamWriter sw = new StreamWriter(fi.Create(), Encoding.Default);
                    sw.WriteLine(Content);
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
                else
                {
                    StreamWriter sw = new StreamWriter(FileName, true, Encoding.Default);
                    sw.WriteLine(Content);
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static string GetDateTimeString()
        {
            // In a custom format string, '/' is replaced by the current culture's date separator.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        public static string GetDateString()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }
    }
}
