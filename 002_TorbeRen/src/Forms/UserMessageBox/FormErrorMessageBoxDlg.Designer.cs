namespace TorbeRen.Forms.UserMessageBox {
    partial class FormErrorMessageBoxDlg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorMessageBoxDlg));
            this.gbOKCancel = new System.Windows.Forms.GroupBox();
            this.btnOKCancel_OK = new System.Windows.Forms.Button();
            this.btnOKCancel_Cancel = new System.Windows.Forms.Button();
            this.gbOK = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlLower = new System.Windows.Forms.Panel();
            this.pnlUpper = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.gbYesNoCancel = new System.Windows.Forms.GroupBox();
            this.btnYNC_Yes = new System.Windows.Forms.Button();
            this.btnYNC_No = new System.Windows.Forms.Button();
            this.btnYNC_Cancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ErrorTextLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DetailMessageLabel = new System.Windows.Forms.Label();
            this.DetailMessageTextBox = new System.Windows.Forms.TextBox();
            this.gbOKCancel.SuspendLayout();
            this.gbOK.SuspendLayout();
            this.gbYesNoCancel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // gbOK
            // 
            this.gbOK.AccessibleDescription = null;
            this.gbOK.AccessibleName = null;
            resources.ApplyResources(this.gbOK, "gbOK");
            this.gbOK.BackgroundImage = null;
            this.gbOK.Controls.Add(this.btnOK);
            this.gbOK.Name = "gbOK";
            this.gbOK.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlLower
            // 
            this.pnlLower.AccessibleDescription = null;
            this.pnlLower.AccessibleName = null;
            resources.ApplyResources(this.pnlLower, "pnlLower");
            this.pnlLower.BackgroundImage = null;
            this.pnlLower.Font = null;
            this.pnlLower.Name = "pnlLower";
            // 
            // pnlUpper
            // 
            this.pnlUpper.AccessibleDescription = null;
            this.pnlUpper.AccessibleName = null;
            resources.ApplyResources(this.pnlUpper, "pnlUpper");
            this.pnlUpper.BackgroundImage = null;
            this.pnlUpper.Font = null;
            this.pnlUpper.Name = "pnlUpper";
            // 
            // pnlRight
            // 
            this.pnlRight.AccessibleDescription = null;
            this.pnlRight.AccessibleName = null;
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.BackgroundImage = null;
            this.pnlRight.Font = null;
            this.pnlRight.Name = "pnlRight";
            // 
            // pnlLeft
            // 
            this.pnlLeft.AccessibleDescription = null;
            this.pnlLeft.AccessibleName = null;
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.BackgroundImage = null;
            this.pnlLeft.Font = null;
            this.pnlLeft.Name = "pnlLeft";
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
            this.btnYNC_Cancel.Click += new System.EventHandler(this.btnYNC_Cancel_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.ErrorTextLabel);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // ErrorTextLabel
            // 
            this.ErrorTextLabel.AccessibleDescription = null;
            this.ErrorTextLabel.AccessibleName = null;
            resources.ApplyResources(this.ErrorTextLabel, "ErrorTextLabel");
            this.ErrorTextLabel.BackColor = System.Drawing.Color.Orange;
            this.ErrorTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ErrorTextLabel.ForeColor = System.Drawing.Color.Black;
            this.ErrorTextLabel.Name = "ErrorTextLabel";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.DetailMessageLabel);
            this.groupBox1.Controls.Add(this.DetailMessageTextBox);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // DetailMessageLabel
            // 
            this.DetailMessageLabel.AccessibleDescription = null;
            this.DetailMessageLabel.AccessibleName = null;
            resources.ApplyResources(this.DetailMessageLabel, "DetailMessageLabel");
            this.DetailMessageLabel.BackColor = System.Drawing.SystemColors.Info;
            this.DetailMessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DetailMessageLabel.ForeColor = System.Drawing.Color.Black;
            this.DetailMessageLabel.Name = "DetailMessageLabel";
            // 
            // DetailMessageTextBox
            // 
            this.DetailMessageTextBox.AccessibleDescription = null;
            this.DetailMessageTextBox.AccessibleName = null;
            resources.ApplyResources(this.DetailMessageTextBox, "DetailMessageTextBox");
            this.DetailMessageTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DetailMessageTextBox.BackgroundImage = null;
            this.DetailMessageTextBox.Font = null;
            this.DetailMessageTextBox.Name = "DetailMessageTextBox";
            this.DetailMessageTextBox.ReadOnly = true;
            // 
            // FormErrorMessageBoxDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlLower);
            this.Controls.Add(this.pnlUpper);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.gbOK);
            this.Controls.Add(this.gbOKCancel);
            this.Controls.Add(this.gbYesNoCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormErrorMessageBoxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormMessageBox_Load);
            this.gbOKCancel.ResumeLayout(false);
            this.gbOK.ResumeLayout(false);
            this.gbYesNoCancel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbOKCancel;
        private System.Windows.Forms.GroupBox gbOK;
        private System.Windows.Forms.Panel pnlLower;
        private System.Windows.Forms.Panel pnlUpper;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Button btnOKCancel_OK;
        private System.Windows.Forms.Button btnOKCancel_Cancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbYesNoCancel;
        private System.Windows.Forms.Button btnYNC_Yes;
        private System.Windows.Forms.Button btnYNC_No;
        private System.Windows.Forms.Button btnYNC_Cancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label ErrorTextLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label DetailMessageLabel;
        private System.Windows.Forms.TextBox DetailMessageTextBox;
    }
}
