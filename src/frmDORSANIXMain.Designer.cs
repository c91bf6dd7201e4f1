namespace CysaVio
{
    partial class frmDORSANIXMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDORSANIXMain));
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtTradingStatus = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNews = new System.Windows.Forms.Label();
            this.pnlSecuritiesTree = new System.Windows.Forms.Panel();
            this.tvSecurities = new System.Windows.Forms.TreeView();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.ChartPan1 = new System.Windows.Forms.Panel();
            this.Chart = new ZedGraph.ZedGraphControl();
            this.pnlMiscInterface = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpOrderInfo = new System.Windows.Forms.TabPage();
            this.dgvOrders = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpnQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExecPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQckCls = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tpFunctions = new System.Windows.Forms.TabPage();
            this.pnlSnapshot = new System.Windows.Forms.Panel();
            this.btnShrinkPanel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDataDisplay = new System.Windows.Forms.Panel();
            this.bwRSSReader = new System.ComponentModel.BackgroundWorker();
            this.bwStreamData = new System.ComponentModel.BackgroundWorker();
            this.pnlOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSecuritiesTree.SuspendLayout();
            this.pnlChart.SuspendLayout();
            this.ChartPan1.SuspendLayout();
            this.pnlMiscInterface.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpOrderInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.pnlSnapshot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOptions
            // 
            this.pnlOptions.BackColor = System.Drawing.Color.Black;
            this.pnlOptions.Controls.Add(this.lblDate);
            this.pnlOptions.Controls.Add(this.txtTradingStatus);
            this.pnlOptions.Controls.Add(this.panel2);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(853, 26);
            this.pnlOptions.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDate.Location = new System.Drawing.Point(766, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(0, 13);
            this.lblDate.TabIndex = 1;
            // 
            // txtTradingStatus
            // 
            this.txtTradingStatus.BackColor = System.Drawing.Color.Black;
            this.txtTradingStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTradingStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtTradingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTradingStatus.ForeColor = System.Drawing.Color.Silver;
            this.txtTradingStatus.Location = new System.Drawing.Point(766, 0);
            this.txtTradingStatus.Name = "txtTradingStatus";
            this.txtTradingStatus.Size = new System.Drawing.Size(87, 13);
            this.txtTradingStatus.TabIndex = 1;
            this.txtTradingStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(398, 26);
            this.panel2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Right;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(285, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "powered by TorteTro.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Black;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnuPreferences,
            this.mnuAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(398, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuExit
            // 
            this.mnuExit.BackColor = System.Drawing.Color.White;
            this.mnuExit.CheckOnClick = true;
            this.mnuExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.mnuExit.ForeColor = System.Drawing.Color.Maroon;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeyDisplayString = "";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.mnuExit.Size = new System.Drawing.Size(39, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuPreferences
            // 
            this.mnuPreferences.BackColor = System.Drawing.Color.White;
            this.mnuPreferences.CheckOnClick = true;
            this.mnuPreferences.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.mnuPreferences.ForeColor = System.Drawing.Color.Maroon;
            this.mnuPreferences.Name = "mnuPreferences";
            this.mnuPreferences.ShortcutKeyDisplayString = "";
            this.mnuPreferences.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.mnuPreferences.Size = new System.Drawing.Size(85, 22);
            this.mnuPreferences.Text = "&Preferences";
            this.mnuPreferences.Click += new System.EventHandler(this.mnuPreferences_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.BackColor = System.Drawing.Color.White;
            this.mnuAbout.CheckOnClick = true;
            this.mnuAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.mnuAbout.ForeColor = System.Drawing.Color.Maroon;
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.ShortcutKeyDisplayString = "";
            this.mnuAbout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.mnuAbout.Size = new System.Drawing.Size(50, 22);
            this.mnuAbout.Text = "&About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.Maroon;
            this.pnlStatus.Controls.Add(this.listView1);
            this.pnlStatus.Controls.Add(this.panel1);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 440);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(853, 37);
            this.pnlStatus.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.Black;
            this.listView1.CheckBoxes = true;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.ForeColor = System.Drawing.Color.Silver;
            this.listView1.Location = new System.Drawing.Point(104, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(749, 37);
            this.listView1.TabIndex = 1;
            this.listView1.TileSize = new System.Drawing.Size(700, 20);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Maroon;
            this.panel1.Controls.Add(this.lblNews);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 37);
            this.panel1.TabIndex = 0;
            // 
            // lblNews
            // 
            this.lblNews.AutoSize = true;
            this.lblNews.BackColor = System.Drawing.Color.Maroon;
            this.lblNews.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNews.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNews.ForeColor = System.Drawing.Color.Silver;
            this.lblNews.Location = new System.Drawing.Point(0, 0);
            this.lblNews.Name = "lblNews";
            this.lblNews.Size = new System.Drawing.Size(81, 29);
            this.lblNews.TabIndex = 0;
            this.lblNews.Text = "News:";
            // 
            // pnlSecuritiesTree
            // 
            this.pnlSecuritiesTree.BackColor = System.Drawing.Color.DarkGray;
            this.pnlSecuritiesTree.Controls.Add(this.tvSecurities);
            this.pnlSecuritiesTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSecuritiesTree.Location = new System.Drawing.Point(0, 26);
            this.pnlSecuritiesTree.Name = "pnlSecuritiesTree";
            this.pnlSecuritiesTree.Size = new System.Drawing.Size(104, 414);
            this.pnlSecuritiesTree.TabIndex = 2;
            // 
            // tvSecurities
            // 
            this.tvSecurities.BackColor = System.Drawing.Color.Black;
            this.tvSecurities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSecurities.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvSecurities.Location = new System.Drawing.Point(0, 0);
            this.tvSecurities.Name = "tvSecurities";
            this.tvSecurities.Size = new System.Drawing.Size(104, 414);
            this.tvSecurities.TabIndex = 0;
            this.tvSecurities.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvSecurities_NodeMouseDoubleClick);
            // 
            // pnlChart
            // 
            this.pnlChart.BackColor = System.Drawing.Color.Black;
            this.pnlChart.Controls.Add(this.ChartPan1);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(104, 26);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(749, 414);
            this.pnlChart.TabIndex = 4;
            // 
            // ChartPan1
            // 
            this.ChartPan1.BackColor = System.Drawing.Color.Black;
            this.ChartPan1.Controls.Add(this.Chart);
            this.ChartPan1.Controls.Add(this.pnlMiscInterface);
            this.ChartPan1.Controls.Add(this.pnlDataDisplay);
            this.ChartPan1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartPan1.Location = new System.Drawing.Point(0, 0);
            this.ChartPan1.Name = "ChartPan1";
            this.ChartPan1.Size = new System.Drawing.Size(749, 414);
            this.ChartPan1.TabIndex = 1;
            // 
            // Chart
            // 
            this.Chart.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Chart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Chart.ForeColor = System.Drawing.Color.Black;
            this.Chart.Location = new System.Drawing.Point(0, 10);
            this.Chart.Margin = new System.Windows.Forms.Padding(4);
            this.Chart.Name = "Chart";
            this.Chart.ScrollGrace = 0D;
            this.Chart.ScrollMaxX = 0D;
            this.Chart.ScrollMaxY = 0D;
            this.Chart.ScrollMaxY2 = 0D;
            this.Chart.ScrollMinX = 0D;
            this.Chart.ScrollMinY = 0D;
            this.Chart.ScrollMinY2 = 0D;
            this.Chart.Size = new System.Drawing.Size(749, 296);
            this.Chart.TabIndex = 4;
            // 
            // pnlMiscInterface
            // 
            this.pnlMiscInterface.BackColor = System.Drawing.Color.Black;
            this.pnlMiscInterface.Controls.Add(this.tabControl1);
            this.pnlMiscInterface.Controls.Add(this.pnlSnapshot);
            this.pnlMiscInterface.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMiscInterface.Location = new System.Drawing.Point(0, 306);
            this.pnlMiscInterface.Name = "pnlMiscInterface";
            this.pnlMiscInterface.Size = new System.Drawing.Size(749, 108);
            this.pnlMiscInterface.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpOrderInfo);
            this.tabControl1.Controls.Add(this.tpFunctions);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(749, 93);
            this.tabControl1.TabIndex = 3;
            // 
            // tpOrderInfo
            // 
            this.tpOrderInfo.Controls.Add(this.dgvOrders);
            this.tpOrderInfo.Location = new System.Drawing.Point(4, 22);
            this.tpOrderInfo.Name = "tpOrderInfo";
            this.tpOrderInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpOrderInfo.Size = new System.Drawing.Size(741, 67);
            this.tpOrderInfo.TabIndex = 2;
            this.tpOrderInfo.Text = "Orders";
            this.tpOrderInfo.UseVisualStyleBackColor = true;
            // 
            // dgvOrders
            // 
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.AllowUserToDeleteRows = false;
            this.dgvOrders.BackgroundColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colInstName,
            this.colOpnQty,
            this.colExecPrice,
            this.colQckCls});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrders.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrders.Location = new System.Drawing.Point(3, 3);
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrders.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOrders.Size = new System.Drawing.Size(735, 61);
            this.dgvOrders.TabIndex = 5;
            this.dgvOrders.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrders_CellClick);
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.ToolTipText = "system date time trade was placed";
            this.colDate.Width = 55;
            // 
            // colInstName
            // 
            this.colInstName.HeaderText = "Instrument";
            this.colInstName.Name = "colInstName";
            this.colInstName.ReadOnly = true;
            // 
            // colOpnQty
            // 
            this.colOpnQty.HeaderText = "Open Qty";
            this.colOpnQty.Name = "colOpnQty";
            this.colOpnQty.ReadOnly = true;
            // 
            // colExecPrice
            // 
            this.colExecPrice.HeaderText = "ExecutionPrice";
            this.colExecPrice.Name = "colExecPrice";
            this.colExecPrice.ReadOnly = true;
            // 
            // colQckCls
            // 
            this.colQckCls.HeaderText = "Quick Close";
            this.colQckCls.Name = "colQckCls";
            this.colQckCls.ReadOnly = true;
            // 
            // tpFunctions
            // 
            this.tpFunctions.Location = new System.Drawing.Point(4, 22);
            this.tpFunctions.Name = "tpFunctions";
            this.tpFunctions.Padding = new System.Windows.Forms.Padding(3);
            this.tpFunctions.Size = new System.Drawing.Size(741, 67);
            this.tpFunctions.TabIndex = 3;
            this.tpFunctions.Text = "Functions";
            this.tpFunctions.UseVisualStyleBackColor = true;
            // 
            // pnlSnapshot
            // 
            this.pnlSnapshot.Controls.Add(this.btnShrinkPanel);
            this.pnlSnapshot.Controls.Add(this.label2);
            this.pnlSnapshot.Controls.Add(this.label1);
            this.pnlSnapshot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSnapshot.Location = new System.Drawing.Point(0, 93);
            this.pnlSnapshot.Name = "pnlSnapshot";
            this.pnlSnapshot.Size = new System.Drawing.Size(749, 15);
            this.pnlSnapshot.TabIndex = 0;
            this.pnlSnapshot.MouseHover += new System.EventHandler(this.pnlSnapshot_MouseHover);
            // 
            // btnShrinkPanel
            // 
            this.btnShrinkPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShrinkPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShrinkPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShrinkPanel.ForeColor = System.Drawing.Color.Brown;
            this.btnShrinkPanel.Location = new System.Drawing.Point(729, 0);
            this.btnShrinkPanel.Name = "btnShrinkPanel";
            this.btnShrinkPanel.Size = new System.Drawing.Size(20, 15);
            this.btnShrinkPanel.TabIndex = 4;
            this.btnShrinkPanel.Text = "-";
            this.btnShrinkPanel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShrinkPanel.UseVisualStyleBackColor = true;
            this.btnShrinkPanel.Click += new System.EventHandler(this.btnShrinkPanel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.ForeColor = System.Drawing.Color.LightSlateGray;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            // 
            // pnlDataDisplay
            // 
            this.pnlDataDisplay.BackColor = System.Drawing.Color.Black;
            this.pnlDataDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataDisplay.Location = new System.Drawing.Point(0, 0);
            this.pnlDataDisplay.Name = "pnlDataDisplay";
            this.pnlDataDisplay.Size = new System.Drawing.Size(749, 10);
            this.pnlDataDisplay.TabIndex = 1;
            // 
            // bwRSSReader
            // 
            this.bwRSSReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRSSReader_DoWork);
            // 
            // bwStreamData
            // 
            this.bwStreamData.WorkerReportsProgress = true;
            this.bwStreamData.WorkerSupportsCancellation = true;
            this.bwStreamData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwStreamData_DoWork);
            this.bwStreamData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwStreamData_RunWorkerCompleted);
            // 
            // frmDORSANIXMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(853, 477);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.pnlSecuritiesTree);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlOptions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Red;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmDORSANIXMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CysaVio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmDORSANIXMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDORSANIXMain_FormClosed);
            this.Shown += new System.EventHandler(this.frmDORSANIXMain_Shown);
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSecuritiesTree.ResumeLayout(false);
            this.pnlChart.ResumeLayout(false);
            this.ChartPan1.ResumeLayout(false);
            this.pnlMiscInterface.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpOrderInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.pnlSnapshot.ResumeLayout(false);
            this.pnlSnapshot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Panel pnlSecuritiesTree;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.TreeView tvSecurities;
        private System.Windows.Forms.Panel ChartPan1;
        private System.Windows.Forms.Panel pnlDataDisplay;
        private ZedGraph.ZedGraphControl Chart;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuPreferences;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNews;
        private System.ComponentModel.BackgroundWorker bwRSSReader;
        private System.Windows.Forms.ListView listView1;
        public System.ComponentModel.BackgroundWorker bwStreamData;
        private System.Windows.Forms.TextBox txtTradingStatus;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlMiscInterface;
        private System.Windows.Forms.Panel pnlSnapshot;
        private System.Windows.Forms.Button btnShrinkPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpOrderInfo;
        private System.Windows.Forms.DataGridView dgvOrders;
        private System.Windows.Forms.TabPage tpFunctions;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOpnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExecPrice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colQckCls;
    }
}
