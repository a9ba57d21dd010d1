using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // The run screen's jobs: production start and stop, the events the controller sends while
    // running, alarms, and the checks ProductionStart makes.
    public class ProductionTests
    {
        readonly NorteVelApp app = NorteVelApp.Instance;

        object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            return app.Ui(() => m.Invoke(app.Main, args));
        }

        string Text(string control)
        {
            return app.Ui(() => app.Main.Controls.Find(control, true).First().Text);
        }

        // Waits for an open form of the given type, returns its text and what act did with it.
        string OnDialog(string type, Action<Form> act, int timeout = 15000)
        {
            string seen = null;
            NorteVelApp.WaitFor(() =>
            {
                app.Ui(() =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == type && x.Visible);
                    if (f != null)
                    {
                        seen = string.Join("|", Descendants(f).Where(c => c is Label || c.GetType().Name == "UltraLabel").Select(c => c.Text));
                        f.BeginInvoke(new Action(() => act(f)));
                    }
                });
                return seen != null;
            }, timeout);
            return seen;
        }

        static Control[] Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x))).ToArray();
        }

        static void Click(Form f, string handler)
        {
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        void OpenJob()
        {
            string job = Path.Combine(app.RunDir, "CALDETOR", "JobFile", "prod-run.ssc");
            File.Copy(Path.Combine(TestPaths.Root, "tests", "NorteVel", "data", "prod-run.ssc"), job, true);
            Call("ReadFile", job);
            Assert.Equal(job, Define.JobFileName);
        }

        [Fact]
        public void RunSendsTheJobShowsEventsAndAlarmsAndStopSendsP2022()
        {
            OpenJob();
            int p2000 = app.Requests("P2000"), p2010 = app.Requests("P2010"), p2020 = app.Requests("P2020");
            Assert.True((bool)Call("ProductionRun"));
            Assert.True(app.WaitForRequest("P2000", p2000) && app.WaitForRequest("P2010", p2010) && app.WaitForRequest("P2020 I2", p2020));
            Assert.Equal(0, Define.RunMode);
            Assert.Equal("RUNNING", Text("lblRunState"));

            // Counts and step from the controller reach the screen.
            app.SendEvent("P2055 I3 5 3 1");
            app.SendEvent("P2135 I1 1");
            Assert.True(NorteVelApp.WaitFor(() => Text("lblOutputValue") == "5" && Text("lblBadValue") == "1", 10000), Text("lblOutputValue"));
            Assert.True(NorteVelApp.WaitFor(() => Text("lblStepValue") == "1 / 2", 10000), Text("lblStepValue"));

            // An alarm opens ErrorDisplay with the alarm text; Reset answers the controller.
            int m1582 = app.Requests("M1582");
            app.SendEvent("M1585 I2 3 1001");
            string shown = OnDialog("ErrorDisplay", f => Click(f, "btnSAR_R_Click"));
            Assert.Contains("Alarm 1001", shown);
            Assert.True(app.WaitForRequest("M1582 I1 0", m1582));

            // Closing the program while it runs is refused with a message.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            var exit = new Thread(() => Call("Main_FormClosing", app.Main, closing));
            exit.Start();
            Assert.NotNull(OnDialog("Message", f => f.Close()));
            Assert.True(exit.Join(10000) && closing.Cancel);

            int p2022 = app.Requests("P2022");
            Call("MachineRun");
            Assert.True(app.WaitForRequest("P2022 I1", p2022));

            // The controller's end of run unlocks the screen and keeps the counts.
            app.SendEvent("P2025 I1 9");
            Assert.NotNull(OnDialog("Display", f => f.Close()));
            Assert.True(NorteVelApp.WaitFor(() => Define.RunMode == 3 && Text("lblRunState") == "STOP", 10000));
            Assert.Contains("PRODUCECOUNT=5", File.ReadAllText(Define.ProductionIniPath));

            // Another job starts from zero counts.
            string other = Path.Combine(app.RunDir, "CALDETOR", "JobFile", "other.ssc");
            File.Copy(Define.JobFileName, other, true);
            Call("ReadFile", other);
            Assert.Equal(new[] { 0, 0 }, new[] { Global.prodstate.CurrentOutputCount[0], Global.prodstate.BadBlockCount[0] });
        }

        // A failed mark recognition (status 1) reaches the main window, which asks through Confirm
        // while mark teaching is open; Resume answers V4062 with 2 (retry).
        [Fact]
        public void MarkRecognitionPromptAsksAndAnswersTheController()
        {
            OpenJob();
            // Mark teaching (EditMark) keeps its window in Global.g_MarkInsp while it is open.
            FieldInfo insp = typeof(Main).Assembly.GetType("NorteVel.Global").GetField("g_MarkInsp");
            object job = insp.DeclaringType.GetField("g_JobData").GetValue(null);
            object mark = ((Array)job.GetType().GetField("markData").GetValue(job)).GetValue(0);
            app.Ui(() => insp.SetValue(null, Activator.CreateInstance(insp.FieldType, mark)));
            try
            {
                int v4062 = app.Requests("V4062");
                // The machine answers V4063 with 0 as its second integer.
                app.Reply("REPLY V4062 I2 1 0");
                app.SendEvent("V4065 I3 1 1 3001");
                Assert.NotNull(OnDialog("Confirm", f => { f.DialogResult = DialogResult.Retry; }));
                Assert.True(app.WaitForRequest("V4062 I2 1 2", v4062));
                // The answer is read (the socket log's R line) before the next test's calls reach the
                // window; else they run inside the reply wait's DoEvents and take its answer.
                Assert.True(NorteVelApp.WaitFor(() => Directory.GetFiles(Define.SocketLogPath, "*.csv").Any(f => { try { return File.ReadAllText(f).Contains(",R,V4063"); } catch (IOException) { return false; } }), 10000));
            }
            finally
            {
                app.Ui(() => { ((Form)insp.GetValue(null)).Dispose(); insp.SetValue(null, null); });
            }
        }

        // Pick teaching takes the head position the controller reports (P2211 I1F2) as the pick's
        // X, Y, and shows the controller's events while it is open.
        [Fact]
        public void PickTeachingTakesTheHeadPositionAndShowsEvents()
        {
            OpenJob();
            FieldInfo field = typeof(Main).Assembly.GetType("NorteVel.Global").GetField("g_PickPIC");
            PickPIC pic = app.Ui(() => { var f = new PickPIC(0); field.SetValue(null, f); f.Show(); return f; });
            try
            {
                int p2210 = app.Requests("P2210");
                app.Ui(() => Click(pic, "btnTeach_Click"));
                Assert.True(app.WaitForRequest("P2210 I1 1", p2210));
                Assert.Contains(Descendants(pic), c => app.Ui(() => c.Text).StartsWith("X 100.000  Y 50.000"));
                app.SendEvent("P2245 I2 0 1");
                Assert.True(NorteVelApp.WaitFor(() => Descendants(pic).Any(c => app.Ui(() => c.Text).StartsWith("P2245")), 10000));
            }
            finally
            {
                app.Ui(() => { field.SetValue(null, null); pic.Dispose(); });
            }
        }

        [Fact]
        public void RunIsRefusedWithoutAJobOrAnUnwrittenChangeOrWhenTheControllerRefuses()
        {
            int p2000 = app.Requests("P2000");
            Define.JobFileName = string.Empty;
            Define.RunMode = 3;
            var run = new Thread(() => Call("MachineRun"));
            run.Start();
            Assert.NotNull(OnDialog("Message", f => f.Close()));
            run.Join(10000);
            Assert.Equal(p2000, app.Requests("P2000"));

            // A change the save can't write (the job file is immutable) is not run.
            OpenJob();
            Define.bSave = true;
            System.Diagnostics.Process.Start("chattr", "+i " + Define.JobFileName).WaitForExit();
            try
            {
                run = new Thread(() => Call("MachineRun"));
                run.Start();
                Assert.NotNull(OnDialog("Message", f => f.DialogResult = DialogResult.OK));
                Assert.NotNull(OnDialog("MessageBoxForm", f => f.Close()));
                Assert.Contains(GlobalLocalization.GetString("Job.NoProcess"), OnDialog("Message", f => f.Close()));
                Assert.True(run.Join(10000));
            }
            finally
            {
                System.Diagnostics.Process.Start("chattr", "-i " + Define.JobFileName).WaitForExit();
                Define.bSave = false;
            }

            OpenJob();
            app.SendEvent("REPLY P2020 I1 8000");
            try
            {
                bool started = true;
                run = new Thread(() => started = (bool)Call("ProductionRun"));
                run.Start();
                Assert.Contains("Alarm 8000", OnDialog("Message", f => f.Close()));
                Assert.True(run.Join(10000));
                Assert.False(started);
                Assert.Equal(3, Define.RunMode);
            }
            finally
            {
                app.SendEvent("REPLY P2020 I1 0");
            }
        }
    }
}
