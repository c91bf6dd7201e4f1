/*
 * Shows a modal dialog filled from a BusinessModule's preferences and, when OK is pressed, copies
 * the edited values into the public fields for the caller to read. Those fields keep their
 * defaults (false, null, 0) until OK is pressed, so read them only after ShowDialog returns
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CysaVio
{
    //Edits the running session's preferences; the main window takes them from the public fields on OK.
    public partial class frmPreferences : Form
    {
        public bool m_bSaveData;
        public string m_strCSVPath;
        public string m_strXMLPath;
        public string m_strDefaultInstrument;
        public int m_nPriceLevel;
        public List<string> m_arRssFeeds;

        public frmPreferences(string p_strUsername, BusinessModule p_bmPreferences)
        {
            InitializeComponent();
            Text = Text + " - " + p_strUsername;
            chkSaveData.Checked = p_bmPreferences.SaveData;
            txtCSVPath.Text = p_bmPreferences.CSVExportPath;
            txtXMLPath.Text = p_bmPreferences.XMLExportPath;
            txtDefaultInstrument.Text = p_bmPreferences.DefaultInstrument;
            // The designer caps this control at a maximum of 5 and leaves the minimum at 0, and
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside that range.
            nudPriceLevel.Value = p_bmPreferences.PriceLevel;
            // RssFeeds must not be null, because ToArray is called on it.
            txtRssFeeds.Lines = p_bmPreferences.RssFeeds.ToArray();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_bSaveData = chkSaveData.Checked;
            m_strCSVPath = txtCSVPath.Text.Trim();
            m_strXMLPath = txtXMLPath.Text.Trim();
            m_strDefaultInstrument = txtDefaultInstrument.Text.Trim();
            m_nPriceLevel = (int)nudPriceLevel.Value;
            // Lines that are blank or only whitespace are dropped, each kept line is trimmed, and
            // duplicates stay, so "  a ", "", " b" gives ["a", "b"].
            m_arRssFeeds = new List<string>();
            foreach (string strFeed in txtRssFeeds.Lines)
            {
                if (strFeed.Trim().Length > 0)
                {
                    m_arRssFeeds.Add(strFeed.Trim());
                }
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
