/*
 * Main trading window. At construction it reads preferences and a securities list from XML files
 * and builds the instrument tree. Once shown, it sets up the price chart, docks the default
 * instrument panel and starts a background RSS ticker. When the account type is nonzero it also
 * opens a long-lived HTTP push stream on the bwStreamData worker; ExtractDataFromStream parses
 * that XML into reused order, position, account, price and order-book-status objects and raises
 * one record at a time through DataReceived. CysaVio_DataReceived runs on the worker thread and
 * uses Invoke to put every screen change on the UI thread: order grid rows, status text,
 * five-level price ladders, the chart and an optional CSV log. When the stream ends,
 * bwStreamData_RunWorkerCompleted resubscribes and restarts the worker unless Exit has set the
 * shutdown flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Xml;
using System.Dynamic;
using System.Diagnostics;
using System.Drawing;
using ZedGraph;

namespace CysaVio
{
    partial class frmDORSANIXMain : Form
    {
        /// <summary>
        /// Holds the user's preferences and session values (user name, default instrument and its
        /// id, RSS feeds, CSV path). The constructor, the tree reader, the workers and the
        /// Preferences dialog all read or write it.
        /// </summary>
        private BusinessModule Bm = new BusinessModule();

        /// <summary>
        /// Scratch value for ReadSecuritiesXMLAndAddTotreeView. It holds the id text of the latest
        /// dorsanixID element, which becomes the Tag of the tree node created for it.
        /// </summary>
        private string m_strInstrumentId = "";
        /// <summary>
        /// Holds the name read from the latest "instrument" element until the following dorsanixID
        /// element uses it as the text of the new tree node.
        /// </summary>
        private string m_strCurrentInstrument = "";
        
        /// <summary>
        /// Builds the XML body that bwStreamData_DoWork posts to open the push stream.
        /// </summary>
        private XMLObjects XMLRequests = new XMLObjects();
        /// <summary>
        /// The point list bound to the single curve that InitialiseChart adds. UpdateChart appends
        /// to this list, so points show on the chart without adding the curve again.
        /// </summary>
        private PointPairList m_pplMainChart = new PointPairList();
        
        private string m_strErrors = "";
        
        /// <summary>
        /// Instrument panels in the same order as pnlDataDisplay.Controls. RemoveInstrumentClick
        /// removes the same index from both, so they must stay in step. Index 0 is the default
        /// instrument from DockMainInstrument, and only that panel drives the chart and CSV log.
        /// </summary>
        private List<frmInstrument> InstrumentContainer = new List<frmInstrument>();
        /// <summary>
        /// The most recent position record. ExecuteTradeClick replaces it with a new object for
        /// each market trade, so entries already in PositionsContainer are not changed afterward.
        /// </summary>
        private LivePositions ActivePositions = new LivePositions();
        /// <summary>
        /// Holds the trade ticket while its dialog is open. The price handler updates index 0 while
        /// m_bManualTrade is set, and ExecuteTradeClick empties the list whenever the dialog
        /// closes.
        /// </summary>
        private List<frmTradeTicket> TradeTicketContainer = new List<frmTradeTicket>();
        /// <summary>
        /// One LivePositions per market trade. Index n matches dgvOrders row n, and each entry's
        /// TradeNo is its index plus one; dgvOrders_CellClick renumbers entries to keep this true
        /// after a close.
        /// </summary>
        private List<LivePositions> PositionsContainer = new List<LivePositions>();

        public List<string> m_arOrderData = new List<string>();
        public List<string> m_arPositionData = new List<string>();
       
        /// <summary>
        /// These five objects are reused for every streamed message. Fields are only assigned when
        /// their element appears, so a field missing from a message keeps the value from an earlier
        /// one.
        /// </summary>
        private InstrumentOrderObj ioOrder = new InstrumentOrderObj();
        private InstrumentPositionObj ioPosition = new InstrumentPositionObj();
        private InstrumentAccountObj ioAccount = new InstrumentAccountObj();
        private InstrumentPricesObj ioPrices = new InstrumentPricesObj();
        private InstrumentOrderBkStatus ioOBookStatus = new InstrumentOrderBkStatus();

        /// <summary>
        /// Account type from the caller. 0 means offline: Shown, CancelInstrumentStreams and Logout
        /// skip all web requests. 1 shows "LIVE."; any other nonzero value shows "DEMO.". Only -1
        /// selects the demo stream address in bwStreamData_DoWork.
        /// </summary>
        private int m_nAccountType;
        /// <summary>
        /// Set by mnuExit_Click. bwStreamData_RunWorkerCompleted reads it to unsubscribe and exit
        /// instead of restarting the stream, then resets it.
        /// </summary>
        private bool m_bUserRequestedShutdown;
        /// <summary>
        /// Read and reset in bwStreamData_RunWorkerCompleted, where it selects the
        /// cancel-and-resubscribe branch.
        /// </summary>
        private bool m_bRestart;
        /// <summary>
        /// The tree node most recently added for an instrument while the securities file is read.
        /// </summary>
        private TreeNode InstNode;
        /// <summary>
        /// Opened, written and closed again for every price tick of the default instrument, so no
        /// file handle stays open between ticks.
        /// </summary>
        private StreamWriter m_swWriteDataCSV;
        private XMLWebRequests xwrWebRequest;
        private string m_strCookie;
        private GraphPane MainChart;
        /// <summary>
        /// X coordinate for the chart. It goes up by one for each default-instrument price update,
        /// and every multiple of 1000 also triggers SubmitWebRequest(7) in UpdateChart.
        /// </summary>
        private int m_nMainChartTicCount;
        /// <summary>
        /// Midpoint of the best bid and best offer for the default instrument, computed in the
        /// price handler and written to the chart and the CSV file.
        /// </summary>
        private double m_Mid1;
        /// <summary>
        /// Running count of stream failures. It is written into each Errors.txt line that
        /// bwStreamData_DoWork appends.
        /// </summary>
        private int m_nErrorIndex;
        /// <summary>
        /// Stays false until the first market trade is recorded. Until then the price handler skips
        /// the order-grid pass.
        /// </summary>
        private bool m_bDisplayOrderInfo;
        /// <summary>
        /// True only while a trade ticket dialog is open. It lets the price handler copy best bid
        /// and offer onto TradeTicketContainer[0].
        /// </summary>
        private bool m_bManualTrade;
        /// <summary>
        /// Row index returned by dgvOrders.Rows.Add for the latest market trade.
        /// </summary>
        private int m_nPositionRow;
        /// <summary>
        /// Number of open market trades. It is also the TradeNo of the newest position, so TradeNo
        /// - 1 gives its grid row. Quick Close decrements it.
        /// </summary>
        private int m_nTradeNo;
        
        /// <summary>
        /// Reads XMLDefaultPreferences.xml and XMLSecurities.xml from the working directory,
        /// applies the preferences to Bm, creates the CSV folder when saving is enabled, and fills
        /// the securities tree. The cookie and account type are stored for the web requests made
        /// later in Shown; nothing is sent from here.
        /// </summary>
        public frmDORSANIXMain(string p_strUserName, string p_strCookie, int p_nAccountType)
        {
            InitializeComponent();

            m_bUserRequestedShutdown = false;
            m_bRestart = false;
        
            m_strCookie = p_strCookie;
            m_nAccountType = p_nAccountType;
            m_nMainChartTicCount = 0;
            XmlTextReader xmlPrefData = new XmlTextReader("XMLDefaultPreferences.xml");
            // With no resolver, the reader resolves no external references such as a DTD or
            // external entities, so parsing never fetches other files or URLs.
            xmlPrefData.XmlResolver = null;
            XmlTextReader xmlSecurities = new XmlTextReader("XMLSecurities.xml");
            xmlSecurities.XmlResolver = null;

            StartupData sdData = new StartupData();
            Bm.Username = p_strUserName;
            Bm.SetUserPrefs(sdData.ReadAndSetPreferences(xmlPrefData));
            // Directory.CreateDirectory also creates missing parent folders and does nothing if
            // the folder already exists, so this is safe to repeat on every start.
            if (Bm.SaveData)
            {
                if (!string.IsNullOrEmpty(Bm.CSVExportPath))
                {
                    Directory.CreateDirectory(Bm.CSVExportPath);
                }
            }
            // Must run after SetUserPrefs: it compares each instrument with Bm.DefaultInstrument
            // and, on a match, sets Bm.InstrumentID, which DockMainInstrument and Shown use for
            // the default subscription.
            ReadSecuritiesXMLAndAddTotreeView(xmlSecurities);
            xmlPrefData.Close();
            xmlSecurities.Close();
        }

        /// <summary>
        /// Event payload for DataReceived. It wraps one ExtractedData built from a single parsed
        /// record.
        /// </summary>
        public class DataEventArgs : EventArgs
        {
            readonly ExtractedData _data;

            public DataEventArgs(ExtractedData data)
            {
                _data = data;
            }

            public ExtractedData Data
            {
                get { return _data; }
            }
        }

        public enum Side
        {
            Bid = 0,
            Ask = 1
        }

        /// <summary>
        /// Used with Invoke so that RSS rows built on the worker thread are added to listView1 on
        /// the UI thread.
        /// </summary>
        private delegate void UpdateRSS(ListViewItem Row);

        /// <summary>
        /// Raised by OnDataReceived on the stream worker thread, so any handler must marshal
        /// control access to the UI thread, as CysaVio_DataReceived does.
        /// </summary>
        public event EventHandler<DataEventArgs> DataReceived;

        /// <summary>
        /// Runs on bwRSSReader's thread. It makes up to 10000 passes over every configured feed,
        /// and for each item it builds a list row, hands it to the UI thread and then waits the
        /// configured cycle time. Any exception ends the whole loop after a message box, so the
        /// ticker stops until the program restarts.
        /// </summary>
        private void bwRSSReader_DoWork(object sender, DoWorkEventArgs e)
        {
            RssManager rmReader = new RssManager();
            try
            {
                for (int nCycle = 0; nCycle < 10000; nCycle++)
                {
                    // Bm.RssFeeds is read again on each pass, so a list saved through Preferences
                    // is used from the next pass onward.
                    for (int nFeed = 0; nFeed <= Bm.RssFeeds.Count - 1; nFeed++)
                    {
                        rmReader.Url = Bm.RssFeeds[nFeed];
                        rmReader.GetFeed();
                        Collection<Rss.Items> colItems = rmReader.RssItems;

                        for (int nItem = 0; nItem < colItems.Count; nItem++)
                        {
                            // Checked per item, so turning RSS off hides new rows without stopping
                            // the worker; the feeds are still fetched on each pass.
                            if (Bm.RssEnabled)
                            {
                                ListViewItem lviRow = new ListViewItem();
                                lviRow.Text = "RSS ...... " + colItems[nItem].Title;
                                lviRow.SubItems.Add(colItems[nItem].Link);
                                lviRow.SubItems.Add(colItems[nItem].Date.ToShortDateString());
                                // Invoke blocks until the UI thread has run UpdateRSSDisplay,
                                // because the ListView may only be changed on the thread that
                                // created it.
                                Invoke(new UpdateRSS(UpdateRSSDisplay), new object[] { lviRow });
                                // The cycle rate is in seconds: a rate of 5 sleeps 5000 ms after
                                // each displayed item. A value that Convert.ToInt16 cannot convert
                                // throws, which lands in the catch below and ends the reader.
                                Thread.Sleep(Convert.ToInt16(Bm.RssCycleRate) * 1000);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps the ticker to one row. When a row is already there it is removed before the new
        /// one is added, so the count goes from 0 to 1 on the first call and stays at 1.
        /// </summary>
        private void UpdateRSSDisplay(ListViewItem _Row)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items[0].Remove();
            }
            listView1.Items.Add(_Row);
        }

        /// <summary>
        /// Order matters. InitialiseChart sets MainChart before any price update can call
        /// UpdateChart, and DockMainInstrument puts the default panel at InstrumentContainer index
        /// 0 before the stream can deliver prices. Setting the height to 15 collapses the orders
        /// area down to the snapshot strip.
        /// </summary>
        private void frmDORSANIXMain_Shown(object sender, EventArgs e)
        {
            InitialiseChart();
            DockMainInstrument();
            pnlMiscInterface.Height = 15;
            lblDate.Text = DateTime.Now.Date.ToShortDateString();
            
            Process proc = Process.GetCurrentProcess();
            proc.PriorityClass = ProcessPriorityClass.AboveNormal;
            bwRSSReader.RunWorkerAsync();

            // With account type 0 no request object is created and no stream starts; the window
            // shows only the chart, tree and RSS ticker.
            if (m_nAccountType != 0)
            {
                //Check if its the DEMO or LIVE Account
                if (m_nAccountType == 1)
                {
                    txtTradingStatus.BackColor = Color.Red;
                    txtTradingStatus.ForeColor = Color.White;
                    txtTradingStatus.Text = "LIVE.";
                }
                else
                {
                    txtTradingStatus.BackColor = Color.Black;
                    txtTradingStatus.ForeColor = Color.White;
                    txtTradingStatus.Text = "DEMO.";
                }
                // The only place xwrWebRequest is created; every later subscribe, trade and logout
                // call uses this instance.
                xwrWebRequest = new XMLWebRequests(m_nAccountType, m_strCookie);

                // Attached before the worker starts, because OnDataReceived drops records while no
                // handler is attached.
                DataReceived += CysaVio_DataReceived;
                
                bwStreamData.RunWorkerAsync();

                // Each request is built from the Subscribe list, which keeps its entries until
                // cleared. That is why every Add/Submit sequence in this class ends with Clear:
                // leftover entries would go into the next request.
                xwrWebRequest.SubmitWebRequest(8);
                xwrWebRequest.Subscribe.Add("1");
                xwrWebRequest.Subscribe.Add(Bm.InstrumentID);
                xwrWebRequest.SubmitWebRequest(1);
                xwrWebRequest.Subscribe.Clear();
            }
        }

        /// <summary>
        /// Runs on bwStreamData's thread. It POSTs the push-stream XML with the session cookie and
        /// gzip enabled, then reads the response as a series of XML fragments through
        /// ExtractDataFromStream until the stream ends or cancellation is requested. Failures after
        /// the request body is sent are appended to Errors.txt. On return, RunWorkerCompleted runs
        /// on the UI thread and decides whether to restart.
        /// </summary>
        public void bwStreamData_DoWork(object sender, DoWorkEventArgs e)
        {
            HttpWebRequest hwrRequest;

            // Only -1 selects the demo base address; every other account type, including the ones
            // labelled DEMO in Shown, uses COMMON_HTTPS.
            if (m_nAccountType == -1)
            {
                hwrRequest = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "push/stream");
            }
            else
            {
                hwrRequest = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "push/stream");
            }
            hwrRequest.Method = "POST";

            // ContentLength must be the UTF-8 byte count rather than the string length, because a
            // non-ASCII character takes more than one byte.
            byte[] arData = System.Text.Encoding.UTF8.GetBytes(XMLRequests.BuildPushStreamXML());
            hwrRequest.Headers.Add("Accept-Encoding:gzip");
            // With AutomaticDecompression set, the response stream is already un-gzipped when the
            // XML reader gets it.
            hwrRequest.AutomaticDecompression = DecompressionMethods.GZip;
            hwrRequest.Headers["Cookie"] = m_strCookie;
            hwrRequest.ContentType = "text/xml";
            hwrRequest.ContentLength = arData.Length;

            // This happens outside the try, so a failure to connect or send leaves DoWork with the
            // exception. BackgroundWorker passes it to RunWorkerCompleted in e.Error, and that
            // handler does not check e.Error, so it still runs its restart branch.
            Stream sReqStream = hwrRequest.GetRequestStream();
            sReqStream.Write(arData, 0, arData.Length);
            sReqStream.Close();
            HttpWebResponse hwrResponse = null;
            
            try
            {
                hwrResponse = (HttpWebResponse)hwrRequest.GetResponse();
                Stream streamData = hwrResponse.GetResponseStream();

                XmlReaderSettings readSettings = new XmlReaderSettings();
                // Fragment conformance lets the reader accept a stream of top-level elements with
                // no single root, which a continuous push stream needs.
                readSettings.ConformanceLevel = ConformanceLevel.Fragment;

                XmlReader xmlReader = XmlReader.Create(streamData, readSettings);

                // Cancellation is only checked between calls. ExtractDataFromStream reads until
                // Read returns false, so on a normal return the reader is at EOF, the next pass
                // throws "eof", and the end of the stream is logged like any other error.
                do
                {
                    if (bwStreamData.CancellationPending)
                    {
                        break;
                    }
                    if (!xmlReader.EOF)
                    {
                        ExtractDataFromStream(xmlReader);
                    }
                    else
                    {
                        throw new System.Exception("eof");
                    }
                } while (bwStreamData.IsBusy);
            }
            catch (Exception ex)
            {
                // Each line is appended to Errors.txt in the working directory with the message,
                // the local time and this running count.
                m_nErrorIndex++;
                string strDateTime = Convert.ToString(DateTime.Now);
                StreamWriter swErrors = new StreamWriter(@"Errors.txt", true);
                swErrors.Write("External Loop: " + ex.Message + " " + strDateTime + " Error No: " + Convert.ToString(m_nErrorIndex) + "\r\n");
                swErrors.Close();
            }
            finally
            {
                sReqStream.Close();
                if (hwrResponse != null)
                {
                    hwrResponse.Close();
                }
                // CancelAsync requires WorkerSupportsCancellation, which the designer sets;
                // without it this call would throw. The flag it sets does not block a restart,
                // because RunWorkerAsync clears CancellationPending when it starts the worker
                // again.
                bwStreamData.CancelAsync();
            }
        }

        /// <summary>
        /// Pull parser for the push stream. Element names pick which shared object gets the
        /// element's text. An "ob2" element holds a whole price row as delimited text and is raised
        /// as soon as its fifth field is reached. Order, position, account and order-book-status
        /// records are raised when their end element arrives. nSource records which of those
        /// records the following child elements belong to: 2 order, 3 position, 4 accountState.
        /// </summary>
        private void ExtractDataFromStream(XmlReader p_Reader)
        {
            string strBids = "";
            string strOffers = "";            
            bool bBid = false;
            bool bOffers = false;
            bool bLastMarketClose = false;
            // Once a "wallets" element sets this, it stays set for the rest of the call, so every
            // later "balance" goes to WalletBalance instead of Balance.
            bool bWallet = false;
            // Once set by an "executionId" element it stays set for the rest of the call, and
            // later order "quantity" elements go to ExecutionQty.
            bool bExecID = false;
            // Keeps its value across record boundaries; only the next order, position or
            // accountState start element changes it.
            int nSource = 0;

            char[] deLimit = { '|' };
            char[] deLimitSplit = { '@', ';' };

            int nSwitch = 0;
            
            while (p_Reader.Read())
            {
                switch (p_Reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            switch (p_Reader.Name)
                            {
                                // Fields by position: 0 instrument id, 1 last event time, 2 bid
                                // ladder, 3 offer ladder, and reaching field 4 raises the record;
                                // the text of field 4 itself is not used. A row with fewer than
                                // five fields raises nothing, and fields after the fifth are
                                // ignored.
                                case "ob2":
                                    {
                                        nSwitch = 0;
                                        string strRowData = p_Reader.ReadString();
                                        
                                        string[] strArray = strRowData.Split(deLimit);
                                        string strBidData = "";
                                        string strOfferData = "";
                                        
                                        foreach (string strSplitField in strArray)
                                        {
                                            switch (nSwitch)
                                            {
                                                case 0:
                                                    ioPrices.InstrumentID = strSplitField;
                                                    break;
                                                case 1:
                                                    ioPrices.LastEventTime = strSplitField;
                                                    break;
                                                case 2:
                                                    {
                                                        strBidData = strSplitField;
                                                        // Only the first ten pieces (five levels) are
                                                        // stored. A shorter ladder leaves the higher levels
                                                        // of ioPrices holding values from an earlier row,
                                                        // which may belong to another instrument.
                                                        string[] strBidArray = strBidData.Split(deLimitSplit);
                                                        int nBidCount = 0;

                                                        foreach (string strBidRowData in strBidArray)
                                                        {
                                                            switch (nBidCount)
                                                            {
                                                                case 0:
                                                                    ioPrices.BidQty1 = strBidRowData;
                                                                    break;
                                                                case 1:
                                                                    ioPrices.BidPrice1 = strBidRowData;
                                                                    break;
                                                                case 2:
                                                                    ioPrices.BidQty2 = strBidRowData;
                                                                    break;
                                                                case 3:
                                                                    ioPrices.BidPrice2 = strBidRowData;
                                                                    break;
                                                                case 4:
                                                                    ioPrices.BidQty3 = strBidRowData;
                                                                    break;
                                                                case 5:
                                                                    ioPrices.BidPrice3 = strBidRowData;
                                                                    break;
                                                                case 6:
                                                                    ioPrices.BidQty4 = strBidRowData;
                                                                    break;
                                                                case 7:
                                                                    ioPrices.BidPrice4 = strBidRowData;
                                                                    break;
                                                                case 8:
                                                                    ioPrices.BidQty5 = strBidRowData;
                                                                    break;
                                                                case 9:
                                                                    ioPrices.BidPrice5 = strBidRowData;
                                                                    break;
                                                            }
                                                            nBidCount ++;
                                                        }
                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        strOfferData = strSplitField;
                                                        string[] strOfferArray = strOfferData.Split(deLimitSplit);
                                                        int nOfferCount = 0;

                                                        foreach (string strOfferRowData in strOfferArray)
                                                        {
                                                            switch (nOfferCount)
                                                            {
                                                                case 0:
                                                                    ioPrices.OfferQty1 = strOfferRowData;
                                                                    break;
                                                                case 1:
                                                                    ioPrices.OfferPrice1 = strOfferRowData;
                                                                    break;
                                                                case 2:
                                                                    ioPrices.OfferQty2 = strOfferRowData;
                                                                    break;
                                                                case 3:
                                                                    ioPrices.OfferPrice2 = strOfferRowData;
                                                                    break;
                                                                case 4:
                                                                    ioPrices.OfferQty3 = strOfferRowData;
                                                                    break;
                                                                case 5:
                                                                    ioPrices.OfferPrice3 = strOfferRowData;
                                                                    break;
                                                                case 6:
                                                                    ioPrices.OfferQty4 = strOfferRowData;
                                                                    break;
                                                                case 7:
                                                                    ioPrices.OfferPrice4 = strOfferRowData;
                                                                    break;
                                                                case 8:
                                                                    ioPrices.OfferQty5 = strOfferRowData;
                                                                    break;
                                                                case 9:
                                                                    ioPrices.OfferPrice5 = strOfferRowData;
                                                                    break;
                                                            }
                                                            nOfferCount++;
                                                        }
                                                        break;
                                                    }
                                                case 4:
                                                    {
                                                        strBidData = "";
                                                        strOfferData = "";
                                                        strRowData = "";
                                                        // OnDataReceived calls the handler on this thread,
                                                        // and the handler uses Invoke, so parsing waits
                                                        // until the UI has applied the update.
                                                        ExtractedData elData = new ExtractedData(ioPrices);
                                                        OnDataReceived(elData);
                                                        break;
                                                    }
                                            }
                                            nSwitch++;
                                        }
                                    }
                                    break;
                                case "order":
                                    {
                                        nSource = 2;
                                    }
                                    break;
                                case "position":
                                    {
                                        nSource = 3;
                                    }
                                    break;
                                case "accountState":
                                    {
                                        nSource = 4;
                                    }
                                    break;
                                case "executionId":
                                    {
                                        ioOrder.ExecutionID = p_Reader.ReadString();
                                        bExecID = true;
                                    }
                                    break;
                                case "status":
                                    {
                                        // Assigned whatever nSource is, so "status" and "id"
                                        // elements inside any record overwrite the
                                        // order-book-status object.
                                        ioOBookStatus.Status = p_Reader.ReadString();
                                    }
                                    break;
                                case "id":
                                    {
                                        ioOBookStatus.InstrumentID = p_Reader.ReadString();
                                    }
                                    break;
                                case "instrumentId":
                                    {
                                        // Read only inside an order or position. Elsewhere the
                                        // text is left unread and the reader simply moves past it
                                        // on the next Read.
                                        if (nSource == 2)
                                        {
                                            ioOrder.InstrumentId = p_Reader.ReadString();
                                        }
                                        if (nSource == 3)
                                        {
                                            ioPosition.InstrumentId = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "bids":
                                    {
                                        bBid = true;
                                        bOffers = false;
                                    }
                                    break;
                                case "price":
                                    {
                                        if (nSource == 1)
                                        {
                                            if (bBid)
                                            {
                                                strBids = p_Reader.ReadString();
                                                if (string.IsNullOrEmpty(strBids))
                                                {
                                                    strBids = "0";
                                                }
                                            }
                                            if (bOffers)
                                            {
                                                strOffers = p_Reader.ReadString();
                                                if (string.IsNullOrEmpty(strOffers))
                                                {
                                                    strOffers = "0";
                                                }
                                            }
                                        }
                                        if (nSource == 2)
                                        {
                                            ioOrder.ExecutionPrice = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "offers":
                                    {
                                        if (nSource == 1)
                                        {
                                            bOffers = true;
                                            bBid = false;
                                        }
                                    }
                                    break;
                                case "quantity":
                                    {
                                        if (nSource == 2)
                                        {
                                            if (bExecID)
                                            {
                                                ioOrder.ExecutionQty = p_Reader.ReadString();
                                                // Leaves the switch so that Quantity keeps its
                                                // earlier value when an execution id has been seen.
                                                break;
                                            }
                                            ioOrder.Quantity = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "lastMarketClosePrice":
                                    {
                                        bLastMarketClose = true;
                                    }
                                    break;
                                case "timestamp":
                                    {
                                        if (nSource == 2)
                                        {
                                            ioOrder.Timestamp = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "instructionId":
                                    {
                                        ioOrder.InstructionID = p_Reader.ReadString();
                                    }
                                    break;
                                case "orderId":
                                    {
                                        ioOrder.OrderID = p_Reader.ReadString();
                                    }
                                    break;
                                case "accountId":
                                    {
                                        if (nSource == 2)
                                        {
                                            ioOrder.AccountId = p_Reader.ReadString();
                                        }
                                        if (nSource == 3)
                                        {
                                            ioPosition.AccountId = p_Reader.ReadString();
                                        }
                                        if (nSource == 4)
                                        {
                                            ioAccount.AccountId = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "matchedQuantity":
                                    {
                                        ioOrder.MatchedQuantity = p_Reader.ReadString();
                                    }
                                    break;
                                case "cancelledQuantity":
                                    {
                                        ioOrder.CancelledQty = p_Reader.ReadString();
                                    }
                                    break;
                                case "orderType":
                                    {
                                        ioOrder.OrderType = p_Reader.ReadString();
                                    }
                                    break;
                                case "openQuantity":
                                    {
                                        if (nSource == 2)
                                        {
                                            ioOrder.OpenQty = p_Reader.ReadString();
                                        }
                                        if (nSource == 3)
                                        {
                                            ioPosition.OpenQuantity = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "openCost":
                                    {
                                        if (nSource == 2)
                                        {
                                            ioOrder.OpenCost = p_Reader.ReadString();
                                        }
                                        if (nSource == 3)
                                        {
                                            ioPosition.OpenCost = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "cumulativeCost":
                                    {
                                        if (nSource == 2)
                                        {
                                            ioOrder.CumulativeCost = p_Reader.ReadString();
                                        }
                                        if (nSource == 3)
                                        {
                                            ioPosition.CumulativeCost = p_Reader.ReadString();
                                        }
                                    }
                                    break;
                                case "commission":
                                    {
                                        ioOrder.Commission = p_Reader.ReadString();
                                    }
                                    break;
                                case "stopReferencePrice":
                                    {
                                        ioOrder.StopReferencePrice = p_Reader.ReadString();
                                    }
                                    break;
                                case "stopLossOffset":
                                    {
                                        ioOrder.StopLossOffset = p_Reader.ReadString();
                                    }
                                    break;
                                case "stopProfitOffset":
                                    {
                                        ioOrder.StopProfitOffset = p_Reader.ReadString();
                                    }
                                    break;
                                case "valuation":
                                    {
                                        ioPosition.Valuation = p_Reader.ReadString();
                                    }
                                    break;
                                case "shortUnfilledCost":
                                    {
                                        ioPosition.UnfilledShortCost = p_Reader.ReadString();
                                    }
                                    break;
                                case "longUnfilledCost":
                                    {
                                        ioPosition.UnfilledlongCost = p_Reader.ReadString();
                                    }
                                    break;
                                case "unrealizedProfitandLoss":
                                    {
                                        ioAccount.PAndL = p_Reader.ReadString();
                                    }
                                    break;
                                case "balance":
                                    {
                                        if (bWallet)
                                        {
                                            ioAccount.WalletBalance = p_Reader.ReadString();
                                        }
                                        else
                                        {
                                            ioAccount.Balance = p_Reader.ReadString();
                                        }

                                    }
                                    break;
                                case "availableFunds":
                                    {
                                        ioAccount.FundsAvailable = p_Reader.ReadString();
                                    }
                                    break;
                                case "wallets":
                                    {
                                        // Sets the wallet count and the flag that redirects later
                                        // "balance" elements to WalletBalance.
                                        ioAccount.NoOfWallets = p_Reader.ReadString();
                                        bWallet = true;
                                    }
                                    break;
                                case "currency":
                                    {
                                        ioAccount.WalletCurrency = p_Reader.ReadString();
                                    }
                                    break;
                            }
                            break;
                        }
                    case XmlNodeType.EndElement:
                        {
                            switch (p_Reader.Name)
                            {
                                // Raised at the end element, so every child element of the status
                                // record has been stored before the handler sees it.
                                case "orderBookStatus":
                                    {
                                        ExtractedData fsData = new ExtractedData(ioOBookStatus);
                                        OnDataReceived(fsData);
                                    }
                                    break;
                                case "order":
                                    {
                                        ExtractedData fsData = new ExtractedData(ioOrder);
                                        OnDataReceived(fsData);
                                    }
                                    break;
                                case "position":
                                    {
                                        ExtractedData fsData = new ExtractedData(ioPosition);
                                        OnDataReceived(fsData);
                                    }
                                    break;
                                case "accountState":
                                    {
                                        ExtractedData fsData = new ExtractedData(ioAccount);
                                        OnDataReceived(fsData);
                                    }
                                    break;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Runs on the stream worker thread with sender null. It makes three passes: refreshing
        /// grid rows for open positions in the order's instrument, appending order-book status to
        /// matching panels, and writing the price ladder to the first matching panel, with the
        /// chart and CSV following panel 0 only. Each lambda is created once and captures the loop
        /// variable, and Invoke runs it synchronously, so it reads the index of the current
        /// iteration.
        /// </summary>
        private void CysaVio_DataReceived(object sender, DataEventArgs e)
        {
            double dblbid = 0;
            double dblOffer = 0;
            m_Mid1 = 0;
            if (m_bDisplayOrderInfo)
            {
                Action actUpdateOrderRow = null;
                for (int nOpenPositions = 0; nOpenPositions <= PositionsContainer.Count - 1; nOpenPositions++)
                {
                    if (PositionsContainer[nOpenPositions].InstrumentID == e.Data.OrdInstrumentId)
                    {
                        if (actUpdateOrderRow == null)
                        {
                            actUpdateOrderRow = () =>
                            {
                                // The grid row is TradeNo - 1: TradeNo "2" updates row 1. Every
                                // open position in the same instrument gets the same execution
                                // values.
                                dgvOrders.Rows[Convert.ToInt16(PositionsContainer[nOpenPositions].TradeNo) - 1].Cells[0].Value = DateTime.Now.ToShortDateString();
                                dgvOrders.Rows[Convert.ToInt16(PositionsContainer[nOpenPositions].TradeNo) - 1].Cells[1].Value = e.Data.OrdInstrumentId;
                                dgvOrders.Rows[Convert.ToInt16(PositionsContainer[nOpenPositions].TradeNo) - 1].Cells[2].Value = e.Data.OrdExecutionQuantity;
                                dgvOrders.Rows[Convert.ToInt16(PositionsContainer[nOpenPositions].TradeNo) - 1].Cells[3].Value = e.Data.OrdExecutionPrice;
                            };
                        }
                        if (this.InvokeRequired)
                        {
                            Invoke(actUpdateOrderRow);
                        }
                        else
                        {
                            actUpdateOrderRow.Invoke();
                        }
                    }
                }
            }
            Action actUpdateOrderBookStatus = null;
            for (int nLoop = 0; nLoop <= InstrumentContainer.Count - 1; nLoop++)
            {
                // Tag holds the instrument id set by DockMainInstrument or CreateNewSecurityPanel;
                // matching uses it, not the displayed name.
                if (InstrumentContainer[nLoop].Tag.ToString() == e.Data.OrdBkInstrument)
                {
                    if (actUpdateOrderBookStatus == null)
                    {
                        actUpdateOrderBookStatus = () =>
                        {
                            // Statuses other than "Opened" and "New" are appended to the
                            // instrument text, for example "EURUSD" becomes "EURUSD Closed". A
                            // repeated status is appended again each time.
                            if (e.Data.OrdBkStatus != "Opened")
                            {
                                if (e.Data.OrdBkStatus != "New")
                                {
                                    InstrumentContainer[nLoop].txtInstrument.Text = InstrumentContainer[nLoop].txtInstrument.Text + " " + e.Data.OrdBkStatus;
                                }
                            }
                        };
                    }
                    if (this.InvokeRequired)
                    {
                        Invoke(actUpdateOrderBookStatus);
                    }
                    else
                    {
                        actUpdateOrderBookStatus.Invoke();
                    }
                }
            }
            Action actUpdatePrices = null;
            for (int nLoop = 0; nLoop <= InstrumentContainer.Count - 1; nLoop++)
            {
                if (InstrumentContainer[nLoop].Tag.ToString() == e.Data.InstrumentID)
                {
                    if (actUpdatePrices == null)
                    {
                        actUpdatePrices = () =>
                        {
                            InstrumentContainer[nLoop].txtBid1.Text = e.Data.BidPrice1;
                            InstrumentContainer[nLoop].txtBidQty1.Text = e.Data.BidQty1;
                            InstrumentContainer[nLoop].txtBid2.Text = e.Data.BidPrice2;
                            InstrumentContainer[nLoop].txtBidQty2.Text = e.Data.BidQty2;
                            InstrumentContainer[nLoop].txtBid3.Text = e.Data.BidPrice3;
                            InstrumentContainer[nLoop].txtBidQty3.Text = e.Data.BidQty3;
                            InstrumentContainer[nLoop].txtBid4.Text = e.Data.BidPrice4;
                            InstrumentContainer[nLoop].txtBidQty4.Text = e.Data.BidQty4;
                            InstrumentContainer[nLoop].txtBid5.Text = e.Data.BidPrice5;
                            InstrumentContainer[nLoop].txtBidQty5.Text = e.Data.BidQty5;

                            InstrumentContainer[nLoop].txtOffer1.Text = e.Data.OfferPrice1;
                            InstrumentContainer[nLoop].txtOfferQty1.Text = e.Data.OfferQty1;
                            InstrumentContainer[nLoop].txtOffer2.Text = e.Data.OfferPrice2;
                            InstrumentContainer[nLoop].txtOfferQty2.Text = e.Data.OfferQty2;
                            InstrumentContainer[nLoop].txtOffer3.Text = e.Data.OfferPrice3;
                            InstrumentContainer[nLoop].txtOfferQty3.Text = e.Data.OfferQty3;
                            InstrumentContainer[nLoop].txtOffer4.Text = e.Data.OfferPrice4;
                            InstrumentContainer[nLoop].txtOfferQty4.Text = e.Data.OfferQty4;
                            InstrumentContainer[nLoop].txtOffer5.Text = e.Data.OfferPrice5;
                            InstrumentContainer[nLoop].txtOfferQty5.Text = e.Data.OfferQty5;
                            InstrumentContainer[nLoop].txtTimeChange.Text = DateTime.Now.ToString("HH:mm:ss:ffff");
                            // Runs while the ticket dialog is modal; its message loop still
                            // processes this Invoke, so the ticket's best bid and offer stay live.
                            if (m_bManualTrade)
                            {
                                if (TradeTicketContainer[0].lblInstrument.Text == e.Data.InstrumentID)
                                {
                                    TradeTicketContainer[0].lblbestBid.Text = e.Data.BidPrice1;
                                    TradeTicketContainer[0].lblBestOffer.Text = e.Data.OfferPrice1;
                                }
                            }
                            // Index 0 is always the default instrument docked in
                            // DockMainInstrument, so only it feeds the chart and the CSV file.
                            if (nLoop == 0)
                            {
                                dblbid = Convert.ToDouble(e.Data.BidPrice1);
                                dblOffer = Convert.ToDouble(e.Data.OfferPrice1);
                                m_Mid1 = ((dblbid - dblOffer) / 2 * -1) + dblbid;
                                m_nMainChartTicCount++;
                                UpdateChart(m_nMainChartTicCount, m_Mid1);
                                if (Bm.SaveData)
                                {
                                    if (!string.IsNullOrEmpty(Bm.CSVExportPath))
                                    {
                                        // "N" counts as no export path, in addition to an empty
                                        // one.
                                        if (Bm.CSVExportPath != "N")
                                        {
                                            // One file per default instrument in the export
                                            // folder. Each line is the panel's "HH:mm:ss:ffff"
                                            // time, a comma and the midpoint.
                                            m_swWriteDataCSV = File.AppendText(Bm.CSVExportPath + Path.DirectorySeparatorChar + Bm.DefaultInstrument + ".csv");
                                            m_swWriteDataCSV.WriteLine(InstrumentContainer[nLoop].txtTimeChange.Text + "," + m_Mid1.ToString());
                                            m_swWriteDataCSV.Flush();
                                            m_swWriteDataCSV.Close();
                                        }
                                    }
                                }
                            }
                        };
                    }
                    if (this.InvokeRequired)
                    {
                        Invoke(actUpdatePrices);
                    }
                    else
                    {
                        actUpdatePrices.Invoke();
                    }
                    // Stops at the first panel with this id; CreateNewSecurityPanel refuses
                    // duplicates, so there should be only one.
                    break;
                }
            }
        }

        /// <summary>
        /// Called on the UI thread from the price lambda. It appends one point, lets ZedGraph
        /// recompute the axes and redraws. On ticks 1000, 2000 and every later multiple of 1000 it
        /// also submits web request 7.
        /// </summary>
        private void UpdateChart(int p_nTick, double p_dblPrice)
        {
            Chart.AutoSize = true;
            m_pplMainChart.Add(p_nTick, p_dblPrice);
            MainChart.AxisChange();
            Chart.Refresh();
            if (p_nTick % 1000 == 0)
            {
                xwrWebRequest.SubmitWebRequest(7);
            }
        }

        /// <summary>
        /// Copying the delegate to a local first means an unsubscribe on another thread between the
        /// null check and the call cannot leave a null to call. The handler runs synchronously on
        /// the caller's thread with a null sender.
        /// </summary>
        private void OnDataReceived(ExtractedData data)
        {
            var handler = DataReceived;

            if (handler != null)
            {
                handler(null, new DataEventArgs(data));
            }
        }

        /// <summary>
        /// Builds the tree from the securities file. "Securities" is added first at index 0, and
        /// each category element adds a top-level node and advances nCounter, so nCounter is always
        /// the index of the latest category node. Each "instrument" text is held until the next
        /// dorsanixID element, which adds a child named after it and tagged with the id. For
        /// example
        /// &lt;fx&gt;&lt;instrument&gt;AB&lt;/instrument&gt;&lt;dorsanixID&gt;7&lt;/dorsanixID&gt;&lt;/fx&gt;
        /// gives node "fx" at index 1 with child "AB" tagged "7".
        /// </summary>
        private void ReadSecuritiesXMLAndAddTotreeView(XmlTextReader p_xmlSecurities)
        {
            bool boolFx = false;
            bool boolIndices = false;
            bool boolCommodities = false;
            bool boolRate = false;
            int nCounter = 0;

            TreeNode SecuritiesNode = new TreeNode("Securities");
            SecuritiesNode.Tag = "Securities";
            tvSecurities.Nodes.Add(SecuritiesNode);
            pnlSecuritiesTree.Width = 230;

            while (p_xmlSecurities.Read())
            {
                //Section containing the different types of products
                if (p_xmlSecurities.NodeType == XmlNodeType.Element)
                {
                    // The flag only stops a repeat inside one open block; the end element clears
                    // it, so a second fx block adds a second fx node.
                    if (p_xmlSecurities.Name == "fx" && boolFx == false)
                    {
                        boolFx = true;
                        nCounter++;
                        TreeNode FxSecuritiesNode = new TreeNode("fx");
                        FxSecuritiesNode.Tag = "fx";
                        tvSecurities.Nodes.Add(FxSecuritiesNode);
                    }
                    if (p_xmlSecurities.Name == "indices" && boolIndices == false)
                    {
                        boolIndices = true;
                        nCounter++;
                        TreeNode IndicesSecuritiesNode = new TreeNode("Indices");
                        IndicesSecuritiesNode.Tag = "Indices";
                        tvSecurities.Nodes.Add(IndicesSecuritiesNode);
                    }
                    if (p_xmlSecurities.Name == "rates" && boolRate == false)
                    {
                        boolRate = true;
                        nCounter++;
                        TreeNode RateSecuritiesNode = new TreeNode("Rates");
                        RateSecuritiesNode.Tag = "Rates";
                        tvSecurities.Nodes.Add(RateSecuritiesNode);
                    }
                    if (p_xmlSecurities.Name == "commodities" && boolCommodities == false)
                    {
                        boolCommodities = true;
                        nCounter++;
                        TreeNode CommoditySecuritiesNode = new TreeNode("Commodities");
                        CommoditySecuritiesNode.Tag = "Commod";
                        tvSecurities.Nodes.Add(CommoditySecuritiesNode);
                    }
                }
                if (p_xmlSecurities.Name == "dorsanixID")
                {
                    m_strInstrumentId = p_xmlSecurities.ReadString();
                    InstNode = new TreeNode(m_strCurrentInstrument);
                    InstNode.Tag = m_strInstrumentId;
                    tvSecurities.Nodes[nCounter].Nodes.Add(InstNode);
                    // The default instrument is matched by display name, and its id becomes
                    // Bm.InstrumentID; if no name matches, InstrumentID keeps its previous value.
                    if (m_strCurrentInstrument == Bm.DefaultInstrument)
                    {
                        Bm.InstrumentID = m_strInstrumentId;
                    }
                }
                if (p_xmlSecurities.Name == "instrument")
                {
                    if (boolFx)
                    {
                        m_strCurrentInstrument = p_xmlSecurities.ReadString();
                    }
                }
                if (p_xmlSecurities.Name == "instrument")
                {
                    if (boolIndices)
                    {
                        m_strCurrentInstrument = p_xmlSecurities.ReadString();
                    }
                }
                if (p_xmlSecurities.Name == "instrument")
                {
                    if (boolRate)
                    {
                        m_strCurrentInstrument = p_xmlSecurities.ReadString();
                    }
                }
                if (p_xmlSecurities.Name == "instrument")
                {
                    if (boolCommodities)
                    {
                        m_strCurrentInstrument = p_xmlSecurities.ReadString();
                    }
                }
                // Clearing the category flag at its end element stops later "instrument" elements
                // from being read as part of that category.
                if (p_xmlSecurities.NodeType == XmlNodeType.EndElement)
                {
                    if (p_xmlSecurities.Name == "fx")
                    {
                        boolFx = false;
                    }
                    if (p_xmlSecurities.Name == "indices")
                    {
                        boolIndices = false;
                    }
                    if (p_xmlSecurities.Name == "rates")
                    {
                        boolRate = false;
                    }
                    if (p_xmlSecurities.Name == "commodities")
                    {
                        boolCommodities = false;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the tree colours each time the window is activated.
        /// </summary>
        private void frmDORSANIXMain_Activated(object sender, EventArgs e)
        {
            tvSecurities.ForeColor = Color.White;
            tvSecurities.BackColor = Color.Black;
        }

        /// <summary>
        /// Category and root nodes are recognised by their text ("Commodities", not its "Commod"
        /// tag) and ignored. Any other node opens a price panel using its text as the name and its
        /// Tag as the instrument id.
        /// </summary>
        private void tvSecurities_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.Text != "fx")
                {
                    if (e.Node.Text != "Indices")
                    {
                        if (e.Node.Text != "Rates")
                        {
                            if (e.Node.Text != "Commodities")
                            {
                                if (e.Node.Text != "Securities")
                                {
                                    CreateNewSecurityPanel(e.Node.Text, e.Node.Tag.ToString());
                                    return;
                                }
                                return;
                            }
                            return;
                        }
                        return;
                    }
                    return;
                }
                return;
            }
        }

        /// <summary>
        /// Counts the panels already docked and refuses when a sixth exists or this id is already
        /// shown: with five panels the count never reaches 6, so a sixth is added, but not a
        /// seventh. A new panel takes a sixth of the width, gets button names equal to the id so
        /// the click handlers can find it, and is followed by two subscription requests, one for
        /// the instrument and one for "orderBookStatus".
        /// </summary>
        public void CreateNewSecurityPanel(string p_strNodeName, string p_strInstrumentID)
        {
            int ncount = 0;
            bool bFull = false;
            foreach (frmInstrument frmToShow in pnlDataDisplay.Controls)
            {
                ncount++;
                if (ncount == 6 || frmToShow.Tag.ToString() == p_strInstrumentID)
                {
                    bFull = true;
                }
            }
            if (!bFull)
            {
                // pnlDataDisplay is docked at the top, so this height takes space from the chart
                // below it.
                pnlDataDisplay.Height = 205;
                frmInstrument frmSecurity = new frmInstrument(p_strNodeName);
                frmSecurity.TopLevel = false;
                frmSecurity.Tag = p_strInstrumentID;
                frmSecurity.Width = pnlDataDisplay.Width / 6;
                frmSecurity.Height = pnlDataDisplay.Height;
                frmSecurity.Dock = DockStyle.Left;
                pnlDataDisplay.Controls.Add(frmSecurity);
                // The click handlers read the sender's Name to find which instrument was clicked.
                frmSecurity.btnClose.Name = p_strInstrumentID;
                frmSecurity.btnTrade.Name = p_strInstrumentID;
                frmSecurity.btnClose.Click += new EventHandler(RemoveInstrumentClick);
                frmSecurity.btnTrade.Click += new EventHandler(ExecuteTradeClick);
                frmSecurity.Visible = true;
                // Added after the Controls.Add above, keeping InstrumentContainer in the same
                // order as pnlDataDisplay.Controls.
                InstrumentContainer.Add(frmSecurity);
                pnlDataDisplay.Refresh();
                xwrWebRequest.Subscribe.Add("1");
                xwrWebRequest.Subscribe.Add(p_strInstrumentID);
                xwrWebRequest.SubmitWebRequest(1);
                xwrWebRequest.Subscribe.Clear();
                xwrWebRequest.Subscribe.Add("1");
                xwrWebRequest.Subscribe.Add("orderBookStatus");
                xwrWebRequest.SubmitWebRequest(1);
                xwrWebRequest.Subscribe.Clear();
            }
        }

        /// <summary>
        /// Finds the clicked panel by its position in pnlDataDisplay.Controls and removes that same
        /// index from InstrumentContainer, which only works while both lists are in the same order.
        /// Then it sends request 2 for the panel's Tag.
        /// </summary>
        private void RemoveInstrumentClick(object sender, EventArgs e)
        {
            Button ClickedButton = (Button)sender;
            int ncount = 0;
            foreach (frmInstrument frmToRemove in pnlDataDisplay.Controls)
            {
                ncount++;
                if (frmToRemove.btnClose.Name == ClickedButton.Name)
                {
                    pnlDataDisplay.Controls.RemoveAt(ncount - 1);
                    InstrumentContainer.RemoveAt(ncount - 1);
                    pnlDataDisplay.Refresh();
                    xwrWebRequest.Subscribe.Add("1");
                    xwrWebRequest.Subscribe.Add(frmToRemove.Tag.ToString());
                    xwrWebRequest.SubmitWebRequest(2);
                    xwrWebRequest.Subscribe.Clear();
                }
            }
        }

        /// <summary>
        /// Sends an account request, reads the best bid and offer from the panel whose Tag equals
        /// the button name (falling back to "0"), and opens the ticket modally. Only OK with the
        /// market option records a position: it gets the next trade number and a new grid row at
        /// index TradeNo - 1, the orders panel opens and the account is requested again.
        /// </summary>
        private void ExecuteTradeClick(object sender, EventArgs e)
        {
            Button ClickedButton = (Button)sender;
            xwrWebRequest.Subscribe.Add("2");
            xwrWebRequest.Subscribe.Add("account");
            xwrWebRequest.SubmitWebRequest(1);
            xwrWebRequest.Subscribe.Clear();
            
            string Bid = "0";
            string Offer = "0";
            for (int nCounter = 0; nCounter <= InstrumentContainer.Count - 1; nCounter++)
            {
                if (InstrumentContainer[nCounter].Tag.ToString() == ClickedButton.Name)
                {
                    Bid = InstrumentContainer[nCounter].txtBid1.Text;
                    Offer = InstrumentContainer[nCounter].txtOffer1.Text;
                }
            }
            frmTradeTicket frmTicket = new frmTradeTicket(ClickedButton.Name, xwrWebRequest, Bm, Bid, Offer);
            frmTicket.TradeInstrument = ClickedButton.Name;
            TradeTicketContainer.Add(frmTicket);
            m_bManualTrade = true;
            if (frmTicket.ShowDialog() == DialogResult.OK)
            {
                if (frmTicket.rbMarket.Checked)
                {
                    // Incremented together with the Rows.Add below, so the first trade gets
                    // TradeNo 1 and row 0, the second TradeNo 2 and row 1.
                    m_nTradeNo++; 
                    
                    ActivePositions = new LivePositions();
                    ActivePositions.InstrumentID = ClickedButton.Name;
                    ActivePositions.TradeNo = m_nTradeNo.ToString();
                    ActivePositions.TradeQty = frmTicket.txtQty.Text.Trim();
                    ActivePositions.SystemTradeTime = DateTime.Now.ToString();
                    PositionsContainer.Add(ActivePositions);
                    
                    m_bDisplayOrderInfo = true;
                    m_nPositionRow = dgvOrders.Rows.Add();
                    // Calls the hover handler directly to expand the orders panel; that handler
                    // does not use its arguments, so the null is harmless.
                    pnlSnapshot_MouseHover(this, null);
                    
                    xwrWebRequest.Subscribe.Add("2");
                    xwrWebRequest.Subscribe.Add("account");
                    xwrWebRequest.SubmitWebRequest(1);
                    xwrWebRequest.Subscribe.Clear();
                    m_bManualTrade = false;
                    TradeTicketContainer.Clear();
                }
            }
            // Runs on every path, including Cancel and limit orders, so the price handler stops
            // touching a ticket that has closed.
            m_bManualTrade = false;
            TradeTicketContainer.Clear();
        }

        /// <summary>
        /// Docks the default instrument as the first panel, even when no default is set (the
        /// message box only warns). Its Tag and trade button name come from Bm.InstrumentID. Its
        /// close button gets no handler, so this panel cannot be removed and stays at
        /// InstrumentContainer index 0.
        /// </summary>
        private void DockMainInstrument()
        {
            pnlDataDisplay.Height = 205;
            if (string.IsNullOrEmpty(Bm.DefaultInstrument))
            {

                MessageBox.Show("No Default Instrument Set.");
            }
            frmInstrument frmSecurity = new frmInstrument(Bm.DefaultInstrument);
            frmSecurity.TopLevel = false;
            frmSecurity.Tag = Bm.InstrumentID;
            frmSecurity.Width = pnlDataDisplay.Width / 6;
            frmSecurity.Height = pnlDataDisplay.Height;
            frmSecurity.Dock = DockStyle.Left;
            frmSecurity.btnTrade.Name = Bm.InstrumentID;
            this.pnlDataDisplay.Controls.Add(frmSecurity);
            frmSecurity.Visible = true;
            frmSecurity.btnTrade.Click += new EventHandler(ExecuteTradeClick);
            InstrumentContainer.Add(frmSecurity);
        }

        /// <summary>
        /// Binds one unnamed curve to m_pplMainChart and sets a black theme. The X axis starts at 0
        /// to 1000 ticks with major steps of 20 and minor steps of 5, and the Y axis scales
        /// automatically to the midpoints.
        /// </summary>
        private void InitialiseChart()
        {
            m_pplMainChart.Clear();
            MainChart = Chart.GraphPane;
            MainChart.AddCurve("", m_pplMainChart, Color.AntiqueWhite, SymbolType.None);

            MainChart.XAxis.MajorGrid.IsVisible = true;
            MainChart.XAxis.MinorGrid.IsVisible = true;
            MainChart.YAxis.MajorGrid.IsVisible = true;
            MainChart.XAxis.MajorGrid.Color = Color.DarkGray;
            MainChart.XAxis.MinorGrid.Color = Color.DodgerBlue;
            MainChart.YAxis.MajorGrid.Color = Color.DarkGray;

            //Set the minimum space between the axis and graph chart for x axis.
            MainChart.X2Axis.MinSpace = 5;
            MainChart.XAxis.MinSpace = 5;

            //Pane Title.
            MainChart.Title.FontSpec.Size = 10;
            MainChart.Title.FontSpec.FontColor = Color.Red;
            MainChart.Title.Text = Bm.DefaultInstrument;

            //x-axis Title.
            MainChart.XAxis.Title.FontSpec.Size = 10;
            MainChart.XAxis.Title.FontSpec.FontColor = Color.Red;
            MainChart.XAxis.Title.Text = "Ticks";

            //y-axis Title.
            MainChart.YAxis.Title.Text = "";

            MainChart.Chart.Fill = new Fill(Color.Black);
            MainChart.Chart.Border.Color = Color.Black;
            MainChart.Fill.Color = Color.Black;
            MainChart.Legend.FontSpec.Size = 8;
            //Graph Panal axis value colours.
            Chart.GraphPane.XAxis.Scale.FontSpec.FontColor = Color.Silver;
            Chart.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Silver;
            //Graph panal grid lines.
            Chart.GraphPane.XAxis.Scale.Min = 0;
            Chart.GraphPane.XAxis.Scale.Max = 1000;
            Chart.GraphPane.XAxis.Scale.MinorStep = 5;
            Chart.GraphPane.XAxis.Scale.MajorStep = 20;
            //Graph panal grid lines.
            Chart.GraphPane.YAxis.Scale.MinAuto = true;
            Chart.GraphPane.YAxis.Scale.MaxAuto = true;
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            AboutBox AboutFrm = new AboutBox();
            AboutFrm.Show();
        }

        /// <summary>
        /// On OK, copies the dialog's values into Bm. Only the chart title is redrawn at once; the
        /// RSS worker picks up the new feed list on its next pass, and the price handler reads the
        /// CSV settings on the next tick.
        /// </summary>
        private void mnuPreferences_Click(object sender, EventArgs e)
        {
            frmPreferences frmPreferences = new frmPreferences(Bm.Username, Bm);
            if (frmPreferences.ShowDialog() == DialogResult.OK)
            {
                Bm.SaveData = frmPreferences.m_bSaveData;
                Bm.CSVExportPath = frmPreferences.m_strCSVPath;
                Bm.XMLExportPath = frmPreferences.m_strXMLPath;
                Bm.DefaultInstrument = frmPreferences.m_strDefaultInstrument;
                Bm.PriceLevel = frmPreferences.m_nPriceLevel;
                Bm.RssFeeds = frmPreferences.m_arRssFeeds;
                UpdateChartWithPreferences();
                
                frmPreferences.Close();
            }
        }

        /// <summary>
        /// Sets the shutdown flag first so that bwStreamData_RunWorkerCompleted will not restart
        /// the stream. A failure while unsubscribing or logging out is shown, but shutdown
        /// continues.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            m_bUserRequestedShutdown = true;
            try
            {
                CancelInstrumentStreams();
                Logout();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            TerminateBWThread();
            Application.Exit();
        }

        /// <summary>
        /// Ends the whole application, not just this form, so every form and message loop closes
        /// with the main window.
        /// </summary>
        private void frmDORSANIXMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void UpdateChartWithPreferences()
        {
            MainChart.Title.Text = Bm.DefaultInstrument;
            this.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, when IsBusy is already false. A requested
        /// shutdown unsubscribes every panel and exits. m_bRestart cancels the panel streams,
        /// submits and restarts. Otherwise it logs "Restart ASYNC", resubscribes the default
        /// instrument and starts the worker again. Both flags are reset at the end.
        /// </summary>
        private void bwStreamData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_bUserRequestedShutdown)
            {
                CancelInstrumentStreams();
                MessageBox.Show("All Instruments Un-Subscribed.");
                Application.Exit();
            }
            if (m_bRestart)
            {
                bwStreamData.CancelAsync();
                if (!bwStreamData.IsBusy)
                {
                    CancelInstrumentStreams();
                    xwrWebRequest.SubmitWebRequest(1);
                    xwrWebRequest.Subscribe.Clear();
                    bwStreamData.RunWorkerAsync();
                }
            }
            if (m_bUserRequestedShutdown == false)
	        {
                if (m_bRestart == false)
	            {
                    string strTimeStamp = Convert.ToString(DateTime.Now);
                    xwrWebRequest.Subscribe.Add("1");
                    xwrWebRequest.Subscribe.Add(Bm.InstrumentID);
                    // The restart is logged before the resubscribe, so Errors.txt shows it even if
                    // the request fails.
                    StreamWriter swErrors = new StreamWriter(@"Errors.txt", true);
                    swErrors.Write("Restart ASYNC: " + strTimeStamp + "\r\n");
                    swErrors.Close();
                    // A failed resubscribe is only logged; the worker below is started anyway.
                    try
                    {
                        xwrWebRequest.SubmitWebRequest(1);
                    }
                    catch (Exception ex)
                    {
                        swErrors = new StreamWriter(@"Errors.txt", true);
                        swErrors.Write("Restart ASYNC: " + ex.Message + " " + strTimeStamp + "\r\n");
                        swErrors.Close();
                    }
                    xwrWebRequest.Subscribe.Clear();
                    bwStreamData.RunWorkerAsync();
		        }
	        }
            m_bUserRequestedShutdown = false;
            m_bRestart = false;
        }

        /// <summary>
        /// Sends request 2 once for each docked panel's Tag, clearing the Subscribe list between
        /// requests. Nothing is sent when offline.
        /// </summary>
        private void CancelInstrumentStreams()
        {
            if (m_nAccountType != 0)
            {
                for (int nLoop = 0; nLoop <= InstrumentContainer.Count - 1; nLoop++)
                {
                    xwrWebRequest.Subscribe.Add("1");
                    xwrWebRequest.Subscribe.Add(InstrumentContainer[nLoop].Tag.ToString());
                    xwrWebRequest.SubmitWebRequest(2);
                    xwrWebRequest.Subscribe.Clear();
                }
            }
        }

        /// <summary>
        /// Sends request 6; nothing is sent when offline.
        /// </summary>
        private void Logout()
        {
            if (m_nAccountType != 0)
            {
                xwrWebRequest.SubmitWebRequest(6);
            }
        }

        /// <summary>
        /// Only asks the worker to stop; DoEvents processes pending messages, but the method does
        /// not wait for the worker to finish.
        /// </summary>
        private void TerminateBWThread()
        {
            bwStreamData.CancelAsync();
            Application.DoEvents();
        }

        /// <summary>
        /// Grows the orders area in steps of 2 until it passes 150: from the collapsed 15 it stops
        /// at 151.
        /// </summary>
        private void pnlSnapshot_MouseHover(object sender, EventArgs e)
        {
            while (pnlMiscInterface.Height <= 150)
            {
                pnlMiscInterface.Height = pnlMiscInterface.Height + 2;
            }
        }

        /// <summary>
        /// Shrinks in steps of 2 while above 15: from 151 it ends at exactly 15, the collapsed
        /// height set in Shown.
        /// </summary>
        private void btnShrinkPanel_Click(object sender, EventArgs e)
        {
            while (pnlMiscInterface.Height > 15)
            {
                pnlMiscInterface.Height = pnlMiscInterface.Height - 2;
            }
        }

        /// <summary>
        /// Column 4 is Quick Close, and RowIndex -1 is the header row. It sends an immediate order
        /// for the negated trade quantity (TradeQty "10" becomes "-10") through request 3, then
        /// removes the position and its row at the same index.
        /// </summary>
        private void dgvOrders_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            InstrumentTradeObj tiTrade = new InstrumentTradeObj();
           
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)//Quick Close.
            {
                // Convert.ToInt16 only accepts -32768 to 32767; a quantity outside that range or
                // not a number throws here, before anything is sent.
                int nCloseQty = Convert.ToInt16(PositionsContainer[e.RowIndex].TradeQty) * -1;
                tiTrade.TypeOfOrder = 1;
                tiTrade.Instrument = PositionsContainer[e.RowIndex].InstrumentID;
                tiTrade.OrderQty = nCloseQty.ToString();
                tiTrade.GoodUntil = "Immediate";
                tiTrade.Matched = "true";
                tiTrade.StopLossOffset = "";
                tiTrade.StopProfitOffset = "";

                xwrWebRequest.Orders = tiTrade;
                xwrWebRequest.SubmitWebRequest(3);
                PositionsContainer.RemoveAt(e.RowIndex);
                dgvOrders.Rows.RemoveAt(e.RowIndex);
                //Rows are found by TradeNo - 1: the later trades move up a row.
                m_nTradeNo--;
                // Renumbering from the removed index keeps TradeNo equal to index plus one. With
                // trades 1, 2, 3, closing row 0 renumbers the rest to 1 and 2, and m_nTradeNo
                // becomes 2, so the next trade gets 3 and row 2.
                for (int nRow = e.RowIndex; nRow <= PositionsContainer.Count - 1; nRow++)
                {
                    PositionsContainer[nRow].TradeNo = Convert.ToString(nRow + 1);
                }
            }
        }
    }
}
