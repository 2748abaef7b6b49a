/*
 * Shows a server-rendered HTML page in a Sciter control and keeps it current with partial updates.
 * Connect builds the page URL from an IntradayParam, arms the timer and runs a background GET. On
 * completion the page is parsed into an HtmlAgilityPack document and rendered, and an HttpPooler
 * is restarted with the base address and that response's cookie. Each timer tick applies the
 * getElementById assignments of the newest pooled result to the kept document and re-renders it.
 * The Sciter control is expected to be the first child, which OnLoad adds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Expemerent.UI;
using Expemerent.UI.Controls;
using Expemerent.UI.Events;
using System.Net;
using System.IO;
using HtmlAgilityPack;

namespace TALRANIA.Net.CustomizedControl {
    public partial class IntradayBrowser : UserControl {
        /// <summary>
        /// Base address with a trailing slash; it serves as the document URL for re-renders and as
        /// the pooler target.
        /// </summary>
        private string Source;
        /// <summary>
        /// Set-Cookie value from the last successful page fetch, sent by the pooler on every
        /// request.
        /// </summary>
        private string Cookie;

        private HttpPooler pool = new HttpPooler();
        /// <summary>
        /// Master copy of the page; each partial update is applied here, and the whole document is
        /// then saved and reloaded into Sciter.
        /// </summary>
        private HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
        private IntradayParam paramInput;
        private string uriTarget="";
        public bool PoolTimerStatus = true;
        public IntradayBrowser() {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs evt) {
            if (DesignMode) {
                return;
            }

            paramInput = new IntradayParam();
            paramInput.BackColor = Color.Black;
            paramInput.ForeColor = Color.White;
            paramInput.PriceDownColor = Color.Red;
            paramInput.PriceEqualColor = Color.Yellow;
            paramInput.PriceUpColor = Color.DarkGreen;

            SciterControl content = new SciterControl();
            BindableControl contentBind = new BindableControl { Selector = "#content" };
            content.SciterControls.Add(contentBind);
            content.HandleCreated += contentControl_HandleCreated;

            this.BackColor = paramInput.BackColor;
            content.Dock = DockStyle.Fill;
            content.BackColor = paramInput.BackColor;
            this.Controls.Add(content);
        }
        private void contentControl_HandleCreated(object sender, EventArgs e) {
            var control = (SciterControl)sender;
        }
        private void timerPool_Tick(object sender, EventArgs e) {
            if (pool.countResult() <= 0) {
                return;
            }
            // Discards every queued result but the newest; with three queued, two are dropped and
            // only the third is applied.
            while (pool.countResult() > 1) {
                pool.DequeueResult();
            }
            var res = pool.DequeueResult();
            if (string.IsNullOrEmpty(res)) return;
            // A result starting with ERROR triggers a full reconnect with the current parameters,
            // which refetches the page and restarts the pooler.
            if (res.StartsWith("ERROR")) {
                //Retry Connection
                Connect(paramInput);
                return;
            }
            try {
                // Expects statements like document.getElementById("vol").innerHTML="<b>1</b>"; and
                // takes each one in turn, up to the next occurrence or the end.
                int stx = -1, pos = 0;
                stx = res.IndexOf("document.getElementById", pos);
                pos = res.IndexOf("document.getElementById", stx + 1);
                // stx marks the current statement and pos the next one, so each pass cuts out one
                // statement. When pos is -1, the statement runs to the end of the result.
                while (stx > -1) {
                    var script = "";
                    if (pos > 0) {
                        script = res.Substring(stx, pos - stx);
                    } else {
                        script = res.Substring(stx);
                    }
                    // The id starts at index 25, just after the 23-character
                    // document.getElementById and its opening parenthesis and quote, and ends at
                    // the next quote.
                    var stxId = script.IndexOf("\"", 25);
                    var id = script.Substring(25, stxId - 25);
                    var stxHtml = script.IndexOf("innerHTML");
                    script = script.Substring(stxHtml + 9).Trim();
                    // For a statement ending in a semicolon, this drops the leading equals sign
                    // and the trailing semicolon. Every double quote is then removed, including
                    // any inside the HTML.
                    var sHtml = script.Substring(1, script.Length - 2);
                    sHtml = sHtml.Replace("\"", "");
                    // An id missing from the page yields null and throws. The catch below swallows
                    // it, and that update and the ones after it are lost.
                    doc.GetElementbyId(id).InnerHtml = sHtml;

                    using (var ms = new MemoryStream()) {
                        doc.Save(ms);
                        // Move to the beginning of the MemoryStream before reading
                        ms.Seek(0, SeekOrigin.Begin);
                        var doneTest = Encoding.UTF8.GetString(ms.ToArray());
                        // Leaves the tick, and any remaining statements, when the Sciter child is
                        // not present.
                        if (Controls == null) return;
                        if (Controls.Count <= 0) return;
                        if (Controls[0] == null) return;
                        var content = (SciterControl)Controls[0];
                        if (!string.IsNullOrEmpty(doneTest)) {
                            content.LoadHtml(Source, doneTest);
                        } else {
                            content.LoadHtml("http://localhost", defaultWebPageDocument());
                        }

                    }
                    if (pos > 0) {
                        stx = res.IndexOf("document.getElementById", pos);
                        pos = res.IndexOf("document.getElementById", stx + 1);
                    } else {
                        stx = -1;
                    }
                }
            } catch {
            }
        }
        public void Clear() {
            if (Controls == null) return;
            if (Controls.Count <= 0) return;
            // Replaces the page with an empty body in the configured background colour; the kept
            // document is unchanged.
            var content = (SciterControl)Controls[0];
            content.LoadHtml("http://localhost",defaultWebPageDocument());
        }
        public void Close() {
            try {
                pool.stopAsync();
            } catch {
            }
        }
        /// <summary>
        /// The parameters are stored before the URL is checked, so an ERROR retry reuses them. When
        /// CreateParam returns an empty string, nothing is fetched.
        /// </summary>
        public void Connect(IntradayParam param) {
            if(!param.Source.EndsWith("/")) {
                param.Source = param.Source + "/";
            }
            paramInput = param;
            this.Source = param.Source;
            this.uriTarget = paramInput.CreateParam();
            if(string.IsNullOrEmpty(uriTarget) ) {
                return;
            }
            if (PoolTimerStatus) {
                timer1.Enabled = true;
            }
            try {
                // A fetch already in progress is not restarted; its completion uses uriTarget as
                // it stands then.
                if (!this.backgroundWorker1.IsBusy) {
                    this.backgroundWorker1.RunWorkerAsync();
                }
            } catch {
            }
        }
        /// <summary>
        /// Fetches and shows a page synchronously on the calling thread; unlike the other overload,
        /// it does not start polling.
        /// </summary>
        public void Connect(string url) {
            var req = WebRequest.Create(url);
            var res = req.GetResponse();
            var retVal = "";
            using (StreamReader sr = new StreamReader(res.GetResponseStream())) {
                retVal = sr.ReadToEnd();
            }
            doc.LoadHtml(retVal);
            if (Controls == null) return;
            if (Controls.Count <= 0) return;
            if (Controls[0] == null) return;
            var content = (SciterControl)Controls[0];
            using (var ms = new MemoryStream()) {
                doc.Save(ms);
                // Move to the beginning of the MemoryStream before reading
                ms.Seek(0, SeekOrigin.Begin);
                var doneTest = Encoding.UTF8.GetString(ms.ToArray());
                content.BackColor = Color.Black;
                if (!string.IsNullOrEmpty(doneTest)) {
                    content.LoadHtml(url, doneTest);
                } else {
                    content.LoadHtml("http://localhost", defaultWebPageDocument());
                }
            }
        }
        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);
            pool.stopAsync();
        }

        /// <summary>
        /// Runs on a worker thread and stores the page body as the result. On failure the pooler is
        /// stopped and the result stays null, so completion re-renders the previous document.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            try {
                var fullurl = this.uriTarget;
                var req = WebRequest.Create(fullurl);

                var res = req.GetResponse();
                using (StreamReader sr = new StreamReader(res.GetResponseStream())) {
                    string result = sr.ReadToEnd();
                    e.Result = result;
                    Cookie = res.Headers.Get("Set-Cookie");
                }
            } catch {
                if (pool != null) {
                    pool.stopAsync();
                }
            }
        }
        /// <summary>
        /// Runs after each fetch, whether or not it succeeded. It renders the document and then
        /// replaces the pooler with a new one started from Source and Cookie.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Result != null) {
                doc.LoadHtml((string)e.Result);
            }
            if (Controls == null) return;
            if (Controls.Count <= 0) return;
            if (Controls[0] == null) return;
            var content = (SciterControl)Controls[0];
            using (var ms = new MemoryStream()) {
                doc.Save(ms);
                // Move to the beginning of the MemoryStream before reading
                ms.Seek(0, SeekOrigin.Begin);
                var doneTest = Encoding.UTF8.GetString(ms.ToArray());
                if (!string.IsNullOrEmpty(doneTest)) {
                    content.LoadHtml(this.uriTarget, doneTest);
                } else {
                    content.LoadHtml("http://localhost", defaultWebPageDocument());
                }
            }
            pool.stopAsync();
            pool = new HttpPooler();
            pool.start(Source, Cookie);
        }
        string defaultWebPageDocument() {
            // Color.ToArgb as eight hex digits is AARRGGBB, and dropping two leaves RRGGBB; black
            // gives 000000.
            return "<html><body bgcolor='#" + paramInput.BackColor.ToArgb().ToString("x8").Substring(2) + "'></body></html>";
        }
    }
}
