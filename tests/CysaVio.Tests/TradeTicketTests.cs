using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CysaVio.Tests
{
    //Trades from an instrument panel's ticket, the Orders grid they fill and its quick close.
    public class TradeTicketTests
    {
        //The best bid moves, the best offer stays: a buy fills at 1.2.
        private static readonly string[] Feed = { ProgramRun.Price("4001", "1.1", "1.2"), ProgramRun.Price("4001", "1.15", "1.2") };

        private static string Order(int p_nType, string p_strQty, string p_strGoodUntil, string p_strStopPrice)
        {
            InstrumentTradeObj tiTrade = new InstrumentTradeObj();
            tiTrade.TypeOfOrder = p_nType;
            tiTrade.Instrument = "4001";
            tiTrade.OrderQty = p_strQty;
            tiTrade.GoodUntil = p_strGoodUntil;
            tiTrade.Matched = "true";
            tiTrade.StopConditionPrice = p_strStopPrice;
            return new XMLObjects().BuildOrderXML(tiTrade);
        }

        //Opens the first panel's ticket and fills it in; p_strStopPrice null for a market order.
        private static frmTradeTicket OpenTicket(ProgramRun p_prRun, string p_strQty, string p_strStopPrice)
        {
            frmInstrument frmPanel = p_prRun.Panels()[0];
            p_prRun.UiLater(() => frmPanel.btnTrade.PerformClick());
            frmTradeTicket frmTicket = ProgramRun.OpenForm<frmTradeTicket>();
            frmTicket.Invoke(new System.Action(() =>
            {
                frmTicket.txtQty.Text = p_strQty;
                frmTicket.rbStop.Checked = p_strStopPrice != null;
                frmTicket.txtStopPrice.Text = p_strStopPrice;
            }));
            return frmTicket;
        }

        private static string[][] Rows(ProgramRun p_prRun)
        {
            return p_prRun.Ui(() => p_prRun.Control<DataGridView>("dgvOrders").Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value as string).ToArray()).ToArray());
        }

        private static void WaitForAPrice(ProgramRun p_prRun)
        {
            frmInstrument frmPanel = p_prRun.Panels()[0];
            ProgramRun.WaitFor(() => p_prRun.Ui(() => frmPanel.txtBid1.Text) != "", "a price");
        }

        private static void Place(ProgramRun p_prRun, frmTradeTicket p_frmTicket, int p_nOrders)
        {
            p_prRun.Click(p_frmTicket, "btnPlace");
            ProgramRun.WaitFor(() => ProgramRun.OpenForms().OfType<frmTradeTicket>().Count() == 0 && p_prRun.Requests("secure/trade/placeOrder").Length == p_nOrders, "the ticket to close");
        }

        private static void WaitForTheRow(ProgramRun p_prRun)
        {
            ProgramRun.WaitFor(() => Rows(p_prRun).Length == 1 && Rows(p_prRun)[0][3] != null, "the order's row");
        }

        [Fact]
        public void TheTicketShowsLivePricesAndPlacesMarketAndStopOrders()
        {
            using (ProgramRun prRun = new ProgramRun(Feed, 300).Shown())
            {
                WaitForAPrice(prRun);
                frmTradeTicket frmTicket = OpenTicket(prRun, "3", null);
                Assert.Equal("4001", frmTicket.Invoke(new System.Func<string>(() => frmTicket.lblInstrument.Text)));
                foreach (string strBid in new[] { "1.1", "1.15" })
                {
                    ProgramRun.WaitFor(() => (string)frmTicket.Invoke(new System.Func<string>(() => frmTicket.lblbestBid.Text + " " + frmTicket.lblBestOffer.Text)) == strBid + " 1.2", "the best bid " + strBid);
                }
                Place(prRun, frmTicket, 1);
                WaitForTheRow(prRun);
                Assert.Equal(new[] { System.DateTime.Now.ToShortDateString(), "4001", "3", "1.2" }, Rows(prRun)[0]);
                Assert.Equal(new[] { Order(1, "3", "Immediate", "") }, prRun.Requests("secure/trade/placeOrder"));

                Place(prRun, OpenTicket(prRun, "-2", "1.05"), 2);
                Assert.Equal(Order(2, "-2", "GoodForDay", "1.05"), prRun.Requests("secure/trade/placeOrder")[1]);
                Assert.Single(Rows(prRun));
            }
        }

        [Fact]
        public void TheTicketPlacesNothingUntilTheQuantityIsAWholeNumberOtherThanZero()
        {
            using (ProgramRun prRun = new ProgramRun(Feed, 300).Shown())
            {
                frmTradeTicket frmTicket = OpenTicket(prRun, "0", null);
                prRun.Click(frmTicket, "btnPlace");
                frmTicket.Invoke(new System.Action(() => frmTicket.txtQty.Text = "1.5"));
                prRun.Click(frmTicket, "btnPlace");
                Assert.True((bool)frmTicket.Invoke(new System.Func<bool>(() => frmTicket.Visible)));
                prRun.Click(frmTicket, "btnCancel");
                ProgramRun.WaitFor(() => ProgramRun.OpenForms().OfType<frmTradeTicket>().Count() == 0, "the ticket to close");
                Assert.Empty(prRun.Requests("secure/trade/placeOrder"));
                Assert.Empty(Rows(prRun));
            }
        }

        [Fact]
        public void QuickCloseSendsTheOppositeMarketOrderAndRemovesTheRow()
        {
            using (ProgramRun prRun = new ProgramRun(Feed, 300).Shown())
            {
                WaitForAPrice(prRun);
                Place(prRun, OpenTicket(prRun, "3", null), 1);
                WaitForTheRow(prRun);
                prRun.Ui(() => ProgramRun.Raise(prRun.Control<DataGridView>("dgvOrders"), "OnCellClick", new DataGridViewCellEventArgs(4, 0)));
                Assert.Equal(Order(1, "-3", "Immediate", ""), prRun.Requests("secure/trade/placeOrder")[1]);
                Assert.Empty(Rows(prRun));
            }
        }
    }
}
