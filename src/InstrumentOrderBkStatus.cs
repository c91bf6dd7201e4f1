/*
 * Pairs an instrument ID with a status, both plain text that the setters store as given, null
 * included, with no check on either value.
 */
namespace CysaVio
{
    public class InstrumentOrderBkStatus
    {
        private string m_strInstrumentID;
        private string m_strStatus;

        public string InstrumentID
        {
            get
            {
                return m_strInstrumentID;
            }

            set
            {
                m_strInstrumentID = value;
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
    }
}
