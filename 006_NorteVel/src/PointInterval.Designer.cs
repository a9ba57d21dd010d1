namespace NorteVel
{
    partial class PointInterval
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointInterval));
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMove = new System.Windows.Forms.Panel();
            this.txtFPosX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSPosX = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSPosY = new System.Windows.Forms.TextBox();
            this.txtFPosY = new System.Windows.Forms.TextBox();
            this.lblXOffSet = new System.Windows.Forms.Label();
            this.txtOffsetX = new System.Windows.Forms.TextBox();
            this.txtOffsetY = new System.Windows.Forms.TextBox();
            this.lblYOffSet = new System.Windows.Forms.Label();
            this.btnFRead = new System.Windows.Forms.Button();
            this.btnSRead = new System.Windows.Forms.Button();
            this.btnResult = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlMove.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
            // 
            // pnlMove
            // 
            resources.ApplyResources(this.pnlMove, "pnlMove");
            this.pnlMove.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pnlMove.Controls.Add(this.lblTitle);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.pnlMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            this.pnlMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
            // 
            // txtFPosX
            // 
            resources.ApplyResources(this.txtFPosX, "txtFPosX");
            this.txtFPosX.Name = "txtFPosX";
            this.txtFPosX.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // txtSPosX
            // 
            resources.ApplyResources(this.txtSPosX, "txtSPosX");
            this.txtSPosX.Name = "txtSPosX";
            this.txtSPosX.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // txtSPosY
            // 
            resources.ApplyResources(this.txtSPosY, "txtSPosY");
            this.txtSPosY.Name = "txtSPosY";
            this.txtSPosY.ReadOnly = true;
            // 
            // txtFPosY
            // 
            resources.ApplyResources(this.txtFPosY, "txtFPosY");
            this.txtFPosY.Name = "txtFPosY";
            this.txtFPosY.ReadOnly = true;
            // 
            // lblXOffSet
            // 
            resources.ApplyResources(this.lblXOffSet, "lblXOffSet");
            this.lblXOffSet.BackColor = System.Drawing.Color.Transparent;
            this.lblXOffSet.Name = "lblXOffSet";
            // 
            // txtOffsetX
            // 
            resources.ApplyResources(this.txtOffsetX, "txtOffsetX");
            this.txtOffsetX.Name = "txtOffsetX";
            // 
            // txtOffsetY
            // 
            resources.ApplyResources(this.txtOffsetY, "txtOffsetY");
            this.txtOffsetY.Name = "txtOffsetY";
            // 
            // lblYOffSet
            // 
            resources.ApplyResources(this.lblYOffSet, "lblYOffSet");
            this.lblYOffSet.BackColor = System.Drawing.Color.Transparent;
            this.lblYOffSet.Name = "lblYOffSet";
            // 
            // btnFRead
            // 
            resources.ApplyResources(this.btnFRead, "btnFRead");
            this.btnFRead.BackColor = System.Drawing.Color.Maroon;
            this.btnFRead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnFRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnFRead.ForeColor = System.Drawing.Color.White;
            this.btnFRead.Name = "btnFRead";
            this.btnFRead.UseVisualStyleBackColor = false;
            this.btnFRead.Click += new System.EventHandler(this.btnFRead_Click);
            // 
            // btnSRead
            // 
            resources.ApplyResources(this.btnSRead, "btnSRead");
            this.btnSRead.BackColor = System.Drawing.Color.Maroon;
            this.btnSRead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnSRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnSRead.ForeColor = System.Drawing.Color.White;
            this.btnSRead.Name = "btnSRead";
            this.btnSRead.UseVisualStyleBackColor = false;
            this.btnSRead.Click += new System.EventHandler(this.btnSRead_Click);
            // 
            // btnResult
            // 
            resources.ApplyResources(this.btnResult, "btnResult");
            this.btnResult.BackColor = System.Drawing.Color.Transparent;
            this.btnResult.BackgroundImage = global::NorteVel.Properties.Resources.downdirection;
            this.btnResult.FlatAppearance.BorderSize = 0;
            this.btnResult.Name = "btnResult";
            this.btnResult.UseVisualStyleBackColor = false;
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = global::NorteVel.Properties.Resources.btnImage;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BackgroundImage = global::NorteVel.Properties.Resources.btnImage;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnOK.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // PointInterval
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NorteVel.Properties.Resources.OpenFile;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnResult);
            this.Controls.Add(this.btnSRead);
            this.Controls.Add(this.btnFRead);
            this.Controls.Add(this.txtOffsetY);
            this.Controls.Add(this.lblYOffSet);
            this.Controls.Add(this.txtOffsetX);
            this.Controls.Add(this.lblXOffSet);
            this.Controls.Add(this.txtSPosY);
            this.Controls.Add(this.txtFPosY);
            this.Controls.Add(this.txtSPosX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFPosX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnlMove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PointInterval";
            this.pnlMove.ResumeLayout(false);
            this.pnlMove.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMove;
        private System.Windows.Forms.TextBox txtFPosX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSPosX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSPosY;
        private System.Windows.Forms.TextBox txtFPosY;
        private System.Windows.Forms.Label lblXOffSet;
        private System.Windows.Forms.TextBox txtOffsetX;
        private System.Windows.Forms.TextBox txtOffsetY;
        private System.Windows.Forms.Label lblYOffSet;
        private System.Windows.Forms.Button btnFRead;
        private System.Windows.Forms.Button btnSRead;
        private System.Windows.Forms.Button btnResult;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
