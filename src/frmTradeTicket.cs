/*
 * Shows a modal ticket filled with an instrument and its best bid and offer as given. Place checks
 * the inputs, builds an InstrumentTradeObj, hands it to the shared XMLWebRequests through its
 * Orders property, and only then calls SubmitWebRequest. The dialog closes with OK only if that
 * call does not throw.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CysaVio
{
    //Places a market or stop order for one instrument: a signed quantity, negative to sell.
    public partial class frmTradeTicket : Form
    {
        private XMLWebRequests m_xwrWebRequest;
        private string m_strTradeInstrument;

        public string TradeInstrument
        {
            get { return m_strTradeInstrument; }
            set { m_strTradeInstrument = value; }
        }

        public frmTradeTicket(string p_strInstrumentID, XMLWebRequests p_xwrWebRequest, BusinessModule p_bmBusiness, string p_strBid, string p_strOffer)
        {
            InitializeComponent();
            m_xwrWebRequest = p_xwrWebRequest;
            m_strTradeInstrument = p_strInstrumentID;
            lblInstrument.Text = p_strInstrumentID;
            lblbestBid.Text = p_strBid;
            lblBestOffer.Text = p_strOffer;
        }

        private void btnPlace_Click(object sender, EventArgs e)
        {
            int nQty;
            decimal dcStopPrice;
            // The quantity must parse as a non-zero int, so "-10" sells 10. A stop price is parsed
            // only when Stop is chosen. It uses the invariant culture with just a sign and a
            // decimal point allowed, so "1.25" passes and "1,25" fails. Any failure returns
            // silently and leaves the ticket open.
            if (!int.TryParse(txtQty.Text.Trim(), out nQty) || nQty == 0
                || (!rbMarket.Checked && !decimal.TryParse(txtStopPrice.Text.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dcStopPrice)))
            {
                return;
            }
            InstrumentTradeObj tiTrade = new InstrumentTradeObj();
            tiTrade.Instrument = m_strTradeInstrument;
            // The parsed int is sent, not the typed text, so "+05" goes out as "5".
            tiTrade.OrderQty = nQty.ToString();
            tiTrade.Matched = "true";
            if (rbMarket.Checked)
            {
                tiTrade.TypeOfOrder = 1;
                tiTrade.GoodUntil = "Immediate";
            }
            else
            {
                //A stop waits for its price, so it stays for the day.
                tiTrade.TypeOfOrder = 2;
                // The trimmed text is sent as typed, not the parsed decimal, so "1.50" stays
                // "1.50".
                tiTrade.StopConditionPrice = txtStopPrice.Text.Trim();
                tiTrade.GoodUntil = "GoodForDay";
            }
            m_xwrWebRequest.Orders = tiTrade;
            try
            {
                m_xwrWebRequest.SubmitWebRequest(3);
            }
            catch (Exception ex)
            {
                //The ticket stays open: nothing was placed.
                MessageBox.Show(ex.Message);
                return;
            }
            // This is reached only when SubmitWebRequest returned without an exception.
            DialogResult = DialogResult.OK;
        }
    }
}
