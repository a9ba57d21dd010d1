/*
 * A borderless WinForms dialog for editing the job's inspection marks in
 * Global.g_JobData.markData, where options.MarkNo counts the slots in use. The list view holds one
 * row per used slot in the same order, and the delete and inspect handlers rely on row i matching
 * slot i. Clicking a row copies that mark into a CMarkProperty shown in the property grid, and
 * grid edits are written back to the stored mark one field at a time. Add fills the next free slot
 * with default values and, when Global.CheckConnection passes, opens a MarkInspection dialog;
 * Inspect does the same for the selected mark. InterruptValue writes into the slot in the shared
 * index field, so Add or Inspect must have set that field first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NorteVel
{
	public class EditMark : Form
	{
		/// <summary>
		/// True between a mouse-down and a mouse-up on the title panel or its label; MouseMove
		/// moves the form only while this is set.
		/// </summary>
		private bool dragging;

		/// <summary>
		/// Screen cursor position at mouse-down; the cursor's later offset from it is applied to
		/// dragFormPoint.
		/// </summary>
		private Point dragCursorPoint;

		private Point dragFormPoint;

		/// <summary>
		/// Slot in markData that Add or Inspect last targeted; InterruptValue writes into this
		/// slot.
		/// </summary>
		private int index;

		/// <summary>
		/// Grid copy of the mark last shown. Its MarkNo is how grid edits find the real mark, and
		/// InterruptValue needs it non-null.
		/// </summary>
		private CMarkProperty cMark;

		/// <summary>
		/// Built by InitProperty and left null when there are no fiducials; its Index is one-based.
		/// </summary>
		private CFiducialProperty fiducialProperty;

		private IContainer components;

		private Button btnExit;

		private ComboBox cboColor;

		private ComboBox cboMark;

		private Button btnAdd;

		private Button btnDelete;

		private ListView listViewMark;

		private PropertyGrid propertyMark;

		private Panel pnlMove;

		private Label label3;

		private ContextMenuStrip PopUp;

		private ToolStripMenuItem inspectToolStripMenuItem;

		private Button btnOK;

		private Button btnInspect;

		public EditMark()
		{
			this.InitializeComponent();
			// The colour combo is filled from Define.MarkColor, so its SelectedIndex is the same
			// number stored in MarkData.Color.
			this.cboColor.Items.AddRange(Define.MarkColor);
			this.cboMark.SelectedIndex = 0;
			this.cboColor.SelectedIndex = 0;
			// Columns are created here, before the Load handler adds rows to them.
			this.ListViewInit();
			this.InitProperty(0);
		}

		private void EditMark_Load(object sender, EventArgs e)
		{
			this.SetMarkData();
		}

		/// <summary>
		/// Adds one row per used slot in slot order, keeping row index equal to slot index. The
		/// type column turns the stored Type index back into text through Define.MarkType.
		/// </summary>
		private void SetMarkData()
		{
			for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
			{
				ListViewItem listViewItem = new ListViewItem(Global.g_JobData.markData[i].MarkNo.ToString());
				listViewItem.SubItems.Add(Global.g_JobData.markData[i].Name);
				listViewItem.SubItems.Add(Define.MarkType[Global.g_JobData.markData[i].Type]);
				this.listViewMark.Items.Add(listViewItem);
			}
		}

		public void ListViewInit()
		{
			this.listViewMark.View = View.Details;
			this.listViewMark.Columns.Add(GlobalLocalization.GetString("Mark.No"), 50, HorizontalAlignment.Center);
			this.listViewMark.Columns.Add(GlobalLocalization.GetString("Mark.Name"), 100, HorizontalAlignment.Center);
			this.listViewMark.Columns.Add(GlobalLocalization.GetString("Mark.Type"), 100, HorizontalAlignment.Center);
		}

		/// <summary>
		/// Returns early when the fiducial list is empty. Positions are rounded to three decimals
		/// by formatting and parsing back, so 12.34567 becomes 12.346. Index is stored one-based,
		/// so proIndex 0 shows as 1.
		/// </summary>
		private void InitProperty(int proIndex)
		{
			if (Global.g_ArFiducialInfo.Count == 0)
			{
				return;
			}
			this.fiducialProperty = new CFiducialProperty();
			FiducialDrawInfo gArFiducialInfo = (FiducialDrawInfo)Global.g_ArFiducialInfo[proIndex];
			this.fiducialProperty.PositionX = Convert.ToSingle(string.Format("{0:F3}", gArFiducialInfo.PosX));
			this.fiducialProperty.PositionY = Convert.ToSingle(string.Format("{0:F3}", gArFiducialInfo.PosY));
			this.fiducialProperty.Index = proIndex + 1;
			this.fiducialProperty.MarkNo = gArFiducialInfo.MarkNo;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void listViewMark_DoubleClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Builds a fresh copy for the grid, so grid edits change only the copy until the change
		/// handler writes them back. Color and Inspection indices are turned into display text, and
		/// State "G" shows as Good while any other value shows as Bad.
		/// </summary>
		private void MarkProperty(MarkData mark)
		{
			this.cMark = new CMarkProperty();
			this.cMark.A1 = mark.A1;
			this.cMark.A2 = mark.A2;
			this.cMark.MarkNo = mark.MarkNo;
			this.cMark.MarkName = mark.Name;
			this.cMark.Color = Define.MarkColor[mark.Color];
			this.cMark.D1 = mark.D1;
			this.cMark.D2 = mark.D2;
			this.cMark.Inspection = Define.inspMethod[mark.InspectMethod];
			this.cMark.LED = mark.LEDLevel;
			this.cMark.Reject = (mark.State.Equals("G") ? "Good" : "Bad");
			this.cMark.Size = mark.Area;
			this.cMark.Tolerance = mark.Tolerance;
			this.cMark.W1 = mark.W1;
			this.cMark.W2 = mark.W2;
			this.cMark.WinX1 = mark.Win.x1;
			this.cMark.WinX2 = mark.Win.x2;
			this.cMark.WinY1 = mark.Win.y1;
			this.cMark.WinY2 = mark.Win.y2;
			this.propertyMark.SelectedObject = this.cMark;
		}

		private void pnlMove_MouseDown(object sender, MouseEventArgs e)
		{
			this.dragging = true;
			this.dragCursorPoint = Cursor.Position;
			this.dragFormPoint = base.Location;
		}

		private void pnlMove_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.dragging)
			{
				Point position = Cursor.Position;
				// Example: the cursor was at (300,200) and the form at (100,50) at mouse-down. The
				// cursor is now at (310,195), giving an offset of (10,-5), so the form moves to
				// (110,45).
				position = Point.Subtract(position, new Size(this.dragCursorPoint));
				base.Location = Point.Add(this.dragFormPoint, new Size(position));
			}
		}

		private void pnlMove_MouseUp(object sender, MouseEventArgs e)
		{
			this.dragging = false;
		}

		/// <summary>
		/// The new number is the last row's number plus one, or 1 when the list is empty, so a last
		/// row showing 7 gives 8. The mark goes into slot MarkNo, the first unused slot, so an
		/// object must already exist there.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			int markNo = 1;
			this.index = Global.g_JobData.options.MarkNo;
			if (this.listViewMark.Items.Count > 0)
			{
				markNo = Convert.ToInt32(this.listViewMark.Items[this.listViewMark.Items.Count - 1].SubItems[0].Text) + 1;
			}
			Global.g_JobData.markData[this.index].MarkNo = markNo;
			Global.g_JobData.markData[this.index].LEDLevelA = 1;
			Global.g_JobData.markData[this.index].LEDLevelB = 0;
			Global.g_JobData.markData[this.index].Color = this.cboColor.SelectedIndex;
			Global.g_JobData.markData[this.index].Type = Array.IndexOf<string>(Define.MarkType, this.cboMark.Text);
			Global.g_JobData.markData[this.index].InspectMethod = 1;
			Global.g_JobData.markData[this.index].Area = 0;
			Global.g_JobData.markData[this.index].LEDLevel = 1;
			// The name is the selected type text with the number appended directly after it.
			Global.g_JobData.markData[this.index].Name = string.Concat(this.cboMark.SelectedItem.ToString(), markNo.ToString());
			Global.g_JobData.markData[this.index].Tolerance = 30;
			Global.g_JobData.markData[this.index].Threshold = 0;
			Global.g_JobData.markData[this.index].ColorCameraRed = 0;
			Global.g_JobData.markData[this.index].ColorCameraBlue = 0;
			Global.g_JobData.markData[this.index].ColorCameraGreen = 0;
			Global.g_JobData.markData[this.index].A1 = 0f;
			Global.g_JobData.markData[this.index].A2 = 0f;
			Global.g_JobData.markData[this.index].D1 = 0f;
			Global.g_JobData.markData[this.index].D2 = 0f;
			Global.g_JobData.markData[this.index].W1 = 0f;
			Global.g_JobData.markData[this.index].W2 = 0f;
			Global.g_JobData.markData[this.index].State = "B";
			Global.g_JobData.markData[this.index].Win.x1 = 10;
			Global.g_JobData.markData[this.index].Win.y1 = 10;
			Global.g_JobData.markData[this.index].Win.x2 = 500;
			Global.g_JobData.markData[this.index].Win.y2 = 400;
			// The count is raised before the row is added, which keeps the number of rows equal to
			// MarkNo.
			Global.g_JobData.options.MarkNo++;
			ListViewItem listViewItem = new ListViewItem(markNo.ToString());
			listViewItem.SubItems.Add(string.Concat(this.cboMark.SelectedItem.ToString(), markNo.ToString()));
			listViewItem.SubItems.Add(this.cboMark.Text);
			this.listViewMark.Items.Add(listViewItem);
			this.MarkProperty(Global.g_JobData.markData[this.index]);
			// Without a connection the mark stays added with its defaults, no inspection runs and
			// Define.bSave is not set.
			if (!Global.CheckConnection())
			{
				return;
			}
			Global.g_MarkInsp = new MarkInspection(Global.g_JobData.markData[this.index]);
			Global.g_MarkInsp.Inspect(1);
			// On OK the grid is rebuilt from the stored mark, so it shows any values written
			// during the dialog, for example through InterruptValue.
			if (Global.g_MarkInsp.ShowDialog() == DialogResult.OK)
			{
				this.MarkProperty(Global.g_JobData.markData[this.index]);
			}
			else
			{
				// On cancel the dialog is released and the global is cleared, but the new mark
				// stays in the list and the array.
				Global.g_MarkInsp.Dispose();
				Global.g_MarkInsp = null;
				return;
			}
			Global.g_MarkInsp.Dispose();
			Global.g_MarkInsp = null;
			this.listViewMark.Focus();
			// The new mark is the last row, at MarkNo - 1.
			this.listViewMark.Items[Global.g_JobData.options.MarkNo - 1].Selected = true;
			Define.bSave = true;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.listViewMark.SelectedIndices.Count <= 0)
			{
				Global.MessageOpen(GlobalLocalization.GetString("Mark.Select"), Define.M_ERROR);
				return;
			}
			if (!Global.MessageOpen(GlobalLocalization.GetString("Mark.Delete"), Define.M_YESNO))
			{
				this.listViewMark.Select();
				return;
			}
			int num = 0;
			// The removed mark is taken before the loop, because compaction overwrites its slot.
			// Example: deleting row 1 of four moves slots 0, 2 and 3 to 0, 1 and 2, and the count
			// drops to 3.
			MarkData removedMark = Global.g_JobData.markData[this.listViewMark.SelectedIndices[0]];
			for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
			{
				MarkData markDatum = Global.g_JobData.markData[i];
				if (this.listViewMark.SelectedIndices[0] != i)
				{
					Global.g_JobData.markData[num] = markDatum;
					num++;
				}
			}
			// The freed slot past the new count gets the removed object, so it shares no reference
			// with a kept mark.
			Global.g_JobData.markData[num] = removedMark;
			// Rows and slots are removed at the same position, which keeps them aligned.
			this.listViewMark.Items.RemoveAt(this.listViewMark.SelectedIndices[0]);
			Global.g_JobData.options.MarkNo--;
			Define.bSave = true;
		}

		private void listViewMark_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The menu opens only when the right-click lands on an item.
				Point point = this.listViewMark.PointToClient(Cursor.Position);
				if (this.listViewMark.GetItemAt(point.X, point.Y) != null)
				{
					this.PopUp.Show(this.listViewMark, point);
				}
			}
		}

		private void inspectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.listViewMark.SelectedIndices.Count <= 0)
			{
				Global.MessageOpen(GlobalLocalization.GetString("Mark.Select"), Define.M_ERROR);
				return;
			}
			// index is set before the connection check, so InterruptValue targets this mark even
			// when no dialog opens.
			this.index = this.listViewMark.SelectedIndices[0];
			if (!Global.CheckConnection())
			{
				return;
			}
			Global.g_MarkInsp = new MarkInspection(Global.g_JobData.markData[this.index]);
			Global.g_MarkInsp.Inspect(0);
			if (Global.g_MarkInsp.ShowDialog() == DialogResult.OK)
			{
				this.MarkProperty(Global.g_JobData.markData[this.index]);
			}
			else
			{
				Global.g_MarkInsp.Dispose();
				Global.g_MarkInsp = null;
				return;
			}
			Global.g_MarkInsp.Dispose();
			Global.g_MarkInsp = null;
			this.listViewMark.Focus();
			this.listViewMark.Items[this.index].Selected = true;
		}

		/// <summary>
		/// Geometry values are copied only while the mark's Area is 0, which is true of a mark
		/// fresh from Add. Example: the first call with Size 120 stores everything, and later calls
		/// change only Area. A Size of 0 lets the next call replace the geometry again. The grid is
		/// refreshed because cMark is edited directly.
		/// </summary>
		public void InterruptValue(float D1, float D2, float W1, float W2, float A1, float A2, int Size)
		{
			MarkData markDatum = Global.g_JobData.markData[this.index];
			if (markDatum.Area == 0)
			{
				markDatum.D1 = D1;
				markDatum.D2 = D2;
				markDatum.W1 = W1;
				markDatum.W2 = W2;
				markDatum.A1 = A1;
				markDatum.A2 = A2;
				this.cMark.D1 = D1;
				this.cMark.D2 = D2;
				this.cMark.W1 = W1;
				this.cMark.W2 = W2;
				this.cMark.A1 = A1;
				this.cMark.A2 = A2;
			}
			markDatum.Area = Size;
			this.cMark.Size = Size;
			this.propertyMark.Refresh();
			Define.bSave = true;
		}

		private void propertyMark_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			GridItem changedItem = e.ChangedItem;
			Console.WriteLine(changedItem.Label);
			MarkData item = null;
			// The grid holds a copy, so the real mark is found by its MarkNo; if none matches,
			// nothing is written.
			for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
			{
				if (this.cMark.MarkNo == Global.g_JobData.markData[i].MarkNo)
				{
					item = Global.g_JobData.markData[i];
					break;
				}
			}
			if (item == null)
			{
				return;
			}
			string label = changedItem.Label;
			// Labels not listed, such as MarkNo, write nothing but still set the save flag. Color
			// and Inspection text is turned back into array indices.
			switch (label)
			{
				case "A1":
				{
					item.A1 = Convert.ToSingle(e.ChangedItem.Value);
					break;
				}
				case "A2":
				{
					item.A2 = Convert.ToSingle(e.ChangedItem.Value);
					break;
				}
				case "D1":
				{
					item.D1 = Convert.ToSingle(e.ChangedItem.Value);
					break;
				}
				case "D2":
				{
					item.D2 = Convert.ToSingle(e.ChangedItem.Value);
					break;
				}
				case "LED":
				{
					item.LEDLevel = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
				case "Reject":
				{
					// Any text other than "Good" stores "B".
					item.State = (e.ChangedItem.Value.ToString().Equals("Good") ? "G" : "B");
					break;
				}
				case "Tolerance":
				{
					item.Tolerance = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
				case "W1":
				{
					item.W1 = Convert.ToSingle(e.ChangedItem.Value);
					break;
				}
				case "W2":
				{
					item.W2 = Convert.ToSingle(e.ChangedItem.Value);
					break;
				}
				case "WinX1":
				{
					item.Win.x1 = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
				case "WinX2":
				{
					item.Win.x2 = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
				case "WinY1":
				{
					item.Win.y1 = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
				case "WinY2":
				{
					item.Win.y2 = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
				case "Color":
				{
					item.Color = Array.IndexOf<string>(Define.MarkColor, e.ChangedItem.Value.ToString());
					break;
				}
				case "Inspection":
				{
					item.InspectMethod = Array.IndexOf<string>(Define.inspMethod, e.ChangedItem.Value.ToString());
					break;
				}
				case "MarkName":
				{
					item.Name = e.ChangedItem.Value.ToString();
					break;
				}
				case "Size":
				{
					item.Area = Convert.ToInt32(e.ChangedItem.Value);
					break;
				}
			}
			Define.bSave = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the dialog, and the key is still passed on to the base handling.
			if (keyData == Keys.Escape)
			{
				base.Close();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void listViewMark_Click(object sender, EventArgs e)
		{
			// The mark is looked up by the number in the first column, not by row position.
			int num = Convert.ToInt32(this.listViewMark.SelectedItems[0].SubItems[0].Text);
			MarkData item = null;
			for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
			{
				item = Global.g_JobData.markData[i];
				if (item.MarkNo == num)
				{
					break;
				}
			}
			this.MarkProperty(item);
		}

		private void btnOK_MouseHover(object sender, EventArgs e)
		{
			// Shared by btnOK and btnInspect; the sender's Name picks which button image to swap.
			if (((Button)sender).Name == "btnOK")
			{
				this.btnOK.BackgroundImage = Properties.Resources.btnUp;
				return;
			}
			this.btnInspect.BackgroundImage = Properties.Resources.btnUp;
		}

		private void btnOK_MouseLeave(object sender, EventArgs e)
		{
			if (((Button)sender).Name == "btnOK")
			{
				this.btnOK.BackgroundImage = Properties.Resources.btnImage;
				return;
			}
			this.btnInspect.BackgroundImage = Properties.Resources.btnImage;
		}

		/// <summary>
		/// Updates the fiducial drawing entry and pcbData.MarkInfo at the same zero-based position,
		/// Index - 1. An Index edit reloads fiducialProperty from the new position.
		/// </summary>
		private void propertyFiducial_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			string name = e.ChangedItem.PropertyDescriptor.Name;
			string str = e.ChangedItem.Value.ToString();
			new UCPCBImgae();
			if (name.Equals("PositionX"))
			{
				((FiducialDrawInfo)Global.g_ArFiducialInfo[this.fiducialProperty.Index - 1]).PosX = Convert.ToSingle(str);
				Global.g_JobData.pcbData.MarkInfo[this.fiducialProperty.Index - 1].offset.x = Convert.ToSingle(str);
			}
			else
			{
				if (name.Equals("PositionY"))
				{
					((FiducialDrawInfo)Global.g_ArFiducialInfo[this.fiducialProperty.Index - 1]).PosY = Convert.ToSingle(str);
					Global.g_JobData.pcbData.MarkInfo[this.fiducialProperty.Index - 1].offset.y = Convert.ToSingle(str);
				}
				else
				{
					if (name.Equals("MarkNo"))
					{
						((FiducialDrawInfo)Global.g_ArFiducialInfo[this.fiducialProperty.Index - 1]).MarkNo = Convert.ToInt32(str);
						Global.g_JobData.pcbData.MarkInfo[this.fiducialProperty.Index - 1].MarkNo = Convert.ToInt32(str);
					}
					else
					{
						if (name.Equals("Index"))
						{
							((FiducialDrawInfo)Global.g_ArFiducialInfo[this.fiducialProperty.Index - 1]).index = Convert.ToInt32(str) - 1;
							this.InitProperty(Convert.ToInt32(str) - 1);
						}
					}
				}
			}
			Define.bSave = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

/// <summary>
/// The title label forwards its mouse events to the panel's drag handlers, and btnInspect shares
/// the inspect menu's Click handler.
/// </summary>
private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorteVel.EditMark));
			this.btnExit = new System.Windows.Forms.Button();
			this.cboColor = new System.Windows.Forms.ComboBox();
			this.cboMark = new System.Windows.Forms.ComboBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.listViewMark = new System.Windows.Forms.ListView();
			this.propertyMark = new System.Windows.Forms.PropertyGrid();
			this.pnlMove = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.PopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.inspectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnInspect = new System.Windows.Forms.Button();
			this.pnlMove.SuspendLayout();
			this.PopUp.SuspendLayout();
			this.SuspendLayout();
			this.btnExit.BackgroundImage = global::NorteVel.Properties.Resources.Close;
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExit.Name = "btnExit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			resources.ApplyResources(this.cboColor, "cboColor");
			this.cboColor.FormattingEnabled = true;
			this.cboColor.Name = "cboColor";
			resources.ApplyResources(this.cboMark, "cboMark");
			this.cboMark.FormattingEnabled = true;
			this.cboMark.Items.AddRange(new object[] {
			resources.GetString("cboMark.Items"),
			resources.GetString("cboMark.Items1"),
			resources.GetString("cboMark.Items2"),
			resources.GetString("cboMark.Items3"),
			resources.GetString("cboMark.Items4"),
			resources.GetString("cboMark.Items5"),
			resources.GetString("cboMark.Items6"),
			resources.GetString("cboMark.Items7"),
			resources.GetString("cboMark.Items8"),
			resources.GetString("cboMark.Items9"),
			resources.GetString("cboMark.Items10"),
			resources.GetString("cboMark.Items11"),
			resources.GetString("cboMark.Items12"),
			resources.GetString("cboMark.Items13"),
			resources.GetString("cboMark.Items14"),
			resources.GetString("cboMark.Items15"),
			resources.GetString("cboMark.Items16"),
			resources.GetString("cboMark.Items17"),
			resources.GetString("cboMark.Items18"),
			resources.GetString("cboMark.Items19"),
			resources.GetString("cboMark.Items20")});
			this.cboMark.Name = "cboMark";
			this.btnAdd.BackColor = System.Drawing.Color.Maroon;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.ForeColor = System.Drawing.Color.White;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnDelete.BackColor = System.Drawing.Color.Maroon;
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.ForeColor = System.Drawing.Color.White;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.listViewMark.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.listViewMark, "listViewMark");
			this.listViewMark.ForeColor = System.Drawing.Color.Black;
			this.listViewMark.FullRowSelect = true;
			this.listViewMark.GridLines = true;
			this.listViewMark.MultiSelect = false;
			this.listViewMark.Name = "listViewMark";
			this.listViewMark.UseCompatibleStateImageBehavior = false;
			this.listViewMark.View = System.Windows.Forms.View.Details;
			this.listViewMark.Click += new System.EventHandler(this.listViewMark_Click);
			this.listViewMark.DoubleClick += new System.EventHandler(this.listViewMark_DoubleClick);
			this.listViewMark.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewMark_MouseClick);
			this.propertyMark.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.propertyMark, "propertyMark");
			this.propertyMark.Name = "propertyMark";
			this.propertyMark.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyMark_PropertyValueChanged);
			this.pnlMove.BackColor = System.Drawing.Color.Transparent;
			this.pnlMove.Controls.Add(this.label3);
			this.pnlMove.Controls.Add(this.btnExit);
			resources.ApplyResources(this.pnlMove, "pnlMove");
			this.pnlMove.Name = "pnlMove";
			this.pnlMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
			this.pnlMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
			this.pnlMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Name = "label3";
			this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
			this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
			this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
			this.PopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.inspectToolStripMenuItem});
			this.PopUp.Name = "PopUp";
			resources.ApplyResources(this.PopUp, "PopUp");
			this.inspectToolStripMenuItem.Name = "inspectToolStripMenuItem";
			resources.ApplyResources(this.inspectToolStripMenuItem, "inspectToolStripMenuItem");
			this.inspectToolStripMenuItem.Click += new System.EventHandler(this.inspectToolStripMenuItem_Click);
			this.btnOK.BackColor = System.Drawing.Color.White;
			this.btnOK.BackgroundImage = global::NorteVel.Properties.Resources.btnImage;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.MouseLeave += new System.EventHandler(this.btnOK_MouseLeave);
			this.btnOK.MouseHover += new System.EventHandler(this.btnOK_MouseHover);
			this.btnInspect.BackColor = System.Drawing.Color.White;
			this.btnInspect.BackgroundImage = global::NorteVel.Properties.Resources.btnImage;
			resources.ApplyResources(this.btnInspect, "btnInspect");
			this.btnInspect.FlatAppearance.BorderSize = 0;
			this.btnInspect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.btnInspect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.btnInspect.ForeColor = System.Drawing.Color.White;
			this.btnInspect.Name = "btnInspect";
			this.btnInspect.UseVisualStyleBackColor = false;
			this.btnInspect.Click += new System.EventHandler(this.inspectToolStripMenuItem_Click);
			this.btnInspect.MouseLeave += new System.EventHandler(this.btnOK_MouseLeave);
			this.btnInspect.MouseHover += new System.EventHandler(this.btnOK_MouseHover);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::NorteVel.Properties.Resources.OpenFile;
			this.Controls.Add(this.btnInspect);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.propertyMark);
			this.Controls.Add(this.listViewMark);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cboMark);
			this.Controls.Add(this.cboColor);
			this.Controls.Add(this.pnlMove);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EditMark";
			this.Load += new System.EventHandler(this.EditMark_Load);
			this.pnlMove.ResumeLayout(false);
			this.pnlMove.PerformLayout();
			this.PopUp.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
