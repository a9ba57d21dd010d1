using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Robotics.Tests.Optimizer
{
    // Runs Optimizer.exe as NorteVel does (job path unquoted, here in a folder with a space) and
    // answers its dialogs as a user would, with xdotool on the test's X display. Mono gives each
    // control its own X window named by its text, so buttons are clicked through their windows.
    public class OptimizerTests
    {
        [Fact]
        public void OptimizesTheJobAndWritesLanesHolesAndOrderBack()
        {
            string file = Job("5");
            Assert.Equal(0, Optimize(file, () =>
            {
                Window("Feeder Slot");
                Click("OK", 1);
                Window("Nozzle");
                Click("OK", 1);
            }));

            var lanes = Section(file, "FEEDERARG").ToDictionary(r => string.Join(" ", r.Skip(4)).Trim('"'), r => int.Parse(r[2]));
            Assert.Equal(new[] { "C100N", "QFP44", "R 10K" }, lanes.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.InRange(lanes["QFP44"], 101, 106);
            Assert.Contains(1, lanes.Values);
            Assert.NotEqual(lanes["R 10K"], lanes["C100N"]);

            var holes = Section(file, "NOZZLEARG").Select(r => r[2] + ":" + r[4]);
            Assert.Equal(new[] { "1:1", "2:2", "3:3" }, holes);

            // Every placement comes back, the one whose part is not in COMPONENT too.
            var places = Section(file, "LOCATION").Select(r => r[2].Trim('"')).OrderBy(n => n);
            Assert.Equal(new[] { "C1", "C2", "R1", "R2", "U1", "X1" }, places);
            var sequence = Section(file, "SEQUENCE");
            Assert.Equal(6, sequence.Count);
            Assert.Equal(lanes["QFP44"], int.Parse(sequence.Single(r => r[8] == "3")[12]));
        }

        [Fact]
        public void UnusableFeederSlotIsNotAssigned()
        {
            string file = Job("5");
            Assert.Equal(0, Optimize(file, () =>
            {
                Window("Feeder Slot");
                // Slot 1 (nearest the camera, taken above) has the focus: the user types No.
                Xdo("type No");
                Click("OK", 1);
                Window("Nozzle");
                Click("OK", 1);
            }));

            var lanes = Section(file, "FEEDERARG").Select(r => int.Parse(r[2])).ToList();
            Assert.Equal(3, lanes.Count);
            Assert.DoesNotContain(1, lanes);
        }

        [Fact]
        public void AncHoleSwitchedOffGetsNoNozzle()
        {
            string file = Job("5");
            Assert.Equal(0, Optimize(file, () =>
            {
                Window("Feeder Slot");
                Click("OK", 1);
                string nozzle = Window("Nozzle");
                // Hole 1 is drawn at 36..86 x 5..55 in the panel at (11, 31) of the dialog, whose
                // layout is scaled to the font: right-click it and pick NO from the menu.
                var size = Xdo("getwindowgeometry --shell " + nozzle).Split('\n').ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1]);
                int x = 11 * int.Parse(size["WIDTH"]) / 392 + 61;
                int y = 31 * int.Parse(size["HEIGHT"]) / 134 + 30;
                Xdo("mousemove --window " + nozzle + " " + x + " " + y + " click 3");
                System.Threading.Thread.Sleep(500);
                Xdo("mousemove_relative 30 34 click 1");
                Click("OK", 1);
            }));

            var holes = Section(file, "NOZZLEARG").Select(r => r[2] + ":" + r[4]);
            Assert.Equal(new[] { "2:1", "3:2", "4:3" }, holes);
        }

        [Fact]
        public void OldVersionOrCancelExitsNonZeroAndLeavesTheFile()
        {
            string old = Job("4");
            byte[] before = File.ReadAllBytes(old);
            Assert.NotEqual(0, Optimize(old, () =>
            {
                // The version message box: the user clicks its OK.
                Click("OK", 1);
            }));
            Assert.Equal(before, File.ReadAllBytes(old));

            string job = Job("5");
            before = File.ReadAllBytes(job);
            Assert.NotEqual(0, Optimize(job, () =>
            {
                Window("Feeder Slot");
                Click("Cancel", 1);
            }));
            Assert.Equal(before, File.ReadAllBytes(job));
        }

        static string Job(string version)
        {
            string dir = Path.Combine(TestPaths.TempDir(), "job dir");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Clm.clm");
            string text = File.ReadAllText(Path.Combine(TestPaths.Root, "tests", "Optimizer", "Job.clm"));
            File.WriteAllText(file, text.Replace("@STARTVERSION\n5\n", "@STARTVERSION\n" + version + "\n"));
            return file;
        }

        static int Optimize(string file, Action user)
        {
            Process p = TestPaths.StartMono(TestPaths.Output("005_Optimizer", "Optimizer.exe"), file, Path.GetDirectoryName(file));
            p.StandardInput.Close();
            p.StandardOutput.ReadToEndAsync();
            p.StandardError.ReadToEndAsync();
            try
            {
                user();
                Assert.True(p.WaitForExit(30000), "Optimizer did not exit");
                return p.ExitCode;
            }
            finally
            {
                if (!p.HasExited)
                    p.Kill();
            }
        }

        static List<string[]> Section(string file, string name)
        {
            var lines = File.ReadAllLines(file).Select(l => l.Trim()).ToList();
            int start = lines.IndexOf("@START" + name) + 1;
            return lines.Skip(start).Take(lines.IndexOf("@END" + name) - start)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
        }

        // Waits until a window with this title (or control with this text) is shown; returns its id.
        static string Window(string name)
        {
            string id = Xdo("search --sync --onlyvisible --name \"^" + name + "$\"").Split('\n')[0];
            System.Threading.Thread.Sleep(300);
            return id;
        }

        static void Click(string text, int button)
        {
            Xdo("mousemove --window " + Window(text) + " 10 10 click " + button);
        }

        static string Xdo(string args)
        {
            var info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(20000))
                {
                    p.Kill();
                    throw new TimeoutException("xdotool " + args);
                }
                return output.Result.Trim();
            }
        }
    }
}
