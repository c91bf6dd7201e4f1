// A plain stand-in for the broker's XML-over-HTTPS trading API, not an exchange.
// It logs sessions in, keeps their subscriptions, fills market orders at the last best price
// and plays a feed file as the price stream, so that CysaVio can be run and tested here.
// It gzip-encodes its answers to a request that accepts gzip, as the broker's server does, but the price stream only
// where it is made so: Mono's GZipStream sends its stream only when it closes, and reads one only in blocks of kilobytes.
//   mono TradingServer.exe <feed file> [listen address, default http://127.0.0.1:8085/] [milliseconds between ticks, default 500]
// Feed file, one line a tick: a price line "instrumentId|bids|offers" (levels qty@price;qty@price, best first)
// or a status line "instrumentId|status".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace TradingServer
{
    public class Server
    {
        private class Session
        {
            public string m_strAccountId;
            public HashSet<string> m_arSubscriptions = new HashSet<string>();
            public StringBuilder m_sbPendingEvents = new StringBuilder();
            public bool m_bEnded;
        }

        private HttpListener m_hlListener = new HttpListener();
        private string[] m_arFeed;
        private int m_nTickMilliseconds;
        private bool m_bGzipStream;
        private int m_nNextId;
        private Dictionary<string, Session> m_dicSessions = new Dictionary<string, Session>();
        private Dictionary<string, decimal[]> m_dicBestPrices = new Dictionary<string, decimal[]>();
        private List<string> m_arRequests = new List<string>();

        public static void Main(string[] p_arArgs)
        {
            if (p_arArgs.Length < 1)
            {
                Console.WriteLine("Usage: TradingServer.exe <feed file> [listen address] [milliseconds between ticks]");
                return;
            }
            Server svServer = new Server(File.ReadAllLines(p_arArgs[0]), p_arArgs.Length > 1 ? p_arArgs[1] : "http://127.0.0.1:8085/", p_arArgs.Length > 2 ? int.Parse(p_arArgs[2]) : 500);
            svServer.Start();
            Thread.Sleep(Timeout.Infinite);
        }

        public Server(string[] p_arFeed, string p_strAddress, int p_nTickMilliseconds, bool p_bGzipStream = false)
        {
            m_arFeed = p_arFeed;
            m_nTickMilliseconds = p_nTickMilliseconds;
            m_bGzipStream = p_bGzipStream;
            m_hlListener.Prefixes.Add(p_strAddress);
        }

        //Each request as "path body", in the order they came.
        public List<string> Requests
        {
            get { lock (m_arRequests) { return new List<string>(m_arRequests); } }
        }

        public void Start()
        {
            m_hlListener.Start();
            Console.WriteLine("Trading server stand-in listening on " + string.Join(" ", m_hlListener.Prefixes));
            Thread thrAccept = new Thread(AcceptRequests);
            thrAccept.IsBackground = true;
            thrAccept.Start();
        }

        public void Stop()
        {
            m_hlListener.Close();
        }

        private void AcceptRequests()
        {
            while (true)
            {
                HttpListenerContext hlcContext;
                try
                {
                    hlcContext = m_hlListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Thread thrRequest = new Thread(() => HandleRequest(hlcContext));
                thrRequest.IsBackground = true;
                thrRequest.Start();
            }
        }

        private void HandleRequest(HttpListenerContext p_hlcContext)
        {
            try
            {
                string strPath = p_hlcContext.Request.Url.AbsolutePath.TrimStart('/');
                string strBody = new StreamReader(p_hlcContext.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Console.WriteLine(strPath + " " + strBody);
                lock (m_arRequests)
                {
                    m_arRequests.Add(strPath + " " + strBody);
                }

                if (strPath == "public/security/login")
                {
                    Login(p_hlcContext, Parse(strBody));
                    return;
                }
                Session sSession = FindSession(p_hlcContext.Request.Headers["Cookie"]);
                if (sSession == null)
                {
                    Answer(p_hlcContext, false, "");
                    return;
                }
                switch (strPath)
                {
                    case "push/stream":
                        Stream(p_hlcContext, sSession);
                        return;
                    case "secure/subscribe":
                    case "secure/unsubscribe":
                        {
                            XmlNode xnSubscription = Parse(strBody).SelectSingleNode("/req/body/subscription/*");
                            lock (sSession)
                            {
                                if (strPath == "secure/subscribe")
                                {
                                    sSession.m_arSubscriptions.Add(xnSubscription.InnerText.Trim());
                                }
                                else
                                {
                                    sSession.m_arSubscriptions.Remove(xnSubscription.InnerText.Trim());
                                }
                            }
                            Answer(p_hlcContext, true, "");
                            return;
                        }
                    case "secure/longPollKey":
                        Answer(p_hlcContext, true, "<longPollKey>" + Guid.NewGuid().ToString("N") + "</longPollKey>");
                        return;
                    case "secure/read/heartbeat":
                        Answer(p_hlcContext, true, "");
                        return;
                    case "public/security/logout":
                        lock (m_dicSessions)
                        {
                            m_dicSessions.Remove(FindSessionId(p_hlcContext.Request.Headers["Cookie"]));
                        }
                        lock (sSession)
                        {
                            sSession.m_bEnded = true;
                        }
                        Answer(p_hlcContext, true, "");
                        return;
                    case "secure/trade/placeOrder":
                        Answer(p_hlcContext, PlaceOrder(sSession, Parse(strBody)), "");
                        return;
                }
                Answer(p_hlcContext, false, "");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Request failed: " + ex.Message);
                try
                {
                    Answer(p_hlcContext, false, "");
                }
                catch (Exception)
                {
                }
            }
        }

        private void Login(HttpListenerContext p_hlcContext, XmlDocument p_xdRequest)
        {
            string strUsername = p_xdRequest.SelectSingleNode("/req/body/username").InnerText;
            string strPassword = p_xdRequest.SelectSingleNode("/req/body/password").InnerText;
            if (strUsername.Length == 0 || strPassword.Length == 0)
            {
                Answer(p_hlcContext, false, "");
                return;
            }
            string strSessionId = Guid.NewGuid().ToString("N");
            lock (m_dicSessions)
            {
                Session sSession = new Session();
                sSession.m_strAccountId = Convert.ToString(Interlocked.Increment(ref m_nNextId));
                m_dicSessions[strSessionId] = sSession;
            }
            p_hlcContext.Response.Headers.Add("Set-Cookie", "JSESSIONID=" + strSessionId + "; Path=/");
            Answer(p_hlcContext, true, "");
        }

        private static string FindSessionId(string p_strCookie)
        {
            foreach (string strPart in (p_strCookie ?? "").Split(';'))
            {
                if (strPart.Trim().StartsWith("JSESSIONID="))
                {
                    return strPart.Trim().Substring("JSESSIONID=".Length);
                }
            }
            return "";
        }

        private Session FindSession(string p_strCookie)
        {
            Session sSession;
            lock (m_dicSessions)
            {
                m_dicSessions.TryGetValue(FindSessionId(p_strCookie), out sSession);
            }
            return sSession;
        }

        //A market order fills its whole quantity at the best offer when buying, the best bid when selling; a stop order waits.
        private bool PlaceOrder(Session p_sSession, XmlDocument p_xdRequest)
        {
            XmlNode xnOrder = p_xdRequest.SelectSingleNode("/req/body/order");
            string strInstrument = xnOrder["instrumentId"].InnerText.Trim();
            int nQty;
            decimal[] arBest;
            lock (m_dicBestPrices)
            {
                if (!int.TryParse(xnOrder["quantity"].InnerText.Trim(), out nQty) || nQty == 0 || !m_dicBestPrices.TryGetValue(strInstrument, out arBest))
                {
                    return false;
                }
            }
            if (xnOrder["stopCondition"] != null)
            {
                return true;
            }
            int nId = Interlocked.Increment(ref m_nNextId);
            string strPrice = (nQty > 0 ? arBest[1] : arBest[0]).ToString(CultureInfo.InvariantCulture);
            string strCost = ((nQty > 0 ? arBest[1] : arBest[0]) * nQty).ToString(CultureInfo.InvariantCulture);
            lock (p_sSession)
            {
                p_sSession.m_sbPendingEvents.Append("<order><instructionId>" + nId + "</instructionId><orderId>" + nId + "</orderId><accountId>" + p_sSession.m_strAccountId +
                    "</accountId><instrumentId>" + strInstrument + "</instrumentId><quantity>" + nQty + "</quantity><matchedQuantity>" + nQty +
                    "</matchedQuantity><cancelledQuantity>0</cancelledQuantity><timestamp>" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fff") +
                    "</timestamp><orderType>MARKET</orderType><openQuantity>" + nQty + "</openQuantity><openCost>" + strCost + "</openCost><cumulativeCost>" + strCost +
                    "</cumulativeCost><commission>0</commission><stopReferencePrice>" + strPrice + "</stopReferencePrice><stopLossOffset></stopLossOffset><stopProfitOffset></stopProfitOffset>" +
                    "<executions><execution><executionId>" + nId + "</executionId><price>" + strPrice + "</price><quantity>" + nQty + "</quantity></execution></executions></order>\n");
            }
            return true;
        }

        //Plays the feed, one line a tick, then ends the stream. The order events pending at a tick's start go out at
        //its end, a tick or more after their order's answer, as a fill comes a moment after the order is placed.
        private void Stream(HttpListenerContext p_hlcContext, Session p_sSession)
        {
            p_hlcContext.Response.SendChunked = true;
            p_hlcContext.Response.ContentType = "text/xml";
            Stream sOutput = Output(p_hlcContext, m_bGzipStream);
            try
            {
                foreach (string strLine in m_arFeed)
                {
                    string strEvents;
                    lock (p_sSession)
                    {
                        strEvents = p_sSession.m_sbPendingEvents.ToString();
                        p_sSession.m_sbPendingEvents.Clear();
                    }
                    Thread.Sleep(m_nTickMilliseconds);
                    lock (p_sSession)
                    {
                        if (p_sSession.m_bEnded)
                        {
                            break;
                        }
                        strEvents += PlayLine(strLine.Trim(), p_sSession);
                    }
                    if (strEvents.Length > 0)
                    {
                        byte[] arData = Encoding.UTF8.GetBytes(strEvents);
                        sOutput.Write(arData, 0, arData.Length);
                        sOutput.Flush();
                    }
                }
                sOutput.Close();
                p_hlcContext.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Stream ended: " + ex.Message);
            }
        }

        private string PlayLine(string p_strLine, Session p_sSession)
        {
            string[] arFields = p_strLine.Split('|');
            if (arFields.Length == 3)
            {
                lock (m_dicBestPrices)
                {
                    m_dicBestPrices[arFields[0]] = new decimal[] { BestPrice(arFields[1]), BestPrice(arFields[2]) };
                }
                if (p_sSession.m_arSubscriptions.Contains(arFields[0]))
                {
                    long lTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
                    return "<ob2>" + arFields[0] + "|" + lTime + "|" + arFields[1] + "|" + arFields[2] + "|</ob2>\n";
                }
            }
            if (arFields.Length == 2 && p_sSession.m_arSubscriptions.Contains("orderBookStatus"))
            {
                return "<orderBookStatus><id>" + arFields[0] + "</id><status>" + arFields[1] + "</status></orderBookStatus>\n";
            }
            return "";
        }

        //The price of the first level of "qty@price;qty@price".
        private static decimal BestPrice(string p_strLevels)
        {
            return decimal.Parse(p_strLevels.Split(';')[0].Split('@')[1], CultureInfo.InvariantCulture);
        }

        private static XmlDocument Parse(string p_strBody)
        {
            XmlDocument xdRequest = new XmlDocument();
            xdRequest.LoadXml(p_strBody);
            return xdRequest;
        }

        private static void Answer(HttpListenerContext p_hlcContext, bool p_bOk, string p_strBody)
        {
            byte[] arData = Encoding.UTF8.GetBytes("<res><header><status>" + (p_bOk ? "OK" : "FAILED") + "</status></header><body>" + p_strBody + "</body></res>");
            p_hlcContext.Response.ContentType = "text/xml";
            p_hlcContext.Response.SendChunked = true;
            using (Stream sOutput = Output(p_hlcContext, true))
            {
                sOutput.Write(arData, 0, arData.Length);
            }
            p_hlcContext.Response.Close();
        }

        //The response's stream, gzip-encoded where p_bGzip allows it and the request accepts gzip.
        private static Stream Output(HttpListenerContext p_hlcContext, bool p_bGzip)
        {
            if (p_bGzip && (p_hlcContext.Request.Headers["Accept-Encoding"] ?? "").Contains("gzip"))
            {
                p_hlcContext.Response.AddHeader("Content-Encoding", "gzip");
                return new GZipStream(p_hlcContext.Response.OutputStream, CompressionMode.Compress);
            }
            return p_hlcContext.Response.OutputStream;
        }
    }
}
