namespace NorteVel
{
    partial class UCGrid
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
            this.components = new System.ComponentModel.Container();
            this.tabGrid = new System.Windows.Forms.TabControl();
            this.tabPCB = new System.Windows.Forms.TabPage();
            this.grdPCB = new System.Windows.Forms.DataGridView();
            this.colPCBCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPCBType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPCBValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPick = new System.Windows.Forms.TabPage();
            this.grdPick = new System.Windows.Forms.DataGridView();
            this.colPickNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickPackage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickFeeder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickNozzle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPlace = new System.Windows.Forms.TabPage();
            this.grdPlace = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPart = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnFeeder = new System.Windows.Forms.Button();
            this.btnTray = new System.Windows.Forms.Button();
            this.btnMark = new System.Windows.Forms.Button();
            this.btnNozzle = new System.Windows.Forms.Button();
            this.btnArray = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnOpt = new System.Windows.Forms.Button();
            this.lblMove = new System.Windows.Forms.Label();
            this.txtMoveX = new System.Windows.Forms.TextBox();
            this.txtMoveY = new System.Windows.Forms.TextBox();
            this.btnMove = new System.Windows.Forms.Button();
            this.menuPick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuPickTeach = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPartInspection = new System.Windows.Forms.ToolStripMenuItem();
            this.tabGrid.SuspendLayout();
            this.tabPCB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPCB)).BeginInit();
            this.tabPick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPick)).BeginInit();
            this.tabPlace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPlace)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.menuPick.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabGrid
            // 
            this.tabGrid.Controls.Add(this.tabPCB);
            this.tabGrid.Controls.Add(this.tabPick);
            this.tabGrid.Controls.Add(this.tabPlace);
            this.tabGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGrid.Location = new System.Drawing.Point(0, 60);
            this.tabGrid.Name = "tabGrid";
            this.tabGrid.SelectedIndex = 0;
            this.tabGrid.Size = new System.Drawing.Size(522, 240);
            this.tabGrid.TabIndex = 0;
            this.tabGrid.SelectedIndexChanged += new System.EventHandler(this.tabGrid_SelectedIndexChanged);
            // 
            // tabPCB
            // 
            this.tabPCB.Controls.Add(this.grdPCB);
            this.tabPCB.Location = new System.Drawing.Point(4, 22);
            this.tabPCB.Name = "tabPCB";
            this.tabPCB.Size = new System.Drawing.Size(514, 214);
            this.tabPCB.TabIndex = 0;
            this.tabPCB.Text = "PCB";
            this.tabPCB.UseVisualStyleBackColor = true;
            // 
            // grdPCB
            // 
            this.grdPCB.AllowUserToAddRows = false;
            this.grdPCB.AllowUserToDeleteRows = false;
            this.grdPCB.AllowUserToResizeRows = false;
            this.grdPCB.BackgroundColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.grdPCB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPCB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPCBCount,
            this.colPCBType,
            this.colPCBValue});
            this.grdPCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPCB.Location = new System.Drawing.Point(0, 0);
            this.grdPCB.MultiSelect = false;
            this.grdPCB.Name = "grdPCB";
            this.grdPCB.ReadOnly = true;
            this.grdPCB.RowHeadersVisible = false;
            this.grdPCB.RowTemplate.Height = 20;
            this.grdPCB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPCB.Size = new System.Drawing.Size(514, 214);
            this.grdPCB.TabIndex = 0;
            this.grdPCB.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellClick);
            // 
            // colPCBCount
            // 
            this.colPCBCount.HeaderText = "No";
            this.colPCBCount.Name = "colPCBCount";
            this.colPCBCount.ReadOnly = true;
            this.colPCBCount.Width = 40;
            // 
            // colPCBType
            // 
            this.colPCBType.HeaderText = "Item";
            this.colPCBType.Name = "colPCBType";
            this.colPCBType.ReadOnly = true;
            this.colPCBType.Width = 80;
            // 
            // colPCBValue
            // 
            this.colPCBValue.HeaderText = "Value";
            this.colPCBValue.Name = "colPCBValue";
            this.colPCBValue.ReadOnly = true;
            this.colPCBValue.Width = 150;
            // 
            // tabPick
            // 
            this.tabPick.Controls.Add(this.grdPick);
            this.tabPick.Location = new System.Drawing.Point(4, 22);
            this.tabPick.Name = "tabPick";
            this.tabPick.Size = new System.Drawing.Size(514, 214);
            this.tabPick.TabIndex = 1;
            this.tabPick.Text = "Pick";
            this.tabPick.UseVisualStyleBackColor = true;
            // 
            // grdPick
            // 
            this.grdPick.AllowUserToAddRows = false;
            this.grdPick.AllowUserToDeleteRows = false;
            this.grdPick.AllowUserToResizeRows = false;
            this.grdPick.BackgroundColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.grdPick.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPick.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPickNo,
            this.colPickPart,
            this.colPickPackage,
            this.colPickFeeder,
            this.colPickType,
            this.colPickNozzle,
            this.colPickUse});
            this.grdPick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPick.Location = new System.Drawing.Point(0, 0);
            this.grdPick.MultiSelect = false;
            this.grdPick.Name = "grdPick";
            this.grdPick.ReadOnly = true;
            this.grdPick.RowHeadersVisible = false;
            this.grdPick.RowTemplate.Height = 20;
            this.grdPick.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPick.Size = new System.Drawing.Size(514, 214);
            this.grdPick.TabIndex = 0;
            this.grdPick.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellClick);
            this.grdPick.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPick_CellDoubleClick);
            this.grdPick.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPick_KeyDown);
            this.grdPick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdPick_MouseUp);
            // 
            // colPickNo
            // 
            this.colPickNo.HeaderText = "No";
            this.colPickNo.Name = "colPickNo";
            this.colPickNo.ReadOnly = true;
            this.colPickNo.Width = 40;
            // 
            // colPickPart
            // 
            this.colPickPart.HeaderText = "Part";
            this.colPickPart.Name = "colPickPart";
            this.colPickPart.ReadOnly = true;
            this.colPickPart.Width = 120;
            // 
            // colPickPackage
            // 
            this.colPickPackage.HeaderText = "Package";
            this.colPickPackage.Name = "colPickPackage";
            this.colPickPackage.ReadOnly = true;
            this.colPickPackage.Width = 110;
            // 
            // colPickFeeder
            // 
            this.colPickFeeder.HeaderText = "Feeder";
            this.colPickFeeder.Name = "colPickFeeder";
            this.colPickFeeder.ReadOnly = true;
            this.colPickFeeder.Width = 55;
            // 
            // colPickType
            // 
            this.colPickType.HeaderText = "Type";
            this.colPickType.Name = "colPickType";
            this.colPickType.ReadOnly = true;
            this.colPickType.Width = 60;
            // 
            // colPickNozzle
            // 
            this.colPickNozzle.HeaderText = "Nozzle";
            this.colPickNozzle.Name = "colPickNozzle";
            this.colPickNozzle.ReadOnly = true;
            this.colPickNozzle.Width = 55;
            // 
            // colPickUse
            // 
            this.colPickUse.HeaderText = "Use";
            this.colPickUse.Name = "colPickUse";
            this.colPickUse.ReadOnly = true;
            this.colPickUse.Width = 40;
            // 
            // tabPlace
            // 
            this.tabPlace.Controls.Add(this.grdPlace);
            this.tabPlace.Location = new System.Drawing.Point(4, 22);
            this.tabPlace.Name = "tabPlace";
            this.tabPlace.Size = new System.Drawing.Size(514, 214);
            this.tabPlace.TabIndex = 2;
            this.tabPlace.Text = "Place";
            this.tabPlace.UseVisualStyleBackColor = true;
            // 
            // grdPlace
            // 
            this.grdPlace.AllowUserToAddRows = false;
            this.grdPlace.AllowUserToDeleteRows = false;
            this.grdPlace.AllowUserToResizeRows = false;
            this.grdPlace.BackgroundColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.grdPlace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPlace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colLocID,
            this.colPart,
            this.colX,
            this.colY,
            this.colR,
            this.colStep,
            this.colUse});
            this.grdPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPlace.Location = new System.Drawing.Point(0, 0);
            this.grdPlace.MultiSelect = false;
            this.grdPlace.Name = "grdPlace";
            this.grdPlace.ReadOnly = true;
            this.grdPlace.RowHeadersVisible = false;
            this.grdPlace.RowTemplate.Height = 20;
            this.grdPlace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPlace.Size = new System.Drawing.Size(514, 214);
            this.grdPlace.TabIndex = 0;
            this.grdPlace.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellClick);
            this.grdPlace.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPlace_CellDoubleClick);
            this.grdPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPlace_KeyDown);
            // 
            // colNo
            // 
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 45;
            // 
            // colLocID
            // 
            this.colLocID.HeaderText = "LocID";
            this.colLocID.Name = "colLocID";
            this.colLocID.ReadOnly = true;
            this.colLocID.Width = 70;
            // 
            // colPart
            // 
            this.colPart.HeaderText = "Part";
            this.colPart.Name = "colPart";
            this.colPart.ReadOnly = true;
            this.colPart.Width = 110;
            // 
            // colX
            // 
            this.colX.HeaderText = "X";
            this.colX.Name = "colX";
            this.colX.ReadOnly = true;
            this.colX.Width = 65;
            // 
            // colY
            // 
            this.colY.HeaderText = "Y";
            this.colY.Name = "colY";
            this.colY.ReadOnly = true;
            this.colY.Width = 65;
            // 
            // colR
            // 
            this.colR.HeaderText = "R";
            this.colR.Name = "colR";
            this.colR.ReadOnly = true;
            this.colR.Width = 50;
            // 
            // colStep
            // 
            this.colStep.HeaderText = "Step";
            this.colStep.Name = "colStep";
            this.colStep.ReadOnly = true;
            this.colStep.Width = 45;
            // 
            // colUse
            // 
            this.colUse.HeaderText = "Use";
            this.colUse.Name = "colUse";
            this.colUse.ReadOnly = true;
            this.colUse.Width = 40;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pnlButtons.Controls.Add(this.btnPart);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnFeeder);
            this.pnlButtons.Controls.Add(this.btnTray);
            this.pnlButtons.Controls.Add(this.btnMark);
            this.pnlButtons.Controls.Add(this.btnNozzle);
            this.pnlButtons.Controls.Add(this.btnArray);
            this.pnlButtons.Controls.Add(this.btnView);
            this.pnlButtons.Controls.Add(this.btnRotate);
            this.pnlButtons.Controls.Add(this.btnOpt);
            this.pnlButtons.Controls.Add(this.lblMove);
            this.pnlButtons.Controls.Add(this.txtMoveX);
            this.pnlButtons.Controls.Add(this.txtMoveY);
            this.pnlButtons.Controls.Add(this.btnMove);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(522, 60);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnPart
            // 
            this.btnPart.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnPart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPart.ForeColor = System.Drawing.Color.White;
            this.btnPart.Margin = new System.Windows.Forms.Padding(2);
            this.btnPart.Name = "btnPart";
            this.btnPart.Size = new System.Drawing.Size(60, 25);
            this.btnPart.TabIndex = 2;
            this.btnPart.Text = "Part";
            this.btnPart.UseVisualStyleBackColor = false;
            this.btnPart.Click += new System.EventHandler(this.btnPart_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 25);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnFeeder
            // 
            this.btnFeeder.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnFeeder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFeeder.ForeColor = System.Drawing.Color.White;
            this.btnFeeder.Margin = new System.Windows.Forms.Padding(2);
            this.btnFeeder.Name = "btnFeeder";
            this.btnFeeder.Size = new System.Drawing.Size(60, 25);
            this.btnFeeder.TabIndex = 4;
            this.btnFeeder.Text = "Feeder";
            this.btnFeeder.UseVisualStyleBackColor = false;
            this.btnFeeder.Click += new System.EventHandler(this.btnFeeder_Click);
            // 
            // btnTray
            // 
            this.btnTray.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnTray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTray.ForeColor = System.Drawing.Color.White;
            this.btnTray.Margin = new System.Windows.Forms.Padding(2);
            this.btnTray.Name = "btnTray";
            this.btnTray.Size = new System.Drawing.Size(60, 25);
            this.btnTray.TabIndex = 5;
            this.btnTray.Text = "Tray";
            this.btnTray.UseVisualStyleBackColor = false;
            this.btnTray.Click += new System.EventHandler(this.btnTray_Click);
            // 
            // btnMark
            // 
            this.btnMark.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnMark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMark.ForeColor = System.Drawing.Color.White;
            this.btnMark.Margin = new System.Windows.Forms.Padding(2);
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(60, 25);
            this.btnMark.TabIndex = 6;
            this.btnMark.Text = "Mark";
            this.btnMark.UseVisualStyleBackColor = false;
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
            // 
            // btnNozzle
            // 
            this.btnNozzle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnNozzle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNozzle.ForeColor = System.Drawing.Color.White;
            this.btnNozzle.Margin = new System.Windows.Forms.Padding(2);
            this.btnNozzle.Name = "btnNozzle";
            this.btnNozzle.Size = new System.Drawing.Size(60, 25);
            this.btnNozzle.TabIndex = 7;
            this.btnNozzle.Text = "Nozzle";
            this.btnNozzle.UseVisualStyleBackColor = false;
            this.btnNozzle.Click += new System.EventHandler(this.btnNozzle_Click);
            // 
            // btnArray
            // 
            this.btnArray.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnArray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArray.ForeColor = System.Drawing.Color.White;
            this.btnArray.Margin = new System.Windows.Forms.Padding(2);
            this.btnArray.Name = "btnArray";
            this.btnArray.Size = new System.Drawing.Size(60, 25);
            this.btnArray.TabIndex = 8;
            this.btnArray.Text = "Array";
            this.btnArray.UseVisualStyleBackColor = false;
            this.btnArray.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.ForeColor = System.Drawing.Color.White;
            this.btnView.Margin = new System.Windows.Forms.Padding(2);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(60, 25);
            this.btnView.TabIndex = 9;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRotate.ForeColor = System.Drawing.Color.White;
            this.btnRotate.Margin = new System.Windows.Forms.Padding(2);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(60, 25);
            this.btnRotate.TabIndex = 10;
            this.btnRotate.Text = "Rotate";
            this.btnRotate.UseVisualStyleBackColor = false;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnOpt
            // 
            this.btnOpt.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpt.ForeColor = System.Drawing.Color.White;
            this.btnOpt.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpt.Name = "btnOpt";
            this.btnOpt.Size = new System.Drawing.Size(60, 25);
            this.btnOpt.TabIndex = 11;
            this.btnOpt.Text = "Optimize";
            this.btnOpt.UseVisualStyleBackColor = false;
            this.btnOpt.Click += new System.EventHandler(this.btnOpt_Click);
            // 
            // lblMove
            // 
            this.lblMove.ForeColor = System.Drawing.Color.White;
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(70, 25);
            this.lblMove.Text = "Offset X/Y";
            this.lblMove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoveX
            // 
            this.txtMoveX.Name = "txtMoveX";
            this.txtMoveX.Size = new System.Drawing.Size(50, 21);
            this.txtMoveX.TabIndex = 20;
            this.txtMoveX.Text = "0";
            // 
            // txtMoveY
            // 
            this.txtMoveY.Name = "txtMoveY";
            this.txtMoveY.Size = new System.Drawing.Size(50, 21);
            this.txtMoveY.TabIndex = 21;
            this.txtMoveY.Text = "0";
            // 
            // btnMove
            // 
            this.btnMove.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMove.ForeColor = System.Drawing.Color.White;
            this.btnMove.Margin = new System.Windows.Forms.Padding(2);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(60, 25);
            this.btnMove.TabIndex = 22;
            this.btnMove.Text = "Move";
            this.btnMove.UseVisualStyleBackColor = false;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // menuPick
            // 
            this.menuPick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPickTeach,
            this.menuPartInspection});
            this.menuPick.Name = "menuPick";
            this.menuPick.Size = new System.Drawing.Size(160, 48);
            // 
            // menuPickTeach
            // 
            this.menuPickTeach.Name = "menuPickTeach";
            this.menuPickTeach.Size = new System.Drawing.Size(160, 22);
            this.menuPickTeach.Text = "Pick Teaching";
            this.menuPickTeach.Click += new System.EventHandler(this.menuPickTeach_Click);
            // 
            // menuPartInspection
            // 
            this.menuPartInspection.Name = "menuPartInspection";
            this.menuPartInspection.Size = new System.Drawing.Size(160, 22);
            this.menuPartInspection.Text = "Part Inspection";
            this.menuPartInspection.Click += new System.EventHandler(this.menuPartInspection_Click);
            // 
            // UCGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabGrid);
            this.Controls.Add(this.pnlButtons);
            this.Name = "UCGrid";
            this.Size = new System.Drawing.Size(522, 300);
            this.tabGrid.ResumeLayout(false);
            this.tabPCB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPCB)).EndInit();
            this.tabPick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPick)).EndInit();
            this.tabPlace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPlace)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.menuPick.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabGrid;
        private System.Windows.Forms.TabPage tabPCB;
        private System.Windows.Forms.DataGridView grdPCB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPCBCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPCBType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPCBValue;
        private System.Windows.Forms.TabPage tabPick;
        private System.Windows.Forms.DataGridView grdPick;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickPart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickPackage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickFeeder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickNozzle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickUse;
        private System.Windows.Forms.TabPage tabPlace;
        private System.Windows.Forms.DataGridView grdPlace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUse;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnPart;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnFeeder;
        private System.Windows.Forms.Button btnTray;
        private System.Windows.Forms.Button btnMark;
        private System.Windows.Forms.Button btnNozzle;
        private System.Windows.Forms.Button btnArray;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnOpt;
        private System.Windows.Forms.Label lblMove;
        private System.Windows.Forms.TextBox txtMoveX;
        private System.Windows.Forms.TextBox txtMoveY;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.ContextMenuStrip menuPick;
        private System.Windows.Forms.ToolStripMenuItem menuPickTeach;
        private System.Windows.Forms.ToolStripMenuItem menuPartInspection;
    }
}
