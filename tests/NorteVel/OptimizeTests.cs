using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // The edit screen's optimize button: the job goes out as Clm.clm, the run folder's Optimizer.exe
    // runs on it (its dialogs answered with xdotool) and the job comes back.
    public class OptimizeTests : IDisposable
    {
        Process display;

        // The Optimizer inherits this process's DISPLAY: it gets an X display of its own, set after
        // NorteVel's window is open, so its dialogs are found by name alone (NorteVel has OK buttons too).
        void OwnDisplay()
        {
            // Xvfb -displayfd 1 writes the display number it picked to stdout once it is ready, so
            // the ReadLine below also waits for the server to start.
            display = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Only processes started after this line inherit the new DISPLAY: the Optimizer and
            // the sh/xdotool calls, not NorteVel's window, which is already open.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // Only tests that called OwnDisplay start an Xvfb; xunit makes a new instance per
            // test, so each test kills its own.
            if (display != null)
                display.Kill();
        }

        [Fact]
        public void OptimizeGivesThePicksLanesAndThePlacementsTheirOrder()
        {
            NorteVelApp app = NorteVelApp.Instance;
            OpenJob(app);
            // Must come before ClickOptimize, which starts the Optimizer with whatever DISPLAY is
            // set then.
            OwnDisplay();
            IAsyncResult click = ClickOptimize(app);
            Click("Feeder Slot", "OK");
            Click("Nozzle", "OK");
            // The click's IAsyncResult completes only when btnOpt_Click returns, after the
            // Optimizer's job has been read back.
            Assert.True(NorteVelApp.WaitFor(() => click.IsCompleted, 30000), "optimize did not finish");

            JobData job = Global.g_JobData;
            // Only the first PickNo entries are in use; the arrays can be longer.
            var picks = job.pickData.Take(job.options.PickNo).ToList();
            // Sorted, so only the set of names is checked, not the order the Optimizer wrote them
            // in.
            Assert.Equal(new[] { "OPT-C100N", "OPT-QFP44", "OPT-R10K" }, picks.Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal));
            Assert.All(picks, p => Assert.True(p.FeederNo > 0, p.Name + " has no lane"));
            Assert.InRange(picks.Single(p => p.Name == "OPT-QFP44").FeederNo, 101, 106);
            Assert.Equal("OPT-T44", picks.Single(p => p.Name == "OPT-QFP44").TrayName);

            // Every placement comes back once, in the optimizer's order: by cycle, each picked from its part's lane.
            var places = job.placeData.Take(job.options.PlaceNo).ToList();
            Assert.Equal(new[] { "C1", "C2", "R1", "R2", "R3", "U1" }, places.Select(p => p.LocID).OrderBy(n => n));
            Assert.All(places, p => Assert.Equal(picks.Single(k => k.Name == p.Name).FeederNo, p.FeedIndex));
            // Steps must already be ascending in list order.
            Assert.Equal(places.Select(p => p.Step).OrderBy(s => s), places.Select(p => p.Step));
            // The order the job was opened in (see AssertUnchanged); differing from it shows the
            // placements were reordered.
            Assert.NotEqual(new[] { "R1", "U1", "C1", "R2", "C2", "R3" }, places.Select(p => p.LocID));
            // The exchange file must be gone from CALDETOR once the job is read back.
            Assert.False(File.Exists(Path.Combine(app.RunDir, "CALDETOR", "Clm.clm")));
            Assert.True(Define.bSave);
        }

        [Fact]
        public void CancelledOrMissingOptimizerLeavesTheJobAndTellsTheUser()
        {
            NorteVelApp app = NorteVelApp.Instance;
            OpenJob(app);
            OwnDisplay();
            IAsyncResult click = ClickOptimize(app);
            Click("Feeder Slot", "Cancel");
            // Cancel in the Optimizer's first dialog must end in the Opt.Fail alarm.
            Assert.Equal(GlobalLocalization.GetString("Opt.Fail"), CloseMessage());
            Assert.True(NorteVelApp.WaitFor(() => click.IsCompleted, 10000));
            AssertUnchanged();

            string exe = Path.Combine(app.RunDir, "CALDETOR", "Optimizer", "Optimizer.exe");
            // Without Optimizer.exe the run cannot start; the finally puts it back for the other
            // tests.
            File.Move(exe, exe + ".away");
            try
            {
                click = ClickOptimize(app);
                Assert.Contains("Optimizer", CloseMessage());
                Assert.True(NorteVelApp.WaitFor(() => click.IsCompleted, 10000));
                AssertUnchanged();
            }
            finally
            {
                File.Move(exe + ".away", exe);
            }
        }

        /// <summary>
        /// The job as OpenJob loads it: 3 picks with FeederNo 0 and the placements in file order.
        /// </summary>
        static void AssertUnchanged()
        {
            JobData job = Global.g_JobData;
            Assert.Equal(3, job.options.PickNo);
            Assert.All(job.pickData.Take(3), p => Assert.Equal(0, p.FeederNo));
            Assert.Equal(new[] { "R1", "U1", "C1", "R2", "C2", "R3" }, job.placeData.Take(job.options.PlaceNo).Select(p => p.LocID));
        }

        // The job's parts go into the run folder's databases, then the job is opened as File > Open does.
        static void OpenJob(NorteVelApp app)
        {
            string data = Path.Combine(TestPaths.Root, "tests", "NorteVel", "data");
            // The same SQL goes into both folders' databases.
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
            {
                NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, "SinglePart.mdb"), File.ReadAllText(Path.Combine(data, "opt-parts.sql")));
                NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, "SinglePkg.mdb"), File.ReadAllText(Path.Combine(data, "opt-packages.sql")));
            }
            // OpenJob returns the path it opened, which must also become Define.JobFileName.
            Assert.Equal(app.OpenJob("opt-small.ssc"), Define.JobFileName);
            Assert.Equal(6, Global.g_JobData.options.PlaceNo);
        }

        // The optimize button of the edit screen's grid, then OK in the data check it opens.
        static IAsyncResult ClickOptimize(NorteVelApp app)
        {
            UCGrid grid = app.Ui(() => app.Main.Controls.Find("ctlGrid", true).OfType<UCGrid>().First());
            // BeginInvoke, because the handler opens the modal DataCheck and does not return until
            // optimizing ends; the private handler is reached by reflection with the grid as
            // sender.
            IAsyncResult click = app.Main.BeginInvoke(new Action(() =>
                typeof(UCGrid).GetMethod("btnOpt_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid, EventArgs.Empty })));
            DataCheck check = null;
            // A form can be in OpenForms before it is shown, hence the Visible check.
            Assert.True(NorteVelApp.WaitFor(() => (check = Application.OpenForms.OfType<DataCheck>().FirstOrDefault()) != null && check.Visible, 10000), "no data check");
            check.BeginInvoke(new Action(() => check.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick()));
            return click;
        }

        // The alarm dialog's text, after closing it with its OK.
        static string CloseMessage()
        {
            Form message = null;
            // Matched by type name alone, with no reference to the type.
            Assert.True(NorteVelApp.WaitFor(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "Message" && f.Visible)) != null, 20000), "no message");
            // Invoke waits, so the text is read before the dialog is closed.
            string text = (string)message.Invoke(new Func<string>(() => message.Controls.Find("lblMessage", true).Single().Text));
            // Setting DialogResult closes a modal form.
            message.BeginInvoke(new Action(() => message.DialogResult = DialogResult.OK));
            return text;
        }

        static void Click(string window, string button)
        {
            // Waits for the dialog itself first; the pause lets its buttons appear before they are
            // searched for.
            Xdo("search --sync --onlyvisible --name \"^" + window + "$\"");
            System.Threading.Thread.Sleep(300);
            // Anchored names match whole window names only; only the first match is clicked.
            string id = Xdo("search --sync --onlyvisible --name \"^" + button + "$\"").Split('\n')[0];
            Xdo("mousemove --window " + id + " 10 10 click 1");
        }

        static string Xdo(string args)
        {
            // --sync waits without end, so timeout bounds each call to 20 s.
            return Sh("timeout 20 xdotool " + args);
        }

        static string Sh(string command)
        {
            var info = new ProcessStartInfo("sh", "-c \"" + command.Replace("\"", "\\\"") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // stdout is read to the end before WaitForExit, so a full pipe cannot stall the
                // child.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }
    }
}
