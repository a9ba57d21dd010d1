namespace NorteVel
{
    partial class UCPCBImgae
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Window Form
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.PictureBox picPlace;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlPCB;
        private System.Windows.Forms.PictureBox picFiducial;
        private System.Windows.Forms.ContextMenuStrip PopUp;
        private System.Windows.Forms.ToolStripMenuItem TeachingMenu;
        private System.Windows.Forms.ToolStripMenuItem GoMenu;
        private System.Windows.Forms.ContextMenuStrip PlacePopUp;
        private System.Windows.Forms.ToolStripMenuItem teachingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PICMenu;
        private System.Windows.Forms.CheckBox chkStep;
        private System.Windows.Forms.CheckBox chkArea;
        #endregion

        private System.Windows.Forms.ContextMenuStrip PCBPopUp;
        private System.Windows.Forms.ToolStripMenuItem PCBPICMenu;
        private System.Windows.Forms.CheckBox chkMove;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPCBImgae));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.picFiducial = new System.Windows.Forms.PictureBox();
            this.picPlace = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkMove = new System.Windows.Forms.CheckBox();
            this.chkArea = new System.Windows.Forms.CheckBox();
            this.chkStep = new System.Windows.Forms.CheckBox();
            this.pnlPCB = new System.Windows.Forms.Panel();
            this.PopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.TeachingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PlacePopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teachingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PICMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PCBPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PCBPICMenu = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFiducial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.PopUp.SuspendLayout();
            this.PlacePopUp.SuspendLayout();
            this.PCBPopUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.picFiducial);
            this.splitContainer.Panel1.Controls.Add(this.picPlace);
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.splitContainer.Panel2.Controls.Add(this.splitContainer1);
            // 
            // picFiducial
            // 
            resources.ApplyResources(this.picFiducial, "picFiducial");
            this.picFiducial.BackColor = System.Drawing.Color.White;
            this.picFiducial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picFiducial.Name = "picFiducial";
            this.picFiducial.TabStop = false;
            this.picFiducial.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFiducial_MouseDown);
            // 
            // picPlace
            // 
            resources.ApplyResources(this.picPlace, "picPlace");
            this.picPlace.BackColor = System.Drawing.Color.White;
            this.picPlace.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPlace.Image = global::NorteVel.Properties.Resources.DropDevice;
            this.picPlace.Name = "picPlace";
            this.picPlace.TabStop = false;
            this.picPlace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPlace_MouseDown);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.splitContainer1.Panel1.Controls.Add(this.chkMove);
            this.splitContainer1.Panel1.Controls.Add(this.chkArea);
            this.splitContainer1.Panel1.Controls.Add(this.chkStep);
            this.splitContainer1.Panel1.Controls.Add(this.pnlPCB);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Black;
            // 
            // chkMove
            // 
            resources.ApplyResources(this.chkMove, "chkMove");
            this.chkMove.BackColor = System.Drawing.Color.Transparent;
            this.chkMove.ForeColor = System.Drawing.Color.White;
            this.chkMove.Name = "chkMove";
            this.chkMove.UseVisualStyleBackColor = false;
            // 
            // chkArea
            // 
            resources.ApplyResources(this.chkArea, "chkArea");
            this.chkArea.BackColor = System.Drawing.Color.Transparent;
            this.chkArea.ForeColor = System.Drawing.Color.White;
            this.chkArea.Name = "chkArea";
            this.chkArea.UseVisualStyleBackColor = false;
            this.chkArea.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkStep
            // 
            resources.ApplyResources(this.chkStep, "chkStep");
            this.chkStep.BackColor = System.Drawing.Color.Transparent;
            this.chkStep.ForeColor = System.Drawing.Color.White;
            this.chkStep.Name = "chkStep";
            this.chkStep.UseVisualStyleBackColor = false;
            this.chkStep.CheckedChanged += new System.EventHandler(this.chkStep_CheckedChanged);
            // 
            // pnlPCB
            // 
            resources.ApplyResources(this.pnlPCB, "pnlPCB");
            this.pnlPCB.AllowDrop = true;
            this.pnlPCB.BackColor = System.Drawing.Color.Black;
            this.pnlPCB.Name = "pnlPCB";
            this.pnlPCB.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlPCB_DragDrop);
            this.pnlPCB.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlPCB_DragOver);
            this.pnlPCB.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPCB_Paint);
            this.pnlPCB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPCB_MouseDown);
            this.pnlPCB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPCB_MouseMove);
            this.pnlPCB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlPCB_MouseUp);
            // 
            // PopUp
            // 
            resources.ApplyResources(this.PopUp, "PopUp");
            this.PopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GoMenu,
            this.TeachingMenu});
            this.PopUp.Name = "PopUp";
            // 
            // GoMenu
            // 
            resources.ApplyResources(this.GoMenu, "GoMenu");
            this.GoMenu.Name = "GoMenu";
            this.GoMenu.Click += new System.EventHandler(this.GoMenu_Click);
            // 
            // TeachingMenu
            // 
            resources.ApplyResources(this.TeachingMenu, "TeachingMenu");
            this.TeachingMenu.Name = "TeachingMenu";
            this.TeachingMenu.Click += new System.EventHandler(this.TeachingMenu_Click);
            // 
            // PlacePopUp
            // 
            resources.ApplyResources(this.PlacePopUp, "PlacePopUp");
            this.PlacePopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToolStripMenuItem,
            this.teachingToolStripMenuItem,
            this.PICMenu});
            this.PlacePopUp.Name = "PlacePopUp";
            // 
            // goToolStripMenuItem
            // 
            resources.ApplyResources(this.goToolStripMenuItem, "goToolStripMenuItem");
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.Click += new System.EventHandler(this.GoMenu_Click);
            // 
            // teachingToolStripMenuItem
            // 
            resources.ApplyResources(this.teachingToolStripMenuItem, "teachingToolStripMenuItem");
            this.teachingToolStripMenuItem.Name = "teachingToolStripMenuItem";
            this.teachingToolStripMenuItem.Click += new System.EventHandler(this.TeachingMenu_Click);
            // 
            // PICMenu
            // 
            resources.ApplyResources(this.PICMenu, "PICMenu");
            this.PICMenu.Name = "PICMenu";
            this.PICMenu.Click += new System.EventHandler(this.PICMenu_Click);
            // 
            // PCBPopUp
            // 
            resources.ApplyResources(this.PCBPopUp, "PCBPopUp");
            this.PCBPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PCBPICMenu});
            this.PCBPopUp.Name = "PCBPopUp";
            // 
            // PCBPICMenu
            // 
            resources.ApplyResources(this.PCBPICMenu, "PCBPICMenu");
            this.PCBPICMenu.Name = "PCBPICMenu";
            this.PCBPICMenu.Click += new System.EventHandler(this.PICMenu_Click);
            // 
            // UCPCBImgae
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "UCPCBImgae";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFiducial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlace)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.PopUp.ResumeLayout(false);
            this.PlacePopUp.ResumeLayout(false);
            this.PCBPopUp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
