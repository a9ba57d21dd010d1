/*
 * A borderless, draggable dialog shows an error message above one row of buttons and reports the
 * operator's choice back over the protocol layer. The constructor reads the current interrupt
 * code, SetInit picks the button row and SetMessage sets the text and mirrors it to the remote
 * store on a worker thread. Each button passes a key to SendResult, which builds a reply code from
 * the interrupt code and sends it over the socket. On success it hides the dialog and may also
 * forward the sent buffer to the main form as a WM_COPYDATA message. Closing the dialog pushes an
 * empty message to the remote store.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NorteVel
{
	public class ErrorDisplay : Form
	{
		/// <summary>
		/// Lets ReturnHadle re-invoke itself on the main form's UI thread.
		/// </summary>
		private delegate IntPtr ReturnHadleCallBack(Main prodMain);

		/// <summary>
		/// Set true only between MouseDown and MouseUp on pnlMove; MouseMove ignores the mouse
		/// otherwise.
		/// </summary>
		private bool dragging = false;

		private Point dragCursorPoint;

		private Point dragFormPoint;

		/// <summary>
		/// Interrupt codes listed here get an "I2" reply that carries the camera number before the
		/// key; any other code gets "I1" with the key alone.
		/// </summary>
		private string[] ThreeCode = new string[9]
		{
			"V4045",
			"V4065",
			"V4075",
			"V4085",
			"V4185",
			"V4195",
			"V4285",
			"A3605",
			""
		};

		private IContainer components;

		private Panel pnlMain;

		private Panel pnlMove;

		private Panel pnlBtnMain;

		private Panel Panel_SARCBB;

		private Button btnSARCBD_D;

		private Button btnSARCBD_B;

		private Button btnSARCBD_C;

		private Button btnSARCBD_R;

		private Button btnSARCBD_A;

		private Button btnSARCBD_S;

		private Panel Panel_OK;

		private Button btnOk;

		private Panel Panel_SAR;

		private Button btnSAR_R;

		private Button btnSAR_A;

		private Button btnSAR_S;

		private Panel Panel_SARNP;

		private Button btnSAPNR_S;

		private Button btnSAPNR_R;

		private Button btnSAPNR_A;

		private Button btnSAPNR_N;

		private Button btnSAPNR_P;

		private Panel Panel_YNC;

		private Button btnYNR_R;

		private Button btnYNR_N;

		private Button btnYNR_Y;

		private Panel Panel_RR;

		private Button btnRR_Reset;

		private Button btnRR_Resume;

		private Panel Panel_RET;

		private Button btnRET_R;

		private Button btnRET_N;

		private Button btnRET_Y;

		private Infragistics.Win.Misc.UltraLabel lblErrorText;

		public ErrorDisplay()
		{
			// SendResult later reads this shared Define value, not a copy, to build its reply
			// code.
			Define.InterruptProcessCode = Global.g_Interruptprotocol.RCV_ProcessMsg;
			InitializeComponent();
			// Crops the window to pnlMain (as scaled to the screen font); the spare button panels laid
			// out below stay off-screen until SetInit moves one into pnlBtnMain.
			base.ClientSize = pnlMain.Size;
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
				Point position = Cursor.Position;
				// Example: pressed at cursor (100,50) with the form at (300,200); cursor now at
				// (130,60) gives offset (30,10), so the form moves to (330,210).
				Point point = Point.Subtract(position, new Size(dragCursorPoint));
				base.Location = Point.Add(dragFormPoint, new Size(point));
			}
		}

		private void pnlMove_MouseUp(object sender, MouseEventArgs e)
		{
			dragging = false;
		}

		public void SetInit(int Type)
		{
			// Adding a panel here moves it out of the form's own controls, so clearing first keeps
			// exactly one button row in the slot.
			pnlBtnMain.Controls.Clear();
			switch (Type)
			{
			case 8:
				pnlBtnMain.Controls.Add(Panel_OK);
				Panel_OK.Dock = DockStyle.Fill;
				break;
			case 1:
				pnlBtnMain.Controls.Add(Panel_RR);
				Panel_RR.Dock = DockStyle.Fill;
				break;
			case 6:
				pnlBtnMain.Controls.Add(Panel_SARCBB);
				Panel_SARCBB.Dock = DockStyle.Fill;
				break;
			case 3:
				pnlBtnMain.Controls.Add(Panel_SAR);
				Panel_SAR.Dock = DockStyle.Fill;
				break;
			case 7:
				pnlBtnMain.Controls.Add(Panel_SARNP);
				Panel_SARNP.Dock = DockStyle.Fill;
				break;
			case 2:
				pnlBtnMain.Controls.Add(Panel_YNC);
				Panel_YNC.Dock = DockStyle.Fill;
				break;
			// Only this case overwrites the label text. A later SetMessage call replaces it.
			case 10:
				lblErrorText.Text = "Do you want to retry?";
				pnlBtnMain.Controls.Add(Panel_RET);
				Panel_RET.Dock = DockStyle.Fill;
				break;
			default:
				pnlBtnMain.Controls.Add(Panel_OK);
				Panel_OK.Dock = DockStyle.Fill;
				break;
			case 12:
				pnlBtnMain.Controls.Add(Panel_OK);
				Panel_OK.Dock = DockStyle.Fill;
				break;
			}
		}

		public void SendResult(int key, bool AppSend)
		{
			// This code closes the dialog without sending any reply.
			if (Define.InterruptProcessCode == "M1905")
			{
				Close();
			}
			else
			{
				// Clears the outgoing buffers before this reply fills them.
				Global.g_Protocols.SendClearData();
				string generalCode = Define.InterruptProcessCode;
				// Drops the fifth character and appends "2": "V4045" becomes "V4042". A code
				// shorter than five characters makes Remove throw.
				string text = generalCode.Remove(4, 1);
				text += "2";
				if (ThreeCode.Contains(generalCode))
				{
					Global.g_Protocols.SND_ProcessMsg = text;
					Global.g_Protocols.SND_HeadMsg = "I2";
					Global.g_Protocols.SND_BODY_ARRAY.Add(Define.cameraNumber);
					Global.g_Protocols.SND_BODY_ARRAY.Add(key);
				}
				else
				{
					Global.g_Protocols.SND_ProcessMsg = text;
					Global.g_Protocols.SND_HeadMsg = "I1";
					Global.g_Protocols.SND_BODY_ARRAY.Add(key);
				}
				// When either flag is false nothing is sent and the dialog stays open.
				if (Define.SocketClientState && Define.NetWorkState)
				{
					string text2 = string.Empty;
					string text3 = Global.g_Protocols.SendBufData();
					// On failure the method returns before Hide, so the dialog stays visible and
					// the operator can press again.
					if (!Global.g_Socket.SendMessage(text3, ref text2))
					{
						Global.MessageOpen("Receive Message TimeOut", Define.M_ERROR);
						return;
					}
					Hide();
					// This reply code forces forwarding even when the button passed false.
					if (text == "V4082")
					{
						AppSend = true;
					}
					if (AppSend)
					{
						try
						{
							Win32API.COPYDATASTRUCT lParam = default(Win32API.COPYDATASTRUCT);
							lParam.dwData = IntPtr.Zero;
							// The byte count assumes two bytes per character of the sent buffer.
							lParam.cbData = (uint)(text3.Length * 2);
							lParam.lpData = text3;
							// 74 is WM_COPYDATA. The call blocks until the main form's window has
							// handled the message.
							Win32API.SendMessage(ReturnHadle(Global.g_MainForm), 74u, IntPtr.Zero, ref lParam);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
					}
				}
			}
		}

		private IntPtr ReturnHadle(Main prodMain)
		{
			// The Handle of the main form must be read on its own thread, so a call from another
			// thread is marshalled through Invoke.
			if (prodMain.InvokeRequired)
			{
				ReturnHadleCallBack method = ReturnHadle;
				return (IntPtr)prodMain.Invoke(method, prodMain);
			}
			return prodMain.Handle;
		}

		private void SetErrorMessage(object msg)
		{
			Global.g_RemoteDB.SetMessage(msg.ToString());
		}

		private void SetUpdateMessage(string msg)
		{
			// Each call starts a new thread so the remote write does not block the UI.
			Thread thread = new Thread(SetErrorMessage);
			thread.Name = "Message";
			thread.Start(msg);
		}

		public void SetMessage(string msg)
		{
			// Any exception from the label update or from starting the thread is swallowed.
			try
			{
				lblErrorText.Text = msg;
				SetUpdateMessage(msg);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Step sends 6, Auto 7, Cycle 8, Block 9 and Board 10. Previous sends 13, Next 12, and Ok
		/// and every Reset send 0. All of these forward to the main form.
		/// </summary>
		private void btnSARCBD_S_Click(object sender, EventArgs e)
		{
			SendResult(6, true);
		}

		private void btnSARCBD_A_Click(object sender, EventArgs e)
		{
			SendResult(7, true);
		}

		private void btnSARCBD_R_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		private void btnSARCBD_C_Click(object sender, EventArgs e)
		{
			SendResult(8, true);
		}

		private void btnSARCBD_B_Click(object sender, EventArgs e)
		{
			SendResult(9, true);
		}

		private void btnSARCBD_D_Click(object sender, EventArgs e)
		{
			SendResult(10, true);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		private void btnSAR_S_Click(object sender, EventArgs e)
		{
			SendResult(6, true);
		}

		private void btnSAR_A_Click(object sender, EventArgs e)
		{
			SendResult(7, true);
		}

		private void btnSAR_R_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		private void btnSAPNR_S_Click(object sender, EventArgs e)
		{
			SendResult(6, true);
		}

		private void btnSAPNR_A_Click(object sender, EventArgs e)
		{
			SendResult(7, true);
		}

		private void btnSAPNR_P_Click(object sender, EventArgs e)
		{
			SendResult(13, true);
		}

		private void btnSAPNR_N_Click(object sender, EventArgs e)
		{
			SendResult(12, true);
		}

		private void btnSAPNR_R_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		/// <summary>
		/// Yes sends 3, No sends 4 and Resume sends 2 with AppSend false, so they forward only when
		/// the reply code is "V4082".
		/// </summary>
		private void btnYNR_Y_Click(object sender, EventArgs e)
		{
			SendResult(3, false);
		}

		private void btnYNR_N_Click(object sender, EventArgs e)
		{
			SendResult(4, false);
		}

		private void btnYNR_R_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		private void btnRR_Resume_Click(object sender, EventArgs e)
		{
			SendResult(2, false);
		}

		private void btnRR_Reset_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		private void btnRET_Y_Click(object sender, EventArgs e)
		{
			SendResult(3, false);
		}

		private void btnRET_N_Click(object sender, EventArgs e)
		{
			SendResult(4, false);
		}

		private void btnRET_R_Click(object sender, EventArgs e)
		{
			SendResult(0, true);
		}

		private void ErrorDisplay_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The empty message clears the text held by the remote store.
			SetUpdateMessage("");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// pnlBtnMain at y 209 is the slot for button rows. The spare panels sit below pnlMain from
		/// y 266 downward, outside the cropped client area.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorDisplay));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Panel_SARCBB = new System.Windows.Forms.Panel();
			btnSARCBD_D = new System.Windows.Forms.Button();
			btnSARCBD_B = new System.Windows.Forms.Button();
			btnSARCBD_C = new System.Windows.Forms.Button();
			btnSARCBD_R = new System.Windows.Forms.Button();
			btnSARCBD_A = new System.Windows.Forms.Button();
			btnSARCBD_S = new System.Windows.Forms.Button();
			Panel_OK = new System.Windows.Forms.Panel();
			btnOk = new System.Windows.Forms.Button();
			Panel_SAR = new System.Windows.Forms.Panel();
			btnSAR_R = new System.Windows.Forms.Button();
			btnSAR_A = new System.Windows.Forms.Button();
			btnSAR_S = new System.Windows.Forms.Button();
			Panel_SARNP = new System.Windows.Forms.Panel();
			btnSAPNR_S = new System.Windows.Forms.Button();
			btnSAPNR_R = new System.Windows.Forms.Button();
			btnSAPNR_A = new System.Windows.Forms.Button();
			btnSAPNR_N = new System.Windows.Forms.Button();
			btnSAPNR_P = new System.Windows.Forms.Button();
			Panel_YNC = new System.Windows.Forms.Panel();
			btnYNR_R = new System.Windows.Forms.Button();
			btnYNR_N = new System.Windows.Forms.Button();
			btnYNR_Y = new System.Windows.Forms.Button();
			Panel_RR = new System.Windows.Forms.Panel();
			btnRR_Reset = new System.Windows.Forms.Button();
			btnRR_Resume = new System.Windows.Forms.Button();
			Panel_RET = new System.Windows.Forms.Panel();
			btnRET_R = new System.Windows.Forms.Button();
			btnRET_N = new System.Windows.Forms.Button();
			btnRET_Y = new System.Windows.Forms.Button();
			pnlMain = new System.Windows.Forms.Panel();
			lblErrorText = new Infragistics.Win.Misc.UltraLabel();
			pnlBtnMain = new System.Windows.Forms.Panel();
			pnlMove = new System.Windows.Forms.Panel();
			Panel_SARCBB.SuspendLayout();
			Panel_OK.SuspendLayout();
			Panel_SAR.SuspendLayout();
			Panel_SARNP.SuspendLayout();
			Panel_YNC.SuspendLayout();
			Panel_RR.SuspendLayout();
			Panel_RET.SuspendLayout();
			pnlMain.SuspendLayout();
			SuspendLayout();
			Panel_SARCBB.BackColor = System.Drawing.Color.Transparent;
			Panel_SARCBB.Controls.Add(btnSARCBD_D);
			Panel_SARCBB.Controls.Add(btnSARCBD_B);
			Panel_SARCBB.Controls.Add(btnSARCBD_C);
			Panel_SARCBB.Controls.Add(btnSARCBD_R);
			Panel_SARCBB.Controls.Add(btnSARCBD_A);
			Panel_SARCBB.Controls.Add(btnSARCBD_S);
			Panel_SARCBB.Location = new System.Drawing.Point(0, 266);
			Panel_SARCBB.Name = "Panel_SARCBB";
			Panel_SARCBB.Size = new System.Drawing.Size(790, 48);
			Panel_SARCBB.TabIndex = 9;
			btnSARCBD_D.BackColor = System.Drawing.Color.Maroon;
			btnSARCBD_D.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSARCBD_D.FlatAppearance.BorderSize = 0;
			btnSARCBD_D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSARCBD_D.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSARCBD_D.ForeColor = System.Drawing.Color.White;
			btnSARCBD_D.Location = new System.Drawing.Point(653, 3);
			btnSARCBD_D.Name = "btnSARCBD_D";
			btnSARCBD_D.Size = new System.Drawing.Size(100, 44);
			btnSARCBD_D.TabIndex = 12;
			btnSARCBD_D.Text = "Board";
			btnSARCBD_D.UseVisualStyleBackColor = false;
			btnSARCBD_D.Click += new System.EventHandler(btnSARCBD_D_Click);
			btnSARCBD_B.BackColor = System.Drawing.Color.Maroon;
			btnSARCBD_B.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSARCBD_B.FlatAppearance.BorderSize = 0;
			btnSARCBD_B.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSARCBD_B.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSARCBD_B.ForeColor = System.Drawing.Color.White;
			btnSARCBD_B.Location = new System.Drawing.Point(529, 3);
			btnSARCBD_B.Name = "btnSARCBD_B";
			btnSARCBD_B.Size = new System.Drawing.Size(100, 44);
			btnSARCBD_B.TabIndex = 11;
			btnSARCBD_B.Text = "Block";
			btnSARCBD_B.UseVisualStyleBackColor = false;
			btnSARCBD_B.Click += new System.EventHandler(btnSARCBD_B_Click);
			btnSARCBD_C.BackColor = System.Drawing.Color.Maroon;
			btnSARCBD_C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSARCBD_C.FlatAppearance.BorderSize = 0;
			btnSARCBD_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSARCBD_C.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSARCBD_C.ForeColor = System.Drawing.Color.White;
			btnSARCBD_C.Location = new System.Drawing.Point(405, 3);
			btnSARCBD_C.Name = "btnSARCBD_C";
			btnSARCBD_C.Size = new System.Drawing.Size(100, 44);
			btnSARCBD_C.TabIndex = 10;
			btnSARCBD_C.Text = "Cycle";
			btnSARCBD_C.UseVisualStyleBackColor = false;
			btnSARCBD_C.Click += new System.EventHandler(btnSARCBD_C_Click);
			btnSARCBD_R.BackColor = System.Drawing.Color.Maroon;
			btnSARCBD_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSARCBD_R.FlatAppearance.BorderSize = 0;
			btnSARCBD_R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSARCBD_R.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSARCBD_R.ForeColor = System.Drawing.Color.White;
			btnSARCBD_R.Location = new System.Drawing.Point(281, 3);
			btnSARCBD_R.Name = "btnSARCBD_R";
			btnSARCBD_R.Size = new System.Drawing.Size(100, 44);
			btnSARCBD_R.TabIndex = 9;
			btnSARCBD_R.Text = "Reset";
			btnSARCBD_R.UseVisualStyleBackColor = false;
			btnSARCBD_R.Click += new System.EventHandler(btnSARCBD_R_Click);
			btnSARCBD_A.BackColor = System.Drawing.Color.Maroon;
			btnSARCBD_A.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSARCBD_A.FlatAppearance.BorderSize = 0;
			btnSARCBD_A.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSARCBD_A.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSARCBD_A.ForeColor = System.Drawing.Color.White;
			btnSARCBD_A.Location = new System.Drawing.Point(157, 3);
			btnSARCBD_A.Name = "btnSARCBD_A";
			btnSARCBD_A.Size = new System.Drawing.Size(100, 44);
			btnSARCBD_A.TabIndex = 8;
			btnSARCBD_A.Text = "Auto";
			btnSARCBD_A.UseVisualStyleBackColor = false;
			btnSARCBD_A.Click += new System.EventHandler(btnSARCBD_A_Click);
			btnSARCBD_S.BackColor = System.Drawing.Color.Maroon;
			btnSARCBD_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSARCBD_S.FlatAppearance.BorderSize = 0;
			btnSARCBD_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSARCBD_S.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSARCBD_S.ForeColor = System.Drawing.Color.White;
			btnSARCBD_S.Location = new System.Drawing.Point(33, 3);
			btnSARCBD_S.Name = "btnSARCBD_S";
			btnSARCBD_S.Size = new System.Drawing.Size(100, 44);
			btnSARCBD_S.TabIndex = 7;
			btnSARCBD_S.Text = "Step";
			btnSARCBD_S.UseVisualStyleBackColor = false;
			btnSARCBD_S.Click += new System.EventHandler(btnSARCBD_S_Click);
			Panel_OK.BackColor = System.Drawing.Color.Transparent;
			Panel_OK.Controls.Add(btnOk);
			Panel_OK.Location = new System.Drawing.Point(0, 320);
			Panel_OK.Name = "Panel_OK";
			Panel_OK.Size = new System.Drawing.Size(790, 48);
			Panel_OK.TabIndex = 10;
			btnOk.BackColor = System.Drawing.Color.Maroon;
			btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnOk.FlatAppearance.BorderSize = 0;
			btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnOk.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnOk.ForeColor = System.Drawing.Color.White;
			btnOk.Location = new System.Drawing.Point(345, 2);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(100, 44);
			btnOk.TabIndex = 8;
			btnOk.Text = "Ok";
			btnOk.UseVisualStyleBackColor = false;
			btnOk.Click += new System.EventHandler(btnOk_Click);
			Panel_SAR.BackColor = System.Drawing.Color.Transparent;
			Panel_SAR.Controls.Add(btnSAR_R);
			Panel_SAR.Controls.Add(btnSAR_A);
			Panel_SAR.Controls.Add(btnSAR_S);
			Panel_SAR.Location = new System.Drawing.Point(0, 374);
			Panel_SAR.Name = "Panel_SAR";
			Panel_SAR.Size = new System.Drawing.Size(790, 48);
			Panel_SAR.TabIndex = 11;
			btnSAR_R.BackColor = System.Drawing.Color.Maroon;
			btnSAR_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAR_R.FlatAppearance.BorderSize = 0;
			btnSAR_R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAR_R.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAR_R.ForeColor = System.Drawing.Color.White;
			btnSAR_R.Location = new System.Drawing.Point(653, 2);
			btnSAR_R.Name = "btnSAR_R";
			btnSAR_R.Size = new System.Drawing.Size(100, 44);
			btnSAR_R.TabIndex = 9;
			btnSAR_R.Text = "Reset";
			btnSAR_R.UseVisualStyleBackColor = false;
			btnSAR_R.Click += new System.EventHandler(btnSAR_R_Click);
			btnSAR_A.BackColor = System.Drawing.Color.Maroon;
			btnSAR_A.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAR_A.FlatAppearance.BorderSize = 0;
			btnSAR_A.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAR_A.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAR_A.ForeColor = System.Drawing.Color.White;
			btnSAR_A.Location = new System.Drawing.Point(345, 2);
			btnSAR_A.Name = "btnSAR_A";
			btnSAR_A.Size = new System.Drawing.Size(100, 44);
			btnSAR_A.TabIndex = 10;
			btnSAR_A.Text = "Auto";
			btnSAR_A.UseVisualStyleBackColor = false;
			btnSAR_A.Click += new System.EventHandler(btnSAR_A_Click);
			btnSAR_S.BackColor = System.Drawing.Color.Maroon;
			btnSAR_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAR_S.FlatAppearance.BorderSize = 0;
			btnSAR_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAR_S.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAR_S.ForeColor = System.Drawing.Color.White;
			btnSAR_S.Location = new System.Drawing.Point(33, 2);
			btnSAR_S.Name = "btnSAR_S";
			btnSAR_S.Size = new System.Drawing.Size(100, 44);
			btnSAR_S.TabIndex = 11;
			btnSAR_S.Text = "Step";
			btnSAR_S.UseVisualStyleBackColor = false;
			btnSAR_S.Click += new System.EventHandler(btnSAR_S_Click);
			Panel_SARNP.BackColor = System.Drawing.Color.Transparent;
			Panel_SARNP.Controls.Add(btnSAPNR_S);
			Panel_SARNP.Controls.Add(btnSAPNR_R);
			Panel_SARNP.Controls.Add(btnSAPNR_A);
			Panel_SARNP.Controls.Add(btnSAPNR_N);
			Panel_SARNP.Controls.Add(btnSAPNR_P);
			Panel_SARNP.Location = new System.Drawing.Point(0, 428);
			Panel_SARNP.Name = "Panel_SARNP";
			Panel_SARNP.Size = new System.Drawing.Size(790, 48);
			Panel_SARNP.TabIndex = 10;
			btnSAPNR_S.BackColor = System.Drawing.Color.Maroon;
			btnSAPNR_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAPNR_S.FlatAppearance.BorderSize = 0;
			btnSAPNR_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAPNR_S.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAPNR_S.ForeColor = System.Drawing.Color.White;
			btnSAPNR_S.Location = new System.Drawing.Point(33, 2);
			btnSAPNR_S.Name = "btnSAPNR_S";
			btnSAPNR_S.Size = new System.Drawing.Size(100, 44);
			btnSAPNR_S.TabIndex = 13;
			btnSAPNR_S.Text = "Step";
			btnSAPNR_S.UseVisualStyleBackColor = false;
			btnSAPNR_S.Click += new System.EventHandler(btnSAPNR_S_Click);
			btnSAPNR_R.BackColor = System.Drawing.Color.Maroon;
			btnSAPNR_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAPNR_R.FlatAppearance.BorderSize = 0;
			btnSAPNR_R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAPNR_R.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAPNR_R.ForeColor = System.Drawing.Color.White;
			btnSAPNR_R.Location = new System.Drawing.Point(653, 2);
			btnSAPNR_R.Name = "btnSAPNR_R";
			btnSAPNR_R.Size = new System.Drawing.Size(100, 44);
			btnSAPNR_R.TabIndex = 12;
			btnSAPNR_R.Text = "Reset";
			btnSAPNR_R.UseVisualStyleBackColor = false;
			btnSAPNR_R.Click += new System.EventHandler(btnSAPNR_R_Click);
			btnSAPNR_A.BackColor = System.Drawing.Color.Maroon;
			btnSAPNR_A.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAPNR_A.FlatAppearance.BorderSize = 0;
			btnSAPNR_A.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAPNR_A.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAPNR_A.ForeColor = System.Drawing.Color.White;
			btnSAPNR_A.Location = new System.Drawing.Point(188, 2);
			btnSAPNR_A.Name = "btnSAPNR_A";
			btnSAPNR_A.Size = new System.Drawing.Size(100, 44);
			btnSAPNR_A.TabIndex = 11;
			btnSAPNR_A.Text = "Auto";
			btnSAPNR_A.UseVisualStyleBackColor = false;
			btnSAPNR_A.Click += new System.EventHandler(btnSAPNR_A_Click);
			btnSAPNR_N.BackColor = System.Drawing.Color.Maroon;
			btnSAPNR_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAPNR_N.FlatAppearance.BorderSize = 0;
			btnSAPNR_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAPNR_N.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAPNR_N.ForeColor = System.Drawing.Color.White;
			btnSAPNR_N.Location = new System.Drawing.Point(498, 2);
			btnSAPNR_N.Name = "btnSAPNR_N";
			btnSAPNR_N.Size = new System.Drawing.Size(100, 44);
			btnSAPNR_N.TabIndex = 10;
			btnSAPNR_N.Text = "Next";
			btnSAPNR_N.UseVisualStyleBackColor = false;
			btnSAPNR_N.Click += new System.EventHandler(btnSAPNR_N_Click);
			btnSAPNR_P.BackColor = System.Drawing.Color.Maroon;
			btnSAPNR_P.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnSAPNR_P.FlatAppearance.BorderSize = 0;
			btnSAPNR_P.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSAPNR_P.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnSAPNR_P.ForeColor = System.Drawing.Color.White;
			btnSAPNR_P.Location = new System.Drawing.Point(343, 2);
			btnSAPNR_P.Name = "btnSAPNR_P";
			btnSAPNR_P.Size = new System.Drawing.Size(100, 44);
			btnSAPNR_P.TabIndex = 9;
			btnSAPNR_P.Text = "Previous";
			btnSAPNR_P.UseVisualStyleBackColor = false;
			btnSAPNR_P.Click += new System.EventHandler(btnSAPNR_P_Click);
			Panel_YNC.BackColor = System.Drawing.Color.Transparent;
			Panel_YNC.Controls.Add(btnYNR_R);
			Panel_YNC.Controls.Add(btnYNR_N);
			Panel_YNC.Controls.Add(btnYNR_Y);
			Panel_YNC.Location = new System.Drawing.Point(0, 482);
			Panel_YNC.Name = "Panel_YNC";
			Panel_YNC.Size = new System.Drawing.Size(790, 48);
			Panel_YNC.TabIndex = 11;
			btnYNR_R.BackColor = System.Drawing.Color.Maroon;
			btnYNR_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnYNR_R.FlatAppearance.BorderSize = 0;
			btnYNR_R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnYNR_R.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnYNR_R.ForeColor = System.Drawing.Color.White;
			btnYNR_R.Location = new System.Drawing.Point(653, 2);
			btnYNR_R.Name = "btnYNR_R";
			btnYNR_R.Size = new System.Drawing.Size(100, 44);
			btnYNR_R.TabIndex = 16;
			btnYNR_R.Text = "Reset";
			btnYNR_R.UseVisualStyleBackColor = false;
			btnYNR_R.Click += new System.EventHandler(btnYNR_R_Click);
			btnYNR_N.BackColor = System.Drawing.Color.Maroon;
			btnYNR_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnYNR_N.FlatAppearance.BorderSize = 0;
			btnYNR_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnYNR_N.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnYNR_N.ForeColor = System.Drawing.Color.White;
			btnYNR_N.Location = new System.Drawing.Point(345, 2);
			btnYNR_N.Name = "btnYNR_N";
			btnYNR_N.Size = new System.Drawing.Size(100, 44);
			btnYNR_N.TabIndex = 15;
			btnYNR_N.Text = "No";
			btnYNR_N.UseVisualStyleBackColor = false;
			btnYNR_N.Click += new System.EventHandler(btnYNR_N_Click);
			btnYNR_Y.BackColor = System.Drawing.Color.Maroon;
			btnYNR_Y.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnYNR_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnYNR_Y.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnYNR_Y.ForeColor = System.Drawing.Color.White;
			btnYNR_Y.Location = new System.Drawing.Point(33, 2);
			btnYNR_Y.Name = "btnYNR_Y";
			btnYNR_Y.Size = new System.Drawing.Size(100, 44);
			btnYNR_Y.TabIndex = 14;
			btnYNR_Y.Text = "Yes";
			btnYNR_Y.UseVisualStyleBackColor = false;
			btnYNR_Y.Click += new System.EventHandler(btnYNR_Y_Click);
			Panel_RR.BackColor = System.Drawing.Color.Transparent;
			Panel_RR.Controls.Add(btnRR_Reset);
			Panel_RR.Controls.Add(btnRR_Resume);
			Panel_RR.Location = new System.Drawing.Point(0, 536);
			Panel_RR.Name = "Panel_RR";
			Panel_RR.Size = new System.Drawing.Size(790, 48);
			Panel_RR.TabIndex = 12;
			btnRR_Reset.BackColor = System.Drawing.Color.Maroon;
			btnRR_Reset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnRR_Reset.FlatAppearance.BorderSize = 0;
			btnRR_Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRR_Reset.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnRR_Reset.ForeColor = System.Drawing.Color.White;
			btnRR_Reset.Location = new System.Drawing.Point(498, 2);
			btnRR_Reset.Name = "btnRR_Reset";
			btnRR_Reset.Size = new System.Drawing.Size(100, 44);
			btnRR_Reset.TabIndex = 13;
			btnRR_Reset.Text = "Reset";
			btnRR_Reset.UseVisualStyleBackColor = false;
			btnRR_Reset.Click += new System.EventHandler(btnRR_Reset_Click);
			btnRR_Resume.BackColor = System.Drawing.Color.Maroon;
			btnRR_Resume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnRR_Resume.FlatAppearance.BorderSize = 0;
			btnRR_Resume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRR_Resume.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnRR_Resume.ForeColor = System.Drawing.Color.White;
			btnRR_Resume.Location = new System.Drawing.Point(188, 2);
			btnRR_Resume.Name = "btnRR_Resume";
			btnRR_Resume.Size = new System.Drawing.Size(100, 44);
			btnRR_Resume.TabIndex = 12;
			btnRR_Resume.Text = "Resume";
			btnRR_Resume.UseVisualStyleBackColor = false;
			btnRR_Resume.Click += new System.EventHandler(btnRR_Resume_Click);
			Panel_RET.BackColor = System.Drawing.Color.Transparent;
			Panel_RET.Controls.Add(btnRET_R);
			Panel_RET.Controls.Add(btnRET_N);
			Panel_RET.Controls.Add(btnRET_Y);
			Panel_RET.Location = new System.Drawing.Point(0, 590);
			Panel_RET.Name = "Panel_RET";
			Panel_RET.Size = new System.Drawing.Size(790, 48);
			Panel_RET.TabIndex = 13;
			btnRET_R.BackColor = System.Drawing.Color.Maroon;
			btnRET_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnRET_R.FlatAppearance.BorderSize = 0;
			btnRET_R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRET_R.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnRET_R.ForeColor = System.Drawing.Color.White;
			btnRET_R.Location = new System.Drawing.Point(653, 2);
			btnRET_R.Name = "btnRET_R";
			btnRET_R.Size = new System.Drawing.Size(100, 44);
			btnRET_R.TabIndex = 16;
			btnRET_R.Text = "Reset";
			btnRET_R.UseVisualStyleBackColor = false;
			btnRET_R.Click += new System.EventHandler(btnRET_R_Click);
			btnRET_N.BackColor = System.Drawing.Color.Maroon;
			btnRET_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnRET_N.FlatAppearance.BorderSize = 0;
			btnRET_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRET_N.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnRET_N.ForeColor = System.Drawing.Color.White;
			btnRET_N.Location = new System.Drawing.Point(345, 2);
			btnRET_N.Name = "btnRET_N";
			btnRET_N.Size = new System.Drawing.Size(100, 44);
			btnRET_N.TabIndex = 15;
			btnRET_N.Text = "No";
			btnRET_N.UseVisualStyleBackColor = false;
			btnRET_N.Click += new System.EventHandler(btnRET_N_Click);
			btnRET_Y.BackColor = System.Drawing.Color.Maroon;
			btnRET_Y.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnRET_Y.FlatAppearance.BorderSize = 0;
			btnRET_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRET_Y.Font = new System.Drawing.Font("굴림", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
			btnRET_Y.ForeColor = System.Drawing.Color.White;
			btnRET_Y.Location = new System.Drawing.Point(33, 2);
			btnRET_Y.Name = "btnRET_Y";
			btnRET_Y.Size = new System.Drawing.Size(100, 44);
			btnRET_Y.TabIndex = 14;
			btnRET_Y.Text = "Yes";
			btnRET_Y.UseVisualStyleBackColor = false;
			btnRET_Y.Click += new System.EventHandler(btnRET_Y_Click);
			pnlMain.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnlMain.BackgroundImage");
			pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pnlMain.Controls.Add(lblErrorText);
			pnlMain.Controls.Add(pnlBtnMain);
			pnlMain.Controls.Add(pnlMove);
			pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
			pnlMain.Location = new System.Drawing.Point(0, 0);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new System.Drawing.Size(790, 260);
			pnlMain.TabIndex = 0;
			appearance.BackColor = System.Drawing.Color.Black;
			appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
			appearance.TextHAlignAsString = "Center";
			appearance.TextVAlignAsString = "Middle";
			lblErrorText.Appearance = appearance;
			lblErrorText.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			lblErrorText.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold);
			lblErrorText.Location = new System.Drawing.Point(2, 37);
			lblErrorText.Name = "lblErrorText";
			lblErrorText.Size = new System.Drawing.Size(786, 169);
			lblErrorText.TabIndex = 51;
			lblErrorText.Text = "코딩 테스트";
			pnlBtnMain.BackColor = System.Drawing.Color.Transparent;
			pnlBtnMain.Location = new System.Drawing.Point(0, 209);
			pnlBtnMain.Name = "pnlBtnMain";
			pnlBtnMain.Size = new System.Drawing.Size(790, 48);
			pnlBtnMain.TabIndex = 8;
			pnlMove.BackColor = System.Drawing.Color.Transparent;
			pnlMove.Location = new System.Drawing.Point(0, 0);
			pnlMove.Name = "pnlMove";
			pnlMove.Size = new System.Drawing.Size(790, 35);
			pnlMove.TabIndex = 7;
			pnlMove.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlMove_MouseDown);
			pnlMove.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlMove_MouseMove);
			pnlMove.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlMove_MouseUp);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			base.ClientSize = new System.Drawing.Size(790, 644);
			base.Controls.Add(Panel_RET);
			base.Controls.Add(Panel_RR);
			base.Controls.Add(Panel_YNC);
			base.Controls.Add(Panel_SARNP);
			base.Controls.Add(Panel_SAR);
			base.Controls.Add(Panel_OK);
			base.Controls.Add(Panel_SARCBB);
			base.Controls.Add(pnlMain);
			base.DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "ErrorDisplay";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "ErrorDisplay";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ErrorDisplay_FormClosing);
			Panel_SARCBB.ResumeLayout(false);
			Panel_OK.ResumeLayout(false);
			Panel_SAR.ResumeLayout(false);
			Panel_SARNP.ResumeLayout(false);
			Panel_YNC.ResumeLayout(false);
			Panel_RR.ResumeLayout(false);
			Panel_RET.ResumeLayout(false);
			pnlMain.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
