namespace CysaVio
{
    partial class frmInstrument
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
            this.tlpPrices = new System.Windows.Forms.TableLayoutPanel();
            this.txtInstrument = new System.Windows.Forms.TextBox();
            this.txtBidQty1 = new System.Windows.Forms.TextBox();
            this.txtBid1 = new System.Windows.Forms.TextBox();
            this.txtOffer1 = new System.Windows.Forms.TextBox();
            this.txtOfferQty1 = new System.Windows.Forms.TextBox();
            this.txtBidQty2 = new System.Windows.Forms.TextBox();
            this.txtBid2 = new System.Windows.Forms.TextBox();
            this.txtOffer2 = new System.Windows.Forms.TextBox();
            this.txtOfferQty2 = new System.Windows.Forms.TextBox();
            this.txtBidQty3 = new System.Windows.Forms.TextBox();
            this.txtBid3 = new System.Windows.Forms.TextBox();
            this.txtOffer3 = new System.Windows.Forms.TextBox();
            this.txtOfferQty3 = new System.Windows.Forms.TextBox();
            this.txtBidQty4 = new System.Windows.Forms.TextBox();
            this.txtBid4 = new System.Windows.Forms.TextBox();
            this.txtOffer4 = new System.Windows.Forms.TextBox();
            this.txtOfferQty4 = new System.Windows.Forms.TextBox();
            this.txtBidQty5 = new System.Windows.Forms.TextBox();
            this.txtBid5 = new System.Windows.Forms.TextBox();
            this.txtOffer5 = new System.Windows.Forms.TextBox();
            this.txtOfferQty5 = new System.Windows.Forms.TextBox();
            this.txtTimeChange = new System.Windows.Forms.TextBox();
            this.btnTrade = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tlpPrices.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpPrices
            // 
            this.tlpPrices.ColumnCount = 4;
            this.tlpPrices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpPrices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpPrices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpPrices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpPrices.Controls.Add(this.txtInstrument, 0, 0);
            this.tlpPrices.SetColumnSpan(this.txtInstrument, 4);
            this.tlpPrices.Controls.Add(this.txtBidQty1, 0, 1);
            this.tlpPrices.Controls.Add(this.txtBid1, 1, 1);
            this.tlpPrices.Controls.Add(this.txtOffer1, 2, 1);
            this.tlpPrices.Controls.Add(this.txtOfferQty1, 3, 1);
            this.tlpPrices.Controls.Add(this.txtBidQty2, 0, 2);
            this.tlpPrices.Controls.Add(this.txtBid2, 1, 2);
            this.tlpPrices.Controls.Add(this.txtOffer2, 2, 2);
            this.tlpPrices.Controls.Add(this.txtOfferQty2, 3, 2);
            this.tlpPrices.Controls.Add(this.txtBidQty3, 0, 3);
            this.tlpPrices.Controls.Add(this.txtBid3, 1, 3);
            this.tlpPrices.Controls.Add(this.txtOffer3, 2, 3);
            this.tlpPrices.Controls.Add(this.txtOfferQty3, 3, 3);
            this.tlpPrices.Controls.Add(this.txtBidQty4, 0, 4);
            this.tlpPrices.Controls.Add(this.txtBid4, 1, 4);
            this.tlpPrices.Controls.Add(this.txtOffer4, 2, 4);
            this.tlpPrices.Controls.Add(this.txtOfferQty4, 3, 4);
            this.tlpPrices.Controls.Add(this.txtBidQty5, 0, 5);
            this.tlpPrices.Controls.Add(this.txtBid5, 1, 5);
            this.tlpPrices.Controls.Add(this.txtOffer5, 2, 5);
            this.tlpPrices.Controls.Add(this.txtOfferQty5, 3, 5);
            this.tlpPrices.Controls.Add(this.txtTimeChange, 0, 6);
            this.tlpPrices.SetColumnSpan(this.txtTimeChange, 4);
            this.tlpPrices.Controls.Add(this.btnTrade, 0, 7);
            this.tlpPrices.SetColumnSpan(this.btnTrade, 2);
            this.tlpPrices.Controls.Add(this.btnClose, 2, 7);
            this.tlpPrices.SetColumnSpan(this.btnClose, 2);
            this.tlpPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrices.Location = new System.Drawing.Point(0, 0);
            this.tlpPrices.Name = "tlpPrices";
            this.tlpPrices.RowCount = 8;
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpPrices.Size = new System.Drawing.Size(180, 205);
            this.tlpPrices.TabIndex = 0;
            // 
            // txtInstrument
            // 
            this.txtInstrument.BackColor = System.Drawing.Color.Maroon;
            this.txtInstrument.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInstrument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInstrument.ForeColor = System.Drawing.Color.White;
            this.txtInstrument.Name = "txtInstrument";
            this.txtInstrument.ReadOnly = true;
            this.txtInstrument.TabIndex = 0;
            this.txtInstrument.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBidQty1
            // 
            this.txtBidQty1.BackColor = System.Drawing.Color.Black;
            this.txtBidQty1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidQty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidQty1.ForeColor = System.Drawing.Color.Silver;
            this.txtBidQty1.Name = "txtBidQty1";
            this.txtBidQty1.ReadOnly = true;
            this.txtBidQty1.TabIndex = 1;
            this.txtBidQty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBid1
            // 
            this.txtBid1.BackColor = System.Drawing.Color.Black;
            this.txtBid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBid1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtBid1.Name = "txtBid1";
            this.txtBid1.ReadOnly = true;
            this.txtBid1.TabIndex = 2;
            this.txtBid1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffer1
            // 
            this.txtOffer1.BackColor = System.Drawing.Color.Black;
            this.txtOffer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOffer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOffer1.ForeColor = System.Drawing.Color.Red;
            this.txtOffer1.Name = "txtOffer1";
            this.txtOffer1.ReadOnly = true;
            this.txtOffer1.TabIndex = 3;
            this.txtOffer1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtOfferQty1
            // 
            this.txtOfferQty1.BackColor = System.Drawing.Color.Black;
            this.txtOfferQty1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOfferQty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferQty1.ForeColor = System.Drawing.Color.Silver;
            this.txtOfferQty1.Name = "txtOfferQty1";
            this.txtOfferQty1.ReadOnly = true;
            this.txtOfferQty1.TabIndex = 4;
            this.txtOfferQty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtBidQty2
            // 
            this.txtBidQty2.BackColor = System.Drawing.Color.Black;
            this.txtBidQty2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidQty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidQty2.ForeColor = System.Drawing.Color.Silver;
            this.txtBidQty2.Name = "txtBidQty2";
            this.txtBidQty2.ReadOnly = true;
            this.txtBidQty2.TabIndex = 5;
            this.txtBidQty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBid2
            // 
            this.txtBid2.BackColor = System.Drawing.Color.Black;
            this.txtBid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBid2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtBid2.Name = "txtBid2";
            this.txtBid2.ReadOnly = true;
            this.txtBid2.TabIndex = 6;
            this.txtBid2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffer2
            // 
            this.txtOffer2.BackColor = System.Drawing.Color.Black;
            this.txtOffer2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOffer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOffer2.ForeColor = System.Drawing.Color.Red;
            this.txtOffer2.Name = "txtOffer2";
            this.txtOffer2.ReadOnly = true;
            this.txtOffer2.TabIndex = 7;
            this.txtOffer2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtOfferQty2
            // 
            this.txtOfferQty2.BackColor = System.Drawing.Color.Black;
            this.txtOfferQty2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOfferQty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferQty2.ForeColor = System.Drawing.Color.Silver;
            this.txtOfferQty2.Name = "txtOfferQty2";
            this.txtOfferQty2.ReadOnly = true;
            this.txtOfferQty2.TabIndex = 8;
            this.txtOfferQty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtBidQty3
            // 
            this.txtBidQty3.BackColor = System.Drawing.Color.Black;
            this.txtBidQty3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidQty3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidQty3.ForeColor = System.Drawing.Color.Silver;
            this.txtBidQty3.Name = "txtBidQty3";
            this.txtBidQty3.ReadOnly = true;
            this.txtBidQty3.TabIndex = 9;
            this.txtBidQty3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBid3
            // 
            this.txtBid3.BackColor = System.Drawing.Color.Black;
            this.txtBid3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBid3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtBid3.Name = "txtBid3";
            this.txtBid3.ReadOnly = true;
            this.txtBid3.TabIndex = 10;
            this.txtBid3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffer3
            // 
            this.txtOffer3.BackColor = System.Drawing.Color.Black;
            this.txtOffer3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOffer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOffer3.ForeColor = System.Drawing.Color.Red;
            this.txtOffer3.Name = "txtOffer3";
            this.txtOffer3.ReadOnly = true;
            this.txtOffer3.TabIndex = 11;
            this.txtOffer3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtOfferQty3
            // 
            this.txtOfferQty3.BackColor = System.Drawing.Color.Black;
            this.txtOfferQty3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOfferQty3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferQty3.ForeColor = System.Drawing.Color.Silver;
            this.txtOfferQty3.Name = "txtOfferQty3";
            this.txtOfferQty3.ReadOnly = true;
            this.txtOfferQty3.TabIndex = 12;
            this.txtOfferQty3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtBidQty4
            // 
            this.txtBidQty4.BackColor = System.Drawing.Color.Black;
            this.txtBidQty4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidQty4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidQty4.ForeColor = System.Drawing.Color.Silver;
            this.txtBidQty4.Name = "txtBidQty4";
            this.txtBidQty4.ReadOnly = true;
            this.txtBidQty4.TabIndex = 13;
            this.txtBidQty4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBid4
            // 
            this.txtBid4.BackColor = System.Drawing.Color.Black;
            this.txtBid4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBid4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBid4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtBid4.Name = "txtBid4";
            this.txtBid4.ReadOnly = true;
            this.txtBid4.TabIndex = 14;
            this.txtBid4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffer4
            // 
            this.txtOffer4.BackColor = System.Drawing.Color.Black;
            this.txtOffer4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOffer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOffer4.ForeColor = System.Drawing.Color.Red;
            this.txtOffer4.Name = "txtOffer4";
            this.txtOffer4.ReadOnly = true;
            this.txtOffer4.TabIndex = 15;
            this.txtOffer4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtOfferQty4
            // 
            this.txtOfferQty4.BackColor = System.Drawing.Color.Black;
            this.txtOfferQty4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOfferQty4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferQty4.ForeColor = System.Drawing.Color.Silver;
            this.txtOfferQty4.Name = "txtOfferQty4";
            this.txtOfferQty4.ReadOnly = true;
            this.txtOfferQty4.TabIndex = 16;
            this.txtOfferQty4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtBidQty5
            // 
            this.txtBidQty5.BackColor = System.Drawing.Color.Black;
            this.txtBidQty5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidQty5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidQty5.ForeColor = System.Drawing.Color.Silver;
            this.txtBidQty5.Name = "txtBidQty5";
            this.txtBidQty5.ReadOnly = true;
            this.txtBidQty5.TabIndex = 17;
            this.txtBidQty5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBid5
            // 
            this.txtBid5.BackColor = System.Drawing.Color.Black;
            this.txtBid5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBid5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBid5.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtBid5.Name = "txtBid5";
            this.txtBid5.ReadOnly = true;
            this.txtBid5.TabIndex = 18;
            this.txtBid5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffer5
            // 
            this.txtOffer5.BackColor = System.Drawing.Color.Black;
            this.txtOffer5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOffer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOffer5.ForeColor = System.Drawing.Color.Red;
            this.txtOffer5.Name = "txtOffer5";
            this.txtOffer5.ReadOnly = true;
            this.txtOffer5.TabIndex = 19;
            this.txtOffer5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtOfferQty5
            // 
            this.txtOfferQty5.BackColor = System.Drawing.Color.Black;
            this.txtOfferQty5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOfferQty5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferQty5.ForeColor = System.Drawing.Color.Silver;
            this.txtOfferQty5.Name = "txtOfferQty5";
            this.txtOfferQty5.ReadOnly = true;
            this.txtOfferQty5.TabIndex = 20;
            this.txtOfferQty5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtTimeChange
            // 
            this.txtTimeChange.BackColor = System.Drawing.Color.Black;
            this.txtTimeChange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTimeChange.ForeColor = System.Drawing.Color.Silver;
            this.txtTimeChange.Name = "txtTimeChange";
            this.txtTimeChange.ReadOnly = true;
            this.txtTimeChange.TabIndex = 21;
            this.txtTimeChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnTrade
            // 
            this.btnTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTrade.ForeColor = System.Drawing.Color.Silver;
            this.btnTrade.Name = "btnTrade";
            this.btnTrade.TabIndex = 22;
            this.btnTrade.Text = "Trade";
            this.btnTrade.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Silver;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // frmInstrument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(180, 205);
            this.Controls.Add(this.tlpPrices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmInstrument";
            this.ShowInTaskbar = false;
            this.Text = "frmInstrument";
            this.tlpPrices.ResumeLayout(false);
            this.tlpPrices.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpPrices;
        public System.Windows.Forms.TextBox txtInstrument;
        public System.Windows.Forms.TextBox txtBidQty1;
        public System.Windows.Forms.TextBox txtBid1;
        public System.Windows.Forms.TextBox txtOffer1;
        public System.Windows.Forms.TextBox txtOfferQty1;
        public System.Windows.Forms.TextBox txtBidQty2;
        public System.Windows.Forms.TextBox txtBid2;
        public System.Windows.Forms.TextBox txtOffer2;
        public System.Windows.Forms.TextBox txtOfferQty2;
        public System.Windows.Forms.TextBox txtBidQty3;
        public System.Windows.Forms.TextBox txtBid3;
        public System.Windows.Forms.TextBox txtOffer3;
        public System.Windows.Forms.TextBox txtOfferQty3;
        public System.Windows.Forms.TextBox txtBidQty4;
        public System.Windows.Forms.TextBox txtBid4;
        public System.Windows.Forms.TextBox txtOffer4;
        public System.Windows.Forms.TextBox txtOfferQty4;
        public System.Windows.Forms.TextBox txtBidQty5;
        public System.Windows.Forms.TextBox txtBid5;
        public System.Windows.Forms.TextBox txtOffer5;
        public System.Windows.Forms.TextBox txtOfferQty5;
        public System.Windows.Forms.TextBox txtTimeChange;
        public System.Windows.Forms.Button btnTrade;
        public System.Windows.Forms.Button btnClose;
    }
}
