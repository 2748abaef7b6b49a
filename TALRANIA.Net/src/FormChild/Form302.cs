/*
 * Shows an intraday minute chart and a quote summary for either one picked stock or the composite
 * index. On load it fills the code and name pickers, subscribes to the shared quote feed,
 * stock-link and theme events, and starts a polling timer only if the intraday server answers.
 * Picking a stock or toggling the composite box clears the chart and calls requestDataGraph, which
 * posts a JSON request; the asynchronous reply goes to ResultChart, which builds chart bars and
 * moves intradayStart forward. The timer then re-requests from shortly before the newest bar,
 * gated by isDataReceived, while composite quote events refill the labels through
 * processDataComposite. intradayStart, isDataReceived and minuteCounter are the state shared by
 * the request, reply and timer paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl.StockChartX;
using TALRANIA.Net.S21Form;
using TALRANIA.Net.S21Main;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Intraday
    /// </summary>
    public class Form302 : FormBase302
    {
        /// <summary>
        /// True only inside AppFrmMain_OnStockIDChange while it sets comboBoxStock.Text, marking
        /// the selection change that follows as relayed rather than picked by the user.
        /// </summary>
        private bool isChangStock;
        /// <summary>
        /// Cleared by requestDataGraph and set by ResultChart once a non-empty reply arrives;
        /// tmrProcess_Tick sends requests only while it is true.
        /// </summary>
        private bool isDataReceived;
        /// <summary>
        /// Intraday Time Start
        /// </summary>
        DateTime intradayStart = DateTime.Now;
        /// <summary>
        /// Minute counter for call data
        /// </summary>
        private int minuteCounter;
        /// <summary>
        /// Current close price
        /// </summary>
        double currentClosePrice;

        public Form302()
        {
            // Creates the controls and wires the Load, FormClosed, Activated, CheckedChanged,
            // SelectedIndexChanged and timer Tick handlers used below.
            InitializeComponent();
            ShowLink = true;
        }
        #region INITIAL

        /// <summary>
        /// Removing with a new delegate instance works because delegate removal matches on target
        /// and method, not on the instance.
        /// </summary>
        private void Form302_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnQuoteCompositeData -= new EventHandler<TALRANIA.Net.Data.QuoteCompositeDataEventArgs>(DSetTALRANIA_OnQuoteCompositeData);
            Program.AppFrmMain.OnStockIDChange -= new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            Program.OnBaseThemeColorChanged -= new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
        }
        /// <summary>
        /// Subscribes to the shared events removed in Form302_FormClosed; the two lists must stay
        /// in step or handlers outlive the form. The timer runs only if the intraday URL answers at
        /// load.
        /// </summary>
        private void Form302_Load(object sender, EventArgs e)
        {
            // The box starts unchecked, so this raises cb_Composite_CheckedChanged, which loads
            // the composite chart and disables the pickers before the item lists below are filled.
            cb_Composite.Checked = true;
            comboBoxStock.Items.AddRange(Program.AppFrmMain.ListStockID);
            cboStockName.Items.AddRange(Program.AppFrmMain.ListStockName);

            Program.AppFrmMain.GetStockLink(this, comboBoxStock);
            chart1.Show();
            Program.OnBaseThemeColorChanged += new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
            Program.DSetTALRANIA.OnQuoteCompositeData +=new EventHandler<TALRANIA.Net.Data.QuoteCompositeDataEventArgs>(DSetTALRANIA_OnQuoteCompositeData);
            // This path also reaches processDataComposite, but without the COMPOSITE check applied
            // in DSetTALRANIA_OnQuoteCompositeData.
            this.onDataQuoteProcess += new EventHandler<TALRANIA.Net.Data.QuoteCompositeDataEventArgs>(Form302_onDataQuoteProcess);
            Program.AppFrmMain.OnStockIDChange += new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            tmrProcess.Interval = Program.IntervalTimerIntrday;
            // CheckUrl runs once, here; if the server does not answer at load the timer stays off,
            // while reloads from stock changes still send requests.
            tmrProcess.Enabled = TALRANIA.Net.Intraday.CheckUrl(Program.ServerIntraday);
        }

        /// <summary>
        /// Sets the code from another form's change while isChangStock is raised, so the
        /// SelectedIndexChanged that follows can tell it apart from a user pick.
        /// </summary>
        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            // ChangeStock receives the current and new codes plus both forms' names and link
            // values, and the code is applied only when it returns true.
            if (Program.AppFrmMain.ChangeStock(comboBoxStock.Text, e.Code, this.Name, e.NameForm, this.LinkStock, e.Link))
            {
                isChangStock = true;
                // When the code matches a list item the combo box selects it and raises
                // SelectedIndexChanged synchronously, still inside the raised flag.
                comboBoxStock.Text = e.Code;
                // Lowered straight away so later user picks are handled normally.
                isChangStock = false;
            }
        }
        /// <summary>
        /// Handler for the base form's own event; forwards every quote without looking at
        /// lastStockId.
        /// </summary>
        void Form302_onDataQuoteProcess(object sender, TALRANIA.Net.Data.QuoteCompositeDataEventArgs e)
        {
            this.processDataComposite(e);
        }

        /// <summary>
        /// Composite quote feed handler. It may be raised off the UI thread, so it re-enters itself
        /// through Invoke before touching controls. Updates are applied only while the composite is
        /// selected; exceptions, including those from Invoke, are swallowed.
        /// </summary>
        void DSetTALRANIA_OnQuoteCompositeData(object sender, TALRANIA.Net.Data.QuoteCompositeDataEventArgs e)
        {
            try
            {
                // Invoke blocks until the UI thread runs this same method with the same arguments,
                // where InvokeRequired is then false.
                if (this.InvokeRequired)
                    this.Invoke(new onDataCompositeReceived(this.DSetTALRANIA_OnQuoteCompositeData), new object[] { sender, e });
                else
                {
                    // Quotes keep arriving while a single stock is shown; dropping them here
                    // leaves the labels at the zeros set by clearDataQuote.
                    if (lastStockId == "COMPOSITE")
                        this.processDataComposite(e);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region handle events
        private void cboStockName_DropDown(object sender, EventArgs e)
        {
            // The name box sits at the same spot as the code box (3,3), so it is widened and
            // raised only while its list is open.
            this.cboStockName.Width = 300;
            this.cboStockName.BringToFront();
        }

        private void cboStockName_DropDownClosed(object sender, EventArgs e)
        {
            // Shrinks and lowers it again so the code box is visible once the list closes.
            this.cboStockName.Width = 138;
            this.cboStockName.SendToBack();
        }

        /// <summary>
        /// Recomputes the selected symbol and reloads only when it differs from lastStockId. The
        /// early return skips the reload that a linked-form code change (isChangStock) would
        /// otherwise trigger while the composite box is checked.
        /// </summary>
        private void comboBoxStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the composite box unchecked, a relayed code passes this guard and reloads the
            // chart like a user pick.
            if (cb_Composite.Checked && isChangStock)
                return;

            chart1.ClearChart();
            // Keeps the name list on the same index as the code list; this depends on ListStockID
            // and ListStockName being added in matching order.
            cboStockName.SelectedIndex = comboBoxStock.SelectedIndex;

            String selectedText = "";
            // The picked code is ignored in composite mode; checking the box while a stock is
            // shown gives COMPOSITE, which differs from lastStockId and so reloads.
            if (cb_Composite.Checked)
                selectedText = "COMPOSITE";
            else
                selectedText = comboBoxStock.Text;
            if (lastStockId != selectedText)
            {
                this.GetNewData(selectedText);
                // requestDataGraph reads lastStockId for its request, so it runs after GetNewData.
                this.requestDataGraph();
                // Tells other linked forms about the new code only when this form is the active
                // one and a real stock (not the composite) is shown, so a change relayed from
                // another form is not echoed back.
                if (Program.LastActiveForm == this && !cb_Composite.Checked)
                     Program.AppFrmMain.OnStockIDChangeInvoke(lastStockId, LinkStock, this.Name, true);
            }
        }
        /// <summary>
        /// Reloads first, then enables or disables the pickers; while the composite is shown the
        /// stock pickers are disabled.
        /// </summary>
        private void cb_Composite_CheckedChanged(object sender, EventArgs e)
        {
            // Runs with the box's new state, so the handler resolves COMPOSITE or the current
            // combo text accordingly.
            this.comboBoxStock_SelectedIndexChanged(sender, e);
            // The pickers are disabled in composite mode because the selection handler ignores
            // them then.
            if (cb_Composite.Checked)
            {
                cboStockName.Enabled = false;
                comboBoxStock.Enabled = false;
            }
            else
            {
                cboStockName.Enabled = true;
                comboBoxStock.Enabled = true;
            }
        }

        #endregion

        #region StockChart Custome
        /// <summary>
        /// Resets the ten quote labels' text only; their colours stay as the last setColorLabel
        /// calls left them.
        /// </summary>
        void clearDataQuote()
        {
            lblChange.Text = "0";
            lblChangePercent.Text = "0 %";
            lblFVal.Text = "0";
            lblHighIndex.Text = "0";
            lblLastIndex.Text = "0";
            lblLowIndex.Text = "0";
            lblOpenIndex.Text = "0";
            lblPrevIndex.Text = "0";
            lblTotalLot.Text = "0";
            lblTotalVal.Text = "0";
        }
        /// <summary>
        /// Reloads the whole day for lastStockId from a fixed 08:45 today, hides the chart until
        /// data arrives, and blanks the quote labels. Exceptions are swallowed, leaving the chart
        /// hidden.
        /// </summary>
        void requestDataGraph()
        {
            try
            {
                // The start is fixed regardless of the current time, so every reload fetches the
                // full day; a reload at 14:00 still sends fromHour 8 and fromMinute 45.
                var marketStartIndex = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,8,45, 0);
                chart1.ClearChart();
                chart1.Hide();

                // Cleared before the request; if this symbol's reply is empty, the timer stays
                // idle until a later reload delivers bars.
                isDataReceived = false;
                // startGetDataMinute also resets intradayStart to 08:45 today.
                this.startGetDataMinute(lastStockId, marketStartIndex);
                // Composite quotes refill the labels on the next feed event; in stock mode they
                // stay at zero.
                clearDataQuote();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks the intraday server for minute bars of Code from start.Hour:start.Minute onward;
        /// the reply arrives asynchronously in ResultChart. Also resets intradayStart to start,
        /// which ResultChart then pushes forward to the newest bar it receives.
        /// </summary>
        private void startGetDataMinute(string Code, DateTime start)
        {
            this.intradayStart = start;
            // A new request-state object is made for every call, and its reply is handed to
            // ResultChart.
            Intraday.HttpWebRequestState<Intraday.MinuteOHLC[]> httpState
                    = new Intraday.HttpWebRequestState<Intraday.MinuteOHLC[]>();
            // The JSON body is built by plain string concatenation, so Code is inserted unescaped
            // and hour and minute are sent as strings, e.g. {"stock": "COMPOSITE","fromHour":
            // "8","fromMinute": "45"}.
            String data = "{\"stock\": \"" + Code + "\",\"fromHour\": \"" + start.Hour.ToString() + "\",\"fromMinute\": \"" + start.Minute.ToString() + "\"}";
            // ServerIntraday is joined directly with the method name, so it needs its own trailing
            // separator.
            httpState.StartRequestJson(Program.ServerIntraday
                                            + "MinuteOHLCList",new Intraday.HttpWebRequestState<Intraday.MinuteOHLC[]>.CallbackResult(ResultChart), "POST", data);
        }

        /// <summary>
        /// Builds a fresh S21ChartData from the server reply and hands it to the chart in one call.
        /// A null or empty reply returns early, leaving isDataReceived as it was and the chart
        /// hidden if requestDataGraph hid it.
        /// </summary>
        void ResultChart(Intraday.MinuteOHLC[] dt)
        {
            // Nothing on the chart is touched for a null or empty reply.
            if (dt == null)
                return;
            if (dt.Length == 0)
                return;
            var chartData = new S21ChartData();
            chartData.StockId = this.lastStockId;
            chartData.PrevClose = Program.DSetTALRANIA.GetClosePrice(this.lastStockId);

            // Bars are added in the order the server sends them; no sorting is done here.
            for (Int32 i = 0; i < dt.Length; i++)
            {
                var Daily = new S21ChartData.Bar();
                Daily.Close = dt[i].Close;
                Daily.Frequency = dt[i].Freq;
                Daily.High = dt[i].High;
                Daily.Low = dt[i].Low;
                Daily.Open = dt[i].Open;
                // The server sends only hour and minute, so every bar is stamped with today's
                // date.
                Daily.Stamp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, dt[i].AtHour, dt[i].AtMinute, 0);
                Daily.Value = dt[i].Val;
                Daily.Volume = dt[i].Vol;
                // Tracks the latest bar time seen; the timer's next poll starts from here minus
                // two minutes.
                if (this.intradayStart < Daily.Stamp)
                    this.intradayStart = Daily.Stamp;
                chartData.Bars.Add(Daily);
            }
            // Set before SetChartData, so the timer may resume polling even if drawing the chart
            // throws.
            this.isDataReceived = true;
            chart1.SetChartData(chartData);
            // Bars.Count is at least 1 here, since dt was non-empty and one bar is added per
            // element.
            if (chartData.Bars.Count > 0 && chart1 != null)
                chart1.Show();
        }

        /// <summary>
        /// Counts ticks and issues a refresh request on every 11th tick, because the counter must
        /// exceed 10 before it resets to 0. The real period is therefore 11 ×
        /// Program.IntervalTimerIntrday milliseconds.
        /// </summary>
        private void tmrProcess_Tick(object sender, EventArgs e)
        {
            // Turning AutoRequestIntrday off stops the timer, but the rest of this tick still
            // runs; the guard further down keeps it from sending a request.
            if (!Program.AutoRequestIntrday)
                tmrProcess.Stop();

            // The counter is never reset by reloads or stock changes, only at the threshold below.
            minuteCounter++;
            if (minuteCounter > 10)
            {
                // Reset even when the guard below blocks the request, so a blocked attempt waits
                // another full 11 ticks.
                minuteCounter = 0;
                // Polls only after the previous reply has delivered bars, so a reload started by
                // requestDataGraph is not overlapped by a timer request.
                if (isDataReceived && Program.AutoRequestIntrday)
                {
                    // Steps back two minutes from the newest bar so the last, still-forming minute
                    // bars are fetched again. For example, newest bar 10:15 gives a request from
                    // 10:13.
                    this.intradayStart = this.intradayStart.AddMinutes(-2);
                    // startGetDataMinute writes the same value back, and ResultChart moves it
                    // forward again; if the reply is empty it stays put, so from 10:13 the next
                    // poll starts at 10:11.
                    this.startGetDataMinute(lastStockId, this.intradayStart);
                }
            }
        }

        #endregion

        private void Form302_Activated(object sender, EventArgs e)
        {
            // comboBoxStock_SelectedIndexChanged compares against this to decide whether to
            // broadcast a new code to linked forms.
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Parses the composite quote strings, treating unparseable fields as 0, and fills the
        /// labels. Close is the previous close used as the base for change percent and colours.
        /// </summary>
        private void processDataComposite(TALRANIA.Net.Data.QuoteCompositeDataEventArgs data)
        {
            double valChange = 0;
            double valOpen = 0;
            double valHigh = 0;
            double valLow = 0;
            double valClose = 0;
            double valLast = 0;
            double valChangePriceP = 0;
            double valTotalVal = 0;
            double valTotalLot = 0;
            double valNetFVal = 0;
            // Derived, not parsed: the foreign net value as a percent of the total value.
            double valNetVal = 0;
            // TryParse uses the current culture's number format, and a null string parses as
            // false, leaving 0.
            Double.TryParse(data.Last, out valLast);
            Double.TryParse(data.Change, out valChange);
            Double.TryParse(data.Open, out valOpen);
            Double.TryParse(data.High, out valHigh);
            Double.TryParse(data.Low, out valLow);
            Double.TryParse(data.Close, out valClose);
            Double.TryParse(data.Totalvalbroker, out valTotalVal);
            Double.TryParse(data.Totalvolbroker, out valTotalLot);
            Double.TryParse(data.ForeignNetVal, out valNetFVal);
            // Before the first trade Last may be 0, so the previous close is shown instead.
            if (valLast == 0)
                valLast = valClose;
            currentClosePrice = valClose;
            //calculate Net Value Percent
            if (valTotalVal > 0)
                valNetVal = valNetFVal / valTotalVal * 100;

            // Guards the division; a change of 25 on a close of 5000 gives 0.5, shown as "+0.50
            // %".
            if (valClose > 0)
                valChangePriceP = valChange / valClose * 100;

            // The suffix must be taken before the value is divided, since both read the original
            // magnitude.
            string sufixNetFVAl = getValueSufix(valNetFVal);
            valNetFVal = getDividedValue(valNetFVal);

            string sufixTotalLot = getValueSufix(valTotalLot);
            valTotalLot = getDividedValue(valTotalLot);

            string sufixTotalVal = getValueSufix(valTotalVal);
            valTotalVal = getDividedValue(valTotalVal);

            // "N2" gives two decimals with the current culture's group separators, e.g. 1234.5
            // shows as 1,234.50 under en-US.
            lblChange.Text = valChange.ToString("N2");
            // Only positive values get a "+"; negatives already carry "-" from formatting, and
            // zero shows as "0.00 %".
            lblChangePercent.Text = valChangePriceP > 0 ? "+" + valChangePriceP.ToString("N2") + " %"
                                                    : valChangePriceP.ToString("N2") + " %";

            // Net foreign -5,000,000 against a total of 10,000,000,000 gives suffix M, value -5,
            // percent -0.05, so "-5.00 M (-0.05 %)".
            lblFVal.Text = valNetFVal > 0 ? "+" + valNetFVal.ToString("N2") + " " + sufixNetFVAl + " (+" + valNetVal.ToString("N2") + " %)"
                                          : valNetFVal.ToString("N2") + " " + sufixNetFVAl + " (" + valNetVal.ToString("N2") + " %)";

            lblHighIndex.Text = (valHigh).ToString("N2");
            lblLastIndex.Text = (valLast).ToString("N2");
            lblLowIndex.Text = (valLow).ToString("N2");
            lblOpenIndex.Text = (valOpen).ToString("N2");
            // The previous close is both shown here and used as the base for the high, low and
            // open colours.
            lblPrevIndex.Text = (valClose).ToString("N2");

            // A lot total of 1,500,000 shows "1.50 M"; below the M threshold the suffix is empty,
            // so the text ends in a space.
            lblTotalLot.Text = valTotalLot.ToString("N2") + " " + sufixTotalLot;
            lblTotalVal.Text = valTotalVal.ToString("N2") + " " + sufixTotalVal;

            // Change, percent and last are coloured by the sign of the change; high, low and open
            // by comparison with the previous close; the previous close, totals and foreign value
            // keep their colours.
            setColorLabel(lblChange, 0, valChange);
            setColorLabel(lblChangePercent, 0, valChange);
            setColorLabel(lblHighIndex, valClose, valHigh);
            setColorLabel(lblLastIndex, 0, valChange);
            setColorLabel(lblLowIndex, valClose, valLow);
            setColorLabel(lblOpenIndex, valClose, valOpen);
        }

        /// <summary>
        /// Comparisons are strict, so equal values, including both zero, get PriceEqual.
        /// </summary>
        void setColorLabel(Label lblCtl, Double baseValue, Double value)
        {
            if (value > baseValue)
            { lblCtl.ForeColor = Program.SelectedThemesColor.PriceUp; }
            else if (value < baseValue)
            { lblCtl.ForeColor = Program.SelectedThemesColor.PriceDown; }
            else
            { lblCtl.ForeColor = Program.SelectedThemesColor.PriceEqual; }
        }
        /// <summary>
        /// Picks a scale suffix from the absolute value: above 999,999,999,999 gives T, above
        /// 999,999,999 gives B, above 999,999 gives M, otherwise empty. Thresholds match
        /// getDividedValue.
        /// </summary>
        String getValueSufix(Double value)
        {
            String valSufix = "";
            // Taken as absolute so a negative amount gets the suffix of its magnitude, e.g.
            // -2,500,000 gives M.
            value = Math.Abs(value);
            // Exactly 1,000,000 already gets M, while 999,999 gets no suffix.
            if (value > 999999999999)
                valSufix = "T";
            else if (value > 999999999)
                valSufix = "B";
            else if (value > 999999)
                valSufix = "M";

            return valSufix;
        }
        /// <summary>
        /// Scales by the same thresholds as getValueSufix and keeps the sign, e.g. -2,500,000 gives
        /// -2.5 (shown as -2.50 M).
        /// </summary>
        Double getDividedValue(Double value)
        {
            Double divVal = value;
            Boolean isMin = false;
            if (value < 0)
            {
                value = value * -1;
                isMin = true;
            }

            // Magnitudes at or below 999,999 skip all three branches, e.g. 750,000 comes back as
            // 750000 and shows "750,000.00" with no suffix.
            if (value > 999999999999)
            {
                divVal = value / 1000000000000;
            }
            else if (value > 999999999)
            {
                divVal = value / 1000000000;
            }
            else if (value > 999999)
            {
                divVal = value / 1000000;
            }
            if (isMin)
                divVal = divVal * -1;
            return divVal;
        }
        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            // Only the chart is recoloured; label colours pick up the theme at the next
            // processDataComposite call.
            this.chart1.ColorigChart();
        }

        /// <summary>
        /// components holds both timers and the two binding sources created with it, so disposing
        /// it also stops the timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.s21DSet1 = new TALRANIA.Net.Data.S21DSet();
            this.bsStock = new System.Windows.Forms.BindingSource(this.components);
            this.bsGraph = new System.Windows.Forms.BindingSource(this.components);
            this.dsPriceByTime1 = new TALRANIA.Net.S21Form.Form3xx.dsPriceByTime();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_Composite = new System.Windows.Forms.CheckBox();
            this.comboBoxStock = new System.Windows.Forms.ComboBox();
            this.cboStockName = new System.Windows.Forms.ComboBox();
            this.tmr_tick = new System.Windows.Forms.Timer(this.components);
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblLastIndex = new System.Windows.Forms.Label();
            this.lblFVal = new System.Windows.Forms.Label();
            this.lblPrevIndex = new System.Windows.Forms.Label();
            this.lblOpenIndex = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalVal = new System.Windows.Forms.Label();
            this.lblLowIndex = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotalLot = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHighIndex = new System.Windows.Forms.Label();
            this.lblChangePercent = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chart1 = new TALRANIA.Net.CustomizedControl.StockChartX.IntradayChart();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPriceByTime1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(506, 20);
            // 
            // s21DSet1
            // 
            this.s21DSet1.DataSetName = "S21DSet";
            this.s21DSet1.OrderBookIdSynchronized = null;
            this.s21DSet1.PreOpeningTime = null;
            this.s21DSet1.ProgressSendStock = 490;
            this.s21DSet1.QuoteIdSynchronized = null;
            this.s21DSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.s21DSet1.Session = null;
            this.s21DSet1.Session1Time = null;
            this.s21DSet1.Session2Time = null;
            this.s21DSet1.TotalSendStock = 490;
            // 
            // bsStock
            // 
            this.bsStock.DataMember = "Stock";
            this.bsStock.DataSource = this.s21DSet1;
            // 
            // bsGraph
            // 
            this.bsGraph.DataMember = "PlotPriceByTime";
            this.bsGraph.DataSource = this.dsPriceByTime1;
            // 
            // dsPriceByTime1
            // 
            this.dsPriceByTime1.DataSetName = "dsPriceByTime";
            this.dsPriceByTime1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.panel1.Controls.Add(this.cb_Composite);
            this.panel1.Controls.Add(this.comboBoxStock);
            this.panel1.Controls.Add(this.cboStockName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.Window;
            this.panel1.Location = new System.Drawing.Point(3, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(506, 31);
            this.panel1.TabIndex = 2;
            // 
            // cb_Composite
            // 
            this.cb_Composite.AutoSize = true;
            this.cb_Composite.Location = new System.Drawing.Point(160, 6);
            this.cb_Composite.Name = "cb_Composite";
            this.cb_Composite.Size = new System.Drawing.Size(147, 17);
            this.cb_Composite.TabIndex = 5;
            this.cb_Composite.Text = "IHSG (Composite Indices)";
            this.cb_Composite.UseVisualStyleBackColor = true;
            this.cb_Composite.CheckedChanged += new System.EventHandler(this.cb_Composite_CheckedChanged);
            // 
            // comboBoxStock
            // 
            this.comboBoxStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxStock.FormattingEnabled = true;
            this.comboBoxStock.Location = new System.Drawing.Point(3, 3);
            this.comboBoxStock.Name = "comboBoxStock";
            this.comboBoxStock.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStock.TabIndex = 0;
            this.comboBoxStock.SelectedIndexChanged += new System.EventHandler(this.comboBoxStock_SelectedIndexChanged);
            // 
            // cboStockName
            // 
            this.cboStockName.FormattingEnabled = true;
            this.cboStockName.Location = new System.Drawing.Point(3, 3);
            this.cboStockName.Name = "cboStockName";
            this.cboStockName.Size = new System.Drawing.Size(139, 21);
            this.cboStockName.TabIndex = 4;
            this.cboStockName.DropDown += new System.EventHandler(this.cboStockName_DropDown);
            this.cboStockName.DropDownClosed += new System.EventHandler(this.cboStockName_DropDownClosed);
            // 
            // tmrProcess
            // 
            this.tmrProcess.Enabled = true;
            this.tmrProcess.Tick += new System.EventHandler(this.tmrProcess_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 280);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(506, 85);
            this.panel2.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.panel4.Controls.Add(this.lblLastIndex);
            this.panel4.Controls.Add(this.lblFVal);
            this.panel4.Controls.Add(this.lblPrevIndex);
            this.panel4.Controls.Add(this.lblOpenIndex);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.lblTotalVal);
            this.panel4.Controls.Add(this.lblLowIndex);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.lblTotalLot);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.lblHighIndex);
            this.panel4.Controls.Add(this.lblChangePercent);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.lblChange);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label2);
            this.panel4.ForeColor = System.Drawing.SystemColors.Window;
            this.panel4.Location = new System.Drawing.Point(1, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(506, 79);
            this.panel4.TabIndex = 13;
            // 
            // lblLastIndex
            // 
            this.lblLastIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.25F);
            this.lblLastIndex.Location = new System.Drawing.Point(3, 5);
            this.lblLastIndex.Name = "lblLastIndex";
            this.lblLastIndex.Size = new System.Drawing.Size(113, 40);
            this.lblLastIndex.TabIndex = 0;
            this.lblLastIndex.Text = "0.000";
            this.lblLastIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFVal
            // 
            this.lblFVal.AutoSize = true;
            this.lblFVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFVal.Location = new System.Drawing.Point(243, 55);
            this.lblFVal.Name = "lblFVal";
            this.lblFVal.Size = new System.Drawing.Size(13, 13);
            this.lblFVal.TabIndex = 16;
            this.lblFVal.Text = "0";
            this.lblFVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrevIndex
            // 
            this.lblPrevIndex.AutoSize = true;
            this.lblPrevIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblPrevIndex.Location = new System.Drawing.Point(243, 5);
            this.lblPrevIndex.Name = "lblPrevIndex";
            this.lblPrevIndex.Size = new System.Drawing.Size(16, 17);
            this.lblPrevIndex.TabIndex = 4;
            this.lblPrevIndex.Text = "0";
            // 
            // lblOpenIndex
            // 
            this.lblOpenIndex.AutoSize = true;
            this.lblOpenIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblOpenIndex.Location = new System.Drawing.Point(243, 28);
            this.lblOpenIndex.Name = "lblOpenIndex";
            this.lblOpenIndex.Size = new System.Drawing.Size(16, 17);
            this.lblOpenIndex.TabIndex = 8;
            this.lblOpenIndex.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.Location = new System.Drawing.Point(204, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "NetFN";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalVal
            // 
            this.lblTotalVal.AutoSize = true;
            this.lblTotalVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalVal.Location = new System.Drawing.Point(42, 55);
            this.lblTotalVal.Name = "lblTotalVal";
            this.lblTotalVal.Size = new System.Drawing.Size(13, 13);
            this.lblTotalVal.TabIndex = 11;
            this.lblTotalVal.Text = "0";
            this.lblTotalVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLowIndex
            // 
            this.lblLowIndex.AutoSize = true;
            this.lblLowIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblLowIndex.Location = new System.Drawing.Point(387, 28);
            this.lblLowIndex.Name = "lblLowIndex";
            this.lblLowIndex.Size = new System.Drawing.Size(16, 17);
            this.lblLowIndex.TabIndex = 10;
            this.lblLowIndex.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label3.Location = new System.Drawing.Point(208, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Op :";
            // 
            // lblTotalLot
            // 
            this.lblTotalLot.AutoSize = true;
            this.lblTotalLot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalLot.Location = new System.Drawing.Point(133, 55);
            this.lblTotalLot.Name = "lblTotalLot";
            this.lblTotalLot.Size = new System.Drawing.Size(13, 13);
            this.lblTotalLot.TabIndex = 14;
            this.lblTotalLot.Text = "0";
            this.lblTotalLot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label1.Location = new System.Drawing.Point(206, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Prv :";
            // 
            // lblHighIndex
            // 
            this.lblHighIndex.AutoSize = true;
            this.lblHighIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblHighIndex.Location = new System.Drawing.Point(387, 5);
            this.lblHighIndex.Name = "lblHighIndex";
            this.lblHighIndex.Size = new System.Drawing.Size(16, 17);
            this.lblHighIndex.TabIndex = 6;
            this.lblHighIndex.Text = "0";
            // 
            // lblChangePercent
            // 
            this.lblChangePercent.AutoSize = true;
            this.lblChangePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblChangePercent.Location = new System.Drawing.Point(122, 28);
            this.lblChangePercent.Name = "lblChangePercent";
            this.lblChangePercent.Size = new System.Drawing.Size(68, 17);
            this.lblChangePercent.TabIndex = 2;
            this.lblChangePercent.Text = "+0.000 %";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label4.Location = new System.Drawing.Point(357, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Lo :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(7, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "TVal";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblChange.Location = new System.Drawing.Point(122, 5);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(52, 17);
            this.lblChange.TabIndex = 1;
            this.lblChange.Text = "+0.000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(98, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "TLot";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label2.Location = new System.Drawing.Point(360, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Hi :";
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Black;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(3, 54);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(506, 226);
            this.chart1.TabIndex = 12;
            // 
            // Form302
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.ClientSize = new System.Drawing.Size(512, 368);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form302";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Intraday Chart";
            this.Activated += new System.EventHandler(this.Form302_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form302_FormClosed);
            this.Load += new System.EventHandler(this.Form302_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.chart1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.s21DSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPriceByTime1)).EndInit();
            // Sorted once both are initialised: Mono's BindingSource refuses a sort before.
            this.bsGraph.Sort = "TimeStamp";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TALRANIA.Net.Data.S21DSet s21DSet1;
        /// <summary>
        /// Matches the signature of DSetTALRANIA_OnQuoteCompositeData so Invoke can call that
        /// method again on the UI thread.
        /// </summary>
        private delegate void onDataCompositeReceived(object sender, TALRANIA.Net.Data.QuoteCompositeDataEventArgs e);
        private System.Windows.Forms.BindingSource bsStock;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to dsPriceByTime1's PlotPriceByTime table and sorted by TimeStamp at the end of
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.BindingSource bsGraph;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxStock;
        private System.Windows.Forms.ComboBox cboStockName;
        private TALRANIA.Net.S21Form.Form3xx.dsPriceByTime dsPriceByTime1;
        private System.Windows.Forms.Timer tmr_tick;
        private System.Windows.Forms.CheckBox cb_Composite;
        /// <summary>
        /// Drives tmrProcess_Tick; its interval and enabled state are set in Form302_Load.
        /// </summary>
        private System.Windows.Forms.Timer tmrProcess;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLastIndex;
        private System.Windows.Forms.Label lblLowIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOpenIndex;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblHighIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPrevIndex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Label lblChangePercent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotalLot;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotalVal;
        private System.Windows.Forms.Label lblFVal;
        /// <summary>
        /// Fills the space between the picker bar and the quote panel; hidden during each reload
        /// until bars arrive.
        /// </summary>
        private IntradayChart chart1;
        private System.Windows.Forms.Panel panel4;
    }
}
