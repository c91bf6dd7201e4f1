/*
 * Sends XML requests to a remote service and checks the replies. A caller builds the object with
 * an account type and a cookie, fills Subscribe or Orders as needed, and then calls
 * SubmitWebRequest with a code: 1 subscribe, 2 unsubscribe, 3 place order, 4 cancel, 5 place stop,
 * 6 log out, 7 heartbeat, 8 long poll key. Each call picks the demo or live base address, builds
 * the body through XMLObjects, and posts it with the cookie. The reply goes to CheckReturnStatus,
 * which throws a request-specific exception when the reply reports failure. The subscription list
 * is emptied after every call.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Collections.Generic;

namespace CysaVio
{
    /*****************************************************************************
     *  Functions:
     *      XMLWebRequest
     *      SubmitWebRequest
     *      CheckReturnStatus
    *****************************************************************************/
    public class XMLWebRequests
    {
        /// <summary>
        /// The value -1 selects the demo base address, and any other value selects the live one,
        /// except for request 8.
        /// </summary>
        private int m_nAccountType;
        private string m_strCookie;
        /// <summary>
        /// The request, stream, response and reader are instance fields reused by every call rather
        /// than locals, so concurrent calls on one instance would share them.
        /// </summary>
        private HttpWebRequest m_Request;
        private byte[] m_requestedBytes;
        private Stream m_RequestStream = null;
        private HttpWebResponse m_Response;
        private StreamReader m_StreamReader;
        /// <summary>
        /// Builds each request body and interprets each reply's status.
        /// </summary>
        private XMLObjects XMLRequests = new XMLObjects();
        private InstrumentTradeObj m_arOrders = new InstrumentTradeObj();
        /// <summary>
        /// Serialized by BuildSubscribeXML for requests 1 and 2.
        /// </summary>
        private List<string> m_arSubscriptions = new List<string>();


        public InstrumentTradeObj Orders
        {
            get { return m_arOrders; }
            set { m_arOrders = value; }
        }

        /// <summary>
        /// The setter discards assignments, so callers change subscriptions by adding to the list
        /// the getter returns.
        /// </summary>
        public List<string> Subscribe
        {
            get
            { return m_arSubscriptions; }
            set { }
        }

        /// <summary>
        /// The cookie is sent unchanged as the Cookie header on every request from this instance.
        /// </summary>
        public XMLWebRequests(int p_nAccountType, string p_strCookie)
        {
            m_nAccountType = p_nAccountType;
            m_strCookie = p_strCookie;
        }

        /*****************************************************************************
         *  Inputs:
         *      p_nRequestType: represents the Xml request to send.
        *****************************************************************************/
        public void SubmitWebRequest(int p_nRequestType)
        {
            if (p_nRequestType == 1)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/subscribe");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/subscribe");
                }

                m_Request.Method = "POST";
                // Subscribe and unsubscribe serialize the current Subscribe list with the same
                // builder; only the endpoint differs. The list must therefore be filled before
                // either call, because the finally block empties it afterwards.
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildSubscribeXML(this.Subscribe));
            }

            if (p_nRequestType == 2)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/unsubscribe");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/unsubscribe");
                }

                m_Request.Method = "POST";
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildSubscribeXML(this.Subscribe));
            }

            if (p_nRequestType == 3)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/trade/placeOrder");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/trade/placeOrder");
                }
                m_Request.Method = "POST";
                // Requests 3, 4 and 5 all serialize the same Orders object, so whatever Orders
                // holds at call time decides what is placed, cancelled or stopped.
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildOrderXML(this.Orders));
            }

            if (p_nRequestType == 4)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/trade/cancel");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/trade/cancel");
                }
                m_Request.Method = "POST";
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildOrderXML(this.Orders));
            }

            if (p_nRequestType == 5)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/trade/placeStop");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/trade/placeStop");
                }
                m_Request.Method = "POST";
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildOrderXML(this.Orders));
            }
            if (p_nRequestType == 6)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "public/security/logout");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "public/security/logout");
                }

                m_Request.Method = "POST";
                // Logout, heartbeat and long poll key bodies are built without input from this
                // object's state.
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildLogOutXML());
            }
            if (p_nRequestType == 7)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/read/heartbeat");
                }
                else
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/read/heartbeat");
                }
                m_Request.Method = "POST";
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildHeartBeatXML());
            }
            if (p_nRequestType == 8)
            {
                if (m_nAccountType == -1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS_DEMO + "secure/longPollKey");
                }
                // Request 8 uses the live address only when the account type is exactly 1, whereas
                // the other requests use it for any value other than -1.
                if (m_nAccountType == 1)
                {
                    m_Request = (HttpWebRequest)WebRequest.Create(XMLObjects.COMMON_HTTPS + "secure/longPollKey");
                }
                m_Request.Method = "POST";
                m_requestedBytes = Encoding.UTF8.GetBytes(XMLRequests.BuildLongPollKeyXML());
            }
            try
            {
                //Add the common headers and specific ones
                m_Request.Headers.Add("Accept-Encoding:gzip");
                // AutomaticDecompression makes the response stream yield already-decompressed
                // bytes, matching the gzip Accept-Encoding header added above.
                m_Request.AutomaticDecompression = DecompressionMethods.GZip;
                m_Request.Headers["Cookie"] = m_strCookie;
                m_Request.ContentType = "text/xml";
                // ContentLength must equal the number of bytes written below, because
                // HttpWebRequest throws if the body written exceeds the declared length.
                m_Request.ContentLength = m_requestedBytes.Length;

                //Process the response
                m_RequestStream = m_Request.GetRequestStream();
                m_RequestStream.Write(m_requestedBytes, 0, m_requestedBytes.Length);
                // Closing the stream completes the body before GetResponse. GetResponse throws
                // WebException on an HTTP error status, which skips CheckReturnStatus and goes
                // straight to the finally block.
                m_RequestStream.Close();
                m_Response = (HttpWebResponse)m_Request.GetResponse();
                m_StreamReader = new StreamReader(m_Response.GetResponseStream(), Encoding.UTF8);

                // Throws for requests 1 to 5 when the reply reports failure. The finally block
                // still runs, so the list is cleared and the streams are closed.
                CheckReturnStatus(p_nRequestType, m_StreamReader);
            }
            finally
            {
                //A failed request leaves neither its subscription nor its request stream behind.
                m_arSubscriptions.Clear();
                // Closing here as well covers an exception thrown after GetRequestStream but
                // before the Close call above.
                if (m_RequestStream != null)
                {
                    m_RequestStream.Close();
                }
                if (m_StreamReader != null)
                {
                    m_StreamReader.Dispose();
                }
                if (m_Response != null)
                {
                    m_Response.Close();
                }
            } //end of try/finally block
        }

        private void CheckReturnStatus(int p_nRequest, StreamReader p_srResponseStream)
        {
            string strStatus;

            // Each request code can match only one of these branches. The status text from the out
            // parameter is discarded, and codes 6, 7 and 8 get no check, so their replies are
            // closed unread.
            if (p_nRequest == 1)
            {
                if (!XMLRequests.CheckXMLReturnStatus(p_srResponseStream, out strStatus, ""))
                {
                    throw new XMLSubscribeException("No exception created");
                }
            }

            if (p_nRequest == 2 && !(XMLRequests.CheckXMLReturnStatus(p_srResponseStream, out strStatus, "")))
            {
                throw new XMLUnSubscribeException("Error disconnecting. Encounterd while attempting UnSubscribe action.");
            }

            if (p_nRequest == 3 && !(XMLRequests.CheckXMLReturnStatus(p_srResponseStream, out strStatus, "")))
            {
                throw new XMLPlaceOrderException("Error Placing trade. Encounterd while attempting PlaceOrder action.");
            }

            // Cancel and stop failures use XMLPlaceOrderException like place order, so callers can
            // tell the three apart only by the message.
            if (p_nRequest == 4)
            {
                if (!XMLRequests.CheckXMLReturnStatus(p_srResponseStream, out strStatus, ""))
                {
                    throw new XMLPlaceOrderException("Error cancelling order. Encountered while attempting Cancel action.");
                }
            }

            if (p_nRequest == 5)
            {
                if (!XMLRequests.CheckXMLReturnStatus(p_srResponseStream, out strStatus, ""))
                {
                    throw new XMLPlaceOrderException("Error placing stop. Encountered while attempting PlaceStop action.");
                }
            }
        }
    }
}
