namespace DeviceDll
{
    partial class ODDPackageInfo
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
            this.colGroupCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFoot1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFoot2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFoot3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFoot4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch1_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch2_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPitch3_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colGroupCount,
            this.colCount1,
            this.colLength1,
            this.colWidth1,
            this.colPitch1,
            this.colFoot1,
            this.colCount2,
            this.colLength2,
            this.colWidth2,
            this.colPitch2,
            this.colFoot2,
            this.colCount3,
            this.colLength3,
            this.colWidth3,
            this.colPitch3,
            this.colFoot3,
            this.colCount4,
            this.colLength4,
            this.colWidth4,
            this.colPitch4,
            this.colFoot4,
            this.colPitch1_2,
            this.colPitch2_3,
            this.colPitch3_4});
            this.dgvLead.Location = new System.Drawing.Point(12, 384);
            this.dgvLead.Name = "dgvLead";
            this.dgvLead.RowHeadersWidth = 70;
            this.dgvLead.Size = new System.Drawing.Size(736, 150);
            this.dgvLead.TabIndex = 3;
            // 
            // colGroupCount
            // 
            this.colGroupCount.HeaderText = "Groups";
            this.colGroupCount.Name = "GroupCount";
            this.colGroupCount.Width = 54;
            // 
            // colCount1
            // 
            this.colCount1.HeaderText = "Count 1";
            this.colCount1.Name = "Count1";
            this.colCount1.Width = 54;
            // 
            // colLength1
            // 
            this.colLength1.HeaderText = "Length 1";
            this.colLength1.Name = "Length1";
            this.colLength1.Width = 58;
            // 
            // colWidth1
            // 
            this.colWidth1.HeaderText = "Width 1";
            this.colWidth1.Name = "Width1";
            this.colWidth1.Width = 58;
            // 
            // colPitch1
            // 
            this.colPitch1.HeaderText = "Pitch 1";
            this.colPitch1.Name = "Pitch1";
            this.colPitch1.Width = 58;
            // 
            // colFoot1
            // 
            this.colFoot1.HeaderText = "Foot 1";
            this.colFoot1.Name = "Foot1";
            this.colFoot1.Width = 58;
            // 
            // colCount2
            // 
            this.colCount2.HeaderText = "Count 2";
            this.colCount2.Name = "Count2";
            this.colCount2.Width = 54;
            // 
            // colLength2
            // 
            this.colLength2.HeaderText = "Length 2";
            this.colLength2.Name = "Length2";
            this.colLength2.Width = 58;
            // 
            // colWidth2
            // 
            this.colWidth2.HeaderText = "Width 2";
            this.colWidth2.Name = "Width2";
            this.colWidth2.Width = 58;
            // 
            // colPitch2
            // 
            this.colPitch2.HeaderText = "Pitch 2";
            this.colPitch2.Name = "Pitch2";
            this.colPitch2.Width = 58;
            // 
            // colFoot2
            // 
            this.colFoot2.HeaderText = "Foot 2";
            this.colFoot2.Name = "Foot2";
            this.colFoot2.Width = 58;
            // 
            // colCount3
            // 
            this.colCount3.HeaderText = "Count 3";
            this.colCount3.Name = "Count3";
            this.colCount3.Width = 54;
            // 
            // colLength3
            // 
            this.colLength3.HeaderText = "Length 3";
            this.colLength3.Name = "Length3";
            this.colLength3.Width = 58;
            // 
            // colWidth3
            // 
            this.colWidth3.HeaderText = "Width 3";
            this.colWidth3.Name = "Width3";
            this.colWidth3.Width = 58;
            // 
            // colPitch3
            // 
            this.colPitch3.HeaderText = "Pitch 3";
            this.colPitch3.Name = "Pitch3";
            this.colPitch3.Width = 58;
            // 
            // colFoot3
            // 
            this.colFoot3.HeaderText = "Foot 3";
            this.colFoot3.Name = "Foot3";
            this.colFoot3.Width = 58;
            // 
            // colCount4
            // 
            this.colCount4.HeaderText = "Count 4";
            this.colCount4.Name = "Count4";
            this.colCount4.Width = 54;
            // 
            // colLength4
            // 
            this.colLength4.HeaderText = "Length 4";
            this.colLength4.Name = "Length4";
            this.colLength4.Width = 58;
            // 
            // colWidth4
            // 
            this.colWidth4.HeaderText = "Width 4";
            this.colWidth4.Name = "Width4";
            this.colWidth4.Width = 58;
            // 
            // colPitch4
            // 
            this.colPitch4.HeaderText = "Pitch 4";
            this.colPitch4.Name = "Pitch4";
            this.colPitch4.Width = 58;
            // 
            // colFoot4
            // 
            this.colFoot4.HeaderText = "Foot 4";
            this.colFoot4.Name = "Foot4";
            this.colFoot4.Width = 58;
            // 
            // colPitch1_2
            // 
            this.colPitch1_2.HeaderText = "Pitch 1-2";
            this.colPitch1_2.Name = "Pitch1_2";
            this.colPitch1_2.Width = 62;
            // 
            // colPitch2_3
            // 
            this.colPitch2_3.HeaderText = "Pitch 2-3";
            this.colPitch2_3.Name = "Pitch2_3";
            this.colPitch2_3.Width = 62;
            // 
            // colPitch3_4
            // 
            this.colPitch3_4.HeaderText = "Pitch 3-4";
            this.colPitch3_4.Name = "Pitch3_4";
            this.colPitch3_4.Width = 62;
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
            // ODDPackageInfo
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
            this.Name = "ODDPackageInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Odd Shape Package";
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
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFoot1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFoot2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFoot3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFoot4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch1_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch2_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPitch3_4;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnCancel;
    }
}
