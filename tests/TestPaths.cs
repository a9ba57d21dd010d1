/*
 * Lets tests find the solution's built programs and run them as separate processes. Paths are
 * worked out from the folder that holds Robotics.sln, found by walking up from the test runner's
 * base directory. StartMono and StartFtpServer each return a running Process that the caller must
 * stop, and StartFtpServer returns only once the server accepts connections.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Robotics.Tests
{
    // Where the built parts are, and how a test runs one of them as a user would (mono, MONO_IOMAP=all).
    internal static class TestPaths
    {
        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs one parent folder per pass until it reaches the folder holding
                // Robotics.sln.
                while (!File.Exists(Path.Combine(dir, "Robotics.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static string Output(string part, string file)
        {
            return Path.Combine(Root, part, "bin", "Debug", "net48", file);
        }

        public static string TempDir()
        {
            // The GUID's "N" form gives 32 hex digits, so tests running at the same time get
            // separate folders; nothing here deletes them.
            string dir = Path.Combine(Path.GetTempPath(), "robotics-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static Process StartMono(string exe, string args, string workDir)
        {
            // The exe path is quoted so spaces in it survive; args is appended exactly as given.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                WorkingDirectory = workDir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
            };
            // MONO_IOMAP=all lets Windows-style paths resolve under mono regardless of letter case
            // or backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            return Process.Start(info);
        }

        // pyftpdlib serving root on 127.0.0.1:port to the login tests/App.config gives, once it takes connections.
        public static Process StartFtpServer(string root, int port)
        {
            var settings = System.Configuration.ConfigurationManager.AppSettings;
            var info = new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d \"" + root + "\" -u " + settings["FtpUser"] + " -P \"" + settings["FtpPassword"] + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            Process server = Process.Start(info);
            // The empty handler together with BeginErrorReadLine keeps draining stderr, so the
            // server never stalls on a full pipe.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            // Up to 100 tries, 100 ms apart (about 10 seconds), before the server is killed and
            // the start is reported as failed.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // The probe connection is closed at once; a successful connect is the only way
                    // out with the server.
                    using (new TcpClient("127.0.0.1", port))
                        return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            server.Kill();
            throw new InvalidOperationException("pyftpdlib did not start on port " + port);
        }
    }
}
