namespace Optimizer
{
    partial class frmNozzle
    {
        /// <summary>
        /// Designer에 필요한 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Designer 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlAnc = new System.Windows.Forms.Panel();
            this.PopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.YesScript = new System.Windows.Forms.ToolStripMenuItem();
            this.NoScript = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.PopUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAnc
            // 
            this.pnlAnc.BackColor = System.Drawing.Color.SeaShell;
            this.pnlAnc.Location = new System.Drawing.Point(11, 31);
            this.pnlAnc.Name = "pnlAnc";
            this.pnlAnc.Size = new System.Drawing.Size(370, 60);
            this.pnlAnc.TabIndex = 2;
            this.pnlAnc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlAnc_MouseDown);
            // 
            // PopUp
            // 
            this.PopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.YesScript,
            this.NoScript});
            this.PopUp.Name = "PopUp";
            this.PopUp.Size = new System.Drawing.Size(95, 48);
            // 
            // YesScript
            // 
            this.YesScript.Name = "YesScript";
            this.YesScript.Size = new System.Drawing.Size(94, 22);
            this.YesScript.Text = "YES";
            this.YesScript.Click += new System.EventHandler(this.YesScript_Click);
            // 
            // NoScript
            // 
            this.NoScript.Name = "NoScript";
            this.NoScript.Size = new System.Drawing.Size(94, 22);
            this.NoScript.Text = "NO";
            this.NoScript.Click += new System.EventHandler(this.YesScript_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "Nozzle 을 세팅하세요.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 99);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 99);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmNozzle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 134);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlAnc);
            this.Name = "frmNozzle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nozzle";
            this.Load += new System.EventHandler(this.frmNozzle_Load);
            this.PopUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlAnc;
        private System.Windows.Forms.ContextMenuStrip PopUp;
        private System.Windows.Forms.ToolStripMenuItem YesScript;
        private System.Windows.Forms.ToolStripMenuItem NoScript;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
