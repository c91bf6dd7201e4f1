namespace CysaVio
{
    partial class frmPreferences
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
            this.chkSaveData = new System.Windows.Forms.CheckBox();
            this.lblCSVPath = new System.Windows.Forms.Label();
            this.txtCSVPath = new System.Windows.Forms.TextBox();
            this.lblXMLPath = new System.Windows.Forms.Label();
            this.txtXMLPath = new System.Windows.Forms.TextBox();
            this.lblDefaultInstrument = new System.Windows.Forms.Label();
            this.txtDefaultInstrument = new System.Windows.Forms.TextBox();
            this.lblPriceLevel = new System.Windows.Forms.Label();
            this.nudPriceLevel = new System.Windows.Forms.NumericUpDown();
            this.lblRssFeeds = new System.Windows.Forms.Label();
            this.txtRssFeeds = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSaveData
            // 
            this.chkSaveData.Location = new System.Drawing.Point(12, 12);
            this.chkSaveData.Name = "chkSaveData";
            this.chkSaveData.Size = new System.Drawing.Size(200, 20);
            this.chkSaveData.TabIndex = 0;
            this.chkSaveData.Text = "Save mid prices to CSV";
            // 
            // lblCSVPath
            // 
            this.lblCSVPath.Location = new System.Drawing.Point(12, 40);
            this.lblCSVPath.Name = "lblCSVPath";
            this.lblCSVPath.Size = new System.Drawing.Size(110, 20);
            this.lblCSVPath.TabIndex = 1;
            this.lblCSVPath.Text = "CSV folder";
            // 
            // txtCSVPath
            // 
            this.txtCSVPath.Location = new System.Drawing.Point(122, 38);
            this.txtCSVPath.Name = "txtCSVPath";
            this.txtCSVPath.Size = new System.Drawing.Size(250, 20);
            this.txtCSVPath.TabIndex = 2;
            // 
            // lblXMLPath
            // 
            this.lblXMLPath.Location = new System.Drawing.Point(12, 66);
            this.lblXMLPath.Name = "lblXMLPath";
            this.lblXMLPath.Size = new System.Drawing.Size(110, 20);
            this.lblXMLPath.TabIndex = 3;
            this.lblXMLPath.Text = "XML file";
            // 
            // txtXMLPath
            // 
            this.txtXMLPath.Location = new System.Drawing.Point(122, 64);
            this.txtXMLPath.Name = "txtXMLPath";
            this.txtXMLPath.Size = new System.Drawing.Size(250, 20);
            this.txtXMLPath.TabIndex = 4;
            // 
            // lblDefaultInstrument
            // 
            this.lblDefaultInstrument.Location = new System.Drawing.Point(12, 92);
            this.lblDefaultInstrument.Name = "lblDefaultInstrument";
            this.lblDefaultInstrument.Size = new System.Drawing.Size(110, 20);
            this.lblDefaultInstrument.TabIndex = 5;
            this.lblDefaultInstrument.Text = "Default instrument";
            // 
            // txtDefaultInstrument
            // 
            this.txtDefaultInstrument.Location = new System.Drawing.Point(122, 90);
            this.txtDefaultInstrument.Name = "txtDefaultInstrument";
            this.txtDefaultInstrument.Size = new System.Drawing.Size(250, 20);
            this.txtDefaultInstrument.TabIndex = 6;
            // 
            // lblPriceLevel
            // 
            this.lblPriceLevel.Location = new System.Drawing.Point(12, 118);
            this.lblPriceLevel.Name = "lblPriceLevel";
            this.lblPriceLevel.Size = new System.Drawing.Size(110, 20);
            this.lblPriceLevel.TabIndex = 7;
            this.lblPriceLevel.Text = "Price levels shown";
            // 
            // nudPriceLevel
            // 
            this.nudPriceLevel.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPriceLevel.Location = new System.Drawing.Point(122, 116);
            this.nudPriceLevel.Name = "nudPriceLevel";
            this.nudPriceLevel.Size = new System.Drawing.Size(60, 20);
            this.nudPriceLevel.TabIndex = 8;
            // 
            // lblRssFeeds
            // 
            this.lblRssFeeds.Location = new System.Drawing.Point(12, 144);
            this.lblRssFeeds.Name = "lblRssFeeds";
            this.lblRssFeeds.Size = new System.Drawing.Size(360, 20);
            this.lblRssFeeds.TabIndex = 9;
            this.lblRssFeeds.Text = "RSS feeds, one address a line";
            // 
            // txtRssFeeds
            // 
            this.txtRssFeeds.Multiline = true;
            this.txtRssFeeds.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRssFeeds.Location = new System.Drawing.Point(12, 164);
            this.txtRssFeeds.Name = "txtRssFeeds";
            this.txtRssFeeds.Size = new System.Drawing.Size(360, 80);
            this.txtRssFeeds.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 254);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPreferences
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 289);
            this.Controls.Add(this.chkSaveData);
            this.Controls.Add(this.lblCSVPath);
            this.Controls.Add(this.txtCSVPath);
            this.Controls.Add(this.lblXMLPath);
            this.Controls.Add(this.txtXMLPath);
            this.Controls.Add(this.lblDefaultInstrument);
            this.Controls.Add(this.txtDefaultInstrument);
            this.Controls.Add(this.lblPriceLevel);
            this.Controls.Add(this.nudPriceLevel);
            this.Controls.Add(this.lblRssFeeds);
            this.Controls.Add(this.txtRssFeeds);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkSaveData;
        private System.Windows.Forms.Label lblCSVPath;
        private System.Windows.Forms.TextBox txtCSVPath;
        private System.Windows.Forms.Label lblXMLPath;
        private System.Windows.Forms.TextBox txtXMLPath;
        private System.Windows.Forms.Label lblDefaultInstrument;
        private System.Windows.Forms.TextBox txtDefaultInstrument;
        private System.Windows.Forms.Label lblPriceLevel;
        private System.Windows.Forms.NumericUpDown nudPriceLevel;
        private System.Windows.Forms.Label lblRssFeeds;
        private System.Windows.Forms.TextBox txtRssFeeds;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
