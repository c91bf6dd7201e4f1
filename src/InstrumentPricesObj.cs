/*
 * Holds one instrument's market snapshot as strings: five levels of bid and offer price and
 * quantity, a mid price, last close and its time, high and low, valuation bid and offer, last
 * traded price, sequence number and status, alongside Start, Stop and Listen flags. Each property
 * passes straight through to its field, so nothing is parsed, checked or derived here. For
 * example, Mid1 returns whatever was last stored, not the average of BidPrice1 and OfferPrice1.
 * Numeric fields default to "0", so a fresh object can be shown or parsed before any data arrives.
 */
namespace CysaVio
{
    //Instrument Prices
    public class InstrumentPricesObj
    {
        #region Start_Stop_Pause
        /// <summary>
        /// The three flags are independent booleans that default to false. Nothing here stops Start
        /// and Stop from both being true, so any state rules live with the callers.
        /// </summary>
        private bool m_bStart;
        private bool m_bStop;
        private bool m_bListen;

        public bool Start
        {
            get
            {
                return m_bStart;
            }

            set
            {
                m_bStart = value;
            }
        }

        public bool Stop
        {
            get
            {
                return m_bStop;
            }

            set
            {
                m_bStop = value;
            }
        }

        public bool Listen
        {
            get
            {
                return m_bListen;
            }

            set
            {
                m_bListen = value;
            }
        }
        #endregion Start_Stop_Pause

        #region Market Data
        /// <summary>
        /// Status and LastEventTime default to an empty string, unlike the numeric fields below, so
        /// a consumer that parses every field as a number must treat these two separately.
        /// </summary>
        private string m_strStatus = "";
        /// <summary>
        /// Despite the dbl prefix, prices are stored as strings. A consumer that needs arithmetic
        /// must parse them, and the "0" default lets double.Parse succeed on a level that no update
        /// has set.
        /// </summary>
        private string m_dblBidPrice1 = "0";
        private string m_dblBidPrice2 = "0";
        private string m_dblBidPrice3 = "0";
        private string m_dblBidPrice4 = "0";
        private string m_dblBidPrice5 = "0";
        /// <summary>
        /// Quantities keep an n prefix but also hold strings. Levels 1 to 5 are separate fields, so
        /// updating the book means assigning each level individually rather than shifting an array.
        /// </summary>
        private string m_nBidQty1 = "0";
        private string m_nBidQty2 = "0";
        private string m_nBidQty3 = "0";
        private string m_nBidQty4 = "0";
        private string m_nBidQty5 = "0";
        /// <summary>
        /// The offer side mirrors the bid side level by level, so OfferPrice2 pairs with OfferQty2
        /// just as BidPrice2 pairs with BidQty2.
        /// </summary>
        private string m_dblOfferPrice1 = "0";
        private string m_dblOfferPrice2 = "0";
        private string m_dblOfferPrice3 = "0";
        private string m_dblOfferPrice4 = "0";
        private string m_dblOfferPrice5 = "0";
        private string m_nOfferQty1 = "0";
        private string m_nOfferQty2 = "0";
        private string m_nOfferQty3 = "0";
        private string m_nOfferQty4 = "0";
        private string m_nOfferQty5 = "0";
        /// <summary>
        /// Exposed as Mid1; the value is only what a caller stores, and it is never computed from
        /// the bid and offer levels.
        /// </summary>
        private string m_dblBestMidprice = "0";
        /// <summary>
        /// The instrument id also defaults to "0" rather than empty, so an id of "0" is what an
        /// unfilled object reports.
        /// </summary>
        private string m_nInstrumentId = "0";
        private string m_nSeqNo = "0";
        private string m_dblLastClose = "0";
        /// <summary>
        /// Unlike LastEventTime, the close time starts as a run of zero digits rather than empty,
        /// so a fresh object reports a non-empty value.
        /// </summary>
        private string m_strLastCloseTime = "0000000000";
        private string m_dblHighPrice = "0";
        private string m_dblLowPrice = "0";
        private string m_dblValBidPrice = "0";
        private string m_dblValOfferPrice = "0";
        private string m_dblLastTradePrice = "0";
        private string m_strLastEventTime = "";
        /// <summary>
        /// RecordCount is the only field typed as an int. It starts at 0 and changes only through
        /// its setter, never by counting anything here.
        /// </summary>
        private int m_nRecordCount;
        #endregion

        public string LastEventTime
        {
            get
            {
                return m_strLastEventTime;
            }

            set
            {
                m_strLastEventTime = value;
            }
        }

        public string LastTradedPrice
        {
            get
            {
                return m_dblLastTradePrice;
            }

            set
            {
                m_dblLastTradePrice = value;
            }
        }

        public string ValuationOfferPrice
        {
            get
            {
                return m_dblValOfferPrice;
            }

            set
            {
                m_dblValOfferPrice = value;
            }
        }

        public string ValuationBidPrice
        {
            get
            {
                return m_dblValBidPrice;
            }

            set
            {
                m_dblValBidPrice = value;
            }
        }

        public string LowPrice
        {
            get
            {
                return m_dblLowPrice;
            }

            set
            {
                m_dblLowPrice = value;
            }
        }

        public string HighPrice
        {
            get
            {
                return m_dblHighPrice;
            }

            set
            {
                m_dblHighPrice = value;
            }
        }

        public string LastCloseTime
        {
            get
            {
                return m_strLastCloseTime;
            }

            set
            {
                m_strLastCloseTime = value;
            }
        }

        public string LastClose
        {
            get
            {
                return m_dblLastClose;
            }

            set
            {
                m_dblLastClose = value;
            }
        }

        /// <summary>
        /// Spelled InstrumentID here, while InstrumentPositionObj uses InstrumentId, so the two
        /// types do not share a property name for the same idea.
        /// </summary>
        public string InstrumentID
        {
            get
            {
                return m_nInstrumentId;
            }

            set
            {
                m_nInstrumentId = value;
            }
        }

        public int RecordCount
        {
            get
            {
                return m_nRecordCount;
            }

            set
            {
                m_nRecordCount = value;
            }
        }

        public string Status
        {
            get
            {
                return m_strStatus;
            }

            set
            {
                m_strStatus = value;
            }
        }

        /// <summary>
        /// Best mid price slot; it stays at "0" until a caller sets it, even when both level-1
        /// prices are filled.
        /// </summary>
        public string Mid1
        {
            get
            {
                return m_dblBestMidprice;
            }

            set
            {
                m_dblBestMidprice = value;
            }
        }

        public string BidPrice1
        {
            get
            {
                return m_dblBidPrice1;
            }

            set
            {
                m_dblBidPrice1 = value;
            }
        }

        public string BidPrice2
        {
            get
            {
                return m_dblBidPrice2;
            }

            set
            {
                m_dblBidPrice2 = value;
            }
        }

        public string BidPrice3
        {
            get
            {
                return m_dblBidPrice3;
            }

            set
            {
                m_dblBidPrice3 = value;
            }
        }

        public string BidPrice4
        {
            get
            {
                return m_dblBidPrice4;
            }

            set
            {
                m_dblBidPrice4 = value;
            }
        }

        public string BidPrice5
        {
            get
            {
                return m_dblBidPrice5;
            }

            set
            {
                m_dblBidPrice5 = value;
            }
        }

        public string BidQty1
        {
            get
            {
                return m_nBidQty1;
            }

            set
            {
                m_nBidQty1 = value;
            }
        }

        public string BidQty2
        {
            get
            {
                return m_nBidQty2;
            }

            set
            {
                m_nBidQty2 = value;
            }
        }

        public string BidQty3
        {
            get
            {
                return m_nBidQty3;
            }

            set
            {
                m_nBidQty3 = value;
            }
        }

        public string BidQty4
        {
            get
            {
                return m_nBidQty4;
            }

            set
            {
                m_nBidQty4 = value;
            }
        }

        public string BidQty5
        {
            get
            {
                return m_nBidQty5;
            }

            set
            {
                m_nBidQty5 = value;
            }
        }

        public string OfferPrice1
        {
            get
            {
                return m_dblOfferPrice1;
            }

            set
            {
                m_dblOfferPrice1 = value;
            }
        }

        public string OfferPrice2
        {
            get
            {
                return m_dblOfferPrice2;
            }

            set
            {
                m_dblOfferPrice2 = value;
            }
        }

        public string OfferPrice3
        {
            get
            {
                return m_dblOfferPrice3;
            }

            set
            {
                m_dblOfferPrice3 = value;
            }
        }

        public string OfferPrice4
        {
            get
            {
                return m_dblOfferPrice4;
            }

            set
            {
                m_dblOfferPrice4 = value;
            }
        }

        public string OfferPrice5
        {
            get
            {
                return m_dblOfferPrice5;
            }

            set
            {
                m_dblOfferPrice5 = value;
            }
        }

        public string OfferQty1
        {
            get
            {
                return m_nOfferQty1;
            }

            set
            {
                m_nOfferQty1 = value;
            }
        }

        public string OfferQty2
        {
            get
            {
                return m_nOfferQty2;
            }

            set
            {
                m_nOfferQty2 = value;
            }
        }

        public string OfferQty3
        {
            get
            {
                return m_nOfferQty3;
            }

            set
            {
                m_nOfferQty3 = value;
            }
        }

        public string OfferQty4
        {
            get
            {
                return m_nOfferQty4;
            }

            set
            {
                m_nOfferQty4 = value;
            }
        }

        public string OfferQty5
        {
            get
            {
                return m_nOfferQty5;
            }

            set
            {
                m_nOfferQty5 = value;
            }
        }

        /// <summary>
        /// Held as a string, so ordinal comparison would put "10" before "9". Ordering by sequence
        /// needs parsing first.
        /// </summary>
        public string SequenceNo
        {
            get
            {
                return m_nSeqNo;
            }

            set
            {
                m_nSeqNo = value;
            }
        }

    }
}
