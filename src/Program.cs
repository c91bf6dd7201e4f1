/*
 * Starts the program from the command line: it checks the three arguments and posts an XML login
 * built by XMLObjects to the demo or live base address. It keeps the first part of the Set-Cookie
 * header and checks the reply's status. Only after that does it run the main window with the user
 * name, that cookie, and -1 for demo or 1 for live. Any failure before the window opens shows a
 * message box and ends the process.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace CysaVio
{
    static class Program
    {
        /*****************************************************************************
         *  The start: CysaVio.exe <username> <password> demo|live
         *  Logs in to the account's API and opens the main window with its session cookie.
        *****************************************************************************/
        [STAThread]
        internal static void Main(string[] p_arArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The mode is matched case-sensitively, so "Demo" is rejected; arguments after the
            // third are ignored.
            if (p_arArgs.Length < 3 || (p_arArgs[2] != "demo" && p_arArgs[2] != "live"))
            {
                MessageBox.Show("Usage: CysaVio.exe <username> <password> demo|live");
                return;
            }
            bool bDemo = p_arArgs[2] == "demo";
            XMLObjects XMLRequests = new XMLObjects();
            string strStatus;
            string strCookie;
            try
            {
                // Errors from here on, including an HTTP error status, which GetResponse raises as
                // a WebException, are caught below.
                HttpWebRequest hwrRequest = (HttpWebRequest)WebRequest.Create((bDemo ? XMLObjects.COMMON_HTTPS_DEMO : XMLObjects.COMMON_HTTPS) + "public/security/login");
                hwrRequest.Method = "POST";
                hwrRequest.ContentType = "text/xml";
                byte[] arData = Encoding.UTF8.GetBytes(XMLRequests.LoginXML(p_arArgs[0], p_arArgs[1], bDemo ? "CFD_DEMO" : "CFD_LIVE"));
                using (Stream sReqStream = hwrRequest.GetRequestStream())
                {
                    sReqStream.Write(arData, 0, arData.Length);
                }
                using (HttpWebResponse hwrResponse = (HttpWebResponse)hwrRequest.GetResponse())
                {
                    // Only the text before the first ';' is kept, which drops the cookie's
                    // attributes; when the header is absent the cookie becomes an empty string
                    // rather than null.
                    strCookie = (hwrResponse.Headers["Set-Cookie"] ?? "").Split(';')[0];
                    // strStatus, set here, decides below whether the main window opens.
                    XMLRequests.CheckXMLReturnStatus(new StreamReader(hwrResponse.GetResponseStream(), Encoding.UTF8), out strStatus, "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Login failed: " + ex.Message);
                return;
            }
            // Only an exact "OK" goes on; any other status text is shown to the user.
            if (strStatus != "OK")
            {
                MessageBox.Show("Login refused: " + strStatus);
                return;
            }
            Application.Run(new frmDORSANIXMain(p_arArgs[0], strCookie, bDemo ? -1 : 1));
        }
    }
}
