/*
 * Drives NorteVel's edit screen inside the test process through NorteVelApp.Instance. It checks
 * the job data, grid cells and unsaved flag that each action leaves. Every test begins with
 * OpenJob, which seeds both component folders' databases with the job's parts and package and
 * opens edit-small.ssc. Private event handlers and fields are reached by reflection. A handler
 * that opens a modal form is queued with BeginInvoke on the main form, so the test thread stays
 * free to find that form, act on it and answer its message boxes. Controller traffic is watched
 * through app.ControllerLines and WaitForRequest, and controller messages are fed in with
 * SendEvent.
 */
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
        /// <summary>
        /// Public and non-public instance members, since most handlers and fields the tests reach
        /// are private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Statics such as Global.g_JobData and Define.bSave are shared by every test, so each test
        /// sets up what it checks.
        /// </summary>
        readonly NorteVelApp app = NorteVelApp.Instance;

        // The parts and package the job names, in the run folder's databases, then the job opened
        // through Main's open path (OpenFile's ReadFile, after the file dialog).
        void OpenJob()
        {
            // INSERT OR REPLACE keeps repeated runs from failing on existing keys. The DELETE
            // drops NEWPART, which PartSearchMakesANewPartThroughThePackageEditor saves, so that
            // test again finds no such part.
            string sql = "INSERT OR REPLACE INTO [LEAD] (CODE, [GROUP], SUBGROUP, Nozzle, SizeX, SizeY, SizeZ, XYSpeed, ZSpeed, RSpeed) VALUES ('R0603', 'Chip', 'Square Chip Resistors', 'A', 1.6, 0.8, 0.45, 80, 80, 80);"
                + "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType) VALUES ('R1K', 'R0603', 'LEAD');"
                + "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType) VALUES ('C100N', 'R0603', 'LEAD');"
                + "DELETE FROM [PART] WHERE Code = 'NEWPART';";
            // Each database gets only the statements for its own table. The SQL is split on ';',
            // pieces naming [LEAD] are kept for SinglePkg.mdb and [PART] for SinglePart.mdb, and
            // they are joined again with ';'. SinglePart.mdb thus gets both PART inserts and the
            // DELETE, while the empty piece after the last ';' is dropped.
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                foreach (string db in new[] { "SinglePkg.mdb", "SinglePart.mdb" })
                    NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, db), sql.Split(';').Where(s => s.Contains(db.Contains("Pkg") ? "[LEAD]" : "[PART]")).Aggregate("", (a, s) => a + s + ";"));
            app.OpenJob("edit-small.ssc");
            // Three placements show the job was read.
            Assert.Equal(3, Global.g_JobData.options.PlaceNo);
            // Cleared after opening, so a later assertion that bSave is true proves the edit under
            // test set it.
            Define.bSave = false;
        }

        UCPEdit Edit
        {
            // The edit screen is the single UCPEdit among pnlMain's direct children. Single throws
            // if another screen is showing.
            get { return (UCPEdit)app.Main.Controls.Find("pnlMain", true).Single().Controls.Cast<Control>().Single(c => c is UCPEdit); }
        }

        T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws on no match or on several controls with that
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static object Call(object target, string method, params object[] args)
        {
            // Found by name alone, so GetMethod throws on overloads and gives null when there is
            // no such method. Exceptions inside the method come back wrapped in
            // TargetInvocationException.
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
                // The grid's tab is shown and the row made current, as a real click would leave
                // them. Then the handler is called directly for column 0 of that row.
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
                // The tree is climbed from the selected item to its root, so a property in any
                // category is found.
                GridItem root = pg.SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                // Category rows carry no descriptor and are skipped; First throws if no row has
                // that name.
                GridItem item = Flatten(root).First(i => i.PropertyDescriptor != null && i.PropertyDescriptor.Name == name);
                var args = new object[] { text, null };
                // The value is given as typed text. The second, out argument receives the error
                // text, which becomes the assertion message when SetValue returns false.
                Assert.True((bool)item.GetType().GetMethod("SetValue", Any).Invoke(item, args), (string)args[1]);
            });
        }

        /// <summary>
        /// Pre-order walk: each control before its own children, at every depth.
        /// </summary>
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
            // The item itself first, then every descendant depth-first.
            yield return item;
            foreach (GridItem child in item.GridItems)
                foreach (GridItem g in Flatten(child))
                    yield return g;
        }

        string Cell(string grid, int row, int col)
        {
            // Convert.ToString turns a null cell into an empty string and 33f into "33".
            return app.Ui(() => Convert.ToString(Find<DataGridView>(Edit, grid).Rows[row].Cells[col].Value));
        }

        // Runs open on the UI thread without waiting, waits for the modal form T, acts on it on
        // the UI thread, and waits until open returned.
        Form Modal(string type, Action open, Action<Form> act)
        {
            bool done = false;
            Exception failure = null;
            // BeginInvoke returns at once, so while open's modal form holds the UI thread in
            // ShowDialog, the test thread goes on.
            app.Main.BeginInvoke(new Action(() =>
            {
                // An exception from open is kept and rethrown on the test thread.
                try { open(); }
                catch (Exception ex) { failure = ex; }
                done = true;
            }));
            Form form = null;
            // Polls up to 20 s until open has returned or a visible form of that type name is last
            // in OpenForms. form is assigned inside the poll, so it holds the form once found.
            Assert.True(NorteVelApp.WaitFor(() => done || (form = app.Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == type))) != null, 20000), type + " did not open");
            // open returned without any form, so its exception is the cause to report.
            if (form == null && failure != null)
                throw new Exception("opener failed", failure);
            Assert.NotNull(form);
            // A form is visible before its Load handler (which may wait on the controller) is done.
            System.Threading.Thread.Sleep(500);
            act(form);
            // open returns only once the dialog closes, so act has to close it.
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
                // The application's own alarm form, of type Message, is answered, not a WinForms
                // MessageBox.
                var box = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "Message").FirstOrDefault(f => f.Visible);
                if (box == null)
                    return false;
                text = Find<Label>(box, "lblMessage").Text;
                // Setting DialogResult closes the modal box; OK stands for OK or Yes, and
                // yes=false gives Cancel.
                box.DialogResult = yes ? DialogResult.OK : DialogResult.Cancel;
                return true;
            }), 20000), "no message box");
            // MessageOpen drops a new message while the answered one has not yet returned.
            Assert.True(NorteVelApp.WaitFor(() => Type.GetType("NorteVel.Global, NorteVel").GetField("message", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null) == null, 10000), "message box stays");
            return text;
        }

        static string Text(string key)
        {
            // The localized text for that key, so the assertions do not depend on the current
            // language.
            return (string)Type.GetType("NorteVel.GlobalLocalization, NorteVel").GetMethod("GetString").Invoke(null, new object[] { key });
        }

        UCGrid Grid
        {
            get { return app.Ui(() => Find<UCGrid>(Edit, "ctlGrid")); }
        }

        // A button of a dialog clicked after this call returns, so a message box it opens can be answered.
        void Click(Control owner, string handler)
        {
            // The handler gets a null sender and empty arguments. The call is queued, so this
            // returns before any box it opens is shown.
            owner.BeginInvoke(new Action(() => Call(owner, handler, null, EventArgs.Empty)));
        }

        [Fact]
        public void PropertyGridEditsShowInGridAndPictureAndMarkTheJobUnsaved()
        {
            OpenJob();
            // Placement row 1 is selected, so the property grid edits it. PositionX 33 must then
            // reach placeData[1], column 3 of the grid and the unsaved flag.
            ClickRow("grdPlace", 1);
            SetProperty("PositionX", "33");
            Assert.Equal(33f, Global.g_JobData.placeData[1].Pos.Org.x);
            Assert.Equal("33", Cell("grdPlace", 1, 3));
            Assert.True(Define.bSave);

            // The same path for picks: FeederNo on pick 0 reaches pickData[0] and the pick grid's
            // column 3.
            ClickRow("grdPick", 0);
            SetProperty("FeederNo", "5");
            Assert.Equal(5, Global.g_JobData.pickData[0].FeederNo);
            Assert.Equal("5", Cell("grdPick", 0, 3));
        }
    

        [Fact]
        public void PlacementIsAddedThroughPartSelectAndDeletedAndTheBoardRotates()
        {
            OpenJob();
            UCGrid grid = Grid;
            // The double-click on the last placement row opens PartSelect, the form type Modal
            // waits for.
            Modal("PartSelect", () =>
            {
                DataGridView place = Find<DataGridView>(grid, "grdPlace");
                Call(grid, "grdPlace_CellDoubleClick", place, new DataGridViewCellEventArgs(0, place.Rows.Count - 1));
            }, form =>
            {
                // A name typed into the box (no item picked, as typing leaves it) is refused.
                app.Ui(() =>
                {
                    Find<TextBox>(form, "txtLocID").Text = "C9";
                    Find<ComboBox>(form, "cboPart").SelectedIndex = -1;
                    Find<ComboBox>(form, "cboPart").Text = "C100";
                });
                // Queued, since the refusal opens a box that Answer then reads; PartSelect stays
                // open afterwards.
                Click(form, "btnOK_Click");
                Assert.Equal("Part를 선택해 주세요.", Answer());
                Assert.True(app.Ui(() => form.Visible));
                app.Ui(() =>
                {
                    // Item 2 of the part list, which the asserts below show is C100N. OK is called
                    // directly, since no box is expected and the form closes.
                    Find<ComboBox>(form, "cboPart").SelectedIndex = 2;
                    Call(form, "btnOK_Click", null, EventArgs.Empty);
                });
            });
            // A fourth placement at index 3 holds the typed location C9 and the chosen part.
            Assert.Equal(4, Global.g_JobData.options.PlaceNo);
            Assert.Equal("C9", Cell("grdPlace", 3, 1));
            Assert.Equal("C100N", Global.g_JobData.placeData[3].Name);
            Assert.True(Define.bSave);

            // Deleting placement 0 asks first, and the count drops only after the answer, hence
            // the wait. R2 then moves up to row 0.
            ClickRow("grdPlace", 0);
            Click(grid, "btnDelete_Click");
            Assert.StartsWith("Delete placement 1", Answer());
            Assert.True(NorteVelApp.WaitFor(() => Global.g_JobData.options.PlaceNo == 3, 5000));
            Assert.Equal("R2", Cell("grdPlace", 0, 1));

            // Afterwards the board is 80 wide and 100 long, shown as "80 x 100" in the board grid.
            app.Ui(() => Call(grid, "btnRotate_Click", null, EventArgs.Empty));
            Assert.Equal(80f, Global.g_JobData.pcbData.Width);
            Assert.Equal(100f, Global.g_JobData.pcbData.Length);
            Assert.Equal("80 x 100", Cell("grdPCB", 0, 2));
        }

        [Fact]
        public void TrayEditorRefusesAnEmptyOrTakenIdAndSavesANewOne()
        {
            OpenJob();
            // Both package databases' TRAY tables hold only T1, so T1 is taken and T2 is new.
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, "SinglePkg.mdb"), "DELETE FROM [TRAY]; INSERT INTO [TRAY] (ID) VALUES ('T1');");
            UCGrid grid = Grid;
            ClickRow("grdPick", 0);
            Modal("EditTray", () => Call(grid, "btnTray_Click", null, EventArgs.Empty), form =>
            {
                // An empty ID is refused, then the taken T1, each with its localized message. T2
                // passes and closes the dialog, which ends Modal.
                app.Ui(() => Find<TextBox>(form, "txtTrayID").Text = "");
                Click(form, "btnOK_Click");
                Assert.Equal(Text("Tray.ID"), Answer());
                app.Ui(() => Find<TextBox>(form, "txtTrayID").Text = "T1");
                Click(form, "btnOK_Click");
                Assert.Equal(Text("Tray.SameID"), Answer());
                app.Ui(() => Find<TextBox>(form, "txtTrayID").Text = "T2");
                Click(form, "btnOK_Click");
            });
            // ExistData of Global.g_DB is asked for T2 in the database that Define.packageDB
            // names.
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
                // Pick 0 uses feeder 1.
                Assert.Equal("1", app.Ui(() => Find<Label>(form, "lblFeedNo").Text));
                app.Ui(() => Call(form, "btnGo_Click", null, EventArgs.Empty));
                Assert.True(app.WaitForRequest("A3070", sent));
                // Teaching fills txtX with the X the controller reports.
                app.Ui(() => Call(form, "btnTeaching_Click", null, EventArgs.Empty));
                Assert.Equal("100.000", app.Ui(() => Find<TextBox>(form, "txtX").Text));
                app.Ui(() =>
                {
                    Call(form, "btnOK_Click", null, EventArgs.Empty);
                    // Setting DialogResult closes the modal form, so Modal's open returns.
                    form.DialogResult = DialogResult.OK;
                });
            });
            Assert.Equal(100f, Global.g_JobData.pickData[0].Pos.x);
            Assert.Equal(50f, Global.g_JobData.pickData[0].Pos.y);
        }

        // The nozzle changer shows the machine's holes (F6051 I7) and writes them back on OK.
        [Fact]
        public void NozzleChangerReadsAndWritesTheMachinesHoles()
        {
            OpenJob();
            UCGrid grid = Grid;
            // The F6050 reply is fed in before the dialog opens, and the pause lets it be handled
            // first.
            app.SendEvent("REPLY F6050 I7 0 0 1 2 3 4 5");
            System.Threading.Thread.Sleep(500);
            try
            {
                int sent = app.ControllerLines.Count(l => l.Contains("F6060"));
                Modal("NozzleInfo", () => Call(grid, "btnNozzle_Click", null, EventArgs.Empty), form =>
                {
                    Assert.Equal("1", form.GetType().GetField("headNozzle", Any).GetValue(form));
                    Click(form, "btnOK_Click");
                    // The message lists every controller line, showing what was sent.
                    Assert.True("It has been saved." == Answer(), string.Join("\n", app.ControllerLines));
                    Assert.True(app.WaitForRequest("F6060", sent));
                    // Cancel closes the dialog after the save.
                    app.Ui(() => form.DialogResult = DialogResult.Cancel);
                });
            }
            finally
            {
                // Runs pass or fail, feeding another F6050 reply, so later tests do not see the
                // one fed in above.
                app.SendEvent("REPLY F6050 I1 0");
            }
        }

        // PartSearch lists the database's parts; the chosen one joins the pick list.
        [Fact]
        public void PartSearchAddsADatabasePartToThePickList()
        {
            OpenJob();
            // R10K, with a pick angle of 90, is added to both part databases.
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, "SinglePart.mdb"), "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType, PickAngle) VALUES ('R10K', 'R0603', 'LEAD', 90);");
            UCGrid grid = Grid;
            Modal("PartSearch", () => Call(grid, "btnPart_Click", null, EventArgs.Empty), form => app.Ui(() =>
            {
                Find<TextBox>(form, "txtSearch").Text = "R10K";
                DataGridView parts = Find<DataGridView>(form, "grdPartData");
                // Searching R10K leaves one row besides the new-row placeholder.
                Assert.Equal(1, parts.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                parts.CurrentCell = parts.Rows[0].Cells[0];
                Call(form, "btnOK_Click", null, EventArgs.Empty);
            }));
            // A third pick at index 2, taking the part's pick angle as its R position.
            Assert.Equal(3, Global.g_JobData.options.PickNo);
            Assert.Equal("R10K", Cell("grdPick", 2, 1));
            Assert.Equal(90f, Global.g_JobData.pickData[2].Pos.r);
        }

        // The board picture's panel and the centre of a drawn part or mark (Global.g_ArDrawDevice
        // or g_ArDrawFiducial), in panel pixels.
        Control Board
        {
            get { return app.Ui(() => Find<Control>(Edit, "pnlPCB")); }
        }

        static System.Drawing.Point Centre(string list, int index)
        {
            // The named static ArrayList of Global, read by reflection; its element is cast to the
            // drawn shape.
            var shape = (CObjectPoint)((System.Collections.ArrayList)Type.GetType("NorteVel.Global, NorteVel").GetField(list).GetValue(null))[index];
            // The mean of the rotated polygon's corners, truncated to whole pixels: corners (0,0),
            // (10,0), (10,6), (0,6) give (5,3).
            return new System.Drawing.Point((int)shape.RotatePolygon.Average(p => p.X), (int)shape.RotatePolygon.Average(p => p.Y));
        }

        // A mouse event as the panel receives it (Control.OnMouseDown/Move/Up/Wheel).
        void Mouse(Control c, string what, int x, int y, int delta = 0)
        {
            // Control's protected OnMouse handlers are called directly with a left-button event;
            // delta matters only for Wheel.
            app.Ui(() => typeof(Control).GetMethod("OnMouse" + what, Any).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, delta) }));
        }

        // Press, hold until the picture's hold timer turns the press into a drag, move, release.
        void Drag(System.Drawing.Point from, int dx, int dy)
        {
            Control board = Board;
            UCPCBImgae image = app.Ui(() => Flatten(Edit).OfType<UCPCBImgae>().Single());
            Mouse(board, "Down", from.X, from.Y);
            // The move is sent only after the hold timer has set bMoving, waited for up to 5 s.
            Assert.True(NorteVelApp.WaitFor(() => (bool)typeof(UCPCBImgae).GetField("bMoving", Any).GetValue(image), 5000), "press did not become a drag");
            Mouse(board, "Move", from.X + dx, from.Y + dy);
            Mouse(board, "Up", from.X + dx, from.Y + dy);
        }

        // Dragging placement R2 and mark FID1 moves them by the dragged pixels over the drawing
        // ratio, board Y upwards.
        [Fact]
        public void DraggingAPartOrMarkOnTheBoardMovesIt()
        {
            OpenJob();
            float ratio = app.Ui(() => Define.Ratio);
            // Pixels are divided by ratio to get board units, so with ratio above 1 a pixel move
            // gives a fractional board move.
            Assert.True(ratio > 1, "ratio " + ratio);
            // R2 (index 1) is dragged 53 px left and 26 px up, and board Y grows upwards. With
            // ratio 2, x goes from 40 to 13.5 and y from 20 to 33.
            Drag(app.Ui(() => Centre("g_ArDrawDevice", 1)), -53, -26);
            Assert.Equal(40 - 53 / ratio, Global.g_JobData.placeData[1].Pos.Org.x, 2);
            Assert.Equal(20 + 26 / ratio, Global.g_JobData.placeData[1].Pos.Org.y, 2);
            // Placement 0 stays at 20, so only the dragged part moved.
            Assert.Equal(20f, Global.g_JobData.placeData[0].Pos.Org.x);
            Assert.True(Define.bSave);

            // Mark 0 is dragged 20 px right and 10 px down. Its offset from (5, 5) gains 20/ratio
            // in x and loses 10/ratio in y.
            Drag(app.Ui(() => Centre("g_ArDrawFiducial", 0)), 20, 10);
            Assert.Equal(5 + 20 / ratio, Global.g_JobData.pcbData.MarkInfo[0].offset.x, 2);
            Assert.Equal(5 - 10 / ratio, Global.g_JobData.pcbData.MarkInfo[0].offset.y, 2);
        }

        // A wheel notch zooms by 0.1 (panel and parts grow); dragging the bare board pans it.
        [Fact]
        public void WheelZoomsTheBoardAndDraggingTheBoardPansIt()
        {
            OpenJob();
            Control board = Board;
            float ratio = app.Ui(() => Define.Ratio);
            int partX = app.Ui(() => Centre("g_ArDrawDevice", 2).X);
            // One notch of 120 raises the ratio by 0.1, and the panel width follows: with ratio 3,
            // 3.1 × 200 gives 620 px.
            Mouse(board, "Wheel", 0, 0, 120);
            Assert.Equal(ratio + 0.1f, app.Ui(() => Define.Ratio), 3);
            Assert.Equal((int)Math.Round(200 * (ratio + 0.1f)), app.Ui(() => board.Width));
            // Placement 2's centre moves right once the parts are redrawn at the larger ratio.
            Assert.True(app.Ui(() => Centre("g_ArDrawDevice", 2).X) > partX, "parts not redrawn at the new ratio");

            System.Drawing.Point at = app.Ui(() => board.Location);
            // Down, Move and Up with no wait for the hold timer, starting at (3, 3). The panel
            // moves by the mouse's 30 and 20 px, and placement 2 keeps x 60.
            Mouse(board, "Down", 3, 3);
            Mouse(board, "Move", 33, 23);
            Mouse(board, "Up", 33, 23);
            Assert.Equal(new System.Drawing.Point(at.X + 30, at.Y + 20), app.Ui(() => board.Location));
            Assert.Equal(60f, Global.g_JobData.placeData[2].Pos.Org.x);
        }

        // The visible form of that type on top, once it opened.
        Form Shown(string type)
        {
            Form form = null;
            // Polls up to 20 s and takes the last visible form of that type name.
            Assert.True(NorteVelApp.WaitFor(() => (form = app.Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == type))) != null, 20000), type + " did not open");
            return form;
        }

        // In DeviceDll's package editor, the package row of that code chosen and OK.
        void ChoosePackage(string code)
        {
            Form editor = Shown("DeviceEditor");
            app.Ui(() =>
            {
                DataGridView packages = Find<DataGridView>(editor, "dataGridView");
                // Single throws unless exactly one row has code in its first cell.
                packages.CurrentCell = packages.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == code).Cells[0];
            });
            // Queued, so the editor can close and its opener go on.
            Click(editor, "btnOK_Click");
        }

        static bool PartInDb(string code, string package)
        {
            var db = Type.GetType("NorteVel.Global, NorteVel").GetField("g_DB").GetValue(null);
            // Looks for a PART row matching both code and package in the database that
            // Define.partDB names.
            return (bool)db.GetType().GetMethod("ExistData").Invoke(db, new object[] { "SELECT * FROM [PART] WHERE Code = '" + code + "' AND PkgCode = '" + package + "'", Define.partDB });
        }

        // A part the database lacks: PartSearch asks to make it, DeviceDll's package editor gives
        // its package, the part is saved in the part database and joins the pick list.
        [Fact]
        public void PartSearchMakesANewPartThroughThePackageEditor()
        {
            OpenJob();
            UCGrid grid = Grid;
            Modal("PartSearch", () => Call(grid, "btnPart_Click", null, EventArgs.Empty), form =>
            {
                app.Ui(() => Find<TextBox>(form, "txtSearch").Text = "NEWPART");
                // OpenJob deleted NEWPART, so the search lists no rows.
                Assert.Equal(0, app.Ui(() => Find<DataGridView>(form, "grdPartData").Rows.Count));
                Click(form, "btnOK_Click");
                // Yes to adding the part opens DeviceDll's DeviceEditor, where R0603 is chosen.
                Assert.Equal(Text("PartData.Add"), Answer());
                ChoosePackage("R0603");
            });
            Assert.True(PartInDb("NEWPART", "R0603"));
            Assert.Equal(3, Global.g_JobData.options.PickNo);
            Assert.Equal("NEWPART", Cell("grdPick", 2, 1));
            Assert.Equal("R0603", Global.g_JobData.pickData[2].PackageName);
        }

        // A listed part whose package the database lacks is refused; the pick list stays.
        [Fact]
        public void PartSearchRefusesAPartWithoutItsPackage()
        {
            OpenJob();
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, "SinglePart.mdb"), "INSERT OR REPLACE INTO [PART] (Code, PkgCode, PkgType) VALUES ('GHOST', 'NOPKG', 'LEAD');");
            UCGrid grid = Grid;
            Modal("PartSearch", () => Call(grid, "btnPart_Click", null, EventArgs.Empty), form =>
            {
                app.Ui(() => Find<TextBox>(form, "txtSearch").Text = "GHOST");
                Click(form, "btnOK_Click");
                Assert.Equal("데이터가 존재하지 않습니다.", Answer());
                app.Ui(() => form.DialogResult = DialogResult.Cancel);
            });
            // Still the job's two picks.
            Assert.Equal(2, Global.g_JobData.options.PickNo);
        }

        // Opening a job whose parts and packages the database lacks asks for each in UndefinedData:
        // OTHER9's Cancel gives it the default package, NOTINDB's DB Search the chosen one; both
        // are then saved in the part database.
        [Fact]
        public void OpeningAJobWithUnknownPartsAsksForTheirPackages()
        {
            OpenJob();
            // Neither part is in the part databases when the job opens.
            foreach (string dir in new[] { "SINGLE/Component/Master", "SINGLE/Component" })
                NorteVelApp.Sqlite(Path.Combine(app.RunDir, dir, "SinglePart.mdb"), "DELETE FROM [PART] WHERE Code IN ('OTHER9', 'NOTINDB');");
            string job = Path.Combine(app.RunDir, "CALDETOR", "JobFile", "edit-unknown.ssc");
            // Each pick's part and package pair is renamed first ("R1K R0603" to "OTHER9 PKG8"),
            // then any remaining mention of a part alone. This way the package names change only
            // beside their parts.
            File.WriteAllText(job, File.ReadAllText(Path.Combine(TestPaths.Root, "tests", "NorteVel", "data", "edit-small.ssc"))
                .Replace("R1K R0603", "OTHER9 PKG8").Replace("C100N R0603", "NOTINDB PKG9").Replace("R1K", "OTHER9").Replace("C100N", "NOTINDB"));
            // ReadFile is queued, since it shows UndefinedData modally for each unknown part.
            app.Main.BeginInvoke(new Action(() => typeof(Main).GetMethod("ReadFile", Any).Invoke(app.Main, new object[] { job })));

            Form first = Shown("UndefinedData");
            Assert.Equal("Part : OTHER9", app.Ui(() => Find<Label>(first, "lblPart").Text));
            Assert.False(app.Ui(() => Find<Button>(first, "btnOK").Enabled), "OK before a package is chosen");
            // The second dialog is looked for only after the first is hidden, because Shown takes
            // the last visible form of the type.
            first.BeginInvoke(new Action(Find<Button>(first, "btnCancel").PerformClick));
            Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => first.Visible), 10000));

            Form second = Shown("UndefinedData");
            Assert.Equal("Package : PKG9", app.Ui(() => Find<Label>(second, "lblPack").Text));
            // DB Search opens the package editor; once R0603 is chosen there, OK becomes enabled.
            Click(second, "btnDBSearch_Click");
            ChoosePackage("R0603");
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Find<Button>(second, "btnOK").Enabled), 10000), "no package chosen");
            second.BeginInvoke(new Action(Find<Button>(second, "btnOK").PerformClick));

            // Opening is done once Define.JobFileName holds the copy's path.
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Define.JobFileName) == job, 20000), "job not opened");
            // OTHER9 got NO_PACKAGE and NOTINDB got R0603 with group Chip; both parts were saved
            // in the part database.
            Assert.Equal("NO_PACKAGE", Global.g_JobData.pickData[0].PackageName);
            Assert.Equal("R0603", Global.g_JobData.pickData[1].PackageName);
            Assert.Equal("Chip", Global.g_JobData.pickData[1].Group);
            Assert.True(PartInDb("OTHER9", "NO_PACKAGE"));
            Assert.True(PartInDb("NOTINDB", "R0603"));
        }

        // PRINTPICK: Yes in the pick-or-place question opens CPrint's print preview on a copy of
        // the pick list. Mono has no printer here ("No printers are installed."), so the page
        // is drawn through the document's own BeginPrint/PrintPage handlers onto a bitmap.
        [Fact]
        public void PrintShowsThePickListInThePrintPreview()
        {
            OpenJob();
            UCPEdit edit = app.Ui(() => Edit);
            // Queued, as PrintData waits on the pick-or-place question.
            app.Main.BeginInvoke(new Action(() => edit.PrintData("PRINTPICK")));
            Form box = Shown("MessageBoxForm");
            box.BeginInvoke(new Action(app.Ui(() => Flatten(box).OfType<Button>().First(b => b.Text == "Yes")).PerformClick));
            var preview = (PrintPreviewDialog)Shown("PrintPreviewDialog");
            var document = app.Ui(() => preview.Document);
            // PrintDocument's PrintPage delegate field is read by reflection. Its Target is the
            // object whose handler draws the page, and that object's gw field holds the grid copy.
            var print = ((Delegate)typeof(System.Drawing.Printing.PrintDocument).GetField("PrintPage", Any).GetValue(document)).Target;
            var copy = (DataGridView)print.GetType().GetField("gw", Any).GetValue(print);
            // The copy lists the job's two picks in column 1, in order.
            Assert.Equal(new[] { "R1K", "C100N" }, app.Ui(() => copy.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray()));

            using (var bitmap = new System.Drawing.Bitmap(827, 1169))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                // The margin bounds are the page inset by 100 on each side: 827 − 200 = 627 wide
                // and 1169 − 200 = 969 high.
                var page = new System.Drawing.Printing.PrintPageEventArgs(graphics, new System.Drawing.Rectangle(100, 100, 627, 969), new System.Drawing.Rectangle(0, 0, 827, 1169), null);
                bool drawn = false;
                object rows = null;
                // The rows printed are read at once: the preview's own page run starts again at row 0.
                app.Main.BeginInvoke(new Action(() =>
                {
                    // BeginPrint first, then one page, in print-run order.
                    Call(document, "OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
                    Call(document, "OnPrintPage", page);
                    rows = print.GetType().GetField("iRow", Any).GetValue(print);
                    drawn = true;
                }));
                // CPrint shows its failures in a message box, which would keep drawn false.
                Assert.True(NorteVelApp.WaitFor(() => drawn, 10000), "page not drawn");
                // Both rows fit on one page: there is no further page, and iRow stands at 2.
                Assert.False(page.HasMorePages);
                Assert.Equal(2, rows);
            }
            // Without a printer, Mono's own box over the preview; then the preview closed.
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
            {
                // Mono's box is checked through its private msgbox_text field and answered with OK
                // before the preview is closed.
                Form none = Shown("MessageBoxForm");
                Assert.Equal("No printers are installed.", none.GetType().GetField("msgbox_text", Any).GetValue(none));
                none.BeginInvoke(new Action(app.Ui(() => Flatten(none).OfType<Button>().First(b => b.Text == "OK")).PerformClick));
                Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => none.Visible), 10000));
            }
            app.Ui(() => preview.Close());
            Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => preview.Visible), 10000));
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
                // laneFeeder maps lane index to feeder number, so IndexOf gives the lane of feeder
                // 2.
                int lane = Array.IndexOf((int[])strip.GetType().GetField("laneFeeder", Any).GetValue(strip), 2);
                var rect = (System.Drawing.RectangleF)Call(strip, "LaneRect", lane);
                // The click lands at the lane's horizontal middle, 2 px below its top edge.
                Call(strip, "pnlFeeder_MouseClick", lanes, new MouseEventArgs(MouseButtons.Left, 1, (int)(rect.X + rect.Width / 2), (int)(rect.Y + 2), 0));
                // Feeder 2's pick is row 1 of the pick grid.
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
                // With no mark selected, Inspect is refused with the localized Mark.Select text.
                app.Ui(() => Find<ListView>(form, "listViewMark").SelectedIndices.Clear());
                Click(form, "inspectToolStripMenuItem_Click");
                Assert.Equal(Text("Mark.Select"), Answer());

                Click(form, "btnAdd_Click");
                // Add sends V4070 I6 1 3; MarkInspection is then waited for.
                Assert.True(app.WaitForRequest("V4070 I6 1 3", sent));
                Form insp = null;
                Assert.True(NorteVelApp.WaitFor(() => (insp = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MarkInspection" && f.Visible))) != null, 10000));
                // The asserts below find 77 from this event as the new mark's Area and 1.1 as its
                // D1.
                app.SendEvent("V4075 I3F9 1 9 77 1.5 2.5 0.9 1.1 1.2 1.3 1.4 1.5 1.6");
                Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Find<Button>(insp, "btnOK").Enabled), 10000), "no inspection result");
                // OK closes the inspection, and Exit then closes the mark editor, which ends
                // Modal.
                app.Ui(() => insp.DialogResult = DialogResult.OK);
                Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => insp.Visible), 10000));
                app.Ui(() => Call(form, "btnExit_Click", null, EventArgs.Empty));
            });
            // A third mark at index 2, with the unsaved flag set.
            Assert.Equal(3, Global.g_JobData.options.MarkNo);
            Assert.Equal(1.1f, Global.g_JobData.markData[2].D1);
            Assert.Equal(77, Global.g_JobData.markData[2].Area);
            Assert.True(Define.bSave);
        }

        // Delete with no mark chosen is refused; the chosen mark is deleted after the question, and
        // a mark added afterwards leaves the kept one as it was.
        [Fact]
        public void MarkEditorDeletesTheChosenMarkOnly()
        {
            OpenJob();
            UCGrid grid = Grid;
            Modal("EditMark", () => Call(grid, "btnMark_Click", null, EventArgs.Empty), form =>
            {
                ListView marks = app.Ui(() => Find<ListView>(form, "listViewMark"));
                app.Ui(() => marks.SelectedIndices.Clear());
                Click(form, "btnDelete_Click");
                Assert.Equal(Text("Mark.Select"), Answer());
                // Refused, so both marks stay.
                Assert.Equal(2, Global.g_JobData.options.MarkNo);

                // The first mark is deleted after the yes answer; the count drops only once the
                // answer returns, hence the wait.
                app.Ui(() => marks.Items[0].Selected = true);
                Click(form, "btnDelete_Click");
                Assert.Equal(Text("Mark.Delete"), Answer());
                Assert.True(NorteVelApp.WaitFor(() => Global.g_JobData.options.MarkNo == 1, 5000));
                Assert.Equal(1, app.Ui(() => marks.Items.Count));

                // A mark added after the delete goes to a slot of its own.
                Click(form, "btnAdd_Click");
                Form insp = null;
                Assert.True(NorteVelApp.WaitFor(() => (insp = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MarkInspection" && f.Visible))) != null, 10000));
                // The inspection is cancelled, yet the asserts below count two marks.
                app.Ui(() => insp.DialogResult = DialogResult.Cancel);
                Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => insp.Visible), 10000));
                app.Ui(() => Call(form, "btnExit_Click", null, EventArgs.Empty));
            });
            Assert.Equal(2, Global.g_JobData.options.MarkNo);
            // The kept FID2 is now first, and the added mark is a separate second entry not named
            // FID2.
            Assert.Equal("FID2", Global.g_JobData.markData[0].Name);
            Assert.NotEqual("FID2", Global.g_JobData.markData[1].Name);
        }
    }
}
