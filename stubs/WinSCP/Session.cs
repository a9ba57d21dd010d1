// Stand-in for the WinSCP .NET assembly (WinSCPnet.dll): Session over plain FTP, handing on to
// System.Net.FtpWebRequest. Open logs in; GetFiles takes a remote file, or every file of a remote
// folder (also "folder/" or "folder/*"), and raises FileTransferProgress while it downloads.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace WinSCP
{
    public sealed class Session : IDisposable
    {
        private SessionOptions options;

        public event FileTransferProgressEventHandler FileTransferProgress;

        /// <summary>
        /// Only FTP is accepted in this stub, which throws NotSupportedException for SFTP and SCP.
        /// WinSCP's Session opens sessions over both of those protocols.
        /// </summary>
        public void Open(SessionOptions sessionOptions)
        {
            if (sessionOptions.Protocol != Protocol.Ftp)
                throw new NotSupportedException("Only FTP is available here.");

            options = sessionOptions;
            // PWD needs a logged-in session: fails on no server or a refused login.
            using (Request(".", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse()) { }
        }

        /// <summary>
        /// GetFiles takes only the two paths here. WinSCP's GetFiles also takes a remove flag and
        /// TransferOptions, both optional.
        /// </summary>
        public TransferOperationResult GetFiles(string remotePath, string localPath)
        {
            if (options == null)
                throw new InvalidOperationException("Session is not opened");

            var result = new TransferOperationResult();
            var remotes = new List<string>();
            var locals = new List<string>();
            var sizes = new List<long>();
            try
            {
                Collect(remotePath.TrimEnd('*').TrimEnd('/'), localPath, remotes, locals, sizes);
            }
            catch (Exception e)
            {
                result.Failures.Add(e);
                return result;
            }

            long total = 0, done = 0;
            foreach (long size in sizes)
                total += size;

            for (int i = 0; i < remotes.Count; i++)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(locals[i])));
                    using (WebResponse response = Request(remotes[i], WebRequestMethods.Ftp.DownloadFile).GetResponse())
                    using (Stream input = response.GetResponseStream())
                    using (Stream output = File.Create(locals[i]))
                    {
                        byte[] buffer = new byte[32768];
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            done += read;
                            Progress(remotes[i], total == 0 ? 1 : (double)done / total);
                        }
                    }
                    Progress(remotes[i], total == 0 ? 1 : (double)done / total);
                }
                catch (Exception e)
                {
                    result.Failures.Add(e);
                }
            }
            return result;
        }

        /// <summary>
        /// Close only drops the options here, because every request logs in on a connection of its
        /// own (KeepAlive false). WinSCP's Close ends the session it holds open.
        /// </summary>
        public void Close()
        {
            options = null;
        }

        public void Dispose()
        {
            Close();
        }

        // The remote path is looked up in its parent's listing: a file is taken alone, into localPath or,
        // when localPath is a folder, into it; a folder's files (and its subfolders') go into localPath.
        private void Collect(string remote, string local, List<string> remotes, List<string> locals, List<long> sizes)
        {
            int slash = remote.LastIndexOf('/');
            string name = remote.Substring(slash + 1);
            if (name != "." && name != "")
            {
                Entry entry = List(slash < 0 ? "./" : remote.Substring(0, slash + 1)).Find(e => e.Name == name);
                if (entry == null)
                    throw new FileNotFoundException("No such file or folder on the server: " + remote);
                if (!entry.IsFolder)
                {
                    if (Directory.Exists(local) || local.EndsWith("\\") || local.EndsWith("/"))
                        local = Path.Combine(local, name);
                    remotes.Add(remote);
                    locals.Add(local);
                    sizes.Add(entry.Size);
                    return;
                }
            }
            CollectFolder(remote, local, remotes, locals, sizes);
        }

        private void CollectFolder(string remote, string local, List<string> remotes, List<string> locals, List<long> sizes)
        {
            foreach (Entry entry in List(remote + "/"))
            {
                if (entry.IsFolder)
                {
                    CollectFolder(remote + "/" + entry.Name, Path.Combine(local, entry.Name), remotes, locals, sizes);
                }
                else
                {
                    remotes.Add(remote + "/" + entry.Name);
                    locals.Add(Path.Combine(local, entry.Name));
                    sizes.Add(entry.Size);
                }
            }
        }

        private class Entry
        {
            public bool IsFolder;
            public long Size;
            public string Name;
        }

        // Unix-style LIST lines: "drwxr-xr-x 2 owner group 4096 Dec 13 10:07 name with spaces".
        private static readonly Regex ListLine = new Regex(@"^([-dl])\S*\s+\d+\s+\S+\s+\S+\s+(\d+)\s+\S+\s+\S+\s+\S+\s(.+)$");

        private List<Entry> List(string folder)
        {
            var entries = new List<Entry>();
            using (WebResponse response = Request(folder, WebRequestMethods.Ftp.ListDirectoryDetails).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Match m = ListLine.Match(line);
                    if (m.Success && m.Groups[3].Value != "." && m.Groups[3].Value != "..")
                        entries.Add(new Entry { IsFolder = m.Groups[1].Value == "d", Size = long.Parse(m.Groups[2].Value), Name = m.Groups[3].Value });
                }
            }
            return entries;
        }

        private FtpWebRequest Request(string remotePath, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(new Uri(new Uri("ftp://" + options.HostName + "/"), remotePath));
            request.Method = method;
            request.Credentials = new NetworkCredential(options.UserName, options.Password);
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }

        private void Progress(string fileName, double overall)
        {
            if (FileTransferProgress != null)
                FileTransferProgress(this, new FileTransferProgressEventArgs(fileName, overall));
        }
    }
}
