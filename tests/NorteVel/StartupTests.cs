using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    public class StartupTests
    {
        [Fact]
        public void MainWindowChecksInWithTheControllerAndCreatesItsScreens()
        {
            NorteVelApp app = NorteVelApp.Instance;
            Assert.True(NorteVelApp.WaitFor(() => Define.SocketClientState && Define.SocketCheckInState, 10000), "not checked in");
            Assert.True(app.WaitForRequest("M1000 I1 1"), string.Join("\n", app.ControllerLines));
            Assert.True(app.WaitForRequest("P2700"));
            string[] screens = app.Ui(() => app.Main.Controls.Find("pnlMain", true).Single().Controls.Cast<Control>().Select(c => c.GetType().Name).ToArray());
            Assert.Contains("UCProduct", screens);
            Assert.Contains("UCPEdit", screens);
            Assert.Contains("UCEnvironment", screens);

            // The left panel's buttons bring their screen to the front, as a user's click does.
            foreach (var pair in new[] { new[] { "btnEdit", "UCPEdit" }, new[] { "btnEnv", "UCEnvironment" }, new[] { "btnRun", "UCProduct" } })
            {
                string front = app.Ui(() =>
                {
                    Control button = app.Main.Controls.Find(pair[0], true).Single();
                    typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    return app.Main.Controls.Find("pnlMain", true).Single().Controls[0].GetType().Name;
                });
                Assert.Equal(pair[1], front);
            }
        }

        [Fact]
        public void ClosingAsksAndNoKeepsTheWindowConnected()
        {
            NorteVelApp app = NorteVelApp.Instance;
            Assert.True(NorteVelApp.WaitFor(() => Define.SocketClientState, 10000));
            app.Main.BeginInvoke(new Action(app.Main.Close));
            bool asked = false;
            string exit = (string)typeof(Main).Assembly.GetType("NorteVel.GlobalLocalization").GetMethod("GetString").Invoke(null, new object[] { "Program.Exit" });
            // A pending job save is asked first: No to every question, up to the exit question.
            for (int i = 0; i < 2 && !asked; i++)
            {
                Form dialog = null;
                Assert.True(NorteVelApp.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Name == "Message").FirstOrDefault())) != null, 10000), "no question");
                asked = app.Ui(() => dialog.Controls.Find("lblMessage", true).Single().Text) == exit;
                app.Ui(() => ((Button)dialog.Controls.Find("btnCancel", true).Single()).PerformClick());
                Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => !Application.OpenForms.Cast<Form>().Where(f => f.Name == "Message").Any()), 10000));
            }
            Assert.True(asked);
            Assert.True(app.Ui(() => app.Main.Visible && !app.Main.IsDisposed));
            Assert.True(Define.SocketClientState);
            Assert.DoesNotContain(app.ControllerLines, l => l.StartsWith("CLOSED"));
        }

        // NorteVel.exe started as a user would, in a run folder of its own; a second process on the same display.
        static Process StartNorteVel(Action<string> setUp)
        {
            string run = NorteVelApp.LayRunFolder();
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(TestPaths.Output("006_NorteVel", "NorteVel.exe"))))
                File.Copy(file, Path.Combine(run, Path.GetFileName(file)), true);
            setUp(run);
            return TestPaths.StartMono(Path.Combine(run, "NorteVel.exe"), "", run);
        }

        static void SetIni(string run, string from, string to)
        {
            string ini = Path.Combine(run, "CALDETOR", "System", "Caldetor.INI");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace(from, to));
        }

        static string[] Xdotool(string args)
        {
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void WithoutAControllerTheEnvironmentScreenShowsDisconnected()
        {
            NorteVelApp.Instance.ToString();
            int before = Xdotool("search --name ^DISCONNECTED$").Length;
            // The fixture's controller listens on 127.0.0.1 only: this instance is pointed at 127.0.0.2, where nobody does.
            Process nv = StartNorteVel(run => SetIni(run, "IP=127.0.0.1", "IP=127.0.0.2"));
            try
            {
                Assert.True(NorteVelApp.WaitFor(() => Xdotool("search --name ^DISCONNECTED$").Length > before, 60000), "no disconnected state shown");
            }
            finally
            {
                if (!nv.HasExited)
                    nv.Kill();
            }
        }
    }
}
