/*
 * Holds one account's position in one instrument as plain text: valuation, unfilled short and long
 * costs, open quantity, cumulative cost and open cost, plus a Stop flag. Every property reads and
 * writes its backing field directly, with no parsing, validation or change notification, so
 * callers format and parse the numbers themselves.
 */
namespace CysaVio
{
    public class InstrumentPositionObj
    {
        /// <summary>
        /// Defaults to false, and nothing in this class reads it, so its meaning rests entirely
        /// with the callers that set and check it.
        /// </summary>
        private bool m_bStop;
        /// <summary>
        /// These string fields start as null, not empty, until a caller assigns them, so any reader
        /// must handle null.
        /// </summary>
        private string m_strAccountId;
        private string m_strInstrumentId;
        private string m_strValuation;
        private string m_strShortUnfilledCost;
        private string m_strLongUnfilledCost;
        private string m_strOpenQty;
        private string m_strCumCost;
        private string m_strOpenCost;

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

        public string AccountId
        {
            get
            {
                return m_strAccountId;
            }

            set
            {
                m_strAccountId = value;
            }
        }

        public string InstrumentId
        {
            get
            {
                return m_strInstrumentId;
            }

            set
            {
                m_strInstrumentId = value;
            }
        }

        public string Valuation
        {
            get
            {
                return m_strValuation;
            }

            set
            {
                m_strValuation = value;
            }
        }

        /// <summary>
        /// Backed by m_strShortUnfilledCost; the property and its field put the words in a
        /// different order, which matters when searching for uses.
        /// </summary>
        public string UnfilledShortCost
        {
            get
            {
                return m_strShortUnfilledCost;
            }

            set
            {
                m_strShortUnfilledCost = value;
            }
        }

        /// <summary>
        /// Backed by m_strLongUnfilledCost; the same word-order difference applies as for the short
        /// side.
        /// </summary>
        public string UnfilledlongCost
        {
            get
            {
                return m_strLongUnfilledCost;
            }

            set
            {
                m_strLongUnfilledCost = value;
            }
        }

        public string OpenQuantity
        {
            get
            {
                return m_strOpenQty;
            }

            set
            {
                m_strOpenQty = value;
            }
        }

        public string CumulativeCost
        {
            get
            {
                return m_strCumCost;
            }

            set
            {
                m_strCumCost = value;
            }
        }

        public string OpenCost
        {
            get
            {
                return m_strOpenCost;
            }

            set
            {
                m_strOpenCost = value;
            }
        }
    }
}
