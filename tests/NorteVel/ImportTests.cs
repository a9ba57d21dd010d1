using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // FILE IMPORT as the menu runs it: the import form, its file dialog, the column mapping,
    // the part database match, CreatePCB and the new job import.ssc in the edit screen.
    public class ImportTests
    {
        /// <summary>
        /// Static, so it lives across test instances: each part name is put in the part database at
        /// most once per test run.
        /// </summary>
        static readonly System.Collections.Generic.HashSet<string> s_Known = new System.Collections.Generic.HashSet<string>();
        readonly NorteVelApp app = NorteVelApp.Instance;

        [Fact]
        public void ExcelSheetBecomesANewJobWithItsMappedPlacements()
        {
            KnownParts("IC-74HC14", "R-10K");
            string file = Path.Combine(TestPaths.Root, "tests", "NorteVel", "data", "placements.xlsx");
            // Sheet1 columns: Package, Part, LocID, X, Y, R.
            ImportThroughForm(file, 1, 2, 3, 4, 5, 6);
            CreateBoard("IMPORTPCB", "100", "80");

            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Define.JobFileName.EndsWith("\\JobFile\\import.ssc")), 20000), Define.JobFileName);
            JobData job = Global.g_JobData;
            // Three placements but two pick entries, because R-10K is used twice.
            Assert.Equal(3, job.options.PlaceNo);
            Assert.Equal(2, job.options.PickNo);
            Assert.Equal(new[] { "U1", "R1", "R2" }, job.placeData.Take(3).Select(p => p.LocID));
            Assert.Equal(new[] { "IC-74HC14", "R-10K", "R-10K" }, job.placeData.Take(3).Select(p => p.Name));
            // These values are exact in binary float, so exact equality holds.
            Assert.Equal(new[] { 10.5f, 20.25f, 90f }, new[] { job.placeData[0].Pos.Org.x, job.placeData[0].Pos.Org.y, job.placeData[0].Pos.Org.r });
            Assert.Equal(new[] { 32.5f, 5.75f, 180f }, new[] { job.placeData[2].Pos.Org.x, job.placeData[2].Pos.Org.y, job.placeData[2].Pos.Org.r });
            // The package comes from the part database, not from the sheet.
            Assert.Equal("NO_PACKAGE", job.pickData[1].PackageName);
            Assert.Equal(100f, job.pcbData.Width);
            // Child index 0 is the front of the z-order.
            Assert.True(app.Ui(() => app.Main.edit.Parent.Controls.GetChildIndex(app.Main.edit) == 0), "edit screen not in front");
        }

        [Fact]
        public void TabSeparatedTextFileBecomesANewJobWithItsMappedPlacements()
        {
            KnownParts("C-100N");
            // Columns in another order than the sheet's: LocID, X, Y, Part, R.
            string file = TextFile("C1\t12.5\t40\tC-100N\t270\n\nC2\t-3.25\t41.5\tC-100N\t0\n");
            // The Fk index is the file's 1-based column, so Part is F4 and LocID is F1; Package is
            // NONE.
            ImportThroughForm(file, 0, 4, 1, 2, 3, 5);
            CreateBoard("TXTPCB", "50", "40");

            // Also waits for the board name, so the job read below is the one just built on
            // TXTPCB.
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Define.JobFileName.EndsWith("\\JobFile\\import.ssc") && Global.g_JobData.pcbData.Name == "TXTPCB"), 20000), Define.JobFileName);
            JobData job = Global.g_JobData;
            Assert.Equal(2, job.options.PlaceNo);
            Assert.Equal(1, job.options.PickNo);
            Assert.Equal(new[] { "C1", "C2" }, job.placeData.Take(2).Select(p => p.LocID));
            Assert.Equal("C-100N", job.pickData[0].Name);
            Assert.Equal(new[] { -3.25f, 41.5f, 0f }, new[] { job.placeData[1].Pos.Org.x, job.placeData[1].Pos.Org.y, job.placeData[1].Pos.Org.r });
            Assert.Equal(270f, job.placeData[0].Pos.Org.r);
        }

        [Fact]
        public void CoordinatesThatAreNotNumbersAreRefusedWithTheirMessage()
        {
            // The rows have no R column, which is why R maps to NONE. The second row's X value is
            // not a number.
            string file = TextFile("C1\t12.5\t40\tC-100N\nC2\tabc\t41.5\tC-100N\n");
            ImportThroughForm(file, 0, 4, 1, 2, 3, 0);
            Assert.Equal("X-Position 컬럼에 포맷 형식이 올바르지 않습니다.", CloseMessage());
            // The form stays open for another mapping; nothing was imported.
            Form import = WaitForm("ExcelImport");
            // Setting DialogResult on the modal form closes it.
            app.Ui(() => import.DialogResult = DialogResult.Cancel);
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => !import.Visible), 10000));
            // Still empty, as ImportThroughForm left it.
            Assert.Equal(string.Empty, app.Ui(() => Define.JobFileName));
        }

        [Fact]
        public void UnknownPartOpensUndefinedDataAndItsCancelStopsTheImport()
        {
            string file = TextFile("Q1\t1\t2\tNOT-IN-DB-7\n");
            ImportThroughForm(file, 0, 4, 1, 2, 3, 0);
            Form undefined = WaitForm("UndefinedData");
            Assert.Equal("Part : NOT-IN-DB-7", app.Ui(() => undefined.Controls.Find("lblPart", true).Single().Text));
            Assert.False(app.Ui(() => undefined.Controls.Find("btnOK", true).Single().Enabled), "OK before a package is chosen");
            app.Ui(() => ((Button)undefined.Controls.Find("btnCancel", true).Single()).PerformClick());
            Form import = WaitForm("ExcelImport");
            // UndefinedData must be gone before the import form is cancelled.
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => Application.OpenForms.Cast<Form>().All(f => f.GetType().Name != "UndefinedData")), 10000));
            app.Ui(() => import.DialogResult = DialogResult.Cancel);
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => !import.Visible), 10000));
            Assert.Equal(string.Empty, app.Ui(() => Define.JobFileName));
        }

        // Opens FILE IMPORT from the menu with no job open, picks the file in the file dialog and
        // maps the columns (0 = NONE, k = Fk) in the order Package, Part, LocID, X, Y, R; then OK.
        void ImportThroughForm(string file, params int[] map)
        {
            app.Ui(() =>
            {
                Define.JobFileName = string.Empty;
                Define.bSave = false;
            });
            // Posted with BeginInvoke so the test thread does not wait on a call that shows a
            // form; WaitForm then polls for it.
            app.Main.BeginInvoke(new Action(() => app.Main.SelectType("FILE IMPORT")));
            Form import = WaitForm("ExcelImport");
            import.BeginInvoke(new Action(() => ((Button)import.Controls.Find("btnFile", true).Single()).PerformClick()));

            Form dialog = WaitForm("DialogForm");
            dialog.BeginInvoke(new Action(() =>
            {
                Control[] all = Descendants(dialog);
                all.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // Replace drops the mnemonic ampersand, so a caption of "&Open" also matches.
                all.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Open").PerformClick();
            }));
            var grid = (DataGridView)app.Ui(() => import.Controls.Find("grdExcel", true).Single());
            // Rows appearing in the grid show that the file dialog closed and the file was read;
            // the columns are mapped only after that.
            Assert.True(NorteVelApp.WaitFor(() => app.Ui(() => grid.Rows.Count > 0), 20000), "file not loaded");
            app.Ui(() =>
            {
                // The order here must match the order of map: Package, Part, LocID, X, Y, R.
                string[] combos = { "cboPack", "cboPart", "cboLoc", "cboX", "cboY", "cboR" };
                for (int i = 0; i < combos.Length; i++)
                    ((ComboBox)import.Controls.Find(combos[i], true).Single()).SelectedIndex = map[i];
            });
            import.BeginInvoke(new Action(() => ((Button)import.Controls.Find("btnOK", true).Single()).PerformClick()));
        }

        void CreateBoard(string name, string width, string length)
        {
            Form create = WaitForm("CreatePCB");
            create.BeginInvoke(new Action(() =>
            {
                create.Controls.Find("txtName", true).Single().Text = name;
                create.Controls.Find("txtWidth", true).Single().Text = width;
                create.Controls.Find("txtLength", true).Single().Text = length;
                ((Button)create.Controls.Find("btnOK", true).Single()).PerformClick();
            }));
        }

        // The parts are put in the part database the way UndefinedData adds one, on the default package.
        void KnownParts(params string[] names)
        {
            app.Ui(() =>
            {
                // Runs before the inserts, even when every name is already known.
                Global.g_DB.SaveDefaultPackage();
                // HashSet.Add returns false for a name already seen, so repeated names are
                // skipped, within one call and across tests.
                foreach (string name in names.Where(s_Known.Add))
                {
                    var pick = new PickData { Name = name, PackageName = "NO_PACKAGE", PackType = "LEAD" };
                    Global.g_DB.ExecuteNonQeury(Global.g_DB.PartInsertQuery(pick, "LEAD"), Define.partDB);
                }
            });
        }

        string CloseMessage()
        {
            Form message = WaitForm("Message");
            string text = app.Ui(() => message.Controls.Find("lblMessage", true).Single().Text);
            message.BeginInvoke(new Action(() => ((Button)message.Controls.Find("btnOK", true).Single()).PerformClick()));
            return text;
        }

        Form WaitForm(string typeName)
        {
            Form found = null;
            // LastOrDefault takes the most recently opened visible form of that type.
            NorteVelApp.WaitFor(() => (found = app.Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == typeName))) != null, 20000);
            Assert.True(found != null, typeName + " did not open; open: " + app.Ui(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name))));
            return found;
        }

        static Control[] Descendants(Control c)
        {
            // Walks the tree depth first, each parent before its children. This lets the dialog's
            // controls be chosen by type and text instead of by Name.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x))).ToArray();
        }

        static string TextFile(string text)
        {
            // Every call writes to the same path and overwrites the previous text.
            string file = Path.Combine(TestPaths.TempDir(), "placements.txt");
            File.WriteAllText(file, text);
            return file;
        }

    }
}
