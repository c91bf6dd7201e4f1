/*
 * Holds one session's preferences as plain read-write properties. SetUserPrefs fills most of them
 * at once from an InstrumentStartupObj, turning the "Y" flags into booleans and the price level
 * into an integer. It does not touch Username or InstrumentID, which are set only through their
 * own property setters. Nothing here checks paths, feed addresses or the cycle rate.
 */
using System;
using System.Collections.Generic;

namespace CysaVio
{
    //The session's preferences, taken from the preferences file and the preferences dialog.
    public class BusinessModule
    {
        private string m_strUsername;
        private string m_strInstrumentID;
        private string m_strDefaultInstrument;
        private bool m_bSaveData;
        private string m_strCSVExportPath;
        private string m_strXMLExportPath;
        private int m_nPriceLevel;
        /// <summary>
        /// Starts as an empty list, so RssFeeds is not null before SetUserPrefs runs; SetUserPrefs
        /// then replaces it with whatever the preference object gives, which may be null.
        /// </summary>
        private List<string> m_arRssFeeds = new List<string>();
        private bool m_bRssEnabled;
        private string m_strRssCycleRate;

        public string Username
        {
            get { return m_strUsername; }
            set { m_strUsername = value; }
        }
        public string InstrumentID
        {
            get { return m_strInstrumentID; }
            set { m_strInstrumentID = value; }
        }
        public string DefaultInstrument
        {
            get { return m_strDefaultInstrument; }
            set { m_strDefaultInstrument = value; }
        }
        public bool SaveData
        {
            get { return m_bSaveData; }
            set { m_bSaveData = value; }
        }
        public string CSVExportPath
        {
            get { return m_strCSVExportPath; }
            set { m_strCSVExportPath = value; }
        }
        public string XMLExportPath
        {
            get { return m_strXMLExportPath; }
            set { m_strXMLExportPath = value; }
        }
        public int PriceLevel
        {
            get { return m_nPriceLevel; }
            set { m_nPriceLevel = value; }
        }
        public List<string> RssFeeds
        {
            get { return m_arRssFeeds; }
            set { m_arRssFeeds = value; }
        }
        public bool RssEnabled
        {
            get { return m_bRssEnabled; }
            set { m_bRssEnabled = value; }
        }
        public string RssCycleRate
        {
            get { return m_strRssCycleRate; }
            set { m_strRssCycleRate = value; }
        }

        public void SetUserPrefs(InstrumentStartupObj p_isoPreferences)
        {
            m_strDefaultInstrument = p_isoPreferences.DefaultInstrument;
            // Only the exact text "Y" gives true; "y", "N", null and any other value give false.
            m_bSaveData = p_isoPreferences.SaveData == "Y";
            m_strXMLExportPath = p_isoPreferences.ExternalXMLFile;
            m_strCSVExportPath = p_isoPreferences.ExternalCSVFile;
            // Convert.ToInt32 returns 0 for null and throws for text that is not a whole number in
            // int range, for example "2.5"; if it throws, the fields assigned above keep their new
            // values and the ones below stay as they were.
            m_nPriceLevel = Convert.ToInt32(p_isoPreferences.Pricelevel);
            m_arRssFeeds = p_isoPreferences.rssFeeds;
            m_bRssEnabled = p_isoPreferences.RssEnabled == "Y";
            // The cycle rate is stored as text; it is neither parsed nor range-checked here.
            m_strRssCycleRate = p_isoPreferences.RssCycleRate;
        }
    }
}
