/*
 * Drives the running program through ProgramRun: each test starts it against a scripted feed, acts
 * on the main window on its UI thread through Ui and reflection, and checks the tree, the panels,
 * the requests sent to the server, the chart and the CSV file. Expected values come from the
 * shipped XML files or from the feed strings themselves, so the assertions follow those inputs.
 * DoubleClick finds a node by its text and raises the tree's double-click as a mouse would. Each
 * run is disposed at the end of its using block, which posts Close to its forms and stops the
 * server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZedGraph;

namespace CysaVio.Tests
{
    //The main window: its securities tree, its instrument panels, the chart and the CSV export.
    public class MainWindowTests
    {
        /// <summary>
        /// A feed line as the server plays it: the instrument id, then five quantity@price bid
        /// levels, then five offer levels, the groups split by '|' and the levels by ';'.
        /// </summary>
        private const string Levels = "4001|10@1.10;20@1.09;30@1.08;40@1.07;50@1.06|11@1.11;21@1.12;31@1.13;41@1.14;51@1.15";

        private static void DoubleClick(ProgramRun p_prRun, string p_strNode)
        {
            p_prRun.Ui(() =>
            {
                TreeView tvSecurities = p_prRun.Control<TreeView>("tvSecurities");
                // Searches the roots and their direct children only, so a category name such as
                // "fx" finds its root node and an instrument name finds its leaf; First throws if
                // no node has that text.
                TreeNode tnNode = tvSecurities.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == p_strNode);
                // Calls the protected OnNodeMouseDoubleClick with a left double click, so the
                // window's own handler runs; this is inside Ui because the tree belongs to the UI
                // thread.
                ProgramRun.Raise(tvSecurities, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(tnNode, MouseButtons.Left, 2, 0, 0));
            });
        }

        [Fact]
        public void OpensFromTheShippedDataFilesWithTheTreeAndTheDefaultPanel()
        {
            XmlDocument xdSecurities = new XmlDocument();
            xdSecurities.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLSecurities.xml"));
            XmlDocument xdPreferences = new XmlDocument();
            xdPreferences.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLDefaultPreferences.xml"));
            string strDefault = xdPreferences.SelectSingleNode("//Default_Instrument").InnerText;
            // Maps the category element names of XMLSecurities.xml to the texts the tree shows; a
            // category missing here would throw KeyNotFoundException.
            Dictionary<string, string> dicCategories = new Dictionary<string, string> { { "fx", "fx" }, { "indices", "Indices" }, { "rates", "Rates" }, { "commodities", "Commodities" } };
            // The tree's first root is expected to read "Securities:" with no children.
            List<string> arExpected = new List<string> { "Securities:" };
            foreach (XmlNode xnCategory in xdSecurities.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                // Each expected root reads Name:text=id,...; the id is the element that follows
                // each instrument element, matching the Tag the tree node should carry.
                arExpected.Add(dicCategories[xnCategory.Name] + ":" + string.Join(",", xnCategory.SelectNodes("instrument").Cast<XmlNode>().Select(n => n.InnerText + "=" + n.NextSibling.InnerText)));
            }

            // The Idle feed with 5000 ms ticks keeps prices from changing the window during the
            // checks.
            using (ProgramRun prRun = new ProgramRun(ProgramRun.Idle, 5000).Shown())
            {
                TreeView tvSecurities = prRun.Control<TreeView>("tvSecurities");
                string[] arTree = prRun.Ui(() => tvSecurities.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text + "=" + c.Tag))).ToArray());
                Assert.Equal(arExpected, arTree);

                // The default's id is the text of the element after the instrument whose text
                // equals the preferences' Default_Instrument.
                string strDefaultId = xdSecurities.SelectSingleNode("//instrument[text()='" + strDefault + "']").NextSibling.InnerText;
                // Only one panel is expected at start, the default, tagged with its id, selected
                // in the business module and first in the display panel.
                frmInstrument frmPanel = Assert.Single(prRun.Panels());
                Assert.Equal(strDefault, prRun.Ui(() => frmPanel.txtInstrument.Text));
                Assert.Equal(strDefaultId, frmPanel.Tag);
                Assert.Equal(strDefaultId, prRun.Field<BusinessModule>("Bm").InstrumentID);
                Assert.Same(frmPanel, prRun.Ui(() => prRun.Control<Panel>("pnlDataDisplay").Controls[0]));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EachPriceEventFillsItsPanelsFiveLevelsAndTime(bool p_bGzipStream)
        {
            // Runs once with a plain stream and once with a gzip-compressed one.
            using (ProgramRun prRun = new ProgramRun(new[] { Levels }, p_bGzipStream: p_bGzipStream).Shown())
            {
                frmInstrument frmPanel = prRun.Panels()[0];
                // Waits for the fifth offer quantity to show 51 before reading all twenty boxes.
                ProgramRun.WaitFor(() => prRun.Ui(() => frmPanel.txtOfferQty5.Text) == "51", "the fifth offer level");
                string[] arShown = prRun.Ui(() => new[]
                {
                    frmPanel.txtBidQty1.Text, frmPanel.txtBid1.Text, frmPanel.txtBidQty2.Text, frmPanel.txtBid2.Text, frmPanel.txtBidQty3.Text, frmPanel.txtBid3.Text,
                    frmPanel.txtBidQty4.Text, frmPanel.txtBid4.Text, frmPanel.txtBidQty5.Text, frmPanel.txtBid5.Text,
                    frmPanel.txtOfferQty1.Text, frmPanel.txtOffer1.Text, frmPanel.txtOfferQty2.Text, frmPanel.txtOffer2.Text, frmPanel.txtOfferQty3.Text, frmPanel.txtOffer3.Text,
                    frmPanel.txtOfferQty4.Text, frmPanel.txtOffer4.Text, frmPanel.txtOfferQty5.Text, frmPanel.txtOffer5.Text
                });
                Assert.Equal(Levels.Split('|')[1].Split(';', '@').Concat(Levels.Split('|')[2].Split(';', '@')), arShown);
                // The time shows hours, minutes and seconds, then four digits.
                Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d:\d{4}$"), prRun.Ui(() => frmPanel.txtTimeChange.Text));
            }
        }

        [Fact]
        public void DoubleClickingAnInstrumentOpensItsPanelOnceAndAtMostSix()
        {
            using (ProgramRun prRun = new ProgramRun(ProgramRun.Idle, 5000).Shown())
            {
                DoubleClick(prRun, "GBPUSD");
                Assert.Equal(new[] { "EURUSD", "GBPUSD" }, prRun.Panels().Select(p => p.txtInstrument.Text));
                Assert.Equal("4002", prRun.Panels()[1].Tag);
                // Opening GBPUSD sends a subscription for 4002 after the default's 4001, followed
                // by one for orderBookStatus.
                Assert.Equal(new[] { ProgramRun.Subscription("4001"), ProgramRun.Subscription("4002"), ProgramRun.Subscription("orderBookStatus") }, prRun.Requests("secure/subscribe"));

                // A second double click on an open instrument, and double clicks on category
                // nodes, add no panel.
                DoubleClick(prRun, "GBPUSD");
                DoubleClick(prRun, "Commodities");
                DoubleClick(prRun, "fx");
                Assert.Equal(2, prRun.Panels().Count);

                foreach (string strInstrument in new[] { "EURGBP", "USDJPY", "AUDUSD", "UK100", "Gold" })
                {
                    DoubleClick(prRun, strInstrument);
                }
                // Five more instruments fill six panels and Gold, the seventh, is refused.
                Assert.Equal(new[] { "EURUSD", "GBPUSD", "EURGBP", "USDJPY", "AUDUSD", "UK100" }, prRun.Panels().Select(p => p.txtInstrument.Text));
                Assert.DoesNotContain(ProgramRun.Subscription("100637"), prRun.Requests("secure/subscribe"));
                Assert.Equal(6, prRun.Ui(() => prRun.Control<Panel>("pnlDataDisplay").Controls.Count));
            }
        }

        [Fact]
        public void APanelsCloseButtonRemovesItAndUnsubscribes()
        {
            using (ProgramRun prRun = new ProgramRun(ProgramRun.Idle, 5000).Shown())
            {
                DoubleClick(prRun, "GBPUSD");
                DoubleClick(prRun, "Gold");
                // Closes the second panel, GBPUSD, through its own button.
                prRun.Ui(() => prRun.Panels()[1].btnClose.PerformClick());
                Assert.Equal(new[] { "EURUSD", "Gold" }, prRun.Panels().Select(p => p.txtInstrument.Text));
                Assert.Equal(new[] { "EURUSD", "Gold" }, prRun.Ui(() => prRun.Control<Panel>("pnlDataDisplay").Controls.Cast<frmInstrument>().Select(p => p.txtInstrument.Text).ToArray()));
                // Only the closed panel's id is unsubscribed.
                Assert.Equal(new[] { ProgramRun.Subscription("4002") }, prRun.Requests("secure/unsubscribe"));

                //A panel opened after a close has a close button of its own.
                DoubleClick(prRun, "USDJPY");
                // USDJPY took the third place after the close; its button removes it and adds 4004
                // to the unsubscriptions.
                prRun.Ui(() => prRun.Panels()[2].btnClose.PerformClick());
                Assert.Equal(new[] { "EURUSD", "Gold" }, prRun.Panels().Select(p => p.txtInstrument.Text));
                Assert.Equal(new[] { ProgramRun.Subscription("4002"), ProgramRun.Subscription("4004") }, prRun.Requests("secure/unsubscribe"));
            }
        }

        [Fact]
        public void AnOrderBookStatusOtherThanOpenedOrNewIsAddedToThePanelsName()
        {
            // Statuses for 4002 first, then Opened and New for 4001; 50 ms ticks play them
            // quickly.
            string[] arFeed = { "4002|Closed", "4001|Opened", "4001|New" };
            using (ProgramRun prRun = new ProgramRun(arFeed, 50).Shown())
            {
                DoubleClick(prRun, "GBPUSD");
                // GBPUSD's panel shows the Closed status after its name, separated by a space.
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Panels()[1].txtInstrument.Text) == "GBPUSD Closed", "the status");
                // Waiting for more than two push/stream requests lets the Opened and New lines
                // reach 4001 before its name is checked unchanged.
                ProgramRun.WaitFor(() => prRun.Requests("push/stream").Length > 2, "the whole feed to be played");
                Assert.Equal("EURUSD", prRun.Ui(() => prRun.Panels()[0].txtInstrument.Text));
            }
        }

        [Fact]
        public void EachTickOfTheFirstPanelAddsItsMidPriceToTheChart()
        {
            // Ticks for 4001, 4002, 4001: the chart follows only the first panel's instrument,
            // 4001.
            string[] arFeed = { ProgramRun.Price("4001", "1.1", "1.2"), ProgramRun.Price("4002", "2.1", "2.2"), ProgramRun.Price("4001", "1.3", "1.6") };
            using (ProgramRun prRun = new ProgramRun(arFeed).Shown())
            {
                ProgramRun.WaitFor(() => prRun.Ui(() => prRun.Field<PointPairList>("m_pplMainChart").Count) >= 2, "two points");
                double[][] arPoints = prRun.Ui(() => prRun.Field<PointPairList>("m_pplMainChart").Take(2).ToArray());
                // Mid is (bid+offer)/2: (1.1+1.2)/2 = 1.15 at x 1, then (1.3+1.6)/2 = 1.45 at x 2;
                // the 4002 tick adds no point.
                Assert.Equal(new[] { 1, 1.15 }, arPoints[0], new PriceComparer());
                Assert.Equal(new[] { 2, 1.45 }, arPoints[1], new PriceComparer());
                Assert.Equal("EURUSD", prRun.Field<GraphPane>("MainChart").Title.Text);
            }
        }

        [Fact]
        public void WithSaveDataEachTickOfTheFirstPanelIsAppendedToTheCsvFile()
        {
            // Rewrites the shipped preferences to turn SaveData on and point ExternalFile_CSV at a
            // new csv folder in the run's folder; if the shipped text differs, Replace leaves it
            // unchanged.
            Func<string, string, string> fnPreferences = (p_strPreferences, p_strFolder) =>
            {
                Directory.CreateDirectory(Path.Combine(p_strFolder, "csv"));
                return p_strPreferences.Replace("<SaveData>N</SaveData>", "<SaveData>Y</SaveData>").Replace("<ExternalFile_CSV></ExternalFile_CSV>", "<ExternalFile_CSV>" + Path.Combine(p_strFolder, "csv") + "</ExternalFile_CSV>");
            };
            using (ProgramRun prRun = new ProgramRun(new[] { ProgramRun.Price("4001", "1.1", "1.2"), ProgramRun.Price("4002", "2.1", "2.2") }, p_fnPreferences: fnPreferences).Shown())
            {
                // The file is named after the first panel's instrument.
                string strFile = Path.Combine(prRun.Folder, "csv", "EURUSD.csv");
                ProgramRun.WaitFor(() => prRun.Ui(() => File.Exists(strFile) && File.ReadAllLines(strFile).Length >= 2), "two lines");
                // Every line is time,mid with mid 1.15 from the 4001 tick; a line from the 4002
                // tick, at 2.15, would fail.
                Assert.All(prRun.Ui(() => File.ReadAllLines(strFile)), l => Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d:\d{4},1\.15$"), l));
            }
        }

        /// <summary>
        /// Compares within 1e-9, so a sum such as 1.3+1.6 halved matches 1.45 despite binary
        /// rounding.
        /// </summary>
        private class PriceComparer : IEqualityComparer<double>
        {
            public bool Equals(double p_dblX, double p_dblY)
            {
                return Math.Abs(p_dblX - p_dblY) < 1e-9;
            }

            public int GetHashCode(double p_dblValue)
            {
                // One hash for every value keeps nearly equal values from being told apart by
                // their hashes.
                return 0;
            }
        }
    }
}
