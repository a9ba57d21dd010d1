/*
 * Shows a fixed-size confirmation dialog with a main message, an optional detail text, and either
 * an OK/Cancel or a Yes/No/Cancel button group. The constructors only store the texts and the
 * button choice. The Load handler copies them into the labels and switches group visibility, so
 * they take effect when the form is first shown. Each button carries a DialogResult, which is what
 * the caller gets back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorbeRen.Common;

namespace TorbeRen.Forms.UserMessageBox
{
	public class FormConfirmationDlg : System.Windows.Forms.Form
	{
		private string m_strMessage;
		private string m_strDetailInfo;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblConfirmationText;
		private System.Windows.Forms.GroupBox gbDetailInformation;
		private System.Windows.Forms.GroupBox gbOKCancel;
		private System.Windows.Forms.Button btnOKCancel_OK;
		private System.Windows.Forms.Button btnOKCancel_Cancel;
		private System.Windows.Forms.GroupBox gbYesNoCancel;
		private System.Windows.Forms.Button btnYNC_Yes;
		private System.Windows.Forms.Button btnYNC_No;
		private System.Windows.Forms.Button btnYNC_Cancel;
		private System.Windows.Forms.Label lblDetailInfo;
		private System.Windows.Forms.Panel pnlDetailInfo;
		private System.Windows.Forms.Panel pnlConfirmationText;
		/// <summary>
		/// Defaults to OKCancel, which the two-argument constructor keeps.
		/// </summary>
		private MessageBoxButtons m_eButtons = MessageBoxButtons.OKCancel;

		#region Constructors
		public FormConfirmationDlg( string strMessage, string strDetailInfo)
		{
			InitializeComponent();
			m_strMessage = strMessage;
			m_strDetailInfo = strDetailInfo;
		}

		public FormConfirmationDlg( string strMessage, string strDetailInfo, MessageBoxButtons btns )
		{
			InitializeComponent();
			m_strMessage = strMessage;
			m_strDetailInfo = strDetailInfo;
			m_eButtons = btns;
		}
		#endregion

		private void FormConfirmation_Load(object sender, System.EventArgs e)
		{
			lblConfirmationText.Text = m_strMessage;
			lblDetailInfo.Text = m_strDetailInfo;
			// Only OKCancel and YesNoCancel are handled; for any other value both groups keep the
			// visibility given by the form's resources.
			switch (m_eButtons)
			{
				case MessageBoxButtons.OKCancel:
					gbOKCancel.Visible = true;
					gbYesNoCancel.Visible = false;
					break;
				case MessageBoxButtons.YesNoCancel:
					gbOKCancel.Visible = false;
					gbYesNoCancel.Visible = true;
					break;
			}
			// Hides the detail panel and shrinks the form by the panel's height, e.g. a 300 px
			// form with an 80 px panel becomes 220 px; a null detail is not equal to "" and leaves
			// the panel shown.
			if(m_strDetailInfo == "")
			{
				pnlDetailInfo.Visible = false;
				Height = Height - pnlDetailInfo.Height;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfirmationDlg));
            this.lblConfirmationText = new System.Windows.Forms.Label();
            this.gbDetailInformation = new System.Windows.Forms.GroupBox();
            this.lblDetailInfo = new System.Windows.Forms.Label();
            this.gbOKCancel = new System.Windows.Forms.GroupBox();
            this.btnOKCancel_OK = new System.Windows.Forms.Button();
            this.btnOKCancel_Cancel = new System.Windows.Forms.Button();
            this.gbYesNoCancel = new System.Windows.Forms.GroupBox();
            this.btnYNC_Yes = new System.Windows.Forms.Button();
            this.btnYNC_No = new System.Windows.Forms.Button();
            this.btnYNC_Cancel = new System.Windows.Forms.Button();
            this.pnlDetailInfo = new System.Windows.Forms.Panel();
            this.pnlConfirmationText = new System.Windows.Forms.Panel();
            this.gbDetailInformation.SuspendLayout();
            this.gbOKCancel.SuspendLayout();
            this.gbYesNoCancel.SuspendLayout();
            this.pnlDetailInfo.SuspendLayout();
            this.pnlConfirmationText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConfirmationText
            // 
            this.lblConfirmationText.AccessibleDescription = null;
            this.lblConfirmationText.AccessibleName = null;
            resources.ApplyResources(this.lblConfirmationText, "lblConfirmationText");
            this.lblConfirmationText.BackColor = System.Drawing.Color.Orange;
            this.lblConfirmationText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblConfirmationText.ForeColor = System.Drawing.Color.Black;
            this.lblConfirmationText.Name = "lblConfirmationText";
            // 
            // gbDetailInformation
            // 
            this.gbDetailInformation.AccessibleDescription = null;
            this.gbDetailInformation.AccessibleName = null;
            resources.ApplyResources(this.gbDetailInformation, "gbDetailInformation");
            this.gbDetailInformation.BackgroundImage = null;
            this.gbDetailInformation.Controls.Add(this.lblDetailInfo);
            this.gbDetailInformation.Name = "gbDetailInformation";
            this.gbDetailInformation.TabStop = false;
            // 
            // lblDetailInfo
            // 
            this.lblDetailInfo.AccessibleDescription = null;
            this.lblDetailInfo.AccessibleName = null;
            resources.ApplyResources(this.lblDetailInfo, "lblDetailInfo");
            this.lblDetailInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lblDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDetailInfo.Font = null;
            this.lblDetailInfo.Name = "lblDetailInfo";
            // 
            // gbOKCancel
            // 
            this.gbOKCancel.AccessibleDescription = null;
            this.gbOKCancel.AccessibleName = null;
            resources.ApplyResources(this.gbOKCancel, "gbOKCancel");
            this.gbOKCancel.BackgroundImage = null;
            this.gbOKCancel.Controls.Add(this.btnOKCancel_OK);
            this.gbOKCancel.Controls.Add(this.btnOKCancel_Cancel);
            this.gbOKCancel.Name = "gbOKCancel";
            this.gbOKCancel.TabStop = false;
            // 
            // btnOKCancel_OK
            // 
            this.btnOKCancel_OK.AccessibleDescription = null;
            this.btnOKCancel_OK.AccessibleName = null;
            resources.ApplyResources(this.btnOKCancel_OK, "btnOKCancel_OK");
            this.btnOKCancel_OK.BackgroundImage = null;
            this.btnOKCancel_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOKCancel_OK.Name = "btnOKCancel_OK";
            this.btnOKCancel_OK.UseVisualStyleBackColor = true;
            // 
            // btnOKCancel_Cancel
            // 
            this.btnOKCancel_Cancel.AccessibleDescription = null;
            this.btnOKCancel_Cancel.AccessibleName = null;
            resources.ApplyResources(this.btnOKCancel_Cancel, "btnOKCancel_Cancel");
            this.btnOKCancel_Cancel.BackgroundImage = null;
            this.btnOKCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOKCancel_Cancel.Name = "btnOKCancel_Cancel";
            this.btnOKCancel_Cancel.UseVisualStyleBackColor = true;
            // 
            // gbYesNoCancel
            // 
            this.gbYesNoCancel.AccessibleDescription = null;
            this.gbYesNoCancel.AccessibleName = null;
            resources.ApplyResources(this.gbYesNoCancel, "gbYesNoCancel");
            this.gbYesNoCancel.BackgroundImage = null;
            this.gbYesNoCancel.Controls.Add(this.btnYNC_Yes);
            this.gbYesNoCancel.Controls.Add(this.btnYNC_No);
            this.gbYesNoCancel.Controls.Add(this.btnYNC_Cancel);
            this.gbYesNoCancel.Name = "gbYesNoCancel";
            this.gbYesNoCancel.TabStop = false;
            // 
            // btnYNC_Yes
            // 
            this.btnYNC_Yes.AccessibleDescription = null;
            this.btnYNC_Yes.AccessibleName = null;
            resources.ApplyResources(this.btnYNC_Yes, "btnYNC_Yes");
            this.btnYNC_Yes.BackgroundImage = null;
            this.btnYNC_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYNC_Yes.Name = "btnYNC_Yes";
            this.btnYNC_Yes.UseVisualStyleBackColor = true;
            // 
            // btnYNC_No
            // 
            this.btnYNC_No.AccessibleDescription = null;
            this.btnYNC_No.AccessibleName = null;
            resources.ApplyResources(this.btnYNC_No, "btnYNC_No");
            this.btnYNC_No.BackgroundImage = null;
            this.btnYNC_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnYNC_No.Name = "btnYNC_No";
            this.btnYNC_No.UseVisualStyleBackColor = true;
            // 
            // btnYNC_Cancel
            // 
            this.btnYNC_Cancel.AccessibleDescription = null;
            this.btnYNC_Cancel.AccessibleName = null;
            resources.ApplyResources(this.btnYNC_Cancel, "btnYNC_Cancel");
            this.btnYNC_Cancel.BackgroundImage = null;
            this.btnYNC_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnYNC_Cancel.Name = "btnYNC_Cancel";
            this.btnYNC_Cancel.UseVisualStyleBackColor = true;
            // 
            // pnlDetailInfo
            // 
            this.pnlDetailInfo.AccessibleDescription = null;
            this.pnlDetailInfo.AccessibleName = null;
            resources.ApplyResources(this.pnlDetailInfo, "pnlDetailInfo");
            this.pnlDetailInfo.BackgroundImage = null;
            this.pnlDetailInfo.Controls.Add(this.gbDetailInformation);
            this.pnlDetailInfo.Font = null;
            this.pnlDetailInfo.Name = "pnlDetailInfo";
            // 
            // pnlConfirmationText
            // 
            this.pnlConfirmationText.AccessibleDescription = null;
            this.pnlConfirmationText.AccessibleName = null;
            resources.ApplyResources(this.pnlConfirmationText, "pnlConfirmationText");
            this.pnlConfirmationText.BackgroundImage = null;
            this.pnlConfirmationText.Controls.Add(this.lblConfirmationText);
            this.pnlConfirmationText.Font = null;
            this.pnlConfirmationText.Name = "pnlConfirmationText";
            // 
            // FormConfirmationDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlDetailInfo);
            this.Controls.Add(this.pnlConfirmationText);
            this.Controls.Add(this.gbOKCancel);
            this.Controls.Add(this.gbYesNoCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfirmationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormConfirmation_Load);
            this.gbDetailInformation.ResumeLayout(false);
            this.gbOKCancel.ResumeLayout(false);
            this.gbYesNoCancel.ResumeLayout(false);
            this.pnlDetailInfo.ResumeLayout(false);
            this.pnlConfirmationText.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
