/*
 * Carries one order's details as text: identifiers, quantities, costs, commission, stop settings
 * and execution data each sit in a string field behind a read-write property. Nothing here parses,
 * checks or relates the values, so a quantity or price is whatever string was last set, or null
 * until then. Any numeric use must convert the text where it is used. Each property reads and
 * writes only its own field, so they may be set in any order.
 */
namespace CysaVio
{
    public class InstrumentOrderObj
    {
        /// <summary>
        /// Identifier fields; no rule here ties one to another or requires any of them to be set.
        /// </summary>
        private string m_strInstructionID;
        private string m_strOrderID;
        private string m_strAccountId;
        private string m_strInstrumentId;
        /// <summary>
        /// The quantity fields are strings, so comparing them as text treats "10" and "10.0" as
        /// different, and arithmetic needs a conversion first.
        /// </summary>
        private string m_strQuantity;
        private string m_strExecutionQty;
        private string m_strMatchedQuantity;
        private string m_strCancelledQty;
        /// <summary>
        /// Kept as unparsed text; no format or time zone is applied here.
        /// </summary>
        private string m_strTimestamp;
        private string m_strOrderType;
        private string m_strOpenQty;
        /// <summary>
        /// Cost and commission values are strings too, with no decimal separator or culture fixed
        /// by this class.
        /// </summary>
        private string m_strOpenCost;
        private string m_strCumCost;
        private string m_strCommission;
        /// <summary>
        /// The stop fields are independent strings; nothing here checks one against another.
        /// </summary>
        private string m_strStopReferencePrice;
        private string m_strStopLossOffset;
        private string m_strStopProfitOffset;
        /// <summary>
        /// Execution data, set separately from the order identifiers above.
        /// </summary>
        private string m_strExecutionID;
        private string m_strExecutionPrice;

        /// <summary>
        /// Each setter stores the value exactly as given, with no trimming, so whitespace and null
        /// are kept.
        /// </summary>
        public string InstructionID
        {
            get
            {
                return m_strInstructionID;
            }

            set
            {
                m_strInstructionID = value;
            }
        }

        public string OrderID
        {
            get
            {
                return m_strOrderID;
            }

            set
            {
                m_strOrderID = value;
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

        public string Quantity
        {
            get
            {
                return m_strQuantity;
            }

            set
            {
                m_strQuantity = value;
            }
        }

        public string ExecutionQty
        {
            get
            {
                return m_strExecutionQty;
            }

            set
            {
                m_strExecutionQty = value;
            }
        }

        public string MatchedQuantity
        {
            get
            {
                return m_strMatchedQuantity;
            }

            set
            {
                m_strMatchedQuantity = value;
            }
        }

        public string CancelledQty
        {
            get
            {
                return m_strCancelledQty;
            }

            set
            {
                m_strCancelledQty = value;
            }
        }

        public string Timestamp
        {
            get
            {
                return m_strTimestamp;
            }

            set
            {
                m_strTimestamp = value;
            }
        }

        public string OrderType
        {
            get
            {
                return m_strOrderType;
            }

            set
            {
                m_strOrderType = value;
            }
        }

        public string OpenQty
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

        /// <summary>
        /// The public name differs from its backing field, m_strCumCost, so search for both when
        /// changing it.
        /// </summary>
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

        public string Commission
        {
            get
            {
                return m_strCommission;
            }

            set
            {
                m_strCommission = value;
            }
        }

        public string StopReferencePrice
        {
            get
            {
                return m_strStopReferencePrice;
            }

            set
            {
                m_strStopReferencePrice = value;
            }
        }

        public string StopLossOffset
        {
            get
            {
                return m_strStopLossOffset;
            }

            set
            {
                m_strStopLossOffset = value;
            }
        }

        public string StopProfitOffset
        {
            get
            {
                return m_strStopProfitOffset;
            }

            set
            {
                m_strStopProfitOffset = value;
            }
        }

        public string ExecutionID
        {
            get
            {
                return m_strExecutionID;
            }

            set
            {
                m_strExecutionID = value;
            }
        }

        public string ExecutionPrice
        {
            get
            {
                return m_strExecutionPrice;
            }

            set
            {
                m_strExecutionPrice = value;
            }
        }
    }
}
