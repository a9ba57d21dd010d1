/*
 * Dialog for adding or editing one tray record in the package database. The caller picks the mode
 * by calling AddTrayData, which fills blank defaults, or EditTrayData, which loads the row by ID
 * through SetData; either sets trayMode, which Save reads later. The OK button or the Enter key
 * runs Save. Save checks each text field in a fixed order, builds a TrayData with CreateTrayData,
 * inserts or updates it through Global.g_DB, and then publishes the ID in TrayID. The flip-chip
 * and multi-tray check boxes enable their dependent inputs, the type combo rebuilds the station
 * options, and pnlMove lets the borderless form be dragged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NorteVel.Properties;

namespace NorteVel
{
    public class EditTray : Form
    {
        /// <summary>
        /// Set to the trimmed ID text only after Save succeeds, so the caller can read which tray
        /// was written once the dialog returns OK.
        /// </summary>
        public string TrayID = string.Empty;
        /// <summary>
        /// True from a mouse-down on pnlMove until the matching mouse-up; while it is true, mouse
        /// moves reposition the form.
        /// </summary>
        private bool dragging;
        /// <summary>
        /// Screen cursor position captured at mouse-down; later cursor positions are measured from
        /// this point.
        /// </summary>
        private Point dragCursorPoint;
        private Point dragFormPoint;
        /// <summary>
        /// 1 after AddTrayData, 2 after EditTrayData, and 0 if neither was called. Save treats
        /// every value other than 1 as the update-or-insert path.
        /// </summary>
        private int trayMode; // 모드

        private IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Label label11;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label10;
        private TextBox txtThick;
        private TextBox txtYPitch;
        private TextBox txtXPitch;
        private TextBox txtYNo;
        private TextBox txtXNo;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private TextBox txtOffsetY;
        private TextBox txtOffsetX;
        private Label label4;
        private Label label5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private ComboBox cboType;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdOptionStation;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Label label1;
        private Label label2;
        private Infragistics.Win.Misc.UltraGroupBox grpBadMarkFid;
        private CheckBox chkFlipChip;
        private Label label3;
        private ComboBox cboNozzle;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private CheckBox chkMultiTray;
        private TextBox txtYPitchTrays;
        private TextBox txtXPitchTrays;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label15;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor inedtYTray;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor inedtXTray;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtTrayID;
        private Label label7;
        private Label label16;
        private ComboBox cboSSpeed;
        private ComboBox cboYSpeed;
        private Panel pnlMove;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private TextBox txtCurY;
        private TextBox txtCurX;
        private Label label17;
        private Label label18;
        private Button btnPitch;

        public EditTray()
        {
            InitializeComponent();
        }

        // 초기화
        private void InitData()
        {
            // Tray ID
            txtTrayID.Text = "";

            // 열 갯수
            txtXNo.Text = "0";

            // 행 갯수
            txtYNo.Text = "0";

            // 열 간격
            txtXPitch.Text = "0";

            // 행 간격
            txtYPitch.Text = "0";

            // 오프셋 X
            txtOffsetX.Text = "0";

            // 오프셋 Y
            txtOffsetY.Text = "0";

            // 첫번째 위치
            txtCurX.Text = "1";
            txtCurY.Text = "1";

            // 두께
            txtThick.Text = "0";

            // Tray Type
            cboType.SelectedIndex = 0;

            // Y Speed
            cboYSpeed.SelectedIndex = 0;

            // Speed
            cboSSpeed.SelectedIndex = 0;

            // FlipChip
            chkFlipChip.Checked = false;
            // Set directly rather than through chkFlipChip_CheckedChanged, because assigning false
            // to a box that is already unchecked raises no CheckedChanged event.
            cboNozzle.Enabled = false;

            // 멀티 트레이
            chkMultiTray.Checked = false;

            // 멀티 트레이 갯수, 간격
            inedtXTray.Value = 0;
            // The multi-tray pitch boxes get "0" even though they are disabled, because Save still
            // parses them. Empty text here would block every save.
            inedtYTray.Value = 0;
            txtXPitchTrays.Text = "0";
            txtYPitchTrays.Text = "0";

            // Disable
            inedtXTray.Enabled = false;
            inedtYTray.Enabled = false;
            txtXPitchTrays.Enabled = false;
            txtYPitchTrays.Enabled = false;
        }

        // 데이터 설정
        private void SetData(DataTable dt)
        {
            // Resets every control first, so any field whose column holds no usable value keeps
            // its InitData default.
            InitData();

            // Tray ID
            txtTrayID.Text = dt.Rows[0]["ID"].ToString();

            // 열 갯수
            txtXNo.Text = DataSetCast(dt.Rows[0]["ColNo"], 0).ToString();

            // 행 갯수
            txtYNo.Text = DataSetCast(dt.Rows[0]["RowNo"], 0).ToString();

            // 팩키지간 X
            txtXPitch.Text = DataSetCast(dt.Rows[0]["ColPitch"], 0f).ToString();

            // 팩키지간 Y
            txtYPitch.Text = DataSetCast(dt.Rows[0]["RowPitch"], 0f).ToString();

            // 두께
            txtThick.Text = DataSetCast(dt.Rows[0]["Thickness"], 0f).ToString();

            // 시작 위치
            txtCurX.Text = DataSetCast(dt.Rows[0]["CurXNo"], 1).ToString();
            // DBNull start positions fall back to 1, the same value InitData uses. Counts, pitches
            // and offsets fall back to 0.
            txtCurY.Text = DataSetCast(dt.Rows[0]["CurYNo"], 1).ToString();

            // Tray 유형
            var trayType = dt.Rows[0]["Station"].ToString().ToUpper();
            // Stored stations map back to a type index and an option index. For example, "Suction
            // Large" upper-cases to "SUCTION LARGE", which gives type 0 and option 1, while
            // "CLAMP" gives type 1 and option 1. An empty station selects type 0 and leaves the
            // option as it was. The type is set before CheckedIndex because the type's change
            // handler clears and refills the option items.
            if (trayType == "" || trayType == "SUCTION LARGE" || trayType == "SUCTION SMALL")
            {
                cboType.SelectedIndex = 0;
                if (trayType == "SUCTION LARGE")
                {
                    rdOptionStation.CheckedIndex = 1;
                }
                else if (trayType == "SUCTION SMALL")
                {
                    rdOptionStation.CheckedIndex = 0;
                }
            }
            else if (trayType == "SUCTION" || trayType == "CLAMP")
            {
                cboType.SelectedIndex = 1;
                if (trayType == "SUCTION")
                {
                    rdOptionStation.CheckedIndex = 0;
                }
                else if (trayType == "CLAMP")
                {
                    rdOptionStation.CheckedIndex = 1;
                }
            }

            // 오프셋 X
            txtOffsetX.Text = DataSetCast(dt.Rows[0]["RefOffsetX"], 0f).ToString();

            // 오프셋 Y
            txtOffsetY.Text = DataSetCast(dt.Rows[0]["RefOffsetY"], 0f).ToString();

            // Multi Tray
            int multiTrayX = Convert.ToInt32(DataSetCast(dt.Rows[0]["MTXNo"], 0));
            int multiTrayY = Convert.ToInt32(DataSetCast(dt.Rows[0]["MTYNo"], 0));
            // Multi-tray counts and pitches are loaded only when at least one count is positive.
            // For example, MTXNo 3 and MTYNo 0 still turns the option on. With both counts at 0,
            // the pitch boxes keep their "0" defaults.
            if (multiTrayX > 0 || multiTrayY > 0)
            {
                inedtXTray.Value = multiTrayX;
                inedtYTray.Value = multiTrayY;
                txtXPitchTrays.Text = DataSetCast(dt.Rows[0]["MTXOffset"], 0).ToString();
                txtYPitchTrays.Text = DataSetCast(dt.Rows[0]["MTYOffset"], 0).ToString();
                chkMultiTray.Checked = true;
            }
            else
            {
                chkMultiTray.Checked = false;
            }
            // Called explicitly so that the enabled state of the multi-tray inputs matches Checked
            // even when the assignment above raised no event because the value did not change.
            chkMultiTray_CheckedChanged(chkMultiTray, null);

            // Flip Chip
            chkFlipChip.Checked = Convert.ToBoolean(dt.Rows[0]["FlipChip"]);
            // Explicit call for the same reason as the multi-tray handler: the nozzle combo's
            // Enabled must follow Checked whether or not the value changed.
            chkFlipChip_CheckedChanged(chkFlipChip, null);

            // Y Speed
            cboYSpeed.SelectedItem = dt.Rows[0]["YSpeed"].ToString();

            // Speed
            cboSSpeed.SelectedItem = dt.Rows[0]["SSpeed"].ToString();

            // Nozzle
            cboNozzle.SelectedItem = dt.Rows[0]["PickNozzleType"].ToString();
        }

        // 데이터 캐스팅
        private object DataSetCast(object value, object def)
        {
            // Only DBNull is replaced by the default. Any other value is returned unchanged with
            // no type conversion, so callers format or convert it themselves.
            if (value == DBNull.Value)
            {
                return def;
            }

            return value;
        }

        // Edit모드로 시작
        public void EditTrayData(string trayID)
        {
            // Mode is set before the query, so even a failed load leaves the form in edit mode.
            trayMode = 2; // Edit

            // Tray 데이터 가져오기
            var dt = new DataTable();
            var cmd = "SELECT * FROM [TRAY] WHERE ID = '" + (trayID ?? string.Empty).Replace("'", "''") + "'";
            // Both a failed query and a query that returns no row show the same message and mark
            // the dialog result Cancel. The controls are then left as they were before the call.
            if (Global.g_DB.ExecuteReader(cmd, Define.packageDB, ref dt))
            {
                if (dt.Rows.Count > 0)
                {
                    // 데이터 설정
                    SetData(dt);
                }
                else
                {
                    Global.MessageOpen("DB Error", Define.eMsgBtns.eOK);
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                Global.MessageOpen("DB Error", Define.eMsgBtns.eOK);
                DialogResult = DialogResult.Cancel;
            }
        }

        // Add모드로 시작
        public void AddTrayData()
        {
            // After this call, Save refuses an ID that already exists instead of updating that
            // row.
            trayMode = 1; // Add

            // 초기화
            InitData();
        }

        // 폼 드래그
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position;
            // The form's location at mouse-down is the base for the offset computed in
            // pnlMove_MouseMove.
            dragFormPoint = Location;
        }

        // 폼 드래그
        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // New location is the starting form location plus the cursor's travel. For
                // example, with the form at (100,50), a press at (300,60) and the cursor now at
                // (320,75), the difference is (20,15) and the form moves to (120,65).
                var dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }

        // 폼 드래그 해제
        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag stops pnlMove_MouseMove from moving the form until the next
            // mouse-down.
            dragging = false;
        }

        // 버튼 마우스 Hover
        private void btn_MouseHover(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // Only the cancel button gets its own hover image; every other button wired to this
            // handler uses btnUp.
            if (button.Name == "btnCancel")
            {
                btnCancel.BackgroundImage = Resources.btnCancelUp;
            }
            else
            {
                button.BackgroundImage = Resources.btnUp;
            }
        }

        // 버튼 마우스 벗어남
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // The same image restores both the OK and cancel buttons, matching the BackgroundImage
            // each is given at construction.
            button.BackgroundImage = Resources.btnImage;
        }

        // 스테이션 종류
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 offers "Suction Small" and "Suction Large"; any other index offers "Suction"
            // and "Clamp". Clearing the items drops the previous choice, and CreateTrayData stores
            // an empty Station when no option is checked.
            if (cboType.SelectedIndex == 0)
            {
                rdOptionStation.Items.Clear();
                rdOptionStation.Items.Add("Suction Small");
                rdOptionStation.Items.Add("Suction Large");
            }
            else
            {
                rdOptionStation.Items.Clear();
                rdOptionStation.Items.Add("Suction");
                rdOptionStation.Items.Add("Clamp");
            }
        }

        // 플립칩 클릭
        private void chkFlipChip_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFlipChip.Checked)
            {
                // The nozzle choice is only editable while flip chip is on; CreateTrayData ignores
                // it when flip chip is off.
                cboNozzle.Enabled = true;
            }
            else
            {
                cboNozzle.Enabled = false;
            }
        }

        // Multi Tray 클릭
        private void chkMultiTray_CheckedChanged(object sender, EventArgs e)
        {
            // The four multi-tray inputs are switched together, so the counts and pitches are only
            // editable as a group.
            if (chkMultiTray.Checked)
            {
                inedtXTray.Enabled = true;
                inedtYTray.Enabled = true;
                txtXPitchTrays.Enabled = true;
                txtYPitchTrays.Enabled = true;
            }
            else
            {
                inedtXTray.Enabled = false;
                inedtYTray.Enabled = false;
                txtXPitchTrays.Enabled = false;
                txtYPitchTrays.Enabled = false;
            }
        }

        // 데이터 생성
        private void CreateTrayData(ref TrayData trayData)
        {
            // The ID is copied as typed, without trimming, so the stored row and the later
            // duplicate checks use the untrimmed text.
            trayData.TrayID = txtTrayID.Text;
            // Convert parses the same current-culture formats that Save's TryParse checks accept,
            // so these conversions rely on Save having validated the fields first.
            trayData.ColumnNo = Convert.ToInt32(txtXNo.Text);
            trayData.RowNo = Convert.ToInt32(txtYNo.Text);
            trayData.ColumnPitch = Convert.ToSingle(txtXPitch.Text);
            trayData.RowPitch = Convert.ToSingle(txtYPitch.Text);
            trayData.RefOffsetX = Convert.ToSingle(txtOffsetX.Text);
            trayData.RefOffsetY = Convert.ToSingle(txtOffsetY.Text);
            trayData.TrayThickness = Convert.ToSingle(txtThick.Text);
            trayData.CurX = Convert.ToInt32(txtCurX.Text);
            trayData.CurY = Convert.ToInt32(txtCurY.Text);

            // Tray Station
            var station = string.Empty;
            if (rdOptionStation.CheckedIndex != -1)
            {
                // The checked item's ToString result is upper-cased below, matching the
                // upper-cased comparisons SetData applies when it reads Station back.
                station = rdOptionStation.CheckedItem.ToString();
            }

            trayData.Station = station.ToUpper();

            // Y Speed
            trayData.Y_Speed = Convert.ToInt32(cboYSpeed.SelectedItem.ToString());

            // Speed
            trayData.S_Speed = Convert.ToInt32(cboSSpeed.SelectedItem.ToString());

            // 플립칩
            if (chkFlipChip.Checked)
            {
                trayData.FlipChip = true;
                // With flip chip on but no nozzle chosen, an empty nozzle type is stored instead
                // of failing.
                if (cboNozzle.SelectedItem == null)
                {
                    trayData.PickNozzleType = "";
                }
                else
                {
                    trayData.PickNozzleType = cboNozzle.SelectedItem.ToString();
                }
            }
            else
            {
                trayData.FlipChip = false;
                trayData.PickNozzleType = string.Empty;
            }

            // 멀티 트레이
            if (chkMultiTray.Checked)
            {
                // The multi-tray values are only read while the option is checked. Otherwise all
                // four are stored as 0, which SetData reads back as multi-tray off.
                trayData.MTXNo = Convert.ToInt32(inedtXTray.Value);
                trayData.MTYNo = Convert.ToInt32(inedtYTray.Value);
                trayData.MTXOffset = Convert.ToSingle(txtXPitchTrays.Text);
                trayData.MTYOffset = Convert.ToSingle(txtYPitchTrays.Text);
            }
            else
            {
                trayData.MTXNo = 0;
                trayData.MTYNo = 0;
                trayData.MTXOffset = 0;
                trayData.MTYOffset = 0;
            }
        }

        // 저장
        private bool Save()
        {
            // tmpInt and tmpFloat only receive TryParse output; the parsed values are discarded,
            // and CreateTrayData parses the text again.
            var tmpInt = 0;
            float tmpFloat = 0;

            // Tray ID
            if (txtTrayID.Text.Trim() == string.Empty)
            {
                // Checks run in this order and stop at the first failure. The failing field is
                // cleared, or reset to "1" for the start positions, and then focused.
                Global.MessageOpen(GlobalLocalization.GetString("Tray.ID"), Define.eMsgBtns.eOK);
                txtTrayID.Focus();
                return false;
            }

            // 열 갯수
            if (!int.TryParse(txtXNo.Text, out tmpInt))
            {
                // Only parseability is checked, not range. A count such as "-3" or a pitch of "0"
                // passes and is saved.
                Global.MessageOpen(GlobalLocalization.GetString("Tray.XNo"), Define.eMsgBtns.eOK);
                txtXNo.Text = string.Empty;
                txtXNo.Focus();
                return false;
            }

            // 행 갯수
            if (!int.TryParse(txtYNo.Text, out tmpInt))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.YNo"), Define.eMsgBtns.eOK);
                txtYNo.Text = string.Empty;
                txtYNo.Focus();
                return false;
            }

            // X간격
            if (!float.TryParse(txtXPitch.Text, out tmpFloat))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.XPitch"), Define.eMsgBtns.eOK);
                txtXPitch.Text = string.Empty;
                txtXPitch.Focus();
                return false;
            }

            // Y 간격
            if (!float.TryParse(txtYPitch.Text, out tmpFloat))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.YPitch"), Define.eMsgBtns.eOK);
                txtYPitch.Text = string.Empty;
                txtYPitch.Focus();
                return false;
            }

            // 오프셋 X
            if (!float.TryParse(txtOffsetX.Text, out tmpFloat))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.XOffset"), Define.eMsgBtns.eOK);
                txtOffsetX.Text = string.Empty;
                txtOffsetX.Focus();
                return false;
            }

            // 오프셋 Y
            if (!float.TryParse(txtOffsetY.Text, out tmpFloat))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.YOffset"), Define.eMsgBtns.eOK);
                txtOffsetY.Text = string.Empty;
                txtOffsetY.Focus();
                return false;
            }

            // 두께
            if (!float.TryParse(txtThick.Text, out tmpFloat))
            {
                Global.MessageOpen("Thickness를 다시 입력해 주세요.", Define.eMsgBtns.eOK);
                txtThick.Text = string.Empty;
                txtThick.Focus();
                return false;
            }

            // 자제 인식 시작 위치 X
            if (!int.TryParse(txtCurX.Text, out tmpInt))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.CurX"), Define.eMsgBtns.eOK);
                txtCurX.Text = "1";
                txtCurX.Focus();
                return false;
            }

            // 자제 인식 시작 위치 Y
            if (!int.TryParse(txtCurY.Text, out tmpInt))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Tray.CurY"), Define.eMsgBtns.eOK);
                txtCurY.Text = "1";
                txtCurY.Focus();
                return false;
            }

            // 멀티 트레이: X Offset
            if (!float.TryParse(txtXPitchTrays.Text, out tmpFloat))
            {
                Global.MessageOpen("X Tray Pitch를 다시 입력해 주세요.", Define.eMsgBtns.eOK);
                txtXPitchTrays.Text = string.Empty;
                txtXPitchTrays.Focus();
                return false;
            }

            // 멀티 트레이: Y Offset
            if (!float.TryParse(txtYPitchTrays.Text, out tmpFloat))
            {
                Global.MessageOpen("Y Tray Pitch를 다시 입력해 주세요.", Define.eMsgBtns.eOK);
                txtYPitchTrays.Text = string.Empty;
                txtYPitchTrays.Focus();
                return false;
            }

            // Tray 항목 생성
            var trayData = new TrayData();
            CreateTrayData(ref trayData);

            // 모드 검사
            string cmd;
            // Add mode rejects an existing ID with a message and writes nothing.
            if (trayMode == 1)
            {
                // 같은 ID 입력시
                cmd = "SELECT * FROM [TRAY] WHERE `ID` = '" + txtTrayID.Text.Replace("'", "''") + "'";
                if (Global.g_DB.ExistData(cmd, Define.packageDB))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Tray.SameID"), Define.eMsgBtns.eOK);
                    return false;
                }

                // Insert Tray data
                cmd = Global.g_DB.TrayInsertQuery(trayData);
                Global.g_DB.ExecuteNonQeury(cmd, Define.packageDB);
            }
            else
            {
                // Update Tray data
                cmd = "SELECT * FROM [TRAY] WHERE `ID` = '" + txtTrayID.Text.Replace("'", "''") + "'";
                // Edit mode, and a trayMode of 0, update the row if the ID exists and insert it
                // otherwise. If the ID was changed while editing, a new row is inserted and the
                // row loaded by EditTrayData stays as it was.
                if (Global.g_DB.ExistData(cmd, Define.packageDB))
                {
                    cmd = Global.g_DB.TrayUpdateQuery(trayData);
                    Global.g_DB.ExecuteNonQeury(cmd, Define.packageDB);
                }
                else
                {
                    cmd = Global.g_DB.TrayInsertQuery(trayData);
                    Global.g_DB.ExecuteNonQeury(cmd, Define.packageDB);
                }
            }

            // Reached only after the insert or update command has been issued; the result of
            // ExecuteNonQeury is not checked.
            TrayID = txtTrayID.Text.Trim();

            return true;
        }

        // 확인 버튼 클릭
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure, the dialog result is left unset, so the dialog stays open with focus on
            // the field Save rejected.
            if (Save())
            {
                DialogResult = DialogResult.OK;
            }
        }

        // 단축키
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter키
            if (keyData == Keys.Return)
            {
                // Enter saves from any control on the form. A failed save keeps the dialog open
                // with focus on the bad field. The key is consumed here so no button also acts on it.
                if (Save())
                {
                    DialogResult = DialogResult.OK;
                }
                return true;
            }

            // ESC키
            if (keyData == Keys.Escape)
            {
                // Escape sets Cancel and then still passes the key to the base handler, which
                // gives the same result as btnCancel, whose DialogResult is also Cancel.
                DialogResult = DialogResult.Cancel;
            }

            // Keys other than Enter reach the base handler; Enter never does, because it returns
            // above.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // 행, 간격 편집 버튼
        private void btnPitch_Click(object sender, EventArgs e)
        {
            float x = 0;
            float y = 0;
            // The pitch boxes change only if the PointInterval dialog returns OK, and then both
            // are overwritten together.
            var pointInterval = new PointInterval(2);
            if (pointInterval.ShowDialog() == DialogResult.OK)
            {
                x = pointInterval.X;
                y = pointInterval.Y;
                // Values are written with three decimals, so 2.5 becomes "2.500", text that Save's
                // float check accepts.
                txtXPitch.Text = string.Format("{0:F3}", x);
                txtYPitch.Text = string.Format("{0:F3}", y);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not during finalization, and
            // only when it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 컴포넌트 초기화
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(EditTray));
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            var valueListItem3 = new Infragistics.Win.ValueListItem();
            var appearance6 = new Infragistics.Win.Appearance();
            var valueListItem4 = new Infragistics.Win.ValueListItem();
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var appearance11 = new Infragistics.Win.Appearance();
            var appearance12 = new Infragistics.Win.Appearance();
            var appearance13 = new Infragistics.Win.Appearance();
            var appearance16 = new Infragistics.Win.Appearance();
            var appearance14 = new Infragistics.Win.Appearance();
            var appearance15 = new Infragistics.Win.Appearance();
            var appearance17 = new Infragistics.Win.Appearance();
            var appearance18 = new Infragistics.Win.Appearance();
            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            txtThick = new TextBox();
            txtYPitch = new TextBox();
            txtXPitch = new TextBox();
            txtYNo = new TextBox();
            txtXNo = new TextBox();
            label11 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            label10 = new Label();
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            txtOffsetY = new TextBox();
            txtOffsetX = new TextBox();
            label4 = new Label();
            label5 = new Label();
            ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            rdOptionStation = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            cboType = new ComboBox();
            ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            cboSSpeed = new ComboBox();
            cboYSpeed = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            grpBadMarkFid = new Infragistics.Win.Misc.UltraGroupBox();
            label3 = new Label();
            cboNozzle = new ComboBox();
            chkFlipChip = new CheckBox();
            ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            inedtYTray = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            inedtXTray = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            chkMultiTray = new CheckBox();
            txtYPitchTrays = new TextBox();
            txtXPitchTrays = new TextBox();
            label6 = new Label();
            label8 = new Label();
            label9 = new Label();
            label15 = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            txtTrayID = new TextBox();
            label7 = new Label();
            label16 = new Label();
            pnlMove = new Panel();
            ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            txtCurY = new TextBox();
            txtCurX = new TextBox();
            label17 = new Label();
            label18 = new Label();
            btnPitch = new Button();
            ((ISupportInitialize)ultraGroupBox2).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox3).BeginInit();
            ultraGroupBox3.SuspendLayout();
            ((ISupportInitialize)rdOptionStation).BeginInit();
            ((ISupportInitialize)ultraGroupBox4).BeginInit();
            ultraGroupBox4.SuspendLayout();
            ((ISupportInitialize)grpBadMarkFid).BeginInit();
            grpBadMarkFid.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox5).BeginInit();
            ultraGroupBox5.SuspendLayout();
            ((ISupportInitialize)inedtYTray).BeginInit();
            ((ISupportInitialize)inedtXTray).BeginInit();
            ((ISupportInitialize)ultraGroupBox6).BeginInit();
            ultraGroupBox6.SuspendLayout();
            SuspendLayout();
            //
            // ultraGroupBox2
            //
            resources.ApplyResources(ultraGroupBox2, "ultraGroupBox2");
            appearance1.BackColor = Color.White;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGroupBox2.Appearance = appearance1;
            ultraGroupBox2.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            ultraGroupBox2.Controls.Add(txtThick);
            ultraGroupBox2.Controls.Add(txtYPitch);
            ultraGroupBox2.Controls.Add(txtXPitch);
            ultraGroupBox2.Controls.Add(txtYNo);
            ultraGroupBox2.Controls.Add(txtXNo);
            ultraGroupBox2.Controls.Add(label11);
            ultraGroupBox2.Controls.Add(label14);
            ultraGroupBox2.Controls.Add(label13);
            ultraGroupBox2.Controls.Add(label12);
            ultraGroupBox2.Controls.Add(label10);
            appearance2.BackColor = Color.FromArgb(192, 64, 0);
            appearance2.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance2.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance2.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance2.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance2.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            appearance2.ForeColor = Color.White;
            appearance2.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGroupBox2.HeaderAppearance = appearance2;
            ultraGroupBox2.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            ultraGroupBox2.Name = "ultraGroupBox2";
            //
            // txtThick
            //
            resources.ApplyResources(txtThick, "txtThick");
            txtThick.Name = "txtThick";
            //
            // txtYPitch
            //
            resources.ApplyResources(txtYPitch, "txtYPitch");
            txtYPitch.Name = "txtYPitch";
            //
            // txtXPitch
            //
            resources.ApplyResources(txtXPitch, "txtXPitch");
            txtXPitch.Name = "txtXPitch";
            //
            // txtYNo
            //
            resources.ApplyResources(txtYNo, "txtYNo");
            txtYNo.Name = "txtYNo";
            //
            // txtXNo
            //
            resources.ApplyResources(txtXNo, "txtXNo");
            txtXNo.Name = "txtXNo";
            //
            // label11
            //
            resources.ApplyResources(label11, "label11");
            label11.BackColor = Color.Transparent;
            label11.Name = "label11";
            //
            // label14
            //
            resources.ApplyResources(label14, "label14");
            label14.BackColor = Color.Transparent;
            label14.Name = "label14";
            //
            // label13
            //
            resources.ApplyResources(label13, "label13");
            label13.BackColor = Color.Transparent;
            label13.Name = "label13";
            //
            // label12
            //
            resources.ApplyResources(label12, "label12");
            label12.BackColor = Color.Transparent;
            label12.Name = "label12";
            //
            // label10
            //
            resources.ApplyResources(label10, "label10");
            label10.BackColor = Color.Transparent;
            label10.Name = "label10";
            //
            // ultraGroupBox1
            //
            resources.ApplyResources(ultraGroupBox1, "ultraGroupBox1");
            appearance3.BackColor = Color.White;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGroupBox1.Appearance = appearance3;
            ultraGroupBox1.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            ultraGroupBox1.Controls.Add(txtOffsetY);
            ultraGroupBox1.Controls.Add(txtOffsetX);
            ultraGroupBox1.Controls.Add(label4);
            ultraGroupBox1.Controls.Add(label5);
            appearance4.BackColor = Color.FromArgb(192, 64, 0);
            appearance4.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance4.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString1");
            appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString1");
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            appearance4.ForeColor = Color.White;
            appearance4.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGroupBox1.HeaderAppearance = appearance4;
            ultraGroupBox1.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            ultraGroupBox1.Name = "ultraGroupBox1";
            //
            // txtOffsetY
            //
            resources.ApplyResources(txtOffsetY, "txtOffsetY");
            txtOffsetY.Name = "txtOffsetY";
            //
            // txtOffsetX
            //
            resources.ApplyResources(txtOffsetX, "txtOffsetX");
            txtOffsetX.Name = "txtOffsetX";
            //
            // label4
            //
            resources.ApplyResources(label4, "label4");
            label4.BackColor = Color.Transparent;
            label4.Name = "label4";
            //
            // label5
            //
            resources.ApplyResources(label5, "label5");
            label5.BackColor = Color.Transparent;
            label5.Name = "label5";
            //
            // ultraGroupBox3
            //
            resources.ApplyResources(ultraGroupBox3, "ultraGroupBox3");
            appearance5.BackColor = Color.White;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGroupBox3.Appearance = appearance5;
            ultraGroupBox3.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            ultraGroupBox3.Controls.Add(rdOptionStation);
            ultraGroupBox3.Controls.Add(cboType);
            appearance8.BackColor = Color.FromArgb(192, 64, 0);
            appearance8.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance8.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance8.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            appearance8.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString4");
            appearance8.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString4");
            appearance8.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString4");
            appearance8.ForeColor = Color.White;
            appearance8.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGroupBox3.HeaderAppearance = appearance8;
            ultraGroupBox3.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            ultraGroupBox3.Name = "ultraGroupBox3";
            //
            // rdOptionStation
            //
            resources.ApplyResources(rdOptionStation, "rdOptionStation");
            rdOptionStation.BorderStyle = (Infragistics.Win.UIElementBorderStyle)1;
            rdOptionStation.CheckedIndex = 1;
            appearance6.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance6.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString2");
            appearance6.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString2");
            appearance6.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString2");
            appearance6.ForeColor = Color.Black;
            resources.ApplyResources(appearance6, "appearance6");
            valueListItem3.Appearance = appearance6;
            valueListItem3.DataValue = "Default Item";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            appearance7.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString3");
            appearance7.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString3");
            appearance7.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString3");
            appearance7.ForeColor = Color.Black;
            resources.ApplyResources(appearance7, "appearance7");
            valueListItem4.Appearance = appearance7;
            valueListItem4.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            rdOptionStation.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem3, valueListItem4 });
            rdOptionStation.ItemSpacingHorizontal = 30;
            rdOptionStation.Name = "rdOptionStation";
            rdOptionStation.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            //
            // cboType
            //
            resources.ApplyResources(cboType, "cboType");
            cboType.FormattingEnabled = true;
            cboType.Items.AddRange(new object[]
            {
                resources.GetString("cboType.Items"),
                resources.GetString("cboType.Items1")
            });
            cboType.Name = "cboType";
            cboType.SelectedIndexChanged += cboType_SelectedIndexChanged;
            //
            // ultraGroupBox4
            //
            resources.ApplyResources(ultraGroupBox4, "ultraGroupBox4");
            appearance9.BackColor = Color.White;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGroupBox4.Appearance = appearance9;
            ultraGroupBox4.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            ultraGroupBox4.Controls.Add(cboSSpeed);
            ultraGroupBox4.Controls.Add(cboYSpeed);
            ultraGroupBox4.Controls.Add(label1);
            ultraGroupBox4.Controls.Add(label2);
            appearance10.BackColor = Color.FromArgb(192, 64, 0);
            appearance10.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance10.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance10.FontData.BoldAsString = resources.GetString("resource.BoldAsString5");
            appearance10.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString5");
            appearance10.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString5");
            appearance10.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString5");
            appearance10.ForeColor = Color.White;
            appearance10.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance10, "appearance10");
            ultraGroupBox4.HeaderAppearance = appearance10;
            ultraGroupBox4.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            ultraGroupBox4.Name = "ultraGroupBox4";
            //
            // cboSSpeed
            //
            resources.ApplyResources(cboSSpeed, "cboSSpeed");
            cboSSpeed.FormattingEnabled = true;
            cboSSpeed.Items.AddRange(new object[]
            {
                resources.GetString("cboSSpeed.Items"),
                resources.GetString("cboSSpeed.Items1"),
                resources.GetString("cboSSpeed.Items2"),
                resources.GetString("cboSSpeed.Items3"),
                resources.GetString("cboSSpeed.Items4"),
                resources.GetString("cboSSpeed.Items5"),
                resources.GetString("cboSSpeed.Items6"),
                resources.GetString("cboSSpeed.Items7"),
                resources.GetString("cboSSpeed.Items8"),
                resources.GetString("cboSSpeed.Items9")
            });
            cboSSpeed.Name = "cboSSpeed";
            //
            // cboYSpeed
            //
            resources.ApplyResources(cboYSpeed, "cboYSpeed");
            cboYSpeed.FormattingEnabled = true;
            cboYSpeed.Items.AddRange(new object[]
            {
                resources.GetString("cboYSpeed.Items"),
                resources.GetString("cboYSpeed.Items1"),
                resources.GetString("cboYSpeed.Items2"),
                resources.GetString("cboYSpeed.Items3"),
                resources.GetString("cboYSpeed.Items4"),
                resources.GetString("cboYSpeed.Items5"),
                resources.GetString("cboYSpeed.Items6"),
                resources.GetString("cboYSpeed.Items7"),
                resources.GetString("cboYSpeed.Items8"),
                resources.GetString("cboYSpeed.Items9")
            });
            cboYSpeed.Name = "cboYSpeed";
            //
            // label1
            //
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.Transparent;
            label1.Name = "label1";
            //
            // label2
            //
            resources.ApplyResources(label2, "label2");
            label2.BackColor = Color.Transparent;
            label2.Name = "label2";
            //
            // grpBadMarkFid
            //
            resources.ApplyResources(grpBadMarkFid, "grpBadMarkFid");
            appearance11.BackColor = Color.White;
            resources.ApplyResources(appearance11, "appearance11");
            grpBadMarkFid.Appearance = appearance11;
            grpBadMarkFid.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            grpBadMarkFid.Controls.Add(label3);
            grpBadMarkFid.Controls.Add(cboNozzle);
            grpBadMarkFid.Controls.Add(chkFlipChip);
            appearance12.BackColor = Color.FromArgb(192, 64, 0);
            appearance12.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance12.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance12.FontData.BoldAsString = resources.GetString("resource.BoldAsString6");
            appearance12.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString6");
            appearance12.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString6");
            appearance12.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString6");
            appearance12.ForeColor = Color.White;
            appearance12.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance12, "appearance12");
            grpBadMarkFid.HeaderAppearance = appearance12;
            grpBadMarkFid.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            grpBadMarkFid.Name = "grpBadMarkFid";
            //
            // label3
            //
            resources.ApplyResources(label3, "label3");
            label3.BackColor = Color.Transparent;
            label3.Name = "label3";
            //
            // cboNozzle
            //
            resources.ApplyResources(cboNozzle, "cboNozzle");
            cboNozzle.FormattingEnabled = true;
            cboNozzle.Items.AddRange(new object[]
            {
                resources.GetString("cboNozzle.Items"),
                resources.GetString("cboNozzle.Items1"),
                resources.GetString("cboNozzle.Items2"),
                resources.GetString("cboNozzle.Items3"),
                resources.GetString("cboNozzle.Items4"),
                resources.GetString("cboNozzle.Items5"),
                resources.GetString("cboNozzle.Items6"),
                resources.GetString("cboNozzle.Items7"),
                resources.GetString("cboNozzle.Items8"),
                resources.GetString("cboNozzle.Items9"),
                resources.GetString("cboNozzle.Items10"),
                resources.GetString("cboNozzle.Items11"),
                resources.GetString("cboNozzle.Items12"),
                resources.GetString("cboNozzle.Items13"),
                resources.GetString("cboNozzle.Items14"),
                resources.GetString("cboNozzle.Items15"),
                resources.GetString("cboNozzle.Items16"),
                resources.GetString("cboNozzle.Items17"),
                resources.GetString("cboNozzle.Items18"),
                resources.GetString("cboNozzle.Items19"),
                resources.GetString("cboNozzle.Items20"),
                resources.GetString("cboNozzle.Items21"),
                resources.GetString("cboNozzle.Items22"),
                resources.GetString("cboNozzle.Items23"),
                resources.GetString("cboNozzle.Items24"),
                resources.GetString("cboNozzle.Items25"),
                resources.GetString("cboNozzle.Items26"),
                resources.GetString("cboNozzle.Items27"),
                resources.GetString("cboNozzle.Items28"),
                resources.GetString("cboNozzle.Items29"),
                resources.GetString("cboNozzle.Items30")
            });
            cboNozzle.Name = "cboNozzle";
            //
            // chkFlipChip
            //
            resources.ApplyResources(chkFlipChip, "chkFlipChip");
            chkFlipChip.BackColor = Color.Transparent;
            chkFlipChip.ForeColor = Color.White;
            chkFlipChip.Name = "chkFlipChip";
            chkFlipChip.UseVisualStyleBackColor = false;
            chkFlipChip.CheckedChanged += chkFlipChip_CheckedChanged;
            //
            // ultraGroupBox5
            //
            resources.ApplyResources(ultraGroupBox5, "ultraGroupBox5");
            appearance13.BackColor = Color.White;
            resources.ApplyResources(appearance13, "appearance13");
            ultraGroupBox5.Appearance = appearance13;
            ultraGroupBox5.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            ultraGroupBox5.Controls.Add(inedtYTray);
            ultraGroupBox5.Controls.Add(inedtXTray);
            ultraGroupBox5.Controls.Add(chkMultiTray);
            ultraGroupBox5.Controls.Add(txtYPitchTrays);
            ultraGroupBox5.Controls.Add(txtXPitchTrays);
            ultraGroupBox5.Controls.Add(label6);
            ultraGroupBox5.Controls.Add(label8);
            ultraGroupBox5.Controls.Add(grpBadMarkFid);
            ultraGroupBox5.Controls.Add(label9);
            ultraGroupBox5.Controls.Add(label15);
            appearance16.BackColor = Color.FromArgb(192, 64, 0);
            appearance16.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance16.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance16.FontData.BoldAsString = resources.GetString("resource.BoldAsString9");
            appearance16.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString9");
            appearance16.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString9");
            appearance16.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString9");
            appearance16.ForeColor = Color.White;
            appearance16.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance16, "appearance16");
            ultraGroupBox5.HeaderAppearance = appearance16;
            ultraGroupBox5.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            ultraGroupBox5.Name = "ultraGroupBox5";
            //
            // inedtYTray
            //
            resources.ApplyResources(inedtYTray, "inedtYTray");
            appearance14.FontData.BoldAsString = resources.GetString("resource.BoldAsString7");
            appearance14.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString7");
            appearance14.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString7");
            appearance14.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString7");
            resources.ApplyResources(appearance14, "appearance14");
            inedtYTray.Appearance = appearance14;
            inedtYTray.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)5;
            inedtYTray.MaskInput = "nnn";
            inedtYTray.MaxValue = 10;
            inedtYTray.MinValue = 0;
            inedtYTray.Name = "inedtYTray";
            inedtYTray.SpinButtonDisplayStyle = (Infragistics.Win.ButtonDisplayStyle)1;
            //
            // inedtXTray
            //
            resources.ApplyResources(inedtXTray, "inedtXTray");
            appearance15.FontData.BoldAsString = resources.GetString("resource.BoldAsString8");
            appearance15.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString8");
            appearance15.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString8");
            appearance15.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString8");
            resources.ApplyResources(appearance15, "appearance15");
            inedtXTray.Appearance = appearance15;
            inedtXTray.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)5;
            inedtXTray.MaskInput = "nnn";
            inedtXTray.MaxValue = 10;
            inedtXTray.MinValue = 0;
            inedtXTray.Name = "inedtXTray";
            inedtXTray.SpinButtonDisplayStyle = (Infragistics.Win.ButtonDisplayStyle)1;
            //
            // chkMultiTray
            //
            resources.ApplyResources(chkMultiTray, "chkMultiTray");
            chkMultiTray.BackColor = Color.Transparent;
            chkMultiTray.ForeColor = Color.White;
            chkMultiTray.Name = "chkMultiTray";
            chkMultiTray.UseVisualStyleBackColor = false;
            chkMultiTray.CheckedChanged += chkMultiTray_CheckedChanged;
            //
            // txtYPitchTrays
            //
            resources.ApplyResources(txtYPitchTrays, "txtYPitchTrays");
            txtYPitchTrays.Name = "txtYPitchTrays";
            //
            // txtXPitchTrays
            //
            resources.ApplyResources(txtXPitchTrays, "txtXPitchTrays");
            txtXPitchTrays.Name = "txtXPitchTrays";
            //
            // label6
            //
            resources.ApplyResources(label6, "label6");
            label6.BackColor = Color.Transparent;
            label6.Name = "label6";
            //
            // label8
            //
            resources.ApplyResources(label8, "label8");
            label8.BackColor = Color.Transparent;
            label8.Name = "label8";
            //
            // label9
            //
            resources.ApplyResources(label9, "label9");
            label9.BackColor = Color.Transparent;
            label9.Name = "label9";
            //
            // label15
            //
            resources.ApplyResources(label15, "label15");
            label15.BackColor = Color.Transparent;
            label15.Name = "label15";
            //
            // btnCancel
            //
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.BackColor = Color.White;
            btnCancel.BackgroundImage = Resources.btnImage;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.MouseLeave += btn_MouseLeave;
            btnCancel.MouseHover += btn_MouseHover;
            //
            // btnOK
            //
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.BackColor = Color.White;
            btnOK.BackgroundImage = Resources.btnImage;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnOK.ForeColor = Color.White;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            btnOK.MouseLeave += btn_MouseLeave;
            btnOK.MouseHover += btn_MouseHover;
            //
            // txtTrayID
            //
            resources.ApplyResources(txtTrayID, "txtTrayID");
            txtTrayID.Name = "txtTrayID";
            //
            // label7
            //
            resources.ApplyResources(label7, "label7");
            label7.BackColor = Color.Transparent;
            label7.Name = "label7";
            //
            // label16
            //
            resources.ApplyResources(label16, "label16");
            label16.BackColor = Color.Transparent;
            label16.ForeColor = Color.White;
            label16.Name = "label16";
            //
            // pnlMove
            //
            resources.ApplyResources(pnlMove, "pnlMove");
            pnlMove.BackColor = Color.Transparent;
            pnlMove.Name = "pnlMove";
            pnlMove.MouseDown += pnlMove_MouseDown;
            pnlMove.MouseMove += pnlMove_MouseMove;
            pnlMove.MouseUp += pnlMove_MouseUp;
            //
            // ultraGroupBox6
            //
            resources.ApplyResources(ultraGroupBox6, "ultraGroupBox6");
            appearance17.BackColor = Color.White;
            resources.ApplyResources(appearance17, "appearance17");
            ultraGroupBox6.Appearance = appearance17;
            ultraGroupBox6.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            ultraGroupBox6.Controls.Add(txtCurY);
            ultraGroupBox6.Controls.Add(txtCurX);
            ultraGroupBox6.Controls.Add(label17);
            ultraGroupBox6.Controls.Add(label18);
            appearance18.BackColor = Color.FromArgb(192, 64, 0);
            appearance18.BackColor2 = Color.FromArgb(255, 192, 128);
            appearance18.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance18.FontData.BoldAsString = resources.GetString("resource.BoldAsString10");
            appearance18.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString10");
            appearance18.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString10");
            appearance18.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString10");
            appearance18.ForeColor = Color.White;
            appearance18.ForeColorDisabled = SystemColors.ButtonFace;
            resources.ApplyResources(appearance18, "appearance18");
            ultraGroupBox6.HeaderAppearance = appearance18;
            ultraGroupBox6.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
            ultraGroupBox6.Name = "ultraGroupBox6";
            //
            // txtCurY
            //
            resources.ApplyResources(txtCurY, "txtCurY");
            txtCurY.Name = "txtCurY";
            //
            // txtCurX
            //
            resources.ApplyResources(txtCurX, "txtCurX");
            txtCurX.Name = "txtCurX";
            //
            // label17
            //
            resources.ApplyResources(label17, "label17");
            label17.BackColor = Color.Transparent;
            label17.Name = "label17";
            //
            // label18
            //
            resources.ApplyResources(label18, "label18");
            label18.BackColor = Color.Transparent;
            label18.Name = "label18";
            //
            // btnPitch
            //
            resources.ApplyResources(btnPitch, "btnPitch");
            btnPitch.BackColor = Color.Maroon;
            btnPitch.FlatAppearance.BorderSize = 0;
            btnPitch.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnPitch.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnPitch.ForeColor = Color.White;
            btnPitch.Name = "btnPitch";
            btnPitch.UseVisualStyleBackColor = false;
            btnPitch.Click += btnPitch_Click;
            //
            // EditTray
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.OpenFile;
            Controls.Add(btnPitch);
            Controls.Add(ultraGroupBox6);
            Controls.Add(label16);
            Controls.Add(label7);
            Controls.Add(txtTrayID);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(ultraGroupBox5);
            Controls.Add(ultraGroupBox4);
            Controls.Add(ultraGroupBox3);
            Controls.Add(ultraGroupBox1);
            Controls.Add(ultraGroupBox2);
            Controls.Add(pnlMove);
            FormBorderStyle = FormBorderStyle.None;
            Name = "EditTray";
            ((ISupportInitialize)ultraGroupBox2).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ultraGroupBox2.PerformLayout();
            ((ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)ultraGroupBox3).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            ((ISupportInitialize)rdOptionStation).EndInit();
            ((ISupportInitialize)ultraGroupBox4).EndInit();
            ultraGroupBox4.ResumeLayout(false);
            ultraGroupBox4.PerformLayout();
            ((ISupportInitialize)grpBadMarkFid).EndInit();
            grpBadMarkFid.ResumeLayout(false);
            grpBadMarkFid.PerformLayout();
            ((ISupportInitialize)ultraGroupBox5).EndInit();
            ultraGroupBox5.ResumeLayout(false);
            ultraGroupBox5.PerformLayout();
            ((ISupportInitialize)inedtYTray).EndInit();
            ((ISupportInitialize)inedtXTray).EndInit();
            ((ISupportInitialize)ultraGroupBox6).EndInit();
            ultraGroupBox6.ResumeLayout(false);
            ultraGroupBox6.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
