/*
 * Test helpers for the DeviceDll package editor's WinForms dialogs and its SQLite package
 * database. FormDriver.Run opens a dialog from its own STA thread and lets a 100 ms WinForms timer
 * try the steps in order. That timer ticks inside the dialog's modal loop. A step returns false
 * until its form is topmost, so it is retried on the next tick. Any exception in a step cancels
 * every open form and is rethrown from Run. PackageDb builds a database file from the shipped
 * schema through the sqlite3 program and points DeviceDll.CDBHandler.packageDB at it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Robotics.Tests.DeviceDll
{
    // Drives the package editor in-process as a user would: runs the call that opens a dialog on
    // a UI thread, and plays the steps one by one, each when its window is the topmost open form.
    internal static class FormDriver
    {
        public static void Run(Action start, params Func<bool>[] steps)
        {
            // The dialog thread writes these, and Run reads them only after Join. So the first
            // failure, whether from a step or from start, is the one reported.
            Exception failure = null;
            int next = 0;
            var thread = new Thread(() =>
            {
                // A WinForms timer ticks only while a message loop runs on its thread, so steps
                // run only while start shows a modal dialog. If start opens none, Run reports that
                // the dialog closed before step 0.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                // One stopwatch covers the whole run and is never restarted, so the 30 seconds
                // count from the start, not per step. The limit also trips when every step has run
                // but the dialog is still open, and the message then names step steps.Length.
                var watch = Stopwatch.StartNew();
                timer.Tick += delegate
                {
                    try
                    {
                        if (next < steps.Length && steps[next]())
                            next++;
                        else if (watch.Elapsed.TotalSeconds > 30)
                            throw new TimeoutException("step " + next + " found no window; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        // Moving next past the last step stops all further steps once one has
                        // failed.
                        next = steps.Length;
                        // Reversed so the newest form is cancelled first. Setting DialogResult on
                        // a modal form ends its ShowDialog, which lets start return.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            f.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                try
                {
                    start();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                timer.Stop();
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A stuck step normally surfaces first as its own TimeoutException after 30 s, well
            // inside this 60 s wait.
            if (!thread.Join(60000))
                throw new TimeoutException("the dialog did not close");
            if (failure != null)
                throw new Exception("UI step failed", failure);
            // No failure, yet steps are left: start returned, meaning the dialog closed too early.
            if (next != steps.Length)
                throw new Exception("the dialog closed before step " + next);
        }

        private static Form Top()
        {
            // Application.OpenForms keeps forms in the order they opened, so the last visible one
            // is taken as topmost.
            Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            return open.Length == 0 ? null : open[open.Length - 1];
        }

        // A step for the form of type T once it is the topmost one; the action runs after the
        // timer tick returns, so it may open the next dialog.
        public static Func<bool> On<T>(Action<T> act) where T : Form
        {
            return () =>
            {
                var form = Top() as T;
                // Another form type on top makes the step wait for a later tick.
                if (form == null)
                    return false;
                form.BeginInvoke(new Action(() => act(form)));
                return true;
            };
        }

        // Answers the message box on top with the button of this text; text holds its message.
        public static Func<bool> Answer(string button, List<string> text = null)
        {
            return () =>
            {
                Form box = Top();
                // The box is recognised by its type name; until one is on top, the step waits.
                if (box == null || !box.GetType().FullName.Contains("MessageBox"))
                    return false;
                if (text != null)
                    text.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                // First throws when no button has exactly this text, failing the run like any step
                // error.
                Button b = All(box).OfType<Button>().First(x => x.Text == button);
                box.BeginInvoke(new Action(b.PerformClick));
                return true;
            };
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grand in All(child))
                    yield return grand;
            }
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            // Find searches all descendants. Single throws on no match or several, and the cast
            // throws on another control type.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static void Type(Form form, string box, string text)
        {
            Get<Control>(form, box).Text = text;
        }

        // Sets the value of the settings-grid row whose first cell is label.
        public static void Setting(Form form, string label, object value)
        {
            var grid = Get<DataGridView>(form, "dgvSetting");
            // Single fails unless exactly one row has label in its first cell; a first cell that
            // holds a non-string makes the cast throw.
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == label).Cells[1].Value = value;
        }

        public static object Setting(Form form, string label)
        {
            var grid = Get<DataGridView>(form, "dgvSetting");
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == label).Cells[1].Value;
        }
    }

    // A package database made from the shipped schema with sqlite3, in a temporary folder.
    internal sealed class PackageDb
    {
        public readonly string Path;

        public PackageDb(string seed = "")
        {
            // The file keeps the .mdb name, yet sqlite3 writes an SQLite database into it.
            Path = System.IO.Path.Combine(TestPaths.TempDir(), "SinglePkg.mdb");
            string sql = File.ReadAllText(System.IO.Path.Combine(TestPaths.Root, "006_NorteVel", "db", "SinglePkg.sql"));
            Sqlite(sql + seed);
            // This is a static field, so the last PackageDb made is the one the editor uses.
            global::DeviceDll.CDBHandler.packageDB = Path;
        }

        // Runs SQL through the sqlite3 program and returns its output lines ("|" between columns).
        public string Sqlite(string sql)
        {
            var info = new ProcessStartInfo("sqlite3", "\"" + Path + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var p = Process.Start(info))
            {
                p.StandardInput.Write(sql);
                // Closing stdin ends sqlite3's input; otherwise it would wait for more SQL and
                // ReadToEnd would never return.
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit throws with sqlite3's error text. The output is trimmed, so a
                // query with no rows gives an empty string.
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(error);
                return output.Trim();
            }
        }

        public static string Lead(string code, string group, string subGroup)
        {
            // Only code, group and subgroup vary; the rest is fixed at size 5 x 4 x 1.5 with 4 top
            // and 4 bottom leads of length 1, width 0.4, pitch 1.27 and foot 0.6. The trailing
            // newline lets several calls be joined into one seed.
            return "INSERT INTO [LEAD](CODE, [GROUP], SUBGROUP, SizeX, SizeY, SizeZ, LeftCount, RightCount, TopCount, BotCount, LeftLength, RightLength, TopLength, BotLength, " +
                "LeftWidth, RightWidth, TopWidth, BotWidth, LeftPitch, RightPitch, TopPitch, BotPitch, LeftFoot, RightFoot, TopFoot, BotFoot, LeadType, Polarity, AutoTeach) VALUES('" +
                code + "', '" + group + "', '" + subGroup + "', 5, 4, 1.5, 0, 0, 4, 4, 0, 0, 1, 1, 0, 0, 0.4, 0.4, 0, 0, 1.27, 1.27, 0, 0, 0.6, 0.6, 'Gull', 0, 0);\n";
        }
    }
}
