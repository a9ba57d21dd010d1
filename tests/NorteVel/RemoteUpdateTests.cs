using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using global::NorteVel;
using MySqlConnector;
using Robotics.Tests.DeviceDll;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // CDBRemote as Main's ReadOption sets it up (Define.remoteIP, remoteMachineID, bRemoteConn), against
    // the MariaDB that 006_NorteVel/db/setup-mariadb.sh starts on 127.0.0.1:3306.
    public class RemoteReportTests
    {
        [Fact]
        public void ConnectionTestMakesTheRowAndSetStateAndSetPlanChangeIt()
        {
            string machine = "test-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Define.remoteIP = "127.0.0.1";
            Define.remoteMachineID = machine;
            Define.bRemoteConn = true;
            try
            {
                Assert.True((bool)Remote("ConnectionTest"));
                Assert.Equal("0 0 0 0 0 100 0", Row(machine));
                Remote("SetState", 1);
                Remote("SetPlan", 50, 12, 3, 1, 7);
                Assert.Equal("50 12 3 1 7 100 1", Row(machine));

                // With the database down (nothing listens on port 1) the test fails without a dialog.
                Define.remoteIP = "127.0.0.1,1";
                Assert.False((bool)Remote("ConnectionTest"));
            }
            finally
            {
                Define.bRemoteConn = false;
                Sql("DELETE FROM dbo.tbProduction WHERE Machine = @m", machine);
            }
        }

        // Main's start-up path, ReadOption, on the shared main window with [REMOTE] set in its
        // Caldetor.INI: the machine's row is made; with the database down NorteVel goes on without it.
        [Fact]
        public void StartUpMakesTheMachineRowOrGoesOnWithoutTheDatabase()
        {
            NorteVelApp app = NorteVelApp.Instance;
            string ini = Path.Combine(app.RunDir, "CALDETOR", "System", "Caldetor.INI");
            string shipped = File.ReadAllText(ini);
            string machine = "main-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            MethodInfo readOption = typeof(Main).GetMethod("ReadOption", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                File.WriteAllText(ini, shipped.Replace("Use=0\nIP=127.0.0.1\nMachine=", "Use=1\nIP=127.0.0.1\nMachine=" + machine));
                app.Ui(() => readOption.Invoke(app.Main, null));
                Assert.True(Define.bRemoteConn);
                Assert.Equal("0 0 0 0 0 100 0", Row(machine));

                File.WriteAllText(ini, shipped.Replace("Use=0\nIP=127.0.0.1\n", "Use=1\nIP=127.0.0.1,1\n"));
                app.Ui(() => readOption.Invoke(app.Main, null));
                Assert.False(Define.bRemoteConn);
                Assert.True(app.Ui(() => app.Main.Visible));
            }
            finally
            {
                File.WriteAllText(ini, shipped);
                app.Ui(() => readOption.Invoke(app.Main, null));
                Sql("DELETE FROM dbo.tbProduction WHERE Machine = @m", machine);
            }
        }

        // Global.g_RemoteDB, the program's one CDBRemote (both internal to NorteVel).
        static object Remote(string method, params object[] args)
        {
            object db = typeof(Main).Assembly.GetType("NorteVel.Global").GetField("g_RemoteDB").GetValue(null);
            return db.GetType().GetMethod(method).Invoke(db, args);
        }

        static string Row(string machine)
        {
            return Sql("SELECT CONCAT_WS(' ', PlanCount, ProduceCount, BlockCount, BadBlockCount, TotalStep, Speed, State) FROM dbo.tbProduction WHERE Machine = @m", machine);
        }

        static string Sql(string sql, string machine)
        {
            using (var conn = new MySqlConnection("Server=127.0.0.1;Database=dbo;User ID=DalviVik;Password=<password>"))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@m", machine);
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }

    // The environment screen's update check (UpdateProgram) against Debian's pyftpdlib on a port of its
    // own, with the login tests/App.config gives. CheckVersion works in the running
    // program's folder (here the test runner's): ZenriMex.exe is put there as run.sh puts it beside NorteVel.exe.
    public class UpdateCheckTests
    {
        const int Port = 28614;

        [Fact]
        public void TheCheckReportsANewerMmiOnTheServer()
        {
            string root = TestPaths.TempDir();
            string zenriMex = Path.Combine(Application.StartupPath, "ZenriMex.exe");
            bool placed = !File.Exists(zenriMex);
            if (placed)
                File.Copy(TestPaths.Output("004_ZenriMex", "ZenriMex.exe"), zenriMex);
            Directory.CreateDirectory(Path.Combine(root, "ZENRIMEX"));
            Directory.CreateDirectory(Path.Combine(root, "MMI"));
            File.WriteAllText(Path.Combine(root, "ZENRIMEX", "ZenriMex Version.txt"), FileVersionInfo.GetVersionInfo(zenriMex).FileVersion);
            File.WriteAllText(Path.Combine(root, "MMI", "MMI Version.txt"), "9.1.0.0\n");
            string running = FileVersionInfo.GetVersionInfo(typeof(Main).Assembly.Location).FileVersion;
            var asked = new List<string>();
            Process server = TestPaths.StartFtpServer(root, Port);
            try
            {
                Assert.Equal("Update server MMI 9.1.0.0, running " + running, Click(FormDriver.Answer("No", asked)));
                Assert.StartsWith("MMI 9.1.0.0 is on the update server", asked.Single());
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                if (placed)
                    File.Delete(zenriMex);
                File.Delete(Path.Combine(Application.StartupPath, "ZenriMex Version.txt"));
            }
        }

        [Fact]
        public void WithNoServerTheCheckReportsTheFailure()
        {
            var said = new List<string>();
            Assert.Equal("Update check failed", Click(FormDriver.Answer("OK", said)));
            Assert.StartsWith("ExecuteNonQuery : ", said.Single());
        }

        // Clicks Update check on the main window's environment screen with FtpServer at this class's
        // port, answers the message box, and returns the line the screen put in its message list.
        static string Click(Func<bool> answer)
        {
            NorteVelApp app = NorteVelApp.Instance;
            // The test process's configuration as Mono's ConfigurationManager holds it (FtpServer is the
            // ZenriMex tests' port there): AppSettings is made from it on each read.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            KeyValueConfigurationElement setting = config.AppSettings.Settings["FtpServer"];
            string before = setting.Value;
            setting.Value = "127.0.0.1:" + Port;
            try
            {
                Control env = app.Ui(() => app.Main.Controls.Find("pnlMain", true).Single().Controls.Cast<Control>().Single(c => c is UCEnvironment));
                var list = (ListBox)env.Controls.Find("lstMessage", true).Single();
                int count = app.Ui(() => list.Items.Count);
                env.BeginInvoke(new Action(((Button)env.Controls.Find("btnUpdate", true).Single()).PerformClick));
                Assert.True(NorteVelApp.WaitFor(answer, 20000), "no message box");
                Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => list.Items.Count) > count, 10000));
                return app.Ui(() => list.Items[0].ToString().Substring(10));
            }
            finally
            {
                setting.Value = before;
            }
        }
    }
}
