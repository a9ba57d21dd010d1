/*
 * Drives the device library's package editor end to end through xUnit facts, each seeding a
 * package database first. Most facts call OpenEditDevice inside Run and list On and Answer steps
 * that act on each form or message box as it appears, then check ReturnValue and the stored rows.
 * The On and Answer steps must follow the order in which the forms and messages open, or a step
 * would act on the wrong window. The private helpers read the list grid, invoke the grid's
 * cell-click handler, and read a non-public draw field by reflection, so the tests see what a user
 * would see.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using global::DeviceDll;
using Xunit;
using static Robotics.Tests.DeviceDll.FormDriver;

namespace Robotics.Tests.DeviceDll
{
    // The package editor as the main program calls it: new CDevice().OpenEditDevice(subgroup,
    // pack), then ReturnValue() for code, group and subgroup.
    public class DeviceEditorTests
    {
        private static string CurrentCode(Form editor)
        {
            var grid = Get<DataGridView>(editor, "dataGridView");
            // Gives null when the grid has no current row, for example when the list is empty, and
            // otherwise the code in the first column.
            return grid.CurrentRow == null ? null : grid.CurrentRow.Cells[0].Value.ToString();
        }

        // What the editor's draw data of that kind (leadInfo, BGAInfo) holds as body polygon.
        private static object BodyPolygon(Form editor, string drawData)
        {
            // Finds the non-public instance field by name on the editor, then reads the
            // BodyFolygon property from that field's runtime type, so it works for both leadInfo
            // and BGAInfo.
            object data = editor.GetType().GetField(drawData, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
            return data.GetType().GetProperty("BodyFolygon").GetValue(data);
        }

        private static void ClickRow(DataGridView grid, int row)
        {
            // OnCellClick is protected on DataGridView, so reflection is the way to raise
            // CellClick for column 0 of the given row without a mouse.
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        private static string[] Codes(Form editor)
        {
            // Returns the first-column codes in display order; the assertions compare ordered
            // arrays, so row order matters.
            return Get<DataGridView>(editor, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        [Fact]
        public void BrowsesToTheSubgroupAndPicksThePackage()
        {
            // Two packages share the SOP subgroup and one is in QFP, so the list can show that
            // only the requested subgroup is loaded.
            new PackageDb(PackageDb.Lead("SOP8", "Semiconductor", "SOP") + PackageDb.Lead("SOP14", "Semiconductor", "SOP") + PackageDb.Lead("QFP44", "Semiconductor", "QFP"));
            var device = new CDevice();
            bool picked = false;
            string node = null, shown = null;
            string[] listed = null;

            Run(() => picked = device.OpenEditDevice("SOP", "SOP14"),
                On<DeviceEditor>(f =>
                {
                    node = Get<TreeView>(f, "DeviceTree").SelectedNode.FullPath;
                    listed = Codes(f);
                    shown = CurrentCode(f);
                    Click(f, "btnOK");
                }));

            Assert.True(picked);
            // The tree path runs from the root node down to the subgroup passed as the first
            // argument.
            Assert.Equal("Package DB\\Semiconductor\\SOP", node);
            Assert.Equal(new[] { "SOP8", "SOP14" }, listed);
            // The second argument, SOP14, becomes the current row, not the first row SOP8.
            Assert.Equal("SOP14", shown);
            // ReturnValue yields code, group and subgroup in that order; the group comes from the
            // database, since only the subgroup was passed in.
            Assert.Equal(new object[] { "SOP14", "Semiconductor", "SOP" }, device.ReturnValue().ToArray());

            // Cancel gives false and an empty list.
            var other = new CDevice();
            bool result = true;
            // With btnCancel, OpenEditDevice returns false and ReturnValue holds no entries.
            Run(() => result = other.OpenEditDevice("SOP", "SOP8"), On<DeviceEditor>(f => Click(f, "btnCancel")));
            Assert.False(result);
            Assert.Empty(other.ReturnValue());
        }

        [Fact]
        public void FilterNarrowsTheGroupListAlsoAfterARowClick()
        {
            // Four lead packages in two groups plus one BGA row, so the root node lists packages
            // from more than one table.
            new PackageDb(PackageDb.Lead("SOP8", "Semiconductor", "SOP") + PackageDb.Lead("SOP14", "Semiconductor", "SOP") + PackageDb.Lead("QFP44", "Semiconductor", "QFP") + PackageDb.Lead("R1608", "Chip", "Square Chip Resistors") +
                "INSERT INTO [BGA](CODE, [GROUP], SUBGROUP, SizeX, SizeY, XCount, YCount, Diameter, MissingBall, XPitch, YPitch) VALUES('BGAX', 'BGA', 'Regular BGA', 8, 8, 3, 3, 0.4, 0, 0.8, 0.8);\n");
            string[] group = null, filtered = null, all = null;
            object leadDrawn = null, bgaDrawn = null;

            Run(() => new CDevice().OpenEditDevice("SOP", ""),
                On<DeviceEditor>(f =>
                {
                    var tree = Get<TreeView>(f, "DeviceTree");
                    // Selecting a group node lists the packages of all its subgroups, here SOP8,
                    // SOP14 and QFP44.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Semiconductor");
                    group = Codes(f);
                    // A click on a row draws its package; the filter that follows still lists the group.
                    var grid = Get<DataGridView>(f, "dataGridView");
                    // Row 2 is QFP44; after this click the filter must still search the whole
                    // group and not just QFP.
                    ClickRow(grid, 2);
                    Type(f, "txtFilter", "SOP");
                    filtered = Codes(f);
                    tree.SelectedNode = tree.Nodes[0];
                    // At the root the filter "1" keeps every code containing "1": SOP14 and R1608
                    // match, while SOP8, QFP44 and BGAX do not.
                    Type(f, "txtFilter", "1");
                    all = Codes(f);
                    // At the root, a lead row and then a BGA row: only the BGA stays drawn.
                    Type(f, "txtFilter", "");
                    // Each index is looked up in a freshly read list, so a change in row order
                    // cannot make the click hit the wrong package.
                    foreach (string code in new[] { "SOP8", "BGAX" })
                        ClickRow(grid, System.Array.IndexOf(Codes(f), code));
                    // After a lead click and then a BGA click, the lead draw data has no body
                    // polygon and the BGA draw data has one.
                    leadDrawn = BodyPolygon(f, "leadInfo");
                    bgaDrawn = BodyPolygon(f, "BGAInfo");
                    Click(f, "btnCancel");
                }));

            Assert.Equal(new[] { "SOP8", "SOP14", "QFP44" }, group);
            Assert.Equal(new[] { "SOP8", "SOP14" }, filtered);
            Assert.Equal(new[] { "SOP14", "R1608" }, all);
            Assert.Null(leadDrawn);
            Assert.NotNull(bgaDrawn);
        }

        [Fact]
        public void AddsThenModifiesALeadPackage()
        {
            // Starts from an empty database, so the added package is the only LEAD row.
            var db = new PackageDb();
            var device = new CDevice();
            object loadedSizeX = null;

            // Opened at the QFP subgroup with no code; btnNewPackage opens a PackageInfo form for
            // a new lead package.
            Run(() => device.OpenEditDevice("QFP", ""),
                On<DeviceEditor>(f => Click(f, "btnNewPackage")),
                On<PackageInfo>(f =>
                {
                    Type(f, "txtPackName", "QFP100");
                    Setting(f, "Size X (mm)", "14");
                    Setting(f, "Polarity", true);
                    // The third row of the lead grid is the value the query below reads back as
                    // TopCount 25.
                    Get<DataGridView>(f, "dgvLead").Rows[2].Cells[0].Value = "25";
                    Click(f, "btnEdit");
                }),
                On<DeviceEditor>(f => Click(f, "btnModify")),
                On<PackageInfo>(f =>
                {
                    // The two-argument Setting reads a value back; after btnModify it must hold
                    // the 14 saved by the first edit.
                    loadedSizeX = Setting(f, "Size X (mm)");
                    Setting(f, "Size Y (mm)", "20.5");
                    Click(f, "btnEdit");
                }),
                On<DeviceEditor>(f => Click(f, "btnOK")));

            Assert.Equal("14", loadedSizeX);
            Assert.Equal(new object[] { "QFP100", "Semiconductor", "QFP" }, device.ReturnValue().ToArray());
            // Size X entered as "14" reads back as "14.0" and Polarity true as 1; Inspect is not
            // set here, so its value comes from the editor.
            Assert.Equal("Semiconductor|QFP|14.0|20.5|25|1|2", db.Sqlite("SELECT [GROUP], SUBGROUP, SizeX, SizeY, TopCount, Polarity, Inspect FROM [LEAD] WHERE CODE = 'QFP100';"));
        }

        [Fact]
        public void AddsABgaWithItsBallMapThenModifiesIt()
        {
            var db = new PackageDb();
            var device = new CDevice();
            string loadedLength = null;

            // A 3 by 2 ball grid gives two lines of three digits in MissingBallInfo.
            Run(() => device.OpenEditDevice("Regular BGA", ""),
                On<DeviceEditor>(f => Click(f, "btnNewPackage")),
                On<BGAPackageInfo>(f =>
                {
                    Type(f, "txtPackName", "BGA6");
                    Type(f, "txtPackLength", "8");
                    Type(f, "txtCol", "3");
                    Type(f, "txtRow", "2");
                    Type(f, "txtXPitch", "0.8");
                    Type(f, "txtYPitch", "0.8");
                    Type(f, "txtDiameter", "0.4");
                    var tabs = Get<TabControl>(f, "TabCtrlPackage");
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Name == "TabCtrlBalls");
                    // Missing balls are switched on before btnEditBall, so the map edited in
                    // EditBallGird is saved with the package.
                    Get<CheckBox>(f, "chkMissBall").Checked = true;
                    Click(f, "btnEditBall");
                }),
                On<EditBallGird>(f =>
                {
                    // Unchecking row 0, cell 1 turns the first map line from 111 into 101, as the
                    // final query shows.
                    Get<DataGridView>(f, "dgvBall").Rows[0].Cells[1].Value = false;
                    Click(f, "btnOK");
                }),
                On<BGAPackageInfo>(f => Click(f, "btnEdit")),
                On<DeviceEditor>(f => Click(f, "btnModify")),
                On<BGAPackageInfo>(f =>
                {
                    loadedLength = Get<TextBox>(f, "txtPackLength").Text;
                    // The width is the only change on modify; the length of 8 and the ball map
                    // must survive this second save.
                    Type(f, "txtPackWidth", "9");
                    Click(f, "btnEdit");
                }),
                On<DeviceEditor>(f => Click(f, "btnOK")));

            Assert.Equal("8", loadedLength);
            Assert.Equal(new object[] { "BGA6", "BGA", "Regular BGA" }, device.ReturnValue().ToArray());
            // The edited map survives both saves.
            Assert.Equal("8.0|9.0|3|2|1|1|101\n111", db.Sqlite("SELECT SizeX, SizeY, XCount, YCount, GridType, MissingBall, MissingBallInfo FROM [BGA] WHERE CODE = 'BGA6';"));
        }

        [Fact]
        public void AddsThenModifiesAnOddShapePackage()
        {
            var db = new PackageDb();
            var device = new CDevice();
            object loadedCount = null;

            Run(() => device.OpenEditDevice("Odd Shape", ""),
                On<DeviceEditor>(f => Click(f, "btnNewPackage")),
                On<ODDPackageInfo>(f =>
                {
                    Type(f, "txtPackName", "RELAY");
                    Setting(f, "Size X (mm)", "12");
                    var leads = Get<DataGridView>(f, "dgvLead");
                    // Cells are addressed by column name; row 0 holds the group and count columns,
                    // and row 3 holds Pitch1_2.
                    leads.Rows[0].Cells["GroupCount"].Value = "2";
                    leads.Rows[0].Cells["Count2"].Value = "3";
                    leads.Rows[3].Cells["Pitch1_2"].Value = "2.5";
                    Click(f, "btnEdit");
                }),
                On<DeviceEditor>(f => Click(f, "btnModify")),
                On<ODDPackageInfo>(f =>
                {
                    // The reloaded count is compared with the integer 3, so the form puts back a
                    // number, not the typed text "3".
                    loadedCount = Get<DataGridView>(f, "dgvLead").Rows[0].Cells["Count2"].Value;
                    Setting(f, "Size Y (mm)", "6");
                    Click(f, "btnEdit");
                }),
                On<DeviceEditor>(f => Click(f, "btnOK")));

            Assert.Equal(3, loadedCount);
            // Odd shape packages come back with "Odd Shape" as both group and subgroup.
            Assert.Equal(new object[] { "RELAY", "Odd Shape", "Odd Shape" }, device.ReturnValue().ToArray());
            // LeadType is not set by the test, so "Gull" is the value the editor stores on its
            // own.
            Assert.Equal("12.0|6.0|2|3|2.5|Gull", db.Sqlite("SELECT SizeX, SizeY, LGroupCount, LCount2, BPitch1_2, LeadType FROM [ODD] WHERE CODE = 'RELAY';"));
        }

        [Fact]
        public void DeletesOnlyWhenTheQuestionIsAnsweredOk()
        {
            // One package of each kind, so btnDelete is checked on the LEAD, BGA and ODD tables.
            var db = new PackageDb(PackageDb.Lead("SOP8", "Semiconductor", "SOP") + PackageDb.Lead("SOP14", "Semiconductor", "SOP") +
                "INSERT INTO [BGA](CODE, [GROUP], SUBGROUP, SizeX, SizeY, XCount, YCount, Diameter, MissingBall, MissingBallInfo, XPitch, YPitch) VALUES('BGA1', 'BGA', 'Checker BGA', 5, 5, 2, 2, 0.3, 0, '', 1, 1);\n" +
                "INSERT INTO [ODD](CODE, [GROUP], SUBGROUP, SizeX, SizeY) VALUES('ODD1', 'Odd Shape', 'Odd Shape', 5, 5);\n");
            var question = new List<string>();
            string[] left = null;

            // The first delete is answered Cancel and keeps SOP8; the second, answered OK, removes
            // the current row SOP8.
            Run(() => new CDevice().OpenEditDevice("SOP", "SOP8"),
                On<DeviceEditor>(f => Click(f, "btnDelete")),
                Answer("Cancel", question),
                On<DeviceEditor>(f => Click(f, "btnDelete")),
                Answer("OK"),
                On<DeviceEditor>(f =>
                {
                    left = Codes(f);
                    // Selecting the root lists BGA1 and ODD1, which are in other groups, so they
                    // can be made current and deleted.
                    Get<TreeView>(f, "DeviceTree").SelectedNode = Get<TreeView>(f, "DeviceTree").Nodes[0];
                    var grid = Get<DataGridView>(f, "dataGridView");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "BGA1").Cells[0];
                    Click(f, "btnDelete");
                }),
                Answer("OK"),
                On<DeviceEditor>(f =>
                {
                    var grid = Get<DataGridView>(f, "dataGridView");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "ODD1").Cells[0];
                    Click(f, "btnDelete");
                }),
                Answer("OK"),
                On<DeviceEditor>(f => Click(f, "btnCancel")));

            // Only the first Answer records its text, so exactly one question is captured.
            Assert.Contains("정말로 삭제하시겠습니까?", question.Single());
            Assert.Equal(new[] { "SOP14" }, left);
            // The three SELECTs come back joined, and only SOP14 remains across all three tables.
            Assert.Equal("SOP14", db.Sqlite("SELECT CODE FROM [LEAD]; SELECT CODE FROM [BGA]; SELECT CODE FROM [ODD];"));
        }

        [Fact]
        public void EditorsOfAPackageThatIsNotThereSayItAndCancel()
        {
            new PackageDb();
            var said = new List<string>();
            var results = new List<DialogResult>();

            Run(() =>
                {
                    // Each form is only constructed, with the code "NONE" that is not in the
                    // database; the constructor shows a message and sets DialogResult to Cancel,
                    // so one Answer step is needed per constructor.
                    results.Add(new PackageInfo("Lead", "Semiconductor", "SOP", "NONE", false).DialogResult);
                    results.Add(new BGAPackageInfo("BGA", "BGA", "Regular BGA", "NONE", false).DialogResult);
                    results.Add(new ODDPackageInfo("ODD", "Odd Shape", "Odd Shape", "NONE", false).DialogResult);
                },
                Answer("OK", said), Answer("OK", said), Answer("OK", said));

            Assert.All(said, s => Assert.Contains("데이터가 없습니다.", s));
            Assert.Equal(new[] { DialogResult.Cancel, DialogResult.Cancel, DialogResult.Cancel }, results.ToArray());
        }

        [Fact]
        public void RefusesToSaveAnEmptyNameOrABadNumber()
        {
            var db = new PackageDb();
            var said = new List<string>();

            Run(() => new CDevice().OpenEditDevice("Regular BGA", ""),
                On<DeviceEditor>(f => Click(f, "btnNewPackage")),
                On<BGAPackageInfo>(f =>
                {
                    Type(f, "txtPackName", "BGA9");
                    // "8,x" does not parse as a number, which gives "Length Data is incorrect" and
                    // keeps the form open for another try.
                    Type(f, "txtPackLength", "8,x");
                    Click(f, "btnEdit");
                }),
                Answer("OK", said),
                On<BGAPackageInfo>(f =>
                {
                    Type(f, "txtPackLength", "8");
                    // Putting "x" into the first pick item's second column gives the speed, time
                    // or auto teach message even though the length is now valid.
                    Get<ListView>(f, "listViewPick").Items[0].SubItems[1].Text = "x";
                    Click(f, "btnEdit");
                }),
                Answer("OK", said),
                On<BGAPackageInfo>(f => Click(f, "btnCancel")),
                On<DeviceEditor>(f =>
                {
                    var tree = Get<TreeView>(f, "DeviceTree");
                    // The first subgroup under Chip opens a PackageInfo form, so lead packages go
                    // through the same checks.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Chip").Nodes[0];
                    Click(f, "btnNewPackage");
                }),
                On<PackageInfo>(f => Click(f, "btnEdit")),
                Answer("OK", said),
                On<PackageInfo>(f =>
                {
                    Type(f, "txtPackName", "R1608");
                    // "1.6mm" has a unit suffix, so Size X is refused.
                    Setting(f, "Size X (mm)", "1.6mm");
                    Click(f, "btnEdit");
                }),
                Answer("OK", said),
                On<PackageInfo>(f => Click(f, "btnCancel")),
                On<DeviceEditor>(f => Click(f, "btnCancel")));

            Assert.Equal(new[] { "Length Data is incorrect", "Speed, time or auto teach value is incorrect", "PackageName is Empty", "Size X (mm) is incorrect" }, said.ToArray());
            // Every attempt was refused or cancelled, so neither table has rows and the query
            // returns an empty string.
            Assert.Equal("", db.Sqlite("SELECT CODE FROM [LEAD]; SELECT CODE FROM [BGA];"));
        }
    }
}
