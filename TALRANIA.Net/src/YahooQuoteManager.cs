/*
 * Fetches a CSV quote for each registered symbol through one hidden WebBrowser per symbol, keeps
 * each page's body text, and raises OnNewDataUpdate once no browser is still busy. AddQuoteId
 * registers symbols and creates a 60-second timer on the first call; Start begins the first round,
 * and each tick starts a new round only when every browser is idle. The static list and timer are
 * shared by all callers. The array properties are index-aligned with the list, so element i of
 * each refers to the same symbol as Ids[i].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    class YahooQuoteManager
    {
        static List<browser> WebCollection = new List<browser>();
        static char[] delmt = new char[] { ',' };
        public static void AddQuoteId(string quoteId)
        {

            // Nothing is ever removed from the list, so only the first registration creates and
            // starts the timer.
            if (WebCollection.Count == 0)
            {
                tmr = new System.Windows.Forms.Timer();
                tmr.Tick += tmr_Tick;
                tmr.Interval = 60000;
                tmr.Enabled = true;
                tmr.Start();
            }
            else
            {

                // A linear scan makes a repeated id a no-op.
                for (int i = 0; i < WebCollection.Count; i++)
                {
                    if (WebCollection[i].Id == quoteId)
                    {
                        return;
                    }
                }
            }

            // The new browser does not navigate until Start or the next timer tick, so an id added
            // later can wait up to a minute for its first data.
            browser _b = new browser(quoteId, "http://download.finance.yahoo.com/d/quotes.csv?s=" + quoteId + "&f=sl1d1t1c1ohgv");
            _b.DocumentCompleted+=bsr_DocumentCompleted;
            WebCollection.Add(_b);
        }

        public static string[] CompleteData
        {
            get
            {
                // Each entry is that browser's raw text. It stays null until the browser's first
                // download completes.
                string[] vals = new string[WebCollection.Count];

                for (int i = 0; i < WebCollection.Count; i++)
                {
                    vals[i]= WebCollection[i].result;
                }
                return vals;
            }
        }
        /// <summary>
        /// Column 1 is the price; a browser that has not yet finished gives null, as in CompleteData.
        /// </summary>
        public static string[] Prices
        {
            get
            {
                string[] prices = new string[WebCollection.Count];

                for (int i = 0; i < WebCollection.Count; i++)
                {
                    if (WebCollection[i].result == null) continue;
                    // If a result has fewer fields than the index read, the indexing throws and
                    // stops the whole getter.
                    string[] s = WebCollection[i].result.Split(delmt);
                    prices[i] = s[1];
                }
                return prices;
            }
        }
        /// <summary>
        /// Column 4 is the change, by the field order requested in the URL; null as in Prices.
        /// </summary>
        public static string[] Changes
        {
            get
            {
                string[] chg = new string[WebCollection.Count];

                for (int i = 0; i < WebCollection.Count; i++)
                {
                    if (WebCollection[i].result == null) continue;
                    string[] s = WebCollection[i].result.Split(delmt);
                    chg[i] = s[4];
                }
                return chg;
            }
        }
        public static string[] Ids
        {
            get
            {
                string[] _ids = new string[WebCollection.Count];

                for (int i = 0; i < WebCollection.Count; i++)
                {
                    _ids[i] = WebCollection[i].Id;
                }
                return _ids;
            }
        }

        public static void Start()
        {
            startQuery();
        }
        /// <summary>
        /// This runs once per finished browser. Earlier finishers return early while any other
        /// browser is still busy, so the event is raised by the last one to finish, with null
        /// sender and arguments.
        /// </summary>
        static void bsr_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
   {   
           //wait until all download finished
            for (int i=0;i<WebCollection.Count;i++)
            {
               if (WebCollection[i].IsBusy)
               {
                 return ;
               }
            }

            if (OnNewDataUpdate != null)
            {
                OnNewDataUpdate(null, null);
            }
        }
        /// <summary>
        /// If any download is still running, this tick is skipped, and the next round waits a full
        /// interval.
        /// </summary>
        static void tmr_Tick(object sender, EventArgs e)
        {
            //wait until all download finished
            for (int i = 0; i < WebCollection.Count; i++)
            {
                if (WebCollection[i].IsBusy)
                {
                    return;
                }
            }

            startQuery();
        }
        static void startQuery()
        {
            for (int i = 0; i < WebCollection.Count; i++)
            {
                WebCollection[i].Start();
            }
        }
        private class browser
        {
            public WebBrowser TheBrowser;
            public string Id;
            public string result;
            public bool IsBusy;
            string myUri = "";
            public event EventHandler<WebBrowserDocumentCompletedEventArgs> DocumentCompleted;
            /// <summary>
            /// Each wrapper owns one WebBrowser. IsBusy is true from Start until that browser's
            /// DocumentCompleted fires.
            /// </summary>
            public browser(string id, string uri)
            {
                this.TheBrowser = new WebBrowser();

                this.TheBrowser.DocumentCompleted += TheBrowser_DocumentCompleted;
                this.Id = id;
                myUri = uri;
            }

            public void Start()
            {
                this.IsBusy = true;
                this.TheBrowser.Navigate(myUri);
            }
            private void TheBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                this.IsBusy = false;
                // The stored result is the rendered body's inner text, which is the CSV response
                // as displayed.
                this.result = this.TheBrowser.Document.Body.InnerText;
                if (DocumentCompleted != null)
                {
                    DocumentCompleted(this, e);
                }
            }

        }
        public static event EventHandler<EventArgs> OnNewDataUpdate;
        private static System.Windows.Forms.Timer tmr;
    }
}
