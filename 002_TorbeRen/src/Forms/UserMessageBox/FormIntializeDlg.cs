/*
 * Shows a small tool-window notice whose caption, optional subject line, auto-close delay and
 * subject flashing depend on which constructor is used. The constructors store these settings in
 * fields, and the Load handler acts on them: it reveals the subject panel, starts the duration
 * timer and starts the flash timer. The duration timer closes the form once, stopping both timers
 * first. Until then, the flash timer alternates the subject label's colour every 500 ms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TorbeRen.Common;

namespace TorbeRen.Forms.UserMessageBox
{
	public class FormIntializeDlg : System.Windows.Forms.Form
	{
		private string m_strSubject;
        private string m_strMessage;
        private MessageBoxButtons m_eButtons;
        private ContentsTextDisplayControlStyle m_ContentsDisplayControlStyle;
		/// <summary>
		/// Set only by constructors taking a subject, and only when that subject is not empty;
		/// otherwise it stays false, and the subject panel keeps whatever visibility the resources
		/// give it.
		/// </summary>
		private bool m_bShowSubjectLabel = false;
		/// <summary>
		/// Seconds before the form closes itself; zero, the default from constructors without
		/// nSecond, means no auto-close.
		/// </summary>
		private int m_nDisplayDurationInSecond;
		private bool m_bFlashSubject = false;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlLower;
		private System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel SubjectPanel;
		private System.Windows.Forms.Label SubjectLabel;
		/// <summary>
		/// Both timers are created on the components container, so Dispose releases them with the
		/// form.
		/// </summary>
		private System.Windows.Forms.Timer m_DisplayDurationTimer;
		private System.Windows.Forms.Timer m_FlashTimer;
		private System.Windows.Forms.ProgressBar progressBar1;

		#region constructors
        public FormIntializeDlg( string strCaption, string strMessage, MessageBoxButtons btns )
		{
			InitializeComponent();
            Text = strCaption;      
			m_strMessage = strMessage;
			m_eButtons = btns;
		}

		public FormIntializeDlg( string strCaption, string strMessage, MessageBoxButtons btns, int nSecond )
		{
			InitializeComponent();
			Text = strCaption;
			m_strMessage = strMessage;
			m_eButtons = btns;
			m_nDisplayDurationInSecond = nSecond;
		}

		public FormIntializeDlg( string strCaption, string strSubject, string strMessage, MessageBoxButtons btns )
		{
			InitializeComponent();
            Text = strCaption;
			if( strSubject != "" )
			{
				m_bShowSubjectLabel = true;
			}
			m_strSubject = strSubject;
			m_strMessage = strMessage;
			m_eButtons = btns;
		}

		public FormIntializeDlg( string strCaption, string strSubject, string strMessage, MessageBoxButtons btns, int nSecond )
		{
			InitializeComponent();
			Text = strCaption;
			if( strSubject != "" )
			{
				m_bShowSubjectLabel = true;
			}
			m_strSubject = strSubject;
			m_strMessage = strMessage;
			m_eButtons = btns;
			m_nDisplayDurationInSecond = nSecond;
		}

		public FormIntializeDlg( string strCaption, string strSubject, string strMessage, MessageBoxButtons btns, int nSecond, bool bFlashTitle)
		{
			InitializeComponent();
			Text = strCaption;
			if( strSubject != "" )
			{
				m_bShowSubjectLabel = true;
			}
			m_strSubject = strSubject;
			m_strMessage = strMessage;
			m_eButtons = btns;
			m_nDisplayDurationInSecond = nSecond;
			m_bFlashSubject = bFlashTitle;
		}

        public FormIntializeDlg( string strCaption, string strSubject, string strMessage, MessageBoxButtons btns, ContentsTextDisplayControlStyle style)
		{
			InitializeComponent();
			Text = strCaption;
			if( strSubject != "" )
			{
				m_bShowSubjectLabel = true;
			}
			m_strSubject = strSubject;
			m_strMessage = strMessage;
			m_eButtons = btns;
			m_ContentsDisplayControlStyle = style;
		}
		#endregion

		private void FormTimerMessageBox_Load(object sender, System.EventArgs e)
		{
			if( m_bShowSubjectLabel == true )
			{
				SubjectPanel.Visible = true;
			}
			// The text is set even when the panel stays hidden; for the first two constructors
			// m_strSubject is still null.
			SubjectLabel.Text = m_strSubject;

			if( m_nDisplayDurationInSecond != 0 )
			{
				// Converts seconds to the millisecond Interval, e.g. 5 gives 5000.
				m_DisplayDurationTimer.Interval = m_nDisplayDurationInSecond * 1000;
				m_DisplayDurationTimer.Enabled = true;
			}
			if( m_bFlashSubject == true )
			{
				m_FlashTimer.Enabled = true;
			}
		}

		private void btnYNC_Cancel_Click(object sender, System.EventArgs e)
		{
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
		}

		private void m_DisplayDurationTimer_Tick(object sender, System.EventArgs e)
		{
			// Stops the flash timer too, so it does not keep ticking on a closing form, and
			// disables this timer so it does not fire again.
			m_FlashTimer.Enabled = false;
			m_DisplayDurationTimer.Enabled = false;
			Close();
		}

		private void m_FlashTimer_Tick(object sender, System.EventArgs e)
		{
			// The label starts Honeydew from InitializeComponent, so the first tick turns it
			// GreenYellow and each later tick swaps it back, one colour change per 500 ms
			// interval.
			if( SubjectLabel.BackColor == Color.Honeydew )
			{
				SubjectLabel.BackColor = Color.GreenYellow;
			}
			else
			{
				SubjectLabel.BackColor = Color.Honeydew;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if( components != null )
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntializeDlg));
            this.pnlLower = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.SubjectPanel = new System.Windows.Forms.Panel();
            this.SubjectLabel = new System.Windows.Forms.Label();
            this.m_DisplayDurationTimer = new System.Windows.Forms.Timer(this.components);
            this.m_FlashTimer = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SubjectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLower
            // 
            resources.ApplyResources(this.pnlLower, "pnlLower");
            this.pnlLower.Name = "pnlLower";
            // 
            // pnlRight
            // 
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Name = "pnlRight";
            // 
            // pnlLeft
            // 
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // SubjectPanel
            // 
            this.SubjectPanel.Controls.Add(this.SubjectLabel);
            resources.ApplyResources(this.SubjectPanel, "SubjectPanel");
            this.SubjectPanel.Name = "SubjectPanel";
            // 
            // SubjectLabel
            // 
            resources.ApplyResources(this.SubjectLabel, "SubjectLabel");
            this.SubjectLabel.BackColor = System.Drawing.Color.Honeydew;
            this.SubjectLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SubjectLabel.ForeColor = System.Drawing.Color.Black;
            this.SubjectLabel.Name = "SubjectLabel";
            // 
            // m_DisplayDurationTimer
            // 
            this.m_DisplayDurationTimer.Tick += new System.EventHandler(this.m_DisplayDurationTimer_Tick);
            // 
            // m_FlashTimer
            // 
            this.m_FlashTimer.Interval = 500;
            this.m_FlashTimer.Tick += new System.EventHandler(this.m_FlashTimer_Tick);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.Value = 50;
            // 
            // FormIntializeDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pnlLower);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.SubjectPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIntializeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormTimerMessageBox_Load);
            this.SubjectPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
