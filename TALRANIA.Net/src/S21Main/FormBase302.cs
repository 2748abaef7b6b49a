/*
 * Tracks the code the chart window shows and turns quote updates for that code into
 * onDataQuoteProcess events. GetNewData moves the quote subscription and raises the quote already
 * held. The data set's change event is filtered down to the current code. Closing the form
 * detaches the handler and stops the subscription. Empty and "COMPOSITE" codes are never
 * subscribed or raised here.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.S21Main
{
    /// <summary>
    /// Base of the intraday chart window (Form302). It keeps the code shown (lastStockId),
    /// subscribes its quote, and raises onDataQuoteProcess with the quote of that code each time
    /// it changes; the composite index comes to Form302 through S21DSet.OnQuoteCompositeData
    /// instead.
    /// </summary>
    public class FormBase302 : TALRANIA.Net.FormChild.FormChild
    {
        /// <summary>
        /// May also be empty or "COMPOSITE", neither of which has a subscription to stop.
        /// </summary>
        protected string lastStockId = "";

        protected event EventHandler<QuoteCompositeDataEventArgs> onDataQuoteProcess;

        /// <summary>
        /// Ensures the OnQuoteDataChanged handler is attached only once however often GetNewData
        /// runs, and tells OnFormClosed whether to detach it.
        /// </summary>
        private bool quoteHooked;

        /// <summary>
        /// Makes code the shown one, moves the quote subscription to it, and raises the quote
        /// already held for it.
        /// </summary>
        protected void GetNewData(string code)
        {
            // The old subscription is stopped first, even when code equals lastStockId.
            if (Program.AppFrmMain != null && !string.IsNullOrEmpty(lastStockId) && lastStockId != "COMPOSITE")
                Program.AppFrmMain.QuoteStopRequest(lastStockId);
            lastStockId = code;
            // lastStockId is still updated for empty or COMPOSITE, so later updates for the
            // previous code are ignored.
            if (string.IsNullOrEmpty(code) || code == "COMPOSITE" || Program.DSetTALRANIA == null)
                return;
            if (!quoteHooked)
            {
                Program.DSetTALRANIA.OnQuoteDataChanged += DSetTALRANIA_OnQuoteDataChanged;
                quoteHooked = true;
            }
            if (Program.AppFrmMain != null)
                Program.AppFrmMain.QuoteRequest(code);
            RaiseQuote(code);
        }

        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            string code = lastStockId;
            if (e.CodeList == null || !e.CodeList.Contains(code))
                return;
            // Updates may arrive on another thread; BeginInvoke posts RaiseQuote to the UI thread
            // without waiting.
            if (InvokeRequired)
                BeginInvoke(new Action<string>(RaiseQuote), code);
            else
                RaiseQuote(code);
        }

        private void RaiseQuote(string code)
        {
            // Checked again because a posted call can run after the shown code changed or the form
            // was disposed.
            if (code != lastStockId || onDataQuoteProcess == null || IsDisposed)
                return;
            S21DSet.QuoteRow row = Program.DSetTALRANIA.Quote.FindByCode(code);
            if (row == null)
                return;
            // Prices and counts are passed as text in the current culture; ForeignNetVal is always
            // "0".
            onDataQuoteProcess(this, new QuoteCompositeDataEventArgs
            {
                Change = Text(row.PriceChange),
                Close = Text(row.ClosePrice),
                Last = Text(row.LastTradedPrice),
                Open = Text(row.OpenPrice),
                High = Text(row.HighTradedPrice),
                Low = Text(row.LowTradePrice),
                Totalfreqbroker = Text(row.TotalFrequency),
                Totalvolbroker = Text(row.TradableVolume),
                Totalvalbroker = Text(row.TradableValue),
                ForeignNetVal = "0",
            });
        }

        private static string Text(double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (quoteHooked)
                Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;
            // Uses the same test as GetNewData, so only a code that was requested gets stopped.
            if (Program.AppFrmMain != null && !string.IsNullOrEmpty(lastStockId) && lastStockId != "COMPOSITE")
                Program.AppFrmMain.QuoteStopRequest(lastStockId);
            base.OnFormClosed(e);
        }
    }
}
