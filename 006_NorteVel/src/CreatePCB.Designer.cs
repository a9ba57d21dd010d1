namespace NorteVel
{
    partial class CreatePCB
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
            this.lbl0 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtOrgX = new System.Windows.Forms.TextBox();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtOrgY = new System.Windows.Forms.TextBox();
            this.chkArray = new System.Windows.Forms.CheckBox();
            this.lblB0 = new System.Windows.Forms.Label();
            this.txtRow = new System.Windows.Forms.TextBox();
            this.lblB1 = new System.Windows.Forms.Label();
            this.txtCol = new System.Windows.Forms.TextBox();
            this.lblB2 = new System.Windows.Forms.Label();
            this.txtPitchX = new System.Windows.Forms.TextBox();
            this.lblB3 = new System.Windows.Forms.Label();
            this.txtPitchY = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl0
            // 
            this.lbl0.ForeColor = System.Drawing.Color.White;
            this.lbl0.Location = new System.Drawing.Point(10, 10);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(110, 21);
            this.lbl0.Text = "Name";
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 10);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 0;
            // 
            // lbl1
            // 
            this.lbl1.ForeColor = System.Drawing.Color.White;
            this.lbl1.Location = new System.Drawing.Point(10, 37);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(110, 21);
            this.lbl1.Text = "Width (X)";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(130, 37);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(150, 21);
            this.txtWidth.TabIndex = 1;
            // 
            // lbl2
            // 
            this.lbl2.ForeColor = System.Drawing.Color.White;
            this.lbl2.Location = new System.Drawing.Point(10, 64);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(110, 21);
            this.lbl2.Text = "Length (Y)";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(130, 64);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(150, 21);
            this.txtLength.TabIndex = 2;
            // 
            // lbl3
            // 
            this.lbl3.ForeColor = System.Drawing.Color.White;
            this.lbl3.Location = new System.Drawing.Point(10, 91);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(110, 21);
            this.lbl3.Text = "Thickness";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(130, 91);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(150, 21);
            this.txtHeight.TabIndex = 3;
            // 
            // lbl4
            // 
            this.lbl4.ForeColor = System.Drawing.Color.White;
            this.lbl4.Location = new System.Drawing.Point(10, 118);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(110, 21);
            this.lbl4.Text = "Origin X";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrgX
            // 
            this.txtOrgX.Location = new System.Drawing.Point(130, 118);
            this.txtOrgX.Name = "txtOrgX";
            this.txtOrgX.Size = new System.Drawing.Size(150, 21);
            this.txtOrgX.TabIndex = 4;
            // 
            // lbl5
            // 
            this.lbl5.ForeColor = System.Drawing.Color.White;
            this.lbl5.Location = new System.Drawing.Point(10, 145);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(110, 21);
            this.lbl5.Text = "Origin Y";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrgY
            // 
            this.txtOrgY.Location = new System.Drawing.Point(130, 145);
            this.txtOrgY.Name = "txtOrgY";
            this.txtOrgY.Size = new System.Drawing.Size(150, 21);
            this.txtOrgY.TabIndex = 5;
            // 
            // chkArray
            // 
            this.chkArray.CheckedChanged += new System.EventHandler(this.chkArray_CheckedChanged);
            this.chkArray.ForeColor = System.Drawing.Color.White;
            this.chkArray.Location = new System.Drawing.Point(10, 175);
            this.chkArray.Name = "chkArray";
            this.chkArray.Size = new System.Drawing.Size(200, 21);
            this.chkArray.TabIndex = 6;
            this.chkArray.Text = "Array board (blocks)";
            // 
            // lblB0
            // 
            this.lblB0.ForeColor = System.Drawing.Color.White;
            this.lblB0.Location = new System.Drawing.Point(10, 202);
            this.lblB0.Name = "lblB0";
            this.lblB0.Size = new System.Drawing.Size(110, 21);
            this.lblB0.Text = "Block rows";
            this.lblB0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRow
            // 
            this.txtRow.Location = new System.Drawing.Point(130, 202);
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new System.Drawing.Size(150, 21);
            this.txtRow.TabIndex = 7;
            // 
            // lblB1
            // 
            this.lblB1.ForeColor = System.Drawing.Color.White;
            this.lblB1.Location = new System.Drawing.Point(10, 229);
            this.lblB1.Name = "lblB1";
            this.lblB1.Size = new System.Drawing.Size(110, 21);
            this.lblB1.Text = "Block columns";
            this.lblB1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCol
            // 
            this.txtCol.Location = new System.Drawing.Point(130, 229);
            this.txtCol.Name = "txtCol";
            this.txtCol.Size = new System.Drawing.Size(150, 21);
            this.txtCol.TabIndex = 8;
            // 
            // lblB2
            // 
            this.lblB2.ForeColor = System.Drawing.Color.White;
            this.lblB2.Location = new System.Drawing.Point(10, 256);
            this.lblB2.Name = "lblB2";
            this.lblB2.Size = new System.Drawing.Size(110, 21);
            this.lblB2.Text = "Pitch X";
            this.lblB2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPitchX
            // 
            this.txtPitchX.Location = new System.Drawing.Point(130, 256);
            this.txtPitchX.Name = "txtPitchX";
            this.txtPitchX.Size = new System.Drawing.Size(150, 21);
            this.txtPitchX.TabIndex = 9;
            // 
            // lblB3
            // 
            this.lblB3.ForeColor = System.Drawing.Color.White;
            this.lblB3.Location = new System.Drawing.Point(10, 283);
            this.lblB3.Name = "lblB3";
            this.lblB3.Size = new System.Drawing.Size(110, 21);
            this.lblB3.Text = "Pitch Y";
            this.lblB3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPitchY
            // 
            this.txtPitchY.Location = new System.Drawing.Point(130, 283);
            this.txtPitchY.Name = "txtPitchY";
            this.txtPitchY.Size = new System.Drawing.Size(150, 21);
            this.txtPitchY.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Location = new System.Drawing.Point(50, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // CreatePCB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPitchY);
            this.Controls.Add(this.lblB3);
            this.Controls.Add(this.txtPitchX);
            this.Controls.Add(this.lblB2);
            this.Controls.Add(this.txtCol);
            this.Controls.Add(this.lblB1);
            this.Controls.Add(this.txtRow);
            this.Controls.Add(this.lblB0);
            this.Controls.Add(this.chkArray);
            this.Controls.Add(this.txtOrgY);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtOrgX);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lbl0);
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(300, 355);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCB Data";
            this.CancelButton = this.btnCancel;
            this.Load += new System.EventHandler(this.CreatePCB_Load);
            this.Name = "CreatePCB";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl0;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.TextBox txtOrgX;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.TextBox txtOrgY;
        private System.Windows.Forms.CheckBox chkArray;
        private System.Windows.Forms.Label lblB0;
        private System.Windows.Forms.TextBox txtRow;
        private System.Windows.Forms.Label lblB1;
        private System.Windows.Forms.TextBox txtCol;
        private System.Windows.Forms.Label lblB2;
        private System.Windows.Forms.TextBox txtPitchX;
        private System.Windows.Forms.Label lblB3;
        private System.Windows.Forms.TextBox txtPitchY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
