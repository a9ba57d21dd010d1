using System;
using System.Diagnostics;
using System.IO;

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
            string dir = Path.Combine(Path.GetTempPath(), "robotics-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static Process StartMono(string exe, string args, string workDir)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                WorkingDirectory = workDir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            return Process.Start(info);
        }
    }
}
