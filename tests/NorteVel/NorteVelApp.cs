using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // NorteVel as the README's start command runs it: a run folder laid down like 006_NorteVel/run.sh
    // (settings, .mdb files from the shipped schema, the Optimizer), the controller stand-in on
    // 127.0.0.1:10002 (the port the code names), and the main window run as Program.Main runs it,
    // on its own UI thread, once per test process (the program keeps its state in statics).
    public sealed class NorteVelApp
    {
        static NorteVelApp s_Instance;
        readonly List<string> m_Log = new List<string>();
        Process m_Controller;

        public string RunDir { get; private set; }
        public global::NorteVel.Main Main { get; private set; }

        public static NorteVelApp Instance
        {
            get
            {
                lock (typeof(NorteVelApp))
                {
                    if (s_Instance == null)
                    {
                        s_Instance = new NorteVelApp();
                        s_Instance.Start(true);
                    }
                    return s_Instance;
                }
            }
        }

        // Settings, databases and the Optimizer as run.sh lays them down, in a new temporary folder.
        public static string LayRunFolder()
        {
            string run = TestPaths.TempDir();
            string source = Path.Combine(TestPaths.Root, "006_NorteVel", "run");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(run, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            foreach (string dir in new[] { "CALDETOR/Optimizer", "CALDETOR/Log/MMI/PRODUCTION", "CALDETOR/JobFile", "SINGLE/Component/Master" })
                Directory.CreateDirectory(Path.Combine(run, dir));
            foreach (string sql in Directory.GetFiles(Path.Combine(TestPaths.Root, "006_NorteVel", "db"), "Single*.sql"))
            {
                foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                {
                    Sqlite(Path.Combine(run, dir, Path.GetFileNameWithoutExtension(sql) + ".mdb"), File.ReadAllText(sql));
                }
            }
            string optimizer = Path.GetDirectoryName(TestPaths.Output("005_Optimizer", "Optimizer.exe"));
            foreach (string file in Directory.GetFiles(optimizer))
                File.Copy(file, Path.Combine(run, "CALDETOR", "Optimizer", Path.GetFileName(file)));
            return run;
        }

        // Runs SQL on a run-folder database (the .mdb files are SQLite under the OleDb stand-in).
        public static void Sqlite(string mdb, string sql)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", "'" + mdb + "'") { UseShellExecute = false, RedirectStandardInput = true });
            p.StandardInput.Write(sql);
            p.StandardInput.Close();
            p.WaitForExit();
        }

        // A job of tests/NorteVel/data copied into the run folder and opened as File > Open does after
        // its dialog (Main.ReadFile, then the edit screen to the front); returns its path.
        public string OpenJob(string name)
        {
            string job = Path.Combine(RunDir, "CALDETOR", "JobFile", name);
            File.Copy(Path.Combine(TestPaths.Root, "tests", "NorteVel", "data", name), job, true);
            Ui(() =>
            {
                typeof(global::NorteVel.Main).GetMethod("ReadFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Main, new object[] { job });
                Main.edit.BringToFront();
            });
            return job;
        }

        public void Start(bool withController)
        {
            RunDir = LayRunFolder();
            if (withController)
            {
                m_Controller = TestPaths.StartMono(TestPaths.Output("stubs/Controller", "Controller.exe"), "10002", RunDir);
                m_Controller.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_Log) m_Log.Add(e.Data); };
                m_Controller.BeginOutputReadLine();
                Assert.True(WaitFor(() => ControllerLines.Any(l => l.StartsWith("LISTEN")), 20000), "controller stand-in did not start");
            }
            Directory.SetCurrentDirectory(RunDir);

            var shown = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Main = new global::NorteVel.Main();
                Main.Shown += (s, e) => shown.Set();
                Application.Run(Main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(60000), "main window did not open");
            // The UI thread ends its message loop before the test domain goes, or the runner is aborted with it.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                Main.BeginInvoke(new Action(Application.ExitThread));
                ui.Join(10000);
                if (m_Controller != null && !m_Controller.HasExited)
                    m_Controller.Kill();
            };
        }

        // Runs on the UI thread, as a user's click would.
        public T Ui<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public void Ui(Action a)
        {
            Main.Invoke(a);
        }

        // Every line the controller stand-in printed (LISTEN, RECV <id> <text>, SEND <id> <text>, ...).
        public string[] ControllerLines
        {
            get { lock (m_Log) return m_Log.ToArray(); }
        }

        // An event typed on the controller's standard input, sent to NorteVel as from target 210.
        public void SendEvent(string line)
        {
            m_Controller.StandardInput.WriteLine(line);
            m_Controller.StandardInput.Flush();
        }

        // Sets the stand-in's reply body to a request ("REPLY A3000 I1 8000") and waits until it took it.
        public void Reply(string line)
        {
            int before = ControllerLines.Count(l => l == line);
            SendEvent(line);
            Assert.True(WaitFor(() => ControllerLines.Count(l => l == line) > before, 10000), "stand-in did not take " + line);
        }

        // Number of texts starting with prefix that the controller received.
        public int Requests(string prefix)
        {
            return ControllerLines.Count(l => l.StartsWith("RECV") && l.Split(new[] { ' ' }, 3).Last().StartsWith(prefix));
        }

        // Waits until the controller received a text starting with prefix (after the first `skip` such lines).
        public bool WaitForRequest(string prefix, int skip = 0, int timeout = 10000)
        {
            return WaitFor(() => Requests(prefix) > skip, timeout);
        }

        // Polls while the UI thread keeps running.
        public static bool WaitFor(Func<bool> condition, int timeout)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeout)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
