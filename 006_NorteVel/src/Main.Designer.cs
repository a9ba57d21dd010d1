namespace NorteVel
{
    partial class Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            Infragistics.Win.Appearance statusBarAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel filePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance filePanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel remotePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance remotePanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel socketPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance socketPanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel machinePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance machinePanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel infoPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance infoPanelAppearance = new Infragistics.Win.Appearance();
            this.Mainsplit = new System.Windows.Forms.SplitContainer();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.uStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.Mainsplit)).BeginInit();
            this.Mainsplit.Panel1.SuspendLayout();
            this.Mainsplit.Panel2.SuspendLayout();
            this.Mainsplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uStatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // Mainsplit
            // 
            resources.ApplyResources(this.Mainsplit, "Mainsplit");
            this.Mainsplit.Name = "Mainsplit";
            // 
            // Mainsplit.Panel1
            // 
            this.Mainsplit.Panel1.Controls.Add(this.pnlControl);
            // 
            // Mainsplit.Panel2
            // 
            this.Mainsplit.Panel2.Controls.Add(this.pnlMain);
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.Name = "pnlControl";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // uStatusBar
            // 
            statusBarAppearance.BackColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.uStatusBar.Appearance = statusBarAppearance;
            this.uStatusBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.uStatusBar.BorderStylePanel = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.uStatusBar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupBorderless;
            resources.ApplyResources(this.uStatusBar, "uStatusBar");
            this.uStatusBar.InterPanelSpacing = 3;
            this.uStatusBar.Name = "uStatusBar";
            filePanelAppearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            filePanelAppearance.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            filePanelAppearance.ForeColor = System.Drawing.Color.Yellow;
            filePanel.Appearance = filePanelAppearance;
            filePanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            filePanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Text;
            remotePanelAppearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            remotePanelAppearance.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString1");
            remotePanelAppearance.ForeColor = System.Drawing.Color.Yellow;
            remotePanelAppearance.Image = global::NorteVel.Properties.Resources.DISCONNECT;
            remotePanel.Appearance = remotePanelAppearance;
            remotePanel.MarqueeInfo.MarqueeStyle = Infragistics.Win.UltraWinStatusBar.MarqueeStyle.Bounce;
            remotePanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Marquee;
            remotePanel.Width = 150;
            socketPanelAppearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            socketPanelAppearance.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString2");
            socketPanelAppearance.ForeColor = System.Drawing.Color.Yellow;
            socketPanelAppearance.Image = global::NorteVel.Properties.Resources.CONNECT;
            socketPanel.Appearance = socketPanelAppearance;
            socketPanel.MarqueeInfo.MarqueeStyle = Infragistics.Win.UltraWinStatusBar.MarqueeStyle.Bounce;
            socketPanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Marquee;
            socketPanel.Width = 150;
            machinePanelAppearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            machinePanelAppearance.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString3");
            machinePanelAppearance.ForeColor = System.Drawing.Color.Yellow;
            machinePanelAppearance.Image = global::NorteVel.Properties.Resources.DISCONNECT;
            machinePanel.Appearance = machinePanelAppearance;
            machinePanel.MarqueeInfo.MarqueeStyle = Infragistics.Win.UltraWinStatusBar.MarqueeStyle.Bounce;
            machinePanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Marquee;
            machinePanel.Width = 150;
            infoPanelAppearance.AlphaLevel = 100;
            infoPanelAppearance.BackColor = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.BackColor2 = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.BackColorDisabled = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.BackColorDisabled2 = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Client;
            infoPanelAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            infoPanelAppearance.BackHatchStyle = Infragistics.Win.BackHatchStyle.ForwardDiagonal;
            infoPanelAppearance.BorderColor = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.BorderColor2 = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 26, 26);
            infoPanelAppearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            infoPanelAppearance.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString4");
            infoPanelAppearance.ForeColor = System.Drawing.Color.Yellow;
            infoPanelAppearance.Image = global::NorteVel.Properties.Resources.btnImage;
            infoPanel.Appearance = infoPanelAppearance;
            infoPanel.Checked = true;
            infoPanel.MarqueeInfo.MarqueeDirection = Infragistics.Win.UltraWinStatusBar.Direction.LeftToRight;
            infoPanel.MarqueeInfo.MarqueeScrollAmount = 2;
            infoPanel.MarqueeInfo.MarqueeStyle = Infragistics.Win.UltraWinStatusBar.MarqueeStyle.Bounce;
            infoPanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Marquee;
            infoPanel.Width = 200;
            this.uStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            filePanel,
            remotePanel,
            socketPanel,
            machinePanel,
            infoPanel});
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uStatusBar);
            this.Controls.Add(this.Mainsplit);
            this.DoubleBuffered = true;
            this.Name = "Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Mainsplit.Panel1.ResumeLayout(false);
            this.Mainsplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Mainsplit)).EndInit();
            this.Mainsplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uStatusBar)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer Mainsplit;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel pnlMain;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar uStatusBar;
    }
}
