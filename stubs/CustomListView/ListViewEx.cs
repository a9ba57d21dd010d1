// Stand-in for the CustomListView.ListViewEx control: a details ListView whose registered cells
// are edited in place, with a drop-down list (AddComboBoxCell) or a text box (AddEditableCell),
// on a click on the cell; Enter or leaving the editor writes the value into the sub-item, Escape
// drops it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace CustomListView
{
    public class ListViewEx : ListView
    {
        private readonly Dictionary<long, StringCollection> cells = new Dictionary<long, StringCollection>();
        private Control editor;
        private ListViewItem.ListViewSubItem editing;

        /// <summary>
        /// When true, a click on a registered column past the item's last sub-item adds empty
        /// sub-items up to it, so it can be edited.
        /// </summary>
        public bool AddSubItem { get; set; }

        /// <summary>
        /// Row -1 registers the column for every row.
        /// </summary>
        public void AddComboBoxCell(int row, int col, StringCollection data)
        {
            cells[Key(row, col)] = data;
        }

        public void AddEditableCell(int row, int col)
        {
            cells[Key(row, col)] = null;
        }

        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item == null)
                return;

            int col = ColumnAt(e.X);
            if (col >= 0)
                StartEdit(hit.Item.Index, col);
        }

        private int ColumnAt(int x)
        {
            int left = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                if (x >= left && x < left + Columns[i].Width)
                    return i;
                left += Columns[i].Width;
            }
            return -1;
        }

        /// <summary>
        /// Opens the in-place editor of a registered cell; does nothing for other cells.
        /// </summary>
        public void StartEdit(int row, int col)
        {
            StringCollection data;
            if (!cells.TryGetValue(Key(row, col), out data) && !cells.TryGetValue(Key(-1, col), out data))
                return;

            ListViewItem item = Items[row];
            while (AddSubItem && item.SubItems.Count <= col)
                item.SubItems.Add(string.Empty);
            if (item.SubItems.Count <= col)
                return;

            EndEdit(true);
            editing = item.SubItems[col];
            if (data != null)
            {
                var combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (string s in data)
                    combo.Items.Add(s);
                combo.SelectedItem = editing.Text;
                combo.SelectionChangeCommitted += delegate { Later(combo); };
                editor = combo;
            }
            else
            {
                editor = new TextBox();
                editor.Text = editing.Text;
            }

            Rectangle bounds = editing.Bounds;
            if (col == 0)
                bounds.Width = Columns[0].Width;
            editor.Bounds = bounds;
            editor.Font = Font;
            editor.KeyDown += Editor_KeyDown;
            Control opened = editor;
            editor.Leave += delegate { Later(opened); };
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// Closes this editor once its own event is over, unless another one has opened since.
        /// </summary>
        private void Later(Control which)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                if (editor == which)
                    EndEdit(true);
            }));
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                EndEdit(true);
            else if (e.KeyCode == Keys.Escape)
                EndEdit(false);
        }

        /// <summary>
        /// Closes the open editor, writing its value into the cell when keep is true.
        /// </summary>
        public void EndEdit(bool keep)
        {
            if (editor == null)
                return;
            Control closing = editor;
            editor = null;
            if (keep && closing.Text != string.Empty)
                editing.Text = closing.Text;
            Controls.Remove(closing);
            closing.Dispose();
            editing = null;
        }
    }
}
