namespace NorteVel
{
    partial class UCVision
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCVision));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelVision1 = new System.Windows.Forms.Panel();
            this.panelVision2 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripVision = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStartV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStopV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRuler = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripRulerOn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRulerOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripColor = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripTextColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRulerColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboCamera = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripZoomUP = new System.Windows.Forms.ToolStripButton();
            this.toolStripZoomDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripZoomLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOrientation = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripOriV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOriH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripUnDock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSetting = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLocalView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripNetworkView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMoritor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSetTimer = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.panelVision1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.panelVision2);
            // 
            // panelVision1
            // 
            this.panelVision1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panelVision1, "panelVision1");
            this.panelVision1.Name = "panelVision1";
            this.panelVision1.Resize += new System.EventHandler(this.panelVision1_Resize);
            // 
            // panelVision2
            // 
            this.panelVision2.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panelVision2, "panelVision2");
            this.panelVision2.Name = "panelVision2";
            this.panelVision2.Resize += new System.EventHandler(this.panelVision2_Resize);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripVision,
            this.toolStripRuler,
            this.toolStripColor,
            this.toolStripSeparator2,
            this.toolStripComboCamera,
            this.toolStripZoomUP,
            this.toolStripZoomDown,
            this.toolStripZoomLabel,
            this.toolStripSeparator3,
            this.toolStripOrientation,
            this.toolStripUnDock,
            this.toolStripSetting});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripVision
            // 
            this.toolStripVision.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripVision.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStartV,
            this.toolStripStopV});
            resources.ApplyResources(this.toolStripVision, "toolStripVision");
            this.toolStripVision.Name = "toolStripVision";
            // 
            // toolStripStartV
            // 
            resources.ApplyResources(this.toolStripStartV, "toolStripStartV");
            this.toolStripStartV.Name = "toolStripStartV";
            this.toolStripStartV.Click += new System.EventHandler(this.toolStripStartV_Click_1);
            // 
            // toolStripStopV
            // 
            resources.ApplyResources(this.toolStripStopV, "toolStripStopV");
            this.toolStripStopV.Name = "toolStripStopV";
            this.toolStripStopV.Click += new System.EventHandler(this.toolStripStopV_Click_1);
            // 
            // toolStripRuler
            // 
            this.toolStripRuler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRuler.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRulerOn,
            this.toolStripRulerOff});
            resources.ApplyResources(this.toolStripRuler, "toolStripRuler");
            this.toolStripRuler.Name = "toolStripRuler";
            // 
            // toolStripRulerOn
            // 
            this.toolStripRulerOn.Name = "toolStripRulerOn";
            resources.ApplyResources(this.toolStripRulerOn, "toolStripRulerOn");
            this.toolStripRulerOn.Click += new System.EventHandler(this.toolStripRulerOn_Click);
            // 
            // toolStripRulerOff
            // 
            this.toolStripRulerOff.Name = "toolStripRulerOff";
            resources.ApplyResources(this.toolStripRulerOff, "toolStripRulerOff");
            this.toolStripRulerOff.Click += new System.EventHandler(this.toolStripRulerOff_Click);
            // 
            // toolStripColor
            // 
            this.toolStripColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextColor,
            this.toolStripRulerColor});
            resources.ApplyResources(this.toolStripColor, "toolStripColor");
            this.toolStripColor.Name = "toolStripColor";
            // 
            // toolStripTextColor
            // 
            resources.ApplyResources(this.toolStripTextColor, "toolStripTextColor");
            this.toolStripTextColor.Name = "toolStripTextColor";
            this.toolStripTextColor.Click += new System.EventHandler(this.toolStripTextColor_Click);
            // 
            // toolStripRulerColor
            // 
            resources.ApplyResources(this.toolStripRulerColor, "toolStripRulerColor");
            this.toolStripRulerColor.Name = "toolStripRulerColor";
            this.toolStripRulerColor.Click += new System.EventHandler(this.toolStripRulerColor_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripComboCamera
            // 
            resources.ApplyResources(this.toolStripComboCamera, "toolStripComboCamera");
            this.toolStripComboCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboCamera.DropDownWidth = 60;
            this.toolStripComboCamera.Items.AddRange(new object[] {
            resources.GetString("toolStripComboCamera.Items"),
            resources.GetString("toolStripComboCamera.Items1")});
            this.toolStripComboCamera.Name = "toolStripComboCamera";
            this.toolStripComboCamera.SelectedIndexChanged += new System.EventHandler(this.toolStripComboCamera_SelectedIndexChanged);
            // 
            // toolStripZoomUP
            // 
            this.toolStripZoomUP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripZoomUP, "toolStripZoomUP");
            this.toolStripZoomUP.Name = "toolStripZoomUP";
            this.toolStripZoomUP.Click += new System.EventHandler(this.toolStripZoomUP_Click);
            // 
            // toolStripZoomDown
            // 
            this.toolStripZoomDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripZoomDown, "toolStripZoomDown");
            this.toolStripZoomDown.Name = "toolStripZoomDown";
            this.toolStripZoomDown.Click += new System.EventHandler(this.toolStripZoomDown_Click);
            // 
            // toolStripZoomLabel
            // 
            this.toolStripZoomLabel.Name = "toolStripZoomLabel";
            resources.ApplyResources(this.toolStripZoomLabel, "toolStripZoomLabel");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripOrientation
            // 
            this.toolStripOrientation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripOrientation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOriV,
            this.toolStripOriH});
            resources.ApplyResources(this.toolStripOrientation, "toolStripOrientation");
            this.toolStripOrientation.Name = "toolStripOrientation";
            // 
            // toolStripOriV
            // 
            resources.ApplyResources(this.toolStripOriV, "toolStripOriV");
            this.toolStripOriV.Name = "toolStripOriV";
            this.toolStripOriV.Click += new System.EventHandler(this.toolStripOriV_Click);
            // 
            // toolStripOriH
            // 
            resources.ApplyResources(this.toolStripOriH, "toolStripOriH");
            this.toolStripOriH.Name = "toolStripOriH";
            this.toolStripOriH.Click += new System.EventHandler(this.toolStripOriH_Click);
            // 
            // toolStripUnDock
            // 
            this.toolStripUnDock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripUnDock, "toolStripUnDock");
            this.toolStripUnDock.Name = "toolStripUnDock";
            this.toolStripUnDock.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSetting
            // 
            this.toolStripSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLocalView,
            this.toolStripNetworkView,
            this.toolStripMoritor,
            this.toolStripSeparator1,
            this.toolStripSetTimer});
            resources.ApplyResources(this.toolStripSetting, "toolStripSetting");
            this.toolStripSetting.Name = "toolStripSetting";
            // 
            // toolStripLocalView
            // 
            resources.ApplyResources(this.toolStripLocalView, "toolStripLocalView");
            this.toolStripLocalView.Name = "toolStripLocalView";
            this.toolStripLocalView.Click += new System.EventHandler(this.toolStripLocalView_Click);
            // 
            // toolStripNetworkView
            // 
            resources.ApplyResources(this.toolStripNetworkView, "toolStripNetworkView");
            this.toolStripNetworkView.Name = "toolStripNetworkView";
            this.toolStripNetworkView.Click += new System.EventHandler(this.toolStripNetworkView_Click);
            // 
            // toolStripMoritor
            // 
            this.toolStripMoritor.Name = "toolStripMoritor";
            resources.ApplyResources(this.toolStripMoritor, "toolStripMoritor");
            this.toolStripMoritor.Click += new System.EventHandler(this.toolStripMoritor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSetTimer
            // 
            this.toolStripSetTimer.Name = "toolStripSetTimer";
            resources.ApplyResources(this.toolStripSetTimer, "toolStripSetTimer");
            this.toolStripSetTimer.Click += new System.EventHandler(this.toolStripSetTimer_Click);
            // 
            // UCVision
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "UCVision";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelVision1;
        private System.Windows.Forms.Panel panelVision2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripRuler;
        private System.Windows.Forms.ToolStripMenuItem toolStripRulerOn;
        private System.Windows.Forms.ToolStripMenuItem toolStripRulerOff;
        private System.Windows.Forms.ToolStripButton toolStripUnDock;
        private System.Windows.Forms.ToolStripDropDownButton toolStripOrientation;
        private System.Windows.Forms.ToolStripMenuItem toolStripOriV;
        private System.Windows.Forms.ToolStripMenuItem toolStripOriH;
        private System.Windows.Forms.ToolStripDropDownButton toolStripVision;
        private System.Windows.Forms.ToolStripMenuItem toolStripStartV;
        private System.Windows.Forms.ToolStripMenuItem toolStripStopV;
        private System.Windows.Forms.ToolStripDropDownButton toolStripColor;
        private System.Windows.Forms.ToolStripMenuItem toolStripTextColor;
        private System.Windows.Forms.ToolStripMenuItem toolStripRulerColor;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripLocalView;
        private System.Windows.Forms.ToolStripMenuItem toolStripNetworkView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripSetTimer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMoritor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboCamera;
        private System.Windows.Forms.ToolStripButton toolStripZoomUP;
        private System.Windows.Forms.ToolStripButton toolStripZoomDown;
        private System.Windows.Forms.ToolStripLabel toolStripZoomLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
