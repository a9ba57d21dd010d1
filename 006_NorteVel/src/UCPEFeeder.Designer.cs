namespace NorteVel
{
    partial class UCPEFeeder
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlFeeder = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFeeder)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFeeder
            // 
            this.pnlFeeder.BackColor = System.Drawing.Color.Black;
            this.pnlFeeder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeeder.Location = new System.Drawing.Point(0, 0);
            this.pnlFeeder.Name = "pnlFeeder";
            this.pnlFeeder.Size = new System.Drawing.Size(300, 120);
            this.pnlFeeder.TabIndex = 0;
            this.pnlFeeder.TabStop = false;
            this.pnlFeeder.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFeeder_Paint);
            this.pnlFeeder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFeeder_MouseClick);
            this.pnlFeeder.Resize += new System.EventHandler(this.pnlFeeder_Resize);
            // 
            // UCPEFeeder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFeeder);
            this.Name = "UCPEFeeder";
            this.Size = new System.Drawing.Size(300, 120);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFeeder)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pnlFeeder;
    }
}
