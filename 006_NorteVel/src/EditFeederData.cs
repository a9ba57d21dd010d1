/*
 * Edits one pick entry of the shared job data and sends feeder commands to the machine. Init finds
 * the entry by feeder number, CtlValue copies its fields into the controls, and SaveValue copies
 * them back, pushes the part-level fields to every entry with the same Name and writes an UPDATE
 * to the part database. Each command button clears Global.g_Protocols, sets a process code, a head
 * code and body values, checks the connection, sends through Global.g_Socket and compares the
 * reply code. bPN keeps the Define.bSave dirty flag unset while the code itself fills the
 * controls.
 */
using NorteVel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
	public partial class EditFeederData : Form
	{
		/// <summary>
		/// True between a mouse-down and mouse-up on the title panel or its label.
		/// </summary>
		private bool dragging;

		/// <summary>
		/// Set only after a Go reply with status 0; until then EnableButton leaves Next and Preview
		/// in their disabled designer state.
		/// </summary>
		private bool mGoClicked;

		/// <summary>
		/// Screen cursor position at the start of a drag.
		/// </summary>
		private Point dragCursorPoint;

		/// <summary>
		/// Form location at the start of a drag.
		/// </summary>
		private Point dragFormPoint;

		/// <summary>
		/// Refers to the same array as Global.g_JobData.pickData, so edits through pickdata change
		/// the shared job data.
		/// </summary>
		private PickData[] pickdatas;

		/// <summary>
		/// Entry being edited; stays null if Init finds no match, and most handlers dereference it.
		/// </summary>
		private PickData pickdata;

		/// <summary>
		/// Position of pickdata in pickdatas; Next and Preview step it by one.
		/// </summary>
		private int pickIndex;

		private CSendProtocol SendProtocol;

		private string[] BaseFeederWidth;

		private string[] BasePitch;

		/// <summary>
		/// CtlValue looks up the FDPitch name here to get the pitch combo index, so this order must
		/// match the combo items.
		/// </summary>
		private string[] Pitch;

		/// <summary>
		/// While true, the change handlers do not set Define.bSave; it starts true so the fills
		/// done by Init are not counted as edits.
		/// </summary>
		private bool bPN;

		public EditFeederData()
		{
			SendProtocol = new CSendProtocol();
			BaseFeederWidth = new string[] { "2mm", "4mm", "8mm", "12mm", "16mm", "24mm", "32mm", "44mm", "56mm", "72mm", "88mm", "Default" };
			BasePitch = new string[] { "2mm", "4mm", "8mm", "12mm", "16mm", "24mm", "32mm", "44mm", "56mm", "Default", "40mm", "36mm", "20mm", "28mm", "48mm", "52mm", "60mm", "1mm" };
			Pitch = new string[] { "2mm", "4mm", "8mm", "12mm", "16mm", "20mm", "24mm", "28mm", "32mm", "36mm", "40mm", "44mm", "48mm", "52mm", "56mm", "60mm" };
			bPN = true;
			InitializeComponent();
			// Init must run before any handler, because they all read pickdata.
			pickdatas = Global.g_JobData.pickData;
		}

		private void btn_MouseHover(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			// Cancel has its own hover image; every other button gets the generic one.
			if (button.Name == "btnCancel")
			{
				btnCancel.BackgroundImage = NorteVel.Properties.Resources.btnCancelUp;
				return;
			}
			button.BackgroundImage = NorteVel.Properties.Resources.btnUp;
		}

		private void btn_MouseLeave(object sender, EventArgs e)
		{
			((Button)sender).BackgroundImage = NorteVel.Properties.Resources.btnImage;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		private void btnFeederSync_Click(object sender, EventArgs e)
		{
			Global.g_Protocols.SendClearData();
			Global.g_Protocols.SND_ProcessMsg = "M1060";
			Global.g_Protocols.SND_HeadMsg = "I2S2I6";
			Global.g_Protocols.SND_BODY_ARRAY.Add(lblFeedNo.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(lblFeedNo.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(pickdata.Name);
			Global.g_Protocols.SND_BODY_ARRAY.Add("*");
			Global.g_Protocols.SND_BODY_ARRAY.Add(0);
			Global.g_Protocols.SND_BODY_ARRAY.Add(1000);
			Global.g_Protocols.SND_BODY_ARRAY.Add(10);
			// IndexOf gives -1 when the combo text is not in FDPitch, and -1 is then sent as is.
			Global.g_Protocols.SND_BODY_ARRAY.Add(Array.IndexOf<string>(Define.FDPitch, cboFeedPitch.Text));
			int num = -1;
			try
			{
				// If the lookup throws, num keeps -1.
				num = Array.IndexOf<string>(Define.FeederType, cboFeederType.Text);
			}
			catch
			{
			}
			// Type indexes 9 and 10 are sent as 19 and 23; any other index, such as 3, is sent
			// unchanged.
			if (num == 9)
			{
				num = 19;
			}
			else if (num == 10)
			{
				num = 23;
			}
			Global.g_Protocols.SND_BODY_ARRAY.Add(num);
			Global.g_Protocols.SND_BODY_ARRAY.Add(5000);
			string str = string.Empty;
			// A failed connection check returns without a message from this method.
			if (!Global.CheckConnection())
			{
				return;
			}
			if (!Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref str))
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			if (Global.g_Protocols.RCV_ProcessMsg != "M1061")
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
		}

		private void btnFeeding_Click(object sender, EventArgs e)
		{
			Global.g_Protocols.SendClearData();
			Global.g_Protocols.SND_ProcessMsg = "I5300";
			Global.g_Protocols.SND_HeadMsg = "I2";
			Global.g_Protocols.SND_BODY_ARRAY.Add(lblFeedNo.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(pickdata.ReelType);
			string str = string.Empty;
			if (!Global.CheckConnection())
			{
				return;
			}
			if (!Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref str))
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			// Success needs both the I5301 process code and the I1 head code.
			if (Global.g_Protocols.RCV_ProcessMsg != "I5301")
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			if (Global.g_Protocols.RCV_HeadMsg != "I1")
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
		}

		private void btnGo_Click(object sender, EventArgs e)
		{
			Global.g_Protocols.SendClearData();
			Global.g_Protocols.SND_ProcessMsg = "A3070";
			Global.g_Protocols.SND_HeadMsg = "I4F7";
			// The target position comes from the text boxes as typed, not from pickdata, so
			// unsaved edits are used.
			Global.g_Protocols.SND_BODY_ARRAY.Add(lblFeedNo.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(0);
			Global.g_Protocols.SND_BODY_ARRAY.Add(Array.IndexOf<string>(Define.FeederType, pickdata.FeederType));
			Global.g_Protocols.SND_BODY_ARRAY.Add(pickdata.ReelType);
			Global.g_Protocols.SND_BODY_ARRAY.Add(txtX.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(txtY.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(txtR.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(txtZ.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(pickdata.AutoTeachOffsetX);
			Global.g_Protocols.SND_BODY_ARRAY.Add(pickdata.AutoTeachOffsetY);
			Global.g_Protocols.SND_BODY_ARRAY.Add(pickdata.HoleSize);
			string str = string.Empty;
			if (!Global.CheckConnection())
			{
				return;
			}
			if (!Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref str))
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			if (Global.g_Protocols.RCV_ProcessMsg != "A3071")
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			if (Global.g_Protocols.RCV_HeadMsg != "I1")
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			// Status 0 means success; CtlValue then reloads the position boxes from pickdata,
			// which replaces edits not yet saved.
			if (Global.g_Protocols.MCS_RCV_INT[0] == 0)
			{
				mGoClicked = true;
				CtlValue();
				return;
			}
			// Status 8000 and any other non-zero status both show the same error.
			if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			Global.MessageOpen("Communication Error", Define.M_ERROR);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			// bPN stays true while the next entry is loaded so the control fills do not mark the
			// job dirty. The step relies on EnableButton disabling Next at the last index.
			bPN = true;
			SaveValue();
			pickIndex++;
			pickdata = pickdatas[pickIndex];
			CtlValue();
			btnGo_Click(sender, e);
			bPN = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// btnOK has DialogResult OK in the designer, so the form closes after this save.
			SaveValue();
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			bPN = true;
			SaveValue();
			// The step relies on EnableButton disabling Preview at index 0.
			pickIndex--;
			pickdata = pickdatas[pickIndex];
			CtlValue();
			btnGo_Click(sender, e);
			bPN = false;
		}

		private void btnTBox_Click(object sender, EventArgs e)
		{
			(new CSendProtocol()).SendTBox();
		}

		private void btnTeaching_Click(object sender, EventArgs e)
		{
			Global.g_Protocols.SendClearData();
			Global.g_Protocols.SND_ProcessMsg = "A3040";
			Global.g_Protocols.SND_HeadMsg = "I2";
			Global.g_Protocols.SND_BODY_ARRAY.Add(lblFeedNo.Text);
			Global.g_Protocols.SND_BODY_ARRAY.Add(Array.IndexOf<string>(Define.FeederType, pickdata.FeederType));
			if (!Global.CheckConnection())
			{
				return;
			}
			string str = string.Empty;
			if (!Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref str))
			{
				return;
			}
			if (Global.g_Protocols.RCV_ProcessMsg != "A3041")
			{
				Global.MessageOpen("Communication Error", Define.M_ERROR);
				return;
			}
			// Any head code other than F2 returns silently with nothing updated.
			if (Global.g_Protocols.RCV_HeadMsg != "F2")
			{
				return;
			}
			// The first two reply floats become X and Y, shown with three decimals.
			txtX.Text = string.Format("{0:F3}", Global.g_Protocols.MCS_RCV_FLOAT[0]);
			txtY.Text = string.Format("{0:F3}", Global.g_Protocols.MCS_RCV_FLOAT[1]);
			// A string argument ignores the F3 format, so R and Z are parsed from the box text
			// unchanged; text that is not a number throws FormatException.
			pickdata.Pos.r = Convert.ToSingle(string.Format("{0:F3}", txtR.Text));
			pickdata.Pos.z = Convert.ToSingle(string.Format("{0:F3}", txtZ.Text));
		}

		private void btnTwoTeach_Click(object sender, EventArgs e)
		{
			float x = 0f;
			float y = 0f;
			PointInterval pointInterval = new PointInterval(1);
			// Convert.ToInt32 throws if the label does not hold an integer.
			pointInterval.feederNo = Convert.ToInt32(lblFeedNo.Text);
			if (pointInterval.ShowDialog() == DialogResult.OK)
			{
				x = pointInterval.X;
				y = pointInterval.Y;
				txtX.Text = string.Format("{0:F3}", x);
				txtY.Text = string.Format("{0:F3}", y);
			}
			// The dialog is disposed whether or not it returned OK.
			pointInterval.Dispose();
		}

		private void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			if (comboBox.Name == "cboFeederType")
			{
				// Only feeder type has rules. Moving between the MTF/TF/Shttle group and the other
				// types is refused, and inside the group reel type, pitch and sync are disabled.
				if (comboBox.SelectedItem.ToString() == "MTF" || cboFeederType.SelectedItem.ToString() == "TF" || cboFeederType.SelectedItem.ToString() == "Shttle")
				{
					if (pickdata.FeederType != "MTF" && pickdata.FeederType != "TF" && pickdata.FeederType != "Shttle")
					{
						Global.MessageOpen(string.Concat(cboFeederType.SelectedItem.ToString(), " 로 변환 할 수 없습니다."), Define.M_ERROR);
						// Restoring the stored type raises this handler again; the stored type
						// passes its own group check, so the recursion stops there.
						comboBox.SelectedIndex = Array.IndexOf<string>(Define.CaldetorFeederType, Define.FeederType[pickdata.Type]);
						return;
					}
					cboReelType.Enabled = false;
					cboFeedPitch.Enabled = false;
					btnFeederSync.Enabled = false;
				}
				else
				{
					if (pickdata.FeederType == "MTF" || pickdata.FeederType == "TF" || pickdata.FeederType == "Shttle")
					{
						Global.MessageOpen(string.Concat(cboFeederType.SelectedItem.ToString(), " 로 변환 할 수 없습니다."), Define.M_ERROR);
						comboBox.SelectedIndex = Array.IndexOf<string>(Define.CaldetorFeederType, Define.FeederType[pickdata.Type]);
						return;
					}
					cboReelType.Enabled = true;
					cboFeedPitch.Enabled = true;
					btnFeederSync.Enabled = true;
				}
			}
			// A refused change returns early and never reaches this flag.
			if (!bPN)
			{
				Define.bSave = true;
			}
		}

		private void CtlValue()
		{
			if (pickdata.FeederNo != 0)
			{
				// A FeederNo of 0 skips highlighting the row in the main form's pick grid.
				Global.g_MainForm.edit.SelectPickGrid(pickdata.FeederNo);
			}
			lblFeedNo.Text = pickdata.FeederNo.ToString();
			lblNextFeedNo.Text = pickdata.NextFeed.ToString();
			txtX.Text = string.Format("{0:F3}", pickdata.Pos.x);
			txtY.Text = string.Format("{0:F3}", pickdata.Pos.y);
			txtR.Text = string.Format("{0:F3}", pickdata.Pos.r);
			txtZ.Text = string.Format("{0:F3}", pickdata.Pos.z);
			// The combo follows the CaldetorFeederType order, so the stored Type is turned into a
			// FeederType name and then looked up there; -1 clears the selection.
			cboFeederType.SelectedIndex = Array.IndexOf<string>(Define.CaldetorFeederType, Define.FeederType[pickdata.Type]);
			cboFeedPitch.SelectedIndex = Array.IndexOf<string>(Pitch, Define.FDPitch[pickdata.FNormal.Pitch]);
			cboReelType.SelectedIndex = pickdata.ReelType;
			// NumericUpDown throws if the stored value is outside its range, which is 0 to 32767
			// for delay and 0 to 10 for retry in the designer.
			udFeedDelay.Value = pickdata.Pick_Delay;
			udPickRetry.Value = pickdata.PickRetry;
			EnableButton();
		}

		private void EditFeederData_Load(object sender, EventArgs e)
		{
		}

		private void EnableButton()
		{
			if (mGoClicked)
			{
				// Example with PickNo 5: index 0 disables Preview, index 4 disables Next, and
				// indexes 1 to 3 enable both.
				if (pickIndex == 0)
				{
					btnPreview.Enabled = false;
				}
				else
				{
					btnPreview.Enabled = true;
				}
				if (pickIndex == Global.g_JobData.options.PickNo - 1)
				{
					btnNext.Enabled = false;
					return;
				}
				btnNext.Enabled = true;
			}
		}

		public void Init(int index)
		{
			int num = 0;
			while (num < Global.g_JobData.options.PickNo)
			{
				// Reset on every pass so pickdata is null when no FeederNo matches; only the first
				// match is used.
				pickdata = null;
				if (pickdatas[num].FeederNo != index)
				{
					num++;
				}
				else
				{
					pickIndex = num;
					pickdata = pickdatas[num];
					break;
				}
			}
			if (pickdata == null)
			{
				// With no match the controls stay unfilled and bPN stays true.
				return;
			}
			CtlValue();
			bPN = false;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				SaveValue();
				base.DialogResult = DialogResult.OK;
				// Enter saves and closes with OK and is consumed; Escape sets Cancel but is still
				// passed to the base.
				return true;
			}
			else if (keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.Cancel;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void pnlMove_MouseDown(object sender, MouseEventArgs e)
		{
			dragging = true;
			dragCursorPoint = Cursor.Position;
			dragFormPoint = base.Location;
		}

		private void pnlMove_MouseMove(object sender, MouseEventArgs e)
		{
			if (dragging)
			{
				// New location = start location + cursor movement; a form at (100,100) with the
				// cursor moved from (300,20) to (310,25) goes to (110,105).
				base.Location = Point.Add(dragFormPoint, new Size(Point.Subtract(Cursor.Position, new Size(dragCursorPoint))));
			}
		}

		private void pnlMove_MouseUp(object sender, MouseEventArgs e)
		{
			dragging = false;
		}

		private bool RequestState()
		{
			Global.g_Protocols.SendClearData();
			Global.g_Protocols.SND_ProcessMsg = "A3500";
			if (!Define.SocketClientState || !Define.NetWorkState)
			{
				// Returns false only here or on a wrong reply code; a failed send still returns
				// true.
				return false;
			}
			string str = string.Empty;
			if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref str))
			{
				if (Global.g_Protocols.RCV_ProcessMsg != "A3501")
				{
					Global.MessageOpen("Communication Error", Define.M_ERROR);
					return false;
				}
			}
			return true;
		}

		private void SaveValue()
		{
			// A box holding text that is not a number throws FormatException, leaving the fields
			// before it already written.
			pickdata.Pos.x = Convert.ToSingle(txtX.Text);
			pickdata.Pos.y = Convert.ToSingle(txtY.Text);
			pickdata.Pos.r = Convert.ToSingle(txtR.Text);
			pickdata.Pos.z = Convert.ToSingle(txtZ.Text);
			// Reverses the CtlValue mapping: combo index to CaldetorFeederType name to FeederType
			// index. An index of -1 throws IndexOutOfRangeException.
			pickdata.Type = Array.IndexOf<string>(Define.FeederType, Define.CaldetorFeederType[cboFeederType.SelectedIndex]);
			pickdata.FeederType = Define.FeederType[pickdata.Type];
			pickdata.FNormal.Pitch = Array.IndexOf<string>(Define.FDPitch, cboFeedPitch.Text);
			pickdata.ReelType = cboReelType.SelectedIndex;
			pickdata.Pick_Delay = Convert.ToInt32(udFeedDelay.Value);
			pickdata.PickRetry = Convert.ToInt32(udPickRetry.Value);
			string name = pickdata.Name;
			// Every entry sharing this Name, the current one included, gets the part fields below;
			// the position stays on the current entry only.
			for (int num = 0; num < Global.g_JobData.options.PickNo; num++)
			{
				if (name == Global.g_JobData.pickData[num].Name)
				{
					Global.g_JobData.pickData[num].Type = pickdata.Type;
					Global.g_JobData.pickData[num].FeederType = pickdata.FeederType;
					Global.g_JobData.pickData[num].FNormal.Pitch = pickdata.FNormal.Pitch;
					Global.g_JobData.pickData[num].ReelType = pickdata.ReelType;
					Global.g_JobData.pickData[num].Pick_Delay = pickdata.Pick_Delay;
					Global.g_JobData.pickData[num].PickRetry = pickdata.PickRetry;
					// One UPDATE is built and run for each matching entry, so three entries with
					// the same Name run the same statement three times.
					string str = string.Concat(new string[] { "UPDATE [PART] SET `Feeder` = '", pickdata.FeederType, "'," });
					str = string.Concat(new string[] { str, "`Reel` = '", Define.ReelType[pickdata.ReelType], "'," });
					str = string.Concat(new string[] { str, "`Pick_Delay` = ", pickdata.Pick_Delay.ToString(), "," });
					str = string.Concat(new string[] { str, "`FeederIndexPitch` = '", Define.FDPitch[pickdata.FNormal.Pitch], "'," });
					str = string.Concat(new string[] { str, "`PickRetry` = ", pickdata.PickRetry.ToString() });
					// Single quotes in Name are doubled so the SQL literal stays intact, and a
					// null Name becomes empty.
					str = string.Concat(new string[] { str, " WHERE `Code` = '", (pickdata.Name ?? string.Empty).Replace("'", "''"), "'" });
					Global.g_DB.ExecuteNonQeury(str, Define.partDB);
				}
			}
		}

		private void SendState()
		{
		}

		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			if (!bPN)
			{
				Define.bSave = true;
			}
		}

		/// <summary>
		/// The designer also wires udFeedDelay to this handler.
		/// </summary>
		private void udPickRetry_ValueChanged(object sender, EventArgs e)
		{
			if (!bPN)
			{
				Define.bSave = true;
			}
		}
	}
}
