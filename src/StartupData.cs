using System.Xml;

namespace CysaVio   
{
    class StartupData
    {
        public void StartUpData()
        {

        }

        /*****************************************************************************
         *  Inputs:
         *      XmlTextReader object representing the Preferences file.
         *  Outputs:
         *      InstrumentStartupObj with the default settings populated.
        *****************************************************************************/
        public InstrumentStartupObj ReadAndSetPreferences(XmlTextReader p_xrReadPreferences)
        {
            InstrumentStartupObj m_sReturnObj = new InstrumentStartupObj();

            while (p_xrReadPreferences.Read())
            {
                if (p_xrReadPreferences.NodeType == XmlNodeType.Element)
                {
                    if (p_xrReadPreferences.Name == "Default_Instrument")
                    {
                        m_sReturnObj.DefaultInstrument = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "SaveData")
                    {
                        m_sReturnObj.SaveData = p_xrReadPreferences.ReadString();
                        if (string.IsNullOrEmpty(m_sReturnObj.SaveData))
                        {
                            m_sReturnObj.SaveData = "N";
                        }
                    }

                    if (p_xrReadPreferences.Name == "ExternalFile_XML")
                    {
                        m_sReturnObj.ExternalXMLFile = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "ExternalFile_CSV")
                    {
                        m_sReturnObj.ExternalCSVFile = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "DisplayToPriceLevel")
                    {
                        m_sReturnObj.Pricelevel = p_xrReadPreferences.ReadString();
                    }

                    // **** RSS FeedBlock
                    if (p_xrReadPreferences.Name == "RssFeed")
                    {
                        if (p_xrReadPreferences.AttributeCount > 0)
                        {
                            for (int i = 0; i < p_xrReadPreferences.AttributeCount; i++)
                            {
                                p_xrReadPreferences.MoveToContent();
                                m_sReturnObj.rssFeeds.Add(p_xrReadPreferences.GetAttribute(i));
                            }
                        }
                    }
                    if (p_xrReadPreferences.Name == "Transparency")
                    {
                        m_sReturnObj.Transparency = p_xrReadPreferences.ReadString();
                    }
                    if (p_xrReadPreferences.Name == "RssRecycleRate")
                    {
                        m_sReturnObj.RssCycleRate = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "RssEnabled")
                    {
                        m_sReturnObj.RssEnabled = p_xrReadPreferences.ReadString();
                    }

                } //end of if
            }

            return m_sReturnObj;
        }
    }
}
