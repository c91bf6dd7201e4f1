/*
 * Builds an InstrumentStartupObj from a preferences XML reader by reading forward to its end and
 * copying the text of recognised elements into matching string properties. Unrecognised elements
 * are skipped and values are stored without validation. A repeated element overwrites the earlier
 * value, except RssFeed, whose attribute values accumulate. The reader is consumed but never
 * closed here, so the caller still owns it.
 */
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
            // Starts from the object's initial values, so any setting absent from the file keeps
            // whatever InstrumentStartupObj sets when it is created.
            InstrumentStartupObj isoPreferences = new InstrumentStartupObj();

            // Read returns false at the end of the document, which ends the loop. Only element
            // nodes are examined; text and end tags fall through.
            while (p_xrReadPreferences.Read())
            {
                if (p_xrReadPreferences.NodeType == XmlNodeType.Element)
                {
                    if (p_xrReadPreferences.Name == "Default_Instrument")
                    {
                        // ReadString returns the element's text content and moves the reader past
                        // it, so that text is not met again as a separate node.
                        isoPreferences.DefaultInstrument = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "SaveData")
                    {
                        isoPreferences.SaveData = p_xrReadPreferences.ReadString();
                        // An element that is present but empty yields an empty string, which
                        // becomes "N". A file with no SaveData element leaves the property at its
                        // initial value instead.
                        if (string.IsNullOrEmpty(isoPreferences.SaveData))
                        {
                            isoPreferences.SaveData = "N";
                        }
                    }

                    if (p_xrReadPreferences.Name == "ExternalFile_XML")
                    {
                        isoPreferences.ExternalXMLFile = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "ExternalFile_CSV")
                    {
                        isoPreferences.ExternalCSVFile = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "DisplayToPriceLevel")
                    {
                        // The price level is kept as raw text; no range or numeric check is made
                        // here.
                        isoPreferences.Pricelevel = p_xrReadPreferences.ReadString();
                    }

                    // **** RSS FeedBlock
                    if (p_xrReadPreferences.Name == "RssFeed")
                    {
                        if (p_xrReadPreferences.AttributeCount > 0)
                        {
                            // Every attribute is added in document order, whatever its name. For
                            // example, RssFeed with a="x" b="y" appends "x" then "y". Repeated
                            // RssFeed elements keep appending, and duplicates are kept.
                            for (int i = 0; i < p_xrReadPreferences.AttributeCount; i++)
                            {
                                // On an element node MoveToContent does not move, so
                                // GetAttribute(i) still indexes this element's attributes.
                                p_xrReadPreferences.MoveToContent();
                                isoPreferences.rssFeeds.Add(p_xrReadPreferences.GetAttribute(i));
                            }
                        }
                    }
                    if (p_xrReadPreferences.Name == "Transparency")
                    {
                        isoPreferences.Transparency = p_xrReadPreferences.ReadString();
                    }
                    if (p_xrReadPreferences.Name == "RssRecycleRate")
                    {
                        // The element is named RssRecycleRate but fills RssCycleRate; both names
                        // have to match when renaming either one.
                        isoPreferences.RssCycleRate = p_xrReadPreferences.ReadString();
                    }

                    if (p_xrReadPreferences.Name == "RssEnabled")
                    {
                        isoPreferences.RssEnabled = p_xrReadPreferences.ReadString();
                    }

                } //end of if
            }

            // Every recognised element has been applied by the time the reader reaches the end of
            // the input.
            return isoPreferences;
        }
    }
}
