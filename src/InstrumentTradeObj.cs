/*
 * Holds one trading order's details as text values plus an integer order type, stored and returned
 * unchanged through get/set properties.
 */
using ZedGraph;

namespace CysaVio
{
    public class InstrumentTradeObj
    {
        /// <summary>
        /// Each string field starts as an empty string, so a property reads as null only if a
        /// caller assigns null.
        /// </summary>
        private string m_strOrderInstrument = "";
        private string m_strOrderQty = "";
        private string m_strOrderPrice = "";
        private string m_strOrderGoodUntil = "";
        private string m_strOrderMatched = "";
        private string m_strOrderStopLossOffset = "";
        private string m_strOrderStopProfitOffset = "";
        private string m_strOrderOriginalInstrumentId = "";
        private string m_strOrderInstructionID = "";
        private string m_strOrderStopConditionPrice = "";
        /// <summary>
        /// Defaults to 0; nothing here gives particular values a meaning or limits their range.
        /// </summary>
        private int m_nOrderType = 0;
        public int TypeOfOrder
        {
            get { return m_nOrderType; }
            set { m_nOrderType = value; }
        }
        public string Instrument
        {
            get { return m_strOrderInstrument; }
            set { m_strOrderInstrument = value; }
        }
        /// <summary>
        /// The quantity stays text with no parsing or checks, so callers convert it themselves; for
        /// example, "10" is kept as the string "10".
        /// </summary>
        public string OrderQty
        {
            get { return m_strOrderQty; }
            set { m_strOrderQty = value; }
        }
        public string OrderPrice
        {
            get { return m_strOrderPrice; }
            set { m_strOrderPrice = value; }
        }
        public string GoodUntil
        {
            get { return m_strOrderGoodUntil; }
            set { m_strOrderGoodUntil = value; }
        }
        public string Matched
        {
            get { return m_strOrderMatched; }
            set { m_strOrderMatched = value; }
        }
        /// <summary>
        /// Offsets are stored exactly as given, with no check of sign or number format.
        /// </summary>
        public string StopLossOffset
        {
            get { return m_strOrderStopLossOffset; }
            set { m_strOrderStopLossOffset = value; }
        }
        public string StopProfitOffset
        {
            get { return m_strOrderStopProfitOffset; }
            set { m_strOrderStopProfitOffset = value; }
        }
        public string OriginalInstrumentId
        {
            get { return m_strOrderOriginalInstrumentId; }
            set { m_strOrderOriginalInstrumentId = value; }
        }
        public string InstructionID
        {
            get { return m_strOrderInstructionID; }
            set { m_strOrderInstructionID = value; }
        }
        /// <summary>
        /// Like every property here, a plain pass-through to its backing field, settable in any
        /// order.
        /// </summary>
        public string StopConditionPrice
        {
            get { return m_strOrderStopConditionPrice; }
            set { m_strOrderStopConditionPrice = value; }
        }
    }
}
