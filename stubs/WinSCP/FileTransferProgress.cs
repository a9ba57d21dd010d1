// Stand-in for the WinSCP .NET assembly (WinSCPnet.dll): the FileTransferProgress event's types.

using System;

namespace WinSCP
{
    public delegate void FileTransferProgressEventHandler(object sender, FileTransferProgressEventArgs e);

    public sealed class FileTransferProgressEventArgs : EventArgs
    {
        internal FileTransferProgressEventArgs(string fileName, double overallProgress)
        {
            FileName = fileName;
            OverallProgress = overallProgress;
        }

        // Remote path of the file being transferred.
        public string FileName { get; private set; }
        // Share of the whole GetFiles call transferred (by bytes), 0 to 1.
        public double OverallProgress { get; private set; }
    }
}
