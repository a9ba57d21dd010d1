// Stand-in for the WinSCP .NET assembly (WinSCPnet.dll): SessionOptions and Protocol, the members
// ZenriMex FTP.cs and NorteVel UpdateProgram.cs set. HostName may carry ":port" (default 21).

namespace WinSCP
{
    public enum Protocol
    {
        Sftp,
        Scp,
        Ftp
    }

    public sealed class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
