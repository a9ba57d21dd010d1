namespace TorbeRen.Forms.UserMessageBox
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FormMessageDlg
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
        this.lblConfirmationText = new System.Windows.Forms.Label();
        this.gbDetailInformation = new System.Windows.Forms.GroupBox();
        this.lblDetailInfo = new System.Windows.Forms.Label();
        this.gbYesNoCancel = new System.Windows.Forms.GroupBox();
        this.btnYNC_Yes = new System.Windows.Forms.Button();
        this.pnlDetailInfo = new System.Windows.Forms.Panel();
        this.pnlConfirmationText = new System.Windows.Forms.Panel();
        this.gbDetailInformation.SuspendLayout();
        this.gbYesNoCancel.SuspendLayout();
        this.pnlDetailInfo.SuspendLayout();
        this.pnlConfirmationText.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblConfirmationText
        // 
        this.lblConfirmationText.BackColor = System.Drawing.Color.Orange;
        this.lblConfirmationText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lblConfirmationText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
        this.lblConfirmationText.ForeColor = System.Drawing.Color.Black;
        this.lblConfirmationText.Location = new System.Drawing.Point(7, 6);
        this.lblConfirmationText.Name = "lblConfirmationText";
        this.lblConfirmationText.Size = new System.Drawing.Size(505, 43);
        this.lblConfirmationText.TabIndex = 1;
        this.lblConfirmationText.Text = "21321312321321";
        this.lblConfirmationText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // gbDetailInformation
        // 
        this.gbDetailInformation.Controls.Add(this.lblDetailInfo);
        this.gbDetailInformation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbDetailInformation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
        this.gbDetailInformation.Location = new System.Drawing.Point(0, 0);
        this.gbDetailInformation.Name = "gbDetailInformation";
        this.gbDetailInformation.Size = new System.Drawing.Size(522, 231);
        this.gbDetailInformation.TabIndex = 28;
        this.gbDetailInformation.TabStop = false;
        this.gbDetailInformation.Text = "Details";
        // 
        // lblDetailInfo
        // 
        this.lblDetailInfo.BackColor = System.Drawing.SystemColors.Info;
        this.lblDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lblDetailInfo.Font = new System.Drawing.Font("Verdana", 11.25F);
        this.lblDetailInfo.Location = new System.Drawing.Point(7, 19);
        this.lblDetailInfo.Name = "lblDetailInfo";
        this.lblDetailInfo.Size = new System.Drawing.Size(505, 209);
        this.lblDetailInfo.TabIndex = 0;
        // 
        // gbYesNoCancel
        // 
        this.gbYesNoCancel.Controls.Add(this.btnYNC_Yes);
        this.gbYesNoCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.gbYesNoCancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
        this.gbYesNoCancel.Location = new System.Drawing.Point(0, 286);
        this.gbYesNoCancel.Name = "gbYesNoCancel";
        this.gbYesNoCancel.Size = new System.Drawing.Size(522, 60);
        this.gbYesNoCancel.TabIndex = 43;
        this.gbYesNoCancel.TabStop = false;
        // 
        // btnYNC_Yes
        // 
        this.btnYNC_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnYNC_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.btnYNC_Yes.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
        this.btnYNC_Yes.Location = new System.Drawing.Point(193, 9);
        this.btnYNC_Yes.Name = "btnYNC_Yes";
        this.btnYNC_Yes.Size = new System.Drawing.Size(140, 40);
        this.btnYNC_Yes.TabIndex = 26;
        this.btnYNC_Yes.Tag = "0";
        this.btnYNC_Yes.Text = "&Yes";
        this.btnYNC_Yes.UseVisualStyleBackColor = true;
        this.btnYNC_Yes.Visible = false;
        // 
        // pnlDetailInfo
        // 
        this.pnlDetailInfo.Controls.Add(this.gbDetailInformation);
        this.pnlDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlDetailInfo.Location = new System.Drawing.Point(0, 55);
        this.pnlDetailInfo.Name = "pnlDetailInfo";
        this.pnlDetailInfo.Size = new System.Drawing.Size(522, 231);
        this.pnlDetailInfo.TabIndex = 44;
        // 
        // pnlConfirmationText
        // 
        this.pnlConfirmationText.Controls.Add(this.lblConfirmationText);
        this.pnlConfirmationText.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlConfirmationText.Location = new System.Drawing.Point(0, 0);
        this.pnlConfirmationText.Name = "pnlConfirmationText";
        this.pnlConfirmationText.Size = new System.Drawing.Size(522, 55);
        this.pnlConfirmationText.TabIndex = 45;
        // 
        // FormMessageDlg
        // 
        this.ClientSize = new System.Drawing.Size(522, 346);
        this.Controls.Add(this.pnlDetailInfo);
        this.Controls.Add(this.pnlConfirmationText);
        this.Controls.Add(this.gbYesNoCancel);
        this.Font = new System.Drawing.Font("Verdana", 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormMessageDlg";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "CONFIRMATION!!!";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.FormConfirmation_Load);
        this.gbDetailInformation.ResumeLayout(false);
        this.gbYesNoCancel.ResumeLayout(false);
        this.pnlDetailInfo.ResumeLayout(false);
        this.pnlConfirmationText.ResumeLayout(false);
        this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label lblConfirmationText;
        private System.Windows.Forms.GroupBox gbDetailInformation;
        private System.Windows.Forms.GroupBox gbYesNoCancel;
        private System.Windows.Forms.Button btnYNC_Yes;
        private System.Windows.Forms.Label lblDetailInfo;
        private System.Windows.Forms.Panel pnlDetailInfo;
        private System.Windows.Forms.Panel pnlConfirmationText;
    }
}
