namespace DeviceDll
{
    partial class PackageInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtPackName = new System.Windows.Forms.TextBox();
            this.dgvSetting = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLead = new System.Windows.Forms.DataGridView();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFoot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLead)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Package Name";
            // 
            // txtPackName
            // 
            this.txtPackName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtPackName.Location = new System.Drawing.Point(132, 12);
            this.txtPackName.Name = "txtPackName";
            this.txtPackName.Size = new System.Drawing.Size(200, 23);
            this.txtPackName.TabIndex = 1;
            // 
            // dgvSetting
            // 
            this.dgvSetting.AllowUserToAddRows = false;
            this.dgvSetting.AllowUserToDeleteRows = false;
            this.dgvSetting.AllowUserToResizeRows = false;
            this.dgvSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem,
            this.colValue});
            this.dgvSetting.Location = new System.Drawing.Point(12, 44);
            this.dgvSetting.Name = "dgvSetting";
            this.dgvSetting.RowHeadersVisible = false;
            this.dgvSetting.Size = new System.Drawing.Size(360, 330);
            this.dgvSetting.TabIndex = 2;
            // 
            // colItem
            // 
            this.colItem.HeaderText = "Item";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 170;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Width = 170;
            // 
            // dgvLead
            // 
            this.dgvLead.AllowUserToAddRows = false;
            this.dgvLead.AllowUserToDeleteRows = false;
            this.dgvLead.AllowUserToResizeRows = false;
            this.dgvLead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLead.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCount,
            this.colLength,
            this.colWidth,
            this.colPitch,
            this.colFoot});
            this.dgvLead.Location = new System.Drawing.Point(12, 384);
            this.dgvLead.Name = "dgvLead";
            this.dgvLead.RowHeadersWidth = 70;
            this.dgvLead.Size = new System.Drawing.Size(736, 150);
            this.dgvLead.TabIndex = 3;
            // 
            // colCount
            // 
            this.colCount.HeaderText = "Count";
            this.colCount.Name = "Count";
            this.colCount.Width = 110;
            // 
            // colLength
            // 
            this.colLength.HeaderText = "Length (mm)";
            this.colLength.Name = "Length";
            this.colLength.Width = 110;
            // 
            // colWidth
            // 
            this.colWidth.HeaderText = "Width (mm)";
            this.colWidth.Name = "Width";
            this.colWidth.Width = 110;
            // 
            // colPitch
            // 
            this.colPitch.HeaderText = "Pitch (mm)";
            this.colPitch.Name = "Pitch";
            this.colPitch.Width = 110;
            // 
            // colFoot
            // 
            this.colFoot.HeaderText = "Foot (mm)";
            this.colFoot.Name = "Foot";
            this.colFoot.Width = 110;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(544, 544);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(98, 32);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(650, 544);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PackageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 588);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPackName);
            this.Controls.Add(this.dgvSetting);
            this.Controls.Add(this.dgvLead);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PackageInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lead Package";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPackName;
        private System.Windows.Forms.DataGridView dgvSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridView dgvLead;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFoot;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnCancel;
    }
}
