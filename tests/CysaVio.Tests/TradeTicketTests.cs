/*
 * Drives the panels' trade tickets as a user would, then checks both the placeOrder requests and
 * the Orders grid. OpenTicket opens and fills in a ticket. Place clicks it and waits until it
 * closes with the expected running count of requests. WaitForTheRow waits for the fill to reach
 * the grid. Expected requests come from Order through the program's own XMLObjects builder, so
 * whole request texts are compared.
 */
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

        /// <summary>
        /// Every expected order is for 4001 with Matched set to true. Callers pass type 1 with
        /// Immediate and an empty stop price for market orders, and type 2 with GoodForDay and the
        /// price for stop orders.
        /// </summary>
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

        //Opens a panel's ticket, the first one's by default, and fills it in; p_strStopPrice null for a market order.
        private static frmTradeTicket OpenTicket(ProgramRun p_prRun, string p_strQty, string p_strStopPrice, int p_nPanel = 0)
        {
            frmInstrument frmPanel = p_prRun.Panels()[p_nPanel];
            // The click is queued with UiLater. OpenForm then waits for the ticket, and its fields
            // are set through Invoke on the ticket's own thread.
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
            // Only the first four cells of each row are read: date, instrument, quantity and
            // price. A cell that holds no string reads as null.
            return p_prRun.Ui(() => p_prRun.Control<DataGridView>("dgvOrders").Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value as string).ToArray()).ToArray());
        }

        private static void WaitForAPrice(ProgramRun p_prRun)
        {
            frmInstrument frmPanel = p_prRun.Panels()[0];
            // The refused-order test shows that an order placed before any price arrives is
            // refused, so tests expecting a fill wait here first.
            ProgramRun.WaitFor(() => p_prRun.Ui(() => frmPanel.txtBid1.Text) != "", "a price");
        }

        private static void Place(ProgramRun p_prRun, frmTradeTicket p_frmTicket, int p_nOrders)
        {
            p_prRun.Click(p_frmTicket, "btnPlace");
            // p_nOrders is the running total of placeOrder requests in the test, so the wait also
            // proves that the click sent exactly one new request.
            ProgramRun.WaitFor(() => ProgramRun.OpenForms().OfType<frmTradeTicket>().Count() == 0 && p_prRun.Requests("secure/trade/placeOrder").Length == p_nOrders, "the ticket to close");
        }

        private static void WaitForTheRow(ProgramRun p_prRun, int p_nRows = 1)
        {
            // The newest row's fourth cell holds the fill price, so a value there marks the order
            // as filled.
            ProgramRun.WaitFor(() => Rows(p_prRun).Length == p_nRows && Rows(p_prRun)[p_nRows - 1][3] != null, "the order's row");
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
                    // The open ticket keeps updating, so both the first and the second tick's bid
                    // must appear on it.
                    ProgramRun.WaitFor(() => (string)frmTicket.Invoke(new System.Func<string>(() => frmTicket.lblbestBid.Text + " " + frmTicket.lblBestOffer.Text)) == strBid + " 1.2", "the best bid " + strBid);
                }
                Place(prRun, frmTicket, 1);
                WaitForTheRow(prRun);
                // A buy of 3 fills at the offer of 1.2, and the row is dated today in the local
                // short format.
                Assert.Equal(new[] { System.DateTime.Now.ToShortDateString(), "4001", "3", "1.2" }, Rows(prRun)[0]);
                Assert.Equal(new[] { Order(1, "3", "Immediate", "") }, prRun.Requests("secure/trade/placeOrder"));

                // A stop of -2 at 1.05 goes out as type 2 GoodForDay, while the grid still holds
                // only the market order's row.
                Place(prRun, OpenTicket(prRun, "-2", "1.05"), 2);
                Assert.Equal(Order(2, "-2", "GoodForDay", "1.05"), prRun.Requests("secure/trade/placeOrder")[1]);
                Assert.Single(Rows(prRun));
            }
        }

        [Fact]
        public void TheTicketPlacesNothingUntilTheQuantityIsAWholeNumberOtherThanZeroAndTheStopPriceANumber()
        {
            using (ProgramRun prRun = new ProgramRun(Feed, 300).Shown())
            {
                // Each of four tries must leave the ticket open and send nothing: quantity 0,
                // quantity 1.5, and quantity 2 as a stop with an empty or a non-numeric price.
                frmTradeTicket frmTicket = OpenTicket(prRun, "0", null);
                prRun.Click(frmTicket, "btnPlace");
                frmTicket.Invoke(new System.Action(() => frmTicket.txtQty.Text = "1.5"));
                prRun.Click(frmTicket, "btnPlace");
                foreach (string strStopPrice in new[] { "", "abc" })
                {
                    frmTicket.Invoke(new System.Action(() =>
                    {
                        frmTicket.txtQty.Text = "2";
                        frmTicket.rbStop.Checked = true;
                        frmTicket.txtStopPrice.Text = strStopPrice;
                    }));
                    prRun.Click(frmTicket, "btnPlace");
                }
                Assert.True((bool)frmTicket.Invoke(new System.Func<bool>(() => frmTicket.Visible)));
                prRun.Click(frmTicket, "btnCancel");
                ProgramRun.WaitFor(() => ProgramRun.OpenForms().OfType<frmTradeTicket>().Count() == 0, "the ticket to close");
                Assert.Empty(prRun.Requests("secure/trade/placeOrder"));
                Assert.Empty(Rows(prRun));
            }
        }

        [Fact]
        public void AnOrderTheServerRefusesIsShownAndTheTicketStaysOpen()
        {
            //No price has come for the instrument yet: the stand-in refuses the order.
            using (ProgramRun prRun = new ProgramRun(ProgramRun.Idle, 5000).Shown())
            {
                frmTradeTicket frmTicket = OpenTicket(prRun, "3", null);
                // BeginInvoke clicks without waiting, because the refusal message blocks the
                // ticket's thread until it is closed.
                frmTicket.BeginInvoke(new System.Action(((Button)frmTicket.Controls.Find("btnPlace", true)[0]).PerformClick));
                string strText;
                Form frmMessage = ProgramRun.MessageBox(out strText);
                Assert.Equal("Error Placing trade. Encounterd while attempting PlaceOrder action.", strText);
                frmMessage.Invoke(new System.Action(frmMessage.Close));
                Assert.True((bool)frmTicket.Invoke(new System.Func<bool>(() => frmTicket.Visible)));
                prRun.Click(frmTicket, "btnCancel");
                ProgramRun.WaitFor(() => ProgramRun.OpenForms().OfType<frmTradeTicket>().Count() == 0, "the ticket to close");
                // The request was still sent once; the refusal only keeps the ticket open and adds
                // no row.
                Assert.Single(prRun.Requests("secure/trade/placeOrder"));
                Assert.Empty(Rows(prRun));
            }
        }

        [Fact]
        public void QuickCloseSendsTheOppositeMarketOrderAndRemovesTheRow()
        {
            string[] arFeed = { ProgramRun.Price("4001", "1.1", "1.2"), ProgramRun.Price("4002", "2.1", "2.2") };
            using (ProgramRun prRun = new ProgramRun(arFeed, 300).Shown())
            {
                WaitForAPrice(prRun);
                Place(prRun, OpenTicket(prRun, "3", null), 1);
                WaitForTheRow(prRun);
                // Column index 4 lies past the four cells that Rows reads. A click there on row 0
                // closes that row's order by sending the same quantity negated.
                prRun.Ui(() => ProgramRun.Raise(prRun.Control<DataGridView>("dgvOrders"), "OnCellClick", new DataGridViewCellEventArgs(4, 0)));
                Assert.Equal(Order(1, "-3", "Immediate", ""), prRun.Requests("secure/trade/placeOrder")[1]);
                Assert.Empty(Rows(prRun));

                //Closing an earlier trade moves the later ones up a row, where their fills go.
                prRun.Ui(() => prRun.Window.CreateNewSecurityPanel("GBPUSD", "4002"));
                Place(prRun, OpenTicket(prRun, "1", null), 3);
                WaitForTheRow(prRun);
                Place(prRun, OpenTicket(prRun, "2", null), 4);
                WaitForTheRow(prRun, 2);
                // Quantity 5 is placed from the second panel, so the rows hold 4001, 4001 and 4002
                // before the first row is closed.
                Place(prRun, OpenTicket(prRun, "5", null, 1), 5);
                WaitForTheRow(prRun, 3);
                prRun.Ui(() => ProgramRun.Raise(prRun.Control<DataGridView>("dgvOrders"), "OnCellClick", new DataGridViewCellEventArgs(4, 0)));
                int nTicks = prRun.Ui(() => prRun.Field<int>("m_nMainChartTicCount"));
                // A tick count more than one above the reading gives the close's fill time to
                // arrive. After moving up, each remaining row must still show its own instrument.
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Field<int>("m_nMainChartTicCount")) > nTicks + 1, "the close's fill");
                Assert.Equal(new[] { "4001", "4002" }, Rows(prRun).Select(r => r[1]));
            }
        }
    }
}
