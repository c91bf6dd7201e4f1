namespace CysaVio
{
    partial class frmTradeTicket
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
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblBidCaption = new System.Windows.Forms.Label();
            this.lblbestBid = new System.Windows.Forms.Label();
            this.lblOfferCaption = new System.Windows.Forms.Label();
            this.lblBestOffer = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.rbMarket = new System.Windows.Forms.RadioButton();
            this.rbStop = new System.Windows.Forms.RadioButton();
            this.txtStopPrice = new System.Windows.Forms.TextBox();
            this.btnPlace = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInstrument
            // 
            this.lblInstrument.BackColor = System.Drawing.Color.Maroon;
            this.lblInstrument.ForeColor = System.Drawing.Color.White;
            this.lblInstrument.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInstrument.Location = new System.Drawing.Point(12, 9);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(236, 20);
            this.lblInstrument.TabIndex = 0;
            // 
            // lblBidCaption
            // 
            this.lblBidCaption.Location = new System.Drawing.Point(12, 36);
            this.lblBidCaption.Name = "lblBidCaption";
            this.lblBidCaption.Size = new System.Drawing.Size(60, 20);
            this.lblBidCaption.TabIndex = 1;
            this.lblBidCaption.Text = "Best Bid";
            // 
            // lblbestBid
            // 
            this.lblbestBid.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblbestBid.Location = new System.Drawing.Point(72, 36);
            this.lblbestBid.Name = "lblbestBid";
            this.lblbestBid.Size = new System.Drawing.Size(60, 20);
            this.lblbestBid.TabIndex = 2;
            // 
            // lblOfferCaption
            // 
            this.lblOfferCaption.Location = new System.Drawing.Point(132, 36);
            this.lblOfferCaption.Name = "lblOfferCaption";
            this.lblOfferCaption.Size = new System.Drawing.Size(60, 20);
            this.lblOfferCaption.TabIndex = 3;
            this.lblOfferCaption.Text = "Best Offer";
            // 
            // lblBestOffer
            // 
            this.lblBestOffer.ForeColor = System.Drawing.Color.Red;
            this.lblBestOffer.Location = new System.Drawing.Point(192, 36);
            this.lblBestOffer.Name = "lblBestOffer";
            this.lblBestOffer.Size = new System.Drawing.Size(56, 20);
            this.lblBestOffer.TabIndex = 4;
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(12, 64);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(120, 20);
            this.lblQty.TabIndex = 5;
            this.lblQty.Text = "Quantity (- to sell)";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(132, 62);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(116, 20);
            this.txtQty.TabIndex = 6;
            // 
            // rbMarket
            // 
            this.rbMarket.Checked = true;
            this.rbMarket.Location = new System.Drawing.Point(12, 90);
            this.rbMarket.Name = "rbMarket";
            this.rbMarket.Size = new System.Drawing.Size(120, 20);
            this.rbMarket.TabIndex = 7;
            this.rbMarket.Text = "Market";
            // 
            // rbStop
            // 
            this.rbStop.Location = new System.Drawing.Point(12, 114);
            this.rbStop.Name = "rbStop";
            this.rbStop.Size = new System.Drawing.Size(120, 20);
            this.rbStop.TabIndex = 8;
            this.rbStop.Text = "Stop at price";
            // 
            // txtStopPrice
            // 
            this.txtStopPrice.Location = new System.Drawing.Point(132, 113);
            this.txtStopPrice.Name = "txtStopPrice";
            this.txtStopPrice.Size = new System.Drawing.Size(116, 20);
            this.txtStopPrice.TabIndex = 9;
            // 
            // btnPlace
            // 
            this.btnPlace.BackColor = System.Drawing.Color.White;
            this.btnPlace.ForeColor = System.Drawing.Color.Maroon;
            this.btnPlace.Location = new System.Drawing.Point(92, 146);
            this.btnPlace.Name = "btnPlace";
            this.btnPlace.Size = new System.Drawing.Size(75, 23);
            this.btnPlace.TabIndex = 10;
            this.btnPlace.Text = "&Place";
            this.btnPlace.UseVisualStyleBackColor = false;
            this.btnPlace.Click += new System.EventHandler(this.btnPlace_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Maroon;
            this.btnCancel.Location = new System.Drawing.Point(173, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmTradeTicket
            // 
            this.AcceptButton = this.btnPlace;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(260, 181);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.lblBidCaption);
            this.Controls.Add(this.lblbestBid);
            this.Controls.Add(this.lblOfferCaption);
            this.Controls.Add(this.lblBestOffer);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.rbMarket);
            this.Controls.Add(this.rbStop);
            this.Controls.Add(this.txtStopPrice);
            this.Controls.Add(this.btnPlace);
            this.Controls.Add(this.btnCancel);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTradeTicket";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trade Ticket";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblBidCaption;
        public System.Windows.Forms.Label lblbestBid;
        private System.Windows.Forms.Label lblOfferCaption;
        public System.Windows.Forms.Label lblBestOffer;
        private System.Windows.Forms.Label lblQty;
        public System.Windows.Forms.TextBox txtQty;
        public System.Windows.Forms.RadioButton rbMarket;
        public System.Windows.Forms.RadioButton rbStop;
        public System.Windows.Forms.TextBox txtStopPrice;
        private System.Windows.Forms.Button btnPlace;
        private System.Windows.Forms.Button btnCancel;
    }
}
