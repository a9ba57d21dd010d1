using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // The edit screen (UCPEdit: UCGrid, UCEditProperty, UCPCBImgae) and the editors it opens, on the
    // small job data/edit-small.ssc (2 picks R1K and C100N of package R0603, 3 placements, 2 marks).
    public class EditTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly NorteVelApp app = NorteVelApp.Instance;

        // The parts and package the job names, in the run folder's databases, then the job opened
        // through Main's open path (OpenFile's ReadFile, after the file dialog).
        void OpenJob()
        {
            string sql = "INSERT OR REPLACE INTO [LEAD] (CODE, [GROUP], SUBGROUP, Nozzle, SizeX, SizeY, SizeZ, XYSpeed, ZSpeed, RSpeed) VALUES ('R0603', 'Chip', 'Square Chip Resistors', 'A', 1.6, 0.8, 0.45, 80, 80, 80);"
                + "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType) VALUES ('R1K', 'R0603', 'LEAD');"
                + "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType) VALUES ('C100N', 'R0603', 'LEAD');"
                + "DELETE FROM [PART] WHERE Code = 'NEWPART';";
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                foreach (string db in new[] { "SinglePkg.mdb", "SinglePart.mdb" })
                    Sqlite(Path.Combine(app.RunDir, dir, db), sql.Split(';').Where(s => s.Contains(db.Contains("Pkg") ? "[LEAD]" : "[PART]")).Aggregate("", (a, s) => a + s + ";"));
            string job = Path.Combine(app.RunDir, "CALDETOR", "JobFile", "edit-small.ssc");
            File.Copy(Path.Combine(TestPaths.Root, "tests", "NorteVel", "data", "edit-small.ssc"), job, true);
            app.Ui(() =>
            {
                typeof(Main).GetMethod("ReadFile", Any).Invoke(app.Main, new object[] { job });
                Edit.BringToFront();
            });
            Assert.Equal(3, Job("options.PlaceNo"));
            Define.bSave = false;
        }

        static void Sqlite(string mdb, string sql)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", "'" + mdb + "'") { UseShellExecute = false, RedirectStandardInput = true });
            p.StandardInput.Write(sql);
            p.StandardInput.Close();
            p.WaitForExit();
        }

        UCPEdit Edit
        {
            get { return (UCPEdit)app.Main.Controls.Find("pnlMain", true).Single().Controls.Cast<Control>().Single(c => c is UCPEdit); }
        }

        T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        // A value of the program's internal state by path, e.g. Job("placeData[1].Pos.Org.x").
        static object Job(string path)
        {
            object o = Type.GetType("NorteVel.Global, NorteVel").GetField("g_JobData", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (string part in path.Split('.'))
            {
                string name = part.Split('[')[0];
                FieldInfo f = o.GetType().GetField(name, Any);
                o = f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o);
                if (part.Contains("["))
                    o = ((Array)o).GetValue(int.Parse(part.Split('[', ']')[1]));
            }
            return o;
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        // A click on a grid row as UCGrid's CellClick passes it on.
        void ClickRow(string grid, int row)
        {
            app.Ui(() =>
            {
                UCGrid ucGrid = Find<UCGrid>(Edit, "ctlGrid");
                DataGridView dgv = Find<DataGridView>(ucGrid, grid);
                TabControl tabs = Find<TabControl>(ucGrid, "tabGrid");
                tabs.SelectedTab = (TabPage)dgv.Parent;
                dgv.CurrentCell = dgv.Rows[row].Cells[0];
                Call(ucGrid, "grd_CellClick", dgv, new DataGridViewCellEventArgs(0, row));
            });
        }

        // Types a value into the property grid's row for the property of that name.
        void SetProperty(string name, string text)
        {
            app.Ui(() =>
            {
                PropertyGrid pg = Find<PropertyGrid>(Edit, "propertyGrid");
                GridItem root = pg.SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                GridItem item = Flatten(root).First(i => i.PropertyDescriptor != null && i.PropertyDescriptor.Name == name);
                var args = new object[] { text, null };
                Assert.True((bool)item.GetType().GetMethod("SetValue", Any).Invoke(item, args), (string)args[1]);
            });
        }

        static IEnumerable<Control> Flatten(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grand in Flatten(child))
                    yield return grand;
            }
        }

        static IEnumerable<GridItem> Flatten(GridItem item)
        {
            yield return item;
            foreach (GridItem child in item.GridItems)
                foreach (GridItem g in Flatten(child))
                    yield return g;
        }

        string Cell(string grid, int row, int col)
        {
            return app.Ui(() => Convert.ToString(Find<DataGridView>(Edit, grid).Rows[row].Cells[col].Value));
        }

        // Runs open on the UI thread without waiting, waits for the modal form T, acts on it on
        // the UI thread, and waits until open returned.
        Form Modal(string type, Action open, Action<Form> act)
        {
            bool done = false;
            Exception failure = null;
            app.Main.BeginInvoke(new Action(() =>
            {
                try { open(); }
                catch (Exception ex) { failure = ex; }
                done = true;
            }));
            Form form = null;
            Assert.True(NorteVelApp.WaitFor(() => done || (form = app.Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == type))) != null, 20000), type + " did not open");
            if (form == null && failure != null)
                throw new Exception("opener failed", failure);
            Assert.NotNull(form);
            // A form is visible before its Load handler (which may wait on the controller) is done.
            System.Threading.Thread.Sleep(500);
            act(form);
            Assert.True(NorteVelApp.WaitFor(() => done, 20000), type + " did not close");
            if (failure != null)
                throw new Exception("opener failed", failure);
            return form;
        }

        // Answers the alarm box on top (OK or Yes) and returns its text.
        string Answer(bool yes = true)
        {
            string text = null;
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() =>
            {
                var box = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "Message").FirstOrDefault(f => f.Visible);
                if (box == null)
                    return false;
                text = Find<Label>(box, "lblMessage").Text;
                box.DialogResult = yes ? DialogResult.OK : DialogResult.Cancel;
                return true;
            }), 20000), "no message box");
            return text;
        }

        static string Text(string key)
        {
            return (string)Type.GetType("NorteVel.GlobalLocalization, NorteVel").GetMethod("GetString").Invoke(null, new object[] { key });
        }

        UCGrid Grid
        {
            get { return app.Ui(() => Find<UCGrid>(Edit, "ctlGrid")); }
        }

        // A button of a dialog clicked after this call returns, so a message box it opens can be answered.
        void Click(Control owner, string handler)
        {
            owner.BeginInvoke(new Action(() => Call(owner, handler, null, EventArgs.Empty)));
        }

        [Fact]
        public void PropertyGridEditsShowInGridAndPictureAndMarkTheJobUnsaved()
        {
            OpenJob();
            ClickRow("grdPlace", 1);
            SetProperty("PositionX", "33");
            Assert.Equal(33f, Job("placeData[1].Pos.Org.x"));
            Assert.Equal("33", Cell("grdPlace", 1, 3));
            Assert.True(Define.bSave);

            ClickRow("grdPick", 0);
            SetProperty("FeederNo", "5");
            Assert.Equal(5, Job("pickData[0].FeederNo"));
            Assert.Equal("5", Cell("grdPick", 0, 3));
        }
    

        [Fact]
        public void PlacementIsAddedThroughPartSelectAndDeletedAndTheBoardRotates()
        {
            OpenJob();
            UCGrid grid = Grid;
            Modal("PartSelect", () =>
            {
                DataGridView place = Find<DataGridView>(grid, "grdPlace");
                Call(grid, "grdPlace_CellDoubleClick", place, new DataGridViewCellEventArgs(0, place.Rows.Count - 1));
            }, form => app.Ui(() =>
            {
                Find<ComboBox>(form, "cboPart").SelectedIndex = 2;
                Find<TextBox>(form, "txtLocID").Text = "C9";
                Call(form, "btnOK_Click", null, EventArgs.Empty);
            }));
            Assert.Equal(4, Job("options.PlaceNo"));
            Assert.Equal("C9", Cell("grdPlace", 3, 1));
            Assert.Equal("C100N", Job("placeData[3].Name"));
            Assert.True(Define.bSave);

            ClickRow("grdPlace", 0);
            Click(grid, "btnDelete_Click");
            Assert.StartsWith("Delete placement 1", Answer());
            Assert.True(NorteVelApp.WaitFor(() => (int)Job("options.PlaceNo") == 3, 5000));
            Assert.Equal("R2", Cell("grdPlace", 0, 1));

            app.Ui(() => Call(grid, "btnRotate_Click", null, EventArgs.Empty));
            Assert.Equal(80f, Job("pcbData.Width"));
            Assert.Equal(100f, Job("pcbData.Length"));
            Assert.Equal("80 x 100", Cell("grdPCB", 0, 2));
        }

        [Fact]
        public void TrayEditorRefusesAnEmptyOrTakenIdAndSavesANewOne()
        {
            OpenJob();
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                Sqlite(Path.Combine(app.RunDir, dir, "SinglePkg.mdb"), "DELETE FROM [TRAY]; INSERT INTO [TRAY] (ID) VALUES ('T1');");
            UCGrid grid = Grid;
            ClickRow("grdPick", 0);
            Modal("EditTray", () => Call(grid, "btnTray_Click", null, EventArgs.Empty), form =>
            {
                app.Ui(() => Find<TextBox>(form, "txtTrayID").Text = "");
                Click(form, "btnOK_Click");
                Assert.Equal(Text("Tray.ID"), Answer());
                app.Ui(() => Find<TextBox>(form, "txtTrayID").Text = "T1");
                Click(form, "btnOK_Click");
                Assert.Equal(Text("Tray.SameID"), Answer());
                app.Ui(() => Find<TextBox>(form, "txtTrayID").Text = "T2");
                Click(form, "btnOK_Click");
            });
            var db = Type.GetType("NorteVel.Global, NorteVel").GetField("g_DB").GetValue(null);
            string pkg = (string)typeof(Define).GetField("packageDB").GetValue(null);
            Assert.True((bool)db.GetType().GetMethod("ExistData").Invoke(db, new object[] { "SELECT * FROM [TRAY] WHERE ID = 'T2'", pkg }));
        }
    

        // Double-clicking a pick row opens its feeder; Teaching reads the head's position from the
        // controller (A3041 F2 100.000 50.000), Go moves the head (A3070); OK keeps the taught values.
        [Fact]
        public void FeederEditorTeachesAndGoesThroughTheController()
        {
            OpenJob();
            UCGrid grid = Grid;
            int sent = app.ControllerLines.Count(l => l.Contains("A3070"));
            Modal("EditFeederData", () =>
            {
                DataGridView pick = Find<DataGridView>(grid, "grdPick");
                Call(grid, "grdPick_CellDoubleClick", pick, new DataGridViewCellEventArgs(0, 0));
            }, form =>
            {
                Assert.Equal("1", app.Ui(() => Find<Label>(form, "lblFeedNo").Text));
                app.Ui(() => Call(form, "btnGo_Click", null, EventArgs.Empty));
                Assert.True(app.WaitForRequest("A3070", sent));
                app.Ui(() => Call(form, "btnTeaching_Click", null, EventArgs.Empty));
                Assert.Equal("100.000", app.Ui(() => Find<TextBox>(form, "txtX").Text));
                app.Ui(() =>
                {
                    Call(form, "btnOK_Click", null, EventArgs.Empty);
                    form.DialogResult = DialogResult.OK;
                });
            });
            Assert.Equal(100f, Job("pickData[0].Pos.x"));
            Assert.Equal(50f, Job("pickData[0].Pos.y"));
        }

        // The nozzle changer shows the machine's holes (F6051 I7) and writes them back on OK.
        [Fact]
        public void NozzleChangerReadsAndWritesTheMachinesHoles()
        {
            OpenJob();
            UCGrid grid = Grid;
            app.SendEvent("REPLY F6050 I7 0 0 1 2 3 4 5");
            System.Threading.Thread.Sleep(500);
            try
            {
                int sent = app.ControllerLines.Count(l => l.Contains("F6060"));
                Modal("NozzleInfo", () => Call(grid, "btnNozzle_Click", null, EventArgs.Empty), form =>
                {
                    Assert.Equal("1", form.GetType().GetField("headNozzle", Any).GetValue(form));
                    Click(form, "btnOK_Click");
                    Assert.True("It has been saved." == Answer(), string.Join("\n", app.ControllerLines));
                    Assert.True(app.WaitForRequest("F6060", sent));
                    app.Ui(() => form.DialogResult = DialogResult.Cancel);
                });
            }
            finally
            {
                app.SendEvent("REPLY F6050 I1 0");
            }
        }

        // PartSearch lists the database's parts; the chosen one joins the pick list.
        [Fact]
        public void PartSearchAddsADatabasePartToThePickList()
        {
            OpenJob();
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                Sqlite(Path.Combine(app.RunDir, dir, "SinglePart.mdb"), "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType, PickAngle) VALUES ('R10K', 'R0603', 'LEAD', 90);");
            UCGrid grid = Grid;
            Modal("PartSearch", () => Call(grid, "btnPart_Click", null, EventArgs.Empty), form => app.Ui(() =>
            {
                Find<TextBox>(form, "txtSearch").Text = "R10K";
                DataGridView parts = Find<DataGridView>(form, "grdPartData");
                Assert.Equal(1, parts.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                parts.CurrentCell = parts.Rows[0].Cells[0];
                Call(form, "btnOK_Click", null, EventArgs.Empty);
            }));
            Assert.Equal(3, Job("options.PickNo"));
            Assert.Equal("R10K", Cell("grdPick", 2, 1));
            Assert.Equal(90f, Job("pickData[2].Pos.r"));
        }

        // Clicking feeder 2's lane in the strip selects its pick (C100N) in grid and property grid.
        [Fact]
        public void FeederStripClickSelectsItsPick()
        {
            OpenJob();
            string shown = app.Ui(() =>
            {
                UCPEFeeder strip = Flatten(Edit).OfType<UCPEFeeder>().Single();
                Control lanes = Find<PictureBox>(strip, "pnlFeeder");
                int lane = Array.IndexOf((int[])strip.GetType().GetField("laneFeeder", Any).GetValue(strip), 2);
                var rect = (System.Drawing.RectangleF)Call(strip, "LaneRect", lane);
                Call(strip, "pnlFeeder_MouseClick", lanes, new MouseEventArgs(MouseButtons.Left, 1, (int)(rect.X + rect.Width / 2), (int)(rect.Y + 2), 0));
                Assert.Equal(1, Find<DataGridView>(Edit, "grdPick").CurrentCell.RowIndex);
                return Find<PropertyGrid>(Edit, "propertyGrid").SelectedObject.GetType().Name;
            });
            Assert.Equal("CPickProperty", shown);
        }

        // The mark editor refuses Inspect with no mark chosen; Add teaches a new mark through
        // MarkInspection (V4070), whose result comes back as the controller's V4075 status 9.
        [Fact]
        public void MarkEditorAddsAMarkTaughtThroughMarkInspection()
        {
            OpenJob();
            UCGrid grid = Grid;
            int sent = app.ControllerLines.Count(l => l.Contains("V4070"));
            Modal("EditMark", () => Call(grid, "btnMark_Click", null, EventArgs.Empty), form =>
            {
                app.Ui(() => Find<ListView>(form, "listViewMark").SelectedIndices.Clear());
                Click(form, "inspectToolStripMenuItem_Click");
                Assert.Equal(Text("Mark.Select"), Answer());

                Click(form, "btnAdd_Click");
                Assert.True(app.WaitForRequest("V4070 I6 1 3", sent));
                Form insp = null;
                Assert.True(NorteVelApp.WaitFor(() => (insp = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MarkInspection" && f.Visible))) != null, 10000));
                app.SendEvent("V4075 I3F9 1 9 77 1.5 2.5 0.9 1.1 1.2 1.3 1.4 1.5 1.6");
                Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Find<Button>(insp, "btnOK").Enabled), 10000), "no inspection result");
                app.Ui(() => insp.DialogResult = DialogResult.OK);
                Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => insp.Visible), 10000));
                app.Ui(() => Call(form, "btnExit_Click", null, EventArgs.Empty));
            });
            Assert.Equal(3, Job("options.MarkNo"));
            Assert.Equal(1.1f, Job("markData[2].D1"));
            Assert.Equal(77, Job("markData[2].Area"));
            Assert.True(Define.bSave);
        }
    }
}
