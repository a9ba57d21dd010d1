/*
 * Shows the loaded job's board summary, pick list and placement list in three grids. Each Bind
 * method clears its grid, adds one row per entry from Global.g_JobData, then adds the trailing
 * blank row and makes a requested row current. Buttons, keys, double-clicks and the pick context
 * menu open modal editors or change pickData and placeData directly, set Define.bSave, rebind the
 * affected grid and raise events so the host can redraw. Placement deletion and addition are left
 * to the listeners, and this control only rebinds afterwards. ShowTab wraps its own tab changes in
 * tabByCode so they never reach OnTabClickEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Grids of the edit screen: the board summary (grdPCB), the pick list (grdPick) and the
    /// placement list (grdPlace). Every grid ends with one blank row; double-clicking it adds a part
    /// or a placement, and UCPEdit ignores clicks on it. The buttons open the part, feeder, tray,
    /// mark, nozzle and block editors and raise the events UCPEdit redraws on.
    /// </summary>
    public partial class UCGrid : UserControl
    {
        public delegate void OnClickEventHandler(object sender, EventArgs e);
        public delegate void KeyEventHandler(object sender, KeyEventArgs e);
        /// <summary>
        /// index is the zero-based row the user confirmed; DeletePlace does not remove the entry
        /// itself, so the listener must shrink placeData and PlaceNo.
        /// </summary>
        public delegate void PlaceDeleteClickEvent(object sender, EventArgs e, int index);
        public delegate void PickDeleteClickEvent(object sender, EventArgs e);
        public delegate void PlaceAddDoubleClickEvent(object sender, DataGridViewCellEventArgs e);
        /// <summary>
        /// X and Y are the same offsets btnMove_Click has just added to every placement.
        /// </summary>
        public delegate void MovePlacePositionClickEvent(object sender, EventArgs e, float X, float Y);
        public delegate void EditMarkEventHandler();

        public event OnClickEventHandler OnTabClickEvent;
        public event OnClickEventHandler OnGridClickEvent;
        public event KeyEventHandler OnGridKeyDownEvent;
        public event OnClickEventHandler OptClickEvent;
        public event PlaceDeleteClickEvent PlaceDeleteEvent;
        /// <summary>
        /// Also raised through RaisePickChanged after a part is added or a feeder edited, so
        /// listeners should treat it as "pick list changed", not only as a deletion.
        /// </summary>
        public event PickDeleteClickEvent PickDeleteEvent;
        public event OnClickEventHandler DataViewClickEvent;
        public event OnClickEventHandler ArrayClickEvent;
        public event PlaceAddDoubleClickEvent PlaceAddEvent;
        public event MovePlacePositionClickEvent MovePlacePositionEvent;
        public event EditMarkEventHandler EditMarkEvent;
        public event OnClickEventHandler OnRotationEvent;

        /// <summary>
        /// True while the code itself switches tabs: only a tab the user clicks raises
        /// OnTabClickEvent, which drops the board picture's selection.
        /// </summary>
        private bool tabByCode;

        public UCGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting SelectedTab raises SelectedIndexChanged before it returns, so the flag must be
        /// set before and cleared after; if the page is already selected no event fires.
        /// </summary>
        private void ShowTab(TabPage page)
        {
            tabByCode = true;
            tabGrid.SelectedTab = page;
            tabByCode = false;
        }

        #region Bind
        /// <summary>
        /// Rows: PCB, Origin, Fiducial and Block with their counts in column 0. type selects the
        /// row ("PCB", "ORIGIN", "FID"); any other value leaves the first row current.
        /// </summary>
        public void BindPCBData(string type)
        {
            // Rows are cleared before the null check, so with no job the grid is left fully empty,
            // without even the blank row.
            grdPCB.Rows.Clear();
            if (Global.g_JobData == null)
            {
                return;
            }
            // board is 1 only when both dimensions are positive; Width 200 with Length 0 gives 0
            // in column 0 of both the PCB and Origin rows.
            int board = (Global.g_JobData.pcbData.Width > 0 && Global.g_JobData.pcbData.Length > 0) ? 1 : 0;
            grdPCB.Rows.Add(board, "PCB", Global.g_JobData.pcbData.Width + " x " + Global.g_JobData.pcbData.Length);
            grdPCB.Rows.Add(board, "Origin", Global.g_JobData.pcbData.PCBOrg.x + ", " + Global.g_JobData.pcbData.PCBOrg.y);
            // The fiducial count comes from Global.g_ArFiducialInfo, not from the job data.
            grdPCB.Rows.Add(Global.g_ArFiducialInfo.Count, "Fiducial", "");
            grdPCB.Rows.Add(Global.g_JobData.options.BlockNo, "Block", Global.g_JobData.pcbData.BlkRowNo + " x " + Global.g_JobData.pcbData.BlkColNo);
            // This blank row is the one excluded everywhere below by using Rows.Count - 1.
            grdPCB.Rows.Add();

            int row = 0;
            switch (type)
            {
                case "ORIGIN":
                    row = 1;
                    break;
                case "FID":
                    row = 2;
                    break;
            }
            // For example "FID" gives row 2, the Fiducial row; "" gives row 0.
            SelectRow(grdPCB, row);
        }

        public void BindPickData(int index)
        {
            grdPick.Rows.Clear();
            if (Global.g_JobData == null)
            {
                return;
            }
            // Only the first PickNo entries are shown; slots beyond it may hold the blank entries
            // DeletePick leaves behind.
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData pick = Global.g_JobData.pickData[i];
                // A NozzleID outside Define.NozzleType shows an empty cell instead of throwing,
                // for example -1 or a value equal to the array length.
                string nozzle = (pick.NozzleID >= 0 && pick.NozzleID < Define.NozzleType.Length) ? Define.NozzleType[pick.NozzleID] : "";
                // Column 0 is 1-based while the grid row index is 0-based, so grid row i always
                // shows pickData[i].
                grdPick.Rows.Add(i + 1, pick.Name, pick.PackageName, pick.FeederNo, pick.FeederType, nozzle, pick.Use == 1 ? "Y" : "N");
            }
            grdPick.Rows.Add();
            SelectRow(grdPick, index);
        }

        public void BindPlaceData(int index)
        {
            grdPlace.Rows.Clear();
            if (Global.g_JobData == null)
            {
                return;
            }
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                PlaceData place = Global.g_JobData.placeData[i];
                // The R column shows Pos.Org.r; ChangeAngle later overwrites only this displayed
                // cell.
                grdPlace.Rows.Add(i + 1, place.LocID, place.Name, place.Pos.Org.x, place.Pos.Org.y, place.Pos.Org.r, place.Step, place.Pos.exe == 1 ? "Y" : "N");
            }
            grdPlace.Rows.Add();
            SelectRow(grdPlace, index);
        }

        /// <summary>
        /// Rebinding all three grids moves every selection back to row 0.
        /// </summary>
        public void RefreshGrid()
        {
            BindPCBData("");
            BindPickData(0);
            BindPlaceData(0);
        }

        /// <summary>
        /// Unlike a bind, this leaves no blank row, so adding by double-click is impossible until
        /// the next bind.
        /// </summary>
        public void ClearGrid()
        {
            grdPCB.Rows.Clear();
            grdPick.Rows.Clear();
            grdPlace.Rows.Clear();
        }

        /// <summary>
        /// With four data rows plus the blank row, valid indexes are 0 to 3; -1 or 4 returns at
        /// once and leaves the current cell wherever the grid put it.
        /// </summary>
        private void SelectRow(DataGridView grid, int index)
        {
            // The blank last row is never made current.
            if (index < 0 || index >= grid.Rows.Count - 1)
            {
                return;
            }
            grid.CurrentCell = grid.Rows[index].Cells[0];
        }
        #endregion

        #region Current cell
        public void PickCurrentCell(int index)
        {
            ShowTab(tabPick);
            // A row count that differs from PickNo means the job changed since the last bind, so
            // the list is rebuilt, and the rebuild also selects the row.
            if (grdPick.Rows.Count - 1 != Global.g_JobData.options.PickNo)
            {
                BindPickData(index);
                return;
            }
            SelectRow(grdPick, index);
        }

        public void PlaceCurrentCell(int index)
        {
            ShowTab(tabPlace);
            // Same check as for picks: a stale placement list is rebuilt before selecting.
            if (grdPlace.Rows.Count - 1 != Global.g_JobData.options.PlaceNo)
            {
                BindPlaceData(index);
                return;
            }
            SelectRow(grdPlace, index);
        }

        public void ChangeAngle(int index, int angle)
        {
            // Only the displayed value changes; placeData is not touched here. Out-of-range
            // indexes and the blank row are ignored.
            if (index >= 0 && index < grdPlace.Rows.Count - 1)
            {
                grdPlace.Rows[index].Cells[colR.Index].Value = angle;
            }
        }

        /// <summary>
        /// During a run the placement list is the one that follows the machine.
        /// </summary>
        public void SelectRunTab()
        {
            ShowTab(tabPlace);
        }
        #endregion

        #region Print
        /// <summary>
        /// CPrint disposes the grid it is given, so it prints a copy of the pick or place grid.
        /// </summary>
        public void Print(bool pick)
        {
            DataGridView source = pick ? grdPick : grdPlace;
            DataGridView copy = new DataGridView();
            // Without this the copy would get an extra new-row line that would be printed.
            copy.AllowUserToAddRows = false;
            foreach (DataGridViewColumn col in source.Columns)
            {
                // CPrint draws headers in the column's InheritedStyle, which under Mono lacks the
                // grid's default font and colour: the column gets them under its own style.
                DataGridViewColumn column = (DataGridViewColumn)col.Clone();
                column.DefaultCellStyle = copy.DefaultCellStyle.Clone();
                column.DefaultCellStyle.ApplyStyle(col.DefaultCellStyle);
                copy.Columns.Add(column);
            }
            // Stops before the blank row, so only real entries are printed.
            for (int i = 0; i < source.Rows.Count - 1; i++)
            {
                object[] values = new object[source.Columns.Count];
                for (int j = 0; j < values.Length; j++)
                {
                    // Cloned columns keep the source order, so cell j of the source row fills
                    // column j of the copy.
                    values[j] = source.Rows[i].Cells[j].Value;
                }
                copy.Rows.Add(values);
            }

            CPrint print = new CPrint(copy, pick ? "Pick Data" : "Place Data");
            print.PrintForm();
            // The copy is disposed only after CPrint has finished with it.
            print.Dispose();
            copy.Dispose();
        }
        #endregion

        #region Grid events
        private void tabGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnTabClickEvent != null && !tabByCode)
            {
                OnTabClickEvent(sender, e);
            }
        }

        private void grd_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports RowIndex -1 and is dropped; the blank row still passes
            // through.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (OnGridClickEvent != null)
            {
                OnGridClickEvent(sender, e);
            }
        }

        private void grdPick_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Double-clicking the blank row adds a part; any other row opens the feeder editor for
            // that pick's FeederNo.
            if (e.RowIndex == grdPick.Rows.Count - 1)
            {
                AddPart();
            }
            else
            {
                EditFeeder(e.RowIndex);
            }
        }

        private void grdPlace_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the blank row reacts; double-clicks on existing placements do nothing.
            if (e.RowIndex < 0 || e.RowIndex != grdPlace.Rows.Count - 1)
            {
                return;
            }
            if (Global.g_PCB == null)
            {
                Global.MessageOpen(GlobalLocalization.GetString("Job.NoOpen"), Define.M_ERROR);
                return;
            }
            // The snapshot shows whether the listener really added a placement; if PlaceNo grows
            // from 10 to 11 the list is rebuilt with row 10, the new one, current, and a cancelled
            // add leaves the grid untouched.
            int count = Global.g_JobData.options.PlaceNo;
            if (PlaceAddEvent != null)
            {
                PlaceAddEvent(sender, e);
            }
            if (Global.g_JobData.options.PlaceNo != count)
            {
                BindPlaceData(Global.g_JobData.options.PlaceNo - 1);
            }
        }

        private void grdPick_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete is handled here and is never forwarded to OnGridKeyDownEvent.
                DeletePick();
                return;
            }
            // Insert adds a part; the listener then rebinds the pick list. Other keys only move
            // the current cell, so they are not passed on (a rebind would reset it).
            if (e.KeyCode == Keys.Insert)
            {
                AddPart();
                if (OnGridKeyDownEvent != null)
                {
                    OnGridKeyDownEvent(sender, e);
                }
            }
        }

        private void grdPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // The placement grid reacts only to Delete; other keys just move the current cell.
            if (e.KeyCode == Keys.Delete)
            {
                DeletePlace();
            }
        }

        private void grdPick_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-click over a data row opens the menu; header, blank row and empty space
            // are ignored.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            DataGridView.HitTestInfo hit = grdPick.HitTest(e.X, e.Y);
            if (hit.RowIndex < 0 || hit.RowIndex >= grdPick.Rows.Count - 1)
            {
                return;
            }
            // The clicked row is made current first because the menu handlers read CurrentRow, so
            // they act on the row under the mouse.
            grdPick.CurrentCell = grdPick.Rows[hit.RowIndex].Cells[0];
            menuPick.Show(grdPick, e.Location);
        }
        #endregion

        #region Editors
        private int CurrentRow(DataGridView grid)
        {
            // -1 covers both no current cell and the blank row, and every caller reads -1 as
            // "nothing selected".
            if (grid.CurrentCell == null || grid.CurrentCell.RowIndex >= grid.Rows.Count - 1)
            {
                return -1;
            }
            return grid.CurrentCell.RowIndex;
        }

        /// <summary>
        /// PartSearch appends the chosen part to pickData itself and returns OK when it did.
        /// </summary>
        private void AddPart()
        {
            PartSearch search = new PartSearch();
            if (search.ShowDialog() == DialogResult.OK)
            {
                // The new part is the last entry: with 3 parts before and 4 after, row 3 becomes
                // current.
                BindPickData(Global.g_JobData.options.PickNo - 1);
                RaisePickChanged();
            }
            search.Dispose();
        }

        private void EditFeeder(int index)
        {
            // Reached with -1 when the feeder button is pressed with no pick row selected.
            if (index < 0)
            {
                Global.MessageOpen(GlobalLocalization.GetString("PartData.Select"), Define.M_ERROR);
                return;
            }
            EditFeederData feeder = new EditFeederData();
            feeder.Init(Global.g_JobData.pickData[index].FeederNo);
            feeder.ShowDialog();
            feeder.Dispose();
            // The dialog result is not checked, so the list is rebuilt and listeners notified even
            // after a cancel.
            BindPickData(index);
            RaisePickChanged();
        }

        /// <summary>
        /// A pick whose tray name is set opens its tray; otherwise a new tray is added.
        /// </summary>
        private void EditTrayData()
        {
            EditTray tray = new EditTray();
            int index = CurrentRow(grdPick);
            // An existing tray is looked up only while the pick tab is showing; from another tab a
            // new tray is always started.
            if (tabGrid.SelectedTab == tabPick && index >= 0 && Global.g_JobData.pickData[index].TrayName != string.Empty)
            {
                tray.EditTrayData(Global.g_JobData.pickData[index].TrayName);
            }
            else
            {
                tray.AddTrayData();
            }
            // A Cancel result set by the preceding EditTrayData or AddTrayData call skips showing
            // the dialog at all.
            if (tray.DialogResult != DialogResult.Cancel)
            {
                tray.ShowDialog();
            }
            tray.Dispose();
        }

        private void DeletePick()
        {
            int index = CurrentRow(grdPick);
            if (index < 0)
            {
                Global.MessageOpen(GlobalLocalization.GetString("PartData.Select"), Define.M_ERROR);
                return;
            }
            string name = Global.g_JobData.pickData[index].Name;
            if (!Global.MessageOpen("Delete \"" + name + "\" from the pick list?", Define.M_YESNO))
            {
                return;
            }

            // Later entries shift down one slot (Index stays the position) and the freed last slot
            // gets a blank entry.
            int count = Global.g_JobData.options.PickNo;
            // Example: PickNo 4, deleting index 1 moves entries 2 and 3 into slots 1 and 2 with
            // Index 1 and 2, puts a new PickData in slot 3 and leaves PickNo at 3.
            for (int i = index; i < count - 1; i++)
            {
                Global.g_JobData.pickData[i] = Global.g_JobData.pickData[i + 1];
                Global.g_JobData.pickData[i].Index = i;
            }
            Global.g_JobData.pickData[count - 1] = new PickData();
            Global.g_JobData.options.PickNo--;
            Define.bSave = true;

            // Selects the row above the deleted one, or row 0 when the first row was deleted.
            BindPickData(Math.Max(index - 1, 0));
            if (PickDeleteEvent != null)
            {
                PickDeleteEvent(this, EventArgs.Empty);
            }
        }

        private void DeletePlace()
        {
            int index = CurrentRow(grdPlace);
            if (index < 0)
            {
                // Unlike DeletePick, nothing selected returns without a message.
                return;
            }
            if (!Global.MessageOpen("Delete placement " + (index + 1) + "?", Define.M_YESNO))
            {
                return;
            }
            if (PlaceDeleteEvent != null)
            {
                PlaceDeleteEvent(this, EventArgs.Empty, index);
            }
            // Set even when no listener is attached, although then placeData itself is unchanged.
            Define.bSave = true;
            BindPlaceData(Math.Max(index - 1, 0));
        }

        /// <summary>
        /// Shares PickDeleteEvent so a single listener handles every change to the pick list.
        /// </summary>
        private void RaisePickChanged()
        {
            if (PickDeleteEvent != null)
            {
                PickDeleteEvent(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Buttons
        private void btnPart_Click(object sender, EventArgs e)
        {
            ShowTab(tabPick);
            AddPart();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // On the PCB tab the button does nothing.
            if (tabGrid.SelectedTab == tabPick)
            {
                DeletePick();
            }
            else if (tabGrid.SelectedTab == tabPlace)
            {
                DeletePlace();
            }
        }

        private void btnFeeder_Click(object sender, EventArgs e)
        {
            // With no pick row selected this passes -1, and EditFeeder shows the select message.
            EditFeeder(CurrentRow(grdPick));
        }

        private void btnTray_Click(object sender, EventArgs e)
        {
            EditTrayData();
        }

        private void btnMark_Click(object sender, EventArgs e)
        {
            EditMark mark = new EditMark();
            // Global.g_EditMark refers to the dialog only while it is open and is cleared before
            // disposal.
            Global.g_EditMark = mark;
            mark.ShowDialog();
            Global.g_EditMark = null;
            mark.Dispose();
            if (EditMarkEvent != null)
            {
                EditMarkEvent();
            }
            // Rebinding with "FID" leaves the Fiducial row current so its refreshed count is in
            // view.
            BindPCBData("FID");
        }

        private void btnNozzle_Click(object sender, EventArgs e)
        {
            NozzleInfo nozzle = new NozzleInfo();
            nozzle.ShowDialog();
            nozzle.Dispose();
            // Nozzle names may have changed, so the pick list is rebuilt keeping the current row.
            BindPickData(CurrentRow(grdPick));
        }

        private void btnArray_Click(object sender, EventArgs e)
        {
            BlockOriginTeach block = new BlockOriginTeach();
            if (block.ShowDialog() == DialogResult.OK)
            {
                // The block chosen in the dialog indexes BlkInfo; origin and angle are written
                // only on OK, but the rebind and ArrayClickEvent follow either way.
                Global.g_JobData.pcbData.BlkInfo[block.blockNo].Org.x = block.resultX;
                Global.g_JobData.pcbData.BlkInfo[block.blockNo].Org.y = block.resultY;
                Global.g_JobData.pcbData.BlkInfo[block.blockNo].Org.r = block.angle;
                Define.bSave = true;
            }
            block.Dispose();
            BindPCBData("");
            if (ArrayClickEvent != null)
            {
                ArrayClickEvent(sender, e);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (DataViewClickEvent != null)
            {
                DataViewClickEvent(sender, e);
            }
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            if (Global.g_PCB == null)
            {
                Global.MessageOpen(GlobalLocalization.GetString("Job.NoOpen"), Define.M_ERROR);
                return;
            }
            if (OnRotationEvent != null)
            {
                OnRotationEvent(sender, e);
            }
            // The rebind runs after the listener, so the grids show the rotated data but lose
            // their selections.
            RefreshGrid();
        }

        private void btnOpt_Click(object sender, EventArgs e)
        {
            // This check uses the job file name, where the other buttons check Global.g_PCB.
            if (Define.JobFileName == string.Empty)
            {
                Global.MessageOpen(GlobalLocalization.GetString("Job.NoOpen"), Define.M_ERROR);
                return;
            }
            if (OptClickEvent != null)
            {
                OptClickEvent(sender, e);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shifts every placement by the X and Y offsets typed beside the button.
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            float x, y;
            // Parsing follows the current culture; with X "1.5" and Y "-2" a placement at (10, 20)
            // moves to (11.5, 18).
            if (!float.TryParse(txtMoveX.Text, out x) || !float.TryParse(txtMoveY.Text, out y))
            {
                Global.MessageOpen("X and Y must be numbers.", Define.M_ERROR);
                return;
            }
            if (Global.g_PCB == null || Global.g_JobData.options.PlaceNo == 0)
            {
                // With no board or no placements the method returns without a message, even though
                // the offsets were valid.
                return;
            }
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                Global.g_JobData.placeData[i].Pos.Org.x += x;
                Global.g_JobData.placeData[i].Pos.Org.y += y;
            }
            Define.bSave = true;
            if (MovePlacePositionEvent != null)
            {
                MovePlacePositionEvent(sender, e, x, y);
            }
            BindPlaceData(0);
        }

        private void menuPickTeach_Click(object sender, EventArgs e)
        {
            int index = CurrentRow(grdPick);
            // When CheckConnection returns false, nothing opens here.
            if (index < 0 || !Global.CheckConnection())
            {
                return;
            }
            // Global.g_PickPIC holds the dialog only while it is open and is cleared after
            // disposal.
            Global.g_PickPIC = new PickPIC(index);
            Global.g_PickPIC.ShowDialog();
            Global.g_PickPIC.Dispose();
            Global.g_PickPIC = null;
            BindPickData(index);
        }

        private void menuPartInspection_Click(object sender, EventArgs e)
        {
            int index = CurrentRow(grdPick);
            if (index < 0 || !Global.CheckConnection())
            {
                return;
            }
            // Same pattern as teaching: the global refers to the inspection dialog only while it
            // is shown.
            Global.g_PartInspection = new PartInspection(index);
            Global.g_PartInspection.ShowDialog();
            Global.g_PartInspection.Dispose();
            Global.g_PartInspection = null;
            BindPickData(index);
        }
        #endregion
    }
}
