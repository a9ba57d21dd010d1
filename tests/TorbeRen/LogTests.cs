/*
 * Tests the static Log, driven by the shared LibGlobal settings, and a standalone SimpleLog
 * instance. StartupPath and DebugLogLevel are set before InitializeMaxAppenderNumber runs, so
 * numbering and filtering follow that folder and level. Output is checked by reading the dated
 * text files back from disk.
 */
using System;
using System.IO;
using TorbeRen.Common;
using Xunit;

namespace Robotics.Tests.TorbeRen
{
    public class LogTests
    {
        [Fact]
        public void LogWritesTodaysNumberedFileUpToTheConfiguredLevel()
        {
            string dir = TestPaths.TempDir();
            string dbg = Path.Combine(dir, "HISTORY", "DBG");
            Directory.CreateDirectory(dbg);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // An empty _4 file makes 4 the highest existing number for today, so the writes below
            // are expected in _5.
            File.WriteAllText(Path.Combine(dbg, today + "_4.txt"), "");
            LibGlobal.StartupPath = dir;
            LibGlobal.DebugLogLevel = LogLevel.Warning;

            Log.InitializeMaxAppenderNumber();
            Log.WriteLine("value is {0}", 7);
            Log.WriteLineEx(LogLevel.Error, "error {0}", 1);
            // At level Warning, the Error line is expected to pass and this Debug line to be
            // dropped.
            Log.WriteLineEx(LogLevel.Debug, "debug {0}", 2);

            string text = File.ReadAllText(Path.Combine(dbg, today + "_5.txt"));
            Assert.Contains("value is 7 Caller Info.", text);
            Assert.Contains("error 1", text);
            Assert.DoesNotContain("debug 2", text);
        }

        [Fact]
        public void SimpleLogWritesSuffixedDatedFile()
        {
            string dir = Path.Combine(TestPaths.TempDir(), "logs");
            SimpleLog log = new SimpleLog();
            log.InitializeLogSystem(dir, "robot", 10);
            log.WriteLine("speed {0}", 50);
            log.WriteDebugLine("debug");

            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // The prefixed file is expected to hold only the WriteLine entry: a millisecond
            // timestamp, the text and CRLF.
            Assert.Matches(@"^<\d\d:\d\d:\d\d:\d{3}> speed 50\r\n$", File.ReadAllText(Path.Combine(dir, "robot_" + today + "_0.txt")));
            // An unprefixed dated file in the same folder is also expected, starting with "[".
            Assert.StartsWith("[", File.ReadAllText(Path.Combine(dir, today + "_0.txt")));
        }
    }
}
