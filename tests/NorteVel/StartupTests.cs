using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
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
            // Both the socket connection and the check-in must be up.
            Assert.True(NorteVelApp.WaitFor(() => Define.SocketClientState && Define.SocketCheckInState, 10000), "not checked in");
            // On failure the message lists everything the controller logged.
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
                    // Driven through OnMouseClick, the path a real mouse click takes.
                    typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    // BringToFront moves a control to index 0, so Controls[0] is the screen in
                    // front.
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
            // Windows other tests left open (and a run they left going) would stand before the question.
            app.Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != app.Main).ToList()) f.Close(); });
            // Stopped, since closing is refused while a run goes on.
            Define.RunMode = 3;
            // BeginInvoke, since Close asks through modal questions.
            app.Main.BeginInvoke(new Action(app.Main.Close));
            bool asked = false;
            string exit = (string)typeof(Main).Assembly.GetType("NorteVel.GlobalLocalization").GetMethod("GetString").Invoke(null, new object[] { "Program.Exit" });
            // A pending job save is asked first: No to every question, up to the exit question.
            for (int i = 0; i < 2 && !asked; i++)
            {
                Form dialog = null;
                Assert.True(NorteVelApp.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Name == "Message").FirstOrDefault())) != null, 10000), "no question");
                asked = app.Ui(() => dialog.Controls.Find("lblMessage", true).Single().Text) == exit;
                // btnCancel answers No.
                app.Ui(() => ((Button)dialog.Controls.Find("btnCancel", true).Single()).PerformClick());
                // Waits until the dialog is gone, so the next pass cannot find the same one.
                Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => !Application.OpenForms.Cast<Form>().Where(f => f.Name == "Message").Any()), 10000));
            }
            Assert.True(asked);
            Assert.True(app.Ui(() => app.Main.Visible && !app.Main.IsDisposed));
            Assert.True(Define.SocketClientState);
            // Client 1 must stay connected to the controller.
            Assert.DoesNotContain("CLOSED 1", app.ControllerLines);
        }

        // NorteVel.exe started as a user would, in a run folder of its own; a second process on the same display.
        static Process StartNorteVel(Action<string> setUp)
        {
            // NorteVel's build output is copied over the laid-out run folder.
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
            // RemoveEmptyEntries: no match gives an empty array.
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void WithoutAControllerTheEnvironmentScreenShowsDisconnected()
        {
            // Starts the shared instance, so its windows are there before the count.
            NorteVelApp.Instance.ToString();
            // Only a DISPLAYED window newer than this count shows this instance's state.
            int before = Xdotool("search --name ^DISCONNECTED$").Length;
            // The fixture's controller listens on 127.0.0.1 only: this instance is pointed at 127.0.0.2, where nobody does.
            Process nv = StartNorteVel(run => SetIni(run, "IP=127.0.0.1", "IP=127.0.0.2"));
            try
            {
                Assert.True(NorteVelApp.WaitFor(() => Xdotool("search --name ^DISCONNECTED$").Length > before, 60000), "no disconnected state shown");
            }
            finally
            {
                // Killed if still running, since only the shown state was needed.
                if (!nv.HasExited)
                    nv.Kill();
            }
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, long[] xevent);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        // What a window manager's close box sends: a WM_DELETE_WINDOW client message (XClientMessageEvent, LP64 layout).
        static void CloseBox(string window)
        {
            // A null name opens the display in DISPLAY.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // An XEvent is 24 longs (192 bytes) on LP64; unset fields stay 0.
            long[] e = new long[24];
            // 33 is ClientMessage. Index 4 is the window, 5 the message type, 6 the format (32-bit
            // data), 7 data.l[0].
            e[0] = 33;
            // The decimal window id that xdotool prints.
            e[4] = long.Parse(window);
            e[5] = (long)XInternAtom(display, "WM_PROTOCOLS", false);
            e[6] = 32;
            e[7] = (long)XInternAtom(display, "WM_DELETE_WINDOW", false);
            // Event mask 0: the event goes to the client that owns the window.
            XSendEvent(display, new IntPtr(e[4]), false, IntPtr.Zero, e);
            XCloseDisplay(display);
        }

        [Fact]
        public void ClosingTheWindowAndAnsweringYesDisconnectsFromTheController()
        {
            NorteVelApp app = NorteVelApp.Instance;
            // A second operator program (client ID 2) on the fixture's controller; its window is the one new on the display.
            string[] before = Xdotool("search --onlyvisible --name ^NorteVel$");
            // ID=2 makes this instance check in as client 2.
            Process nv = StartNorteVel(run => SetIni(run, "ID=1", "ID=2"));
            try
            {
                Assert.True(NorteVelApp.WaitFor(() => app.ControllerLines.Contains("RECV 2 SC_CHECKIN 0"), 30000), "no check-in");
                string[] main = null;
                // Except(before) leaves only the new instance's window.
                Assert.True(NorteVelApp.WaitFor(() => (main = Xdotool("search --onlyvisible --name ^NorteVel$").Except(before).ToArray()).Length > 0, 30000), "no window");
                CloseBox(main[0]);
                string[] yes = null;
                Assert.True(NorteVelApp.WaitFor(() => (yes = Xdotool("search --onlyvisible --name ^Yes$")).Length > 0, 10000), "not asked");
                Xdotool("mousemove --window " + yes[0] + " 10 10 click 1");
                Assert.True(nv.WaitForExit(20000), "still running");
                // The controller logs CLOSED 2 when client 2 disconnects.
                Assert.True(NorteVelApp.WaitFor(() => app.ControllerLines.Contains("CLOSED 2"), 5000), string.Join("\n", app.ControllerLines));
            }
            finally
            {
                if (!nv.HasExited)
                    nv.Kill();
            }
        }
    }
}
