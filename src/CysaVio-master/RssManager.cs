using System;
using System.Collections.ObjectModel;
using System.Xml;

namespace CysaVio
{
    //Reads an RSS 2.0 feed, from a web address or a file, into its items.
    public class RssManager
    {
        private string m_strUrl;
        private Collection<Rss.Items> m_colItems = new Collection<Rss.Items>();

        public string Url
        {
            get { return m_strUrl; }
            set { m_strUrl = value; }
        }

        public Collection<Rss.Items> RssItems
        {
            get { return m_colItems; }
        }

        public void GetFeed()
        {
            XmlDocument xdFeed = new XmlDocument();
            xdFeed.Load(m_strUrl);

            Collection<Rss.Items> colItems = new Collection<Rss.Items>();
            foreach (XmlNode xnItem in xdFeed.SelectNodes("/rss/channel/item"))
            {
                Rss.Items itmItem = new Rss.Items();
                itmItem.Title = xnItem.SelectSingleNode("title").InnerText;
                itmItem.Link = xnItem.SelectSingleNode("link").InnerText;
                itmItem.Date = DateTime.Parse(xnItem.SelectSingleNode("pubDate").InnerText);
                colItems.Add(itmItem);
            }
            m_colItems = colItems;
        }
    }
}

namespace Rss
{
    //One item of a feed's channel.
    public class Items
    {
        private string m_strTitle;
        private string m_strLink;
        private DateTime m_dtDate;

        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }
        public string Link
        {
            get { return m_strLink; }
            set { m_strLink = value; }
        }
        public DateTime Date
        {
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }
    }
}
