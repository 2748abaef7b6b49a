/*
 * Defines plain data shapes nested in the partial class Intraday: one row type per corporate
 * action kind, a quarterly fundamentals record, a company profile built from arrays of nested row
 * types, regional currency quotes and news items. The types share no state and need no call order;
 * each is filled by setting properties and read back. The only logic is a few read-only computed
 * properties that parse a text field into a double or format a fraction as a percent. Their
 * setters accept and discard any value, so assigning to them does nothing. Every corporate action
 * shape carries a DateKey alongside its own dates.
 */
using System;
using TALRANIA.Net.Data;
using static TALRANIA.Net.Data.S21DSet;

namespace TALRANIA.Net
{
    public partial class Intraday
    {
        /// <summary>
        /// Holds the row shapes for each kind of corporate action. Dates and amounts stay as
        /// strings where the source sends them as text.
        /// </summary>
        public class CorporateAction
        {
            #region Bonus

            /// <summary>
            /// Bonus issue row. Ratio stays as text, so nothing here validates or splits it. Any
            /// DateTime left unset reads as DateTime.MinValue, and that value can't be told apart
            /// from a real date here.
            /// </summary>
            public class CABonus
            {
                public string Code { get; set; }
                public string Ratio { get; set; }
                public DateTime CumDate { get; set; }
                public DateTime ExDate { get; set; }
                public DateTime DistDate { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }


            }

            /// <summary>
            /// Conversion row. Unlike most shapes here, Shares and TotalShare are already doubles
            /// rather than text, so no parse step or culture question applies to them.
            /// </summary>
            public class CAConversion
            {
                public string Code { get; set; }
                public double Shares { get; set; }

                public string ShareFrom { get; set; }
                public double TotalShare { get; set; }
                public string Remark { get; set; }
                public DateTime TradeDate { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }


            }
            #endregion

            #region Dividen
            /// <summary>
            /// Dividend row. DividenPerShare and TotalDividen are kept as raw text with no parsing
            /// helper, so any numeric use needs its own conversion by the caller.
            /// </summary>
            public class CADividen
            {
                public string Code { get; set; }
                public string Status { get; set; }
                public string PaymentType { get; set; }
                public string DividenPerShare { get; set; }
                public string TotalDividen { get; set; }
                public DateTime CumDate { get; set; }
                public DateTime ExDate { get; set; }
                public DateTime DistDate { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }

            }
            #endregion

            #region IPO
            /// <summary>
            /// IPO row identified by Company rather than a Code property. OfferPeriodStr keeps the
            /// period as sent, while OfferPeriodStart and OfferPeriodEnd hold it as dates. Nothing
            /// in the class keeps the two forms in step.
            /// </summary>
            public class CAIpo
            {
                public string Company { get; set; }
                public string Business { get; set; }
                public string Underwriter { get; set; }
                public string OfferPeriodStr { get; set; }

                public string TotalShare { get; set; }
                public string NominalPrice { get; set; }
                public string Price { get; set; }
                public DateTime OfferPeriodStart { get; set; }
                public DateTime OfferPeriodEnd { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }


            }
            #endregion

            #region Public Expose

            /// <summary>
            /// Public expose row. It holds the date and time both as text (DateStr, TimeStr) and as
            /// the single Datetime, and the class does not derive one from the other.
            /// </summary>
            public class CAPublicExpose
            {
                public string Code { get; set; }
                public string Day { get; set; }

                public string Venue { get; set; }
                public string DateStr { get; set; }
                public string TimeStr { get; set; }
                public DateTime Datetime { get; set; }
                public DateTime DateKey { get; set; }


            }
            #endregion

            #region Rups Result

            /// <summary>
            /// RUPS result row. Result is free text, and DateStr and Date hold the date as text and
            /// as a DateTime, each set independently.
            /// </summary>
            public class CARupsResult
            {
                public string Code { get; set; }
                public string Result { get; set; }
                public string DateStr { get; set; }
                public DateTime Date { get; set; }
                public DateTime DateKey { get; set; }

            }
            #endregion

            #region RUPS Schedule

            /// <summary>
            /// RUPS schedule row. Besides its dates, it carries its own Result text, so a schedule
            /// row can hold an outcome without a matching CARupsResult.
            /// </summary>
            public class CARupsSchedule
            {
                public string Code { get; set; }
                public string TimeStr { get; set; }
                public string DateStr { get; set; }
                public string Venue { get; set; }
                public string Remark { get; set; }
                public string Result { get; set; }

                public DateTime Date { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }


            }
            #endregion

            #region Reverse Split

            /// <summary>
            /// Reverse split row. Ratio, NewParValue and Share are all text; only TradeDate,
            /// RecDate and DateKey are typed.
            /// </summary>
            public class CAReverse
            {
                public string Code { get; set; }
                public string Ratio { get; set; }
                public string NewParValue { get; set; }
                public string Share { get; set; }
                public string Remark { get; set; }

                public DateTime TradeDate { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }
            }
            #endregion

            #region Right Listing

            /// <summary>
            /// Rights listing row with no RecDate; DpsDate sits alongside CumDate and ExDate
            /// instead. Shares and Price are text, and SharesDouble and PriceDouble give parsed
            /// views of them.
            /// </summary>
            public class CARight
            {
                public string Code { get; set; }
                public string Ratio { get; set; }
                public string Price { get; set; }
                public string Shares { get; set; }
                public string Indicator { get; set; }
                public string TradingPeriodStr { get; set; }
                public DateTime CumDate { get; set; }
                public DateTime ExDate { get; set; }
                public DateTime DpsDate { get; set; }
                public DateTime TradingPeriodStart { get; set; }
                public DateTime TradingPeriodEnd { get; set; }
                public DateTime DateKey { get; set; }

                /// <summary>
                /// Parsed view of Shares, computed again on every read, so it follows later changes
                /// to Shares. For example, "2500" reads as 2500, while null, empty or non-numeric
                /// text reads as 0.
                /// </summary>
                public double SharesDouble
                {
                    get
                    {
                        double result = 0;
                        // Text that does not parse as a number gives 0; the result of TryParse is
                        // not checked because it already sets 0 on failure.
                        double.TryParse(Shares, out result);
                        return result;
                    }
                    // Assigning has no effect; the value always comes from Shares.
                    set { }
                }

                /// <summary>
                /// Parsed view of Price, computed again on each read. On failure the explicit
                /// return 0 gives the same value TryParse already left in result, so this behaves
                /// like SharesDouble.
                /// </summary>
                public double PriceDouble
                {
                    get
                    {
                        double result = 0;
                        // Uses the current culture's number format, so decimal separators in Price
                        // must match the user's locale.
                        if (double.TryParse(Price, out result))
                            return result;
                        return 0;
                    }
                    // As with SharesDouble, any assignment is discarded; to change this value, set
                    // Price.
                    set { }
                }

            }
            #endregion

            #region Stock Split

            /// <summary>
            /// Stock split row. PrevPrice, NewPrice and Ratio are text with no parsing helper, so
            /// comparing the old and new price needs the caller's own conversion first.
            /// </summary>
            public class CASplit
            {
                public string Code { get; set; }

                public string PrevPrice { get; set; }
                public string NewPrice { get; set; }
                public string Ratio { get; set; }
                public DateTime CumDate { get; set; }
                public DateTime ExDate { get; set; }
                public DateTime DistDate { get; set; }
                public DateTime RecDate { get; set; }
                public DateTime DateKey { get; set; }


            }
            #endregion

            #region Warrant Listing

            /// <summary>
            /// Warrant listing row. It keeps the exercise and trading periods both as text
            /// (ExcPeriodStr, TradingPeriodStr) and as start and end DateTime pairs, each filled
            /// independently.
            /// </summary>
            public class CAWarrant
            {
                public string Code { get; set; }

                public string Series { get; set; }
                public string Total { get; set; }
                public string ExcPrice { get; set; }
                public string ExcPeriodStr { get; set; }
                public string TradingPeriodStr { get; set; }
                public DateTime ExcPeriodStart { get; set; }
                public DateTime ExcPeriodEnd { get; set; }
                public DateTime TradingPeriodStart { get; set; }
                public DateTime TradingPeriodEnd { get; set; }
                public DateTime DateKey { get; set; }

                /// <summary>
                /// Total is parsed with the current culture; text that does not parse gives 0.
                /// </summary>
                public double TotalDbl { get { double ret = 0; Double.TryParse(Total, out ret); return ret; } set { } }

            }

            #endregion
        }
        #region CompanyProfile
        /// <summary>
        /// Per-period financial record identified by StockID, Year and Quarter. Date and FiscalYear
        /// stay as text, while amounts and ratios are doubles. Nothing here recomputes ratios such
        /// as EPS or PriceBookValue from the other fields, so they hold whatever was assigned.
        /// </summary>
        public class Fundamental
        {
            public string StockID { get; set; }
            public int Year { get; set; }
            public int Quarter { get; set; }
            public string Date { get; set; }
            public string FiscalYear { get; set; }
            public int MonthCover { get; set; }
            public int ParValueA { get; set; }
            public int ParValueB { get; set; }
            public int ParValueC { get; set; }
            public int ParValueD { get; set; }
            public double ClosePrice { get; set; }
            public double Receivables { get; set; }
            public double Inventories { get; set; }
            public double CurrentAssets { get; set; }
            public double FixedAssets { get; set; }
            public double OtherAssets { get; set; }
            public double TotalAssets { get; set; }
            public double CurrentLiabilities { get; set; }
            public double LongTermLiabilities { get; set; }
            public double TotalLiabilities { get; set; }
            public double Authorized { get; set; }
            public double PaidupCap { get; set; }
            public double PaidupCapShares { get; set; }
            public double RetainedEarn { get; set; }
            public double TotalEquity { get; set; }
            public double MinInterest { get; set; }
            public double TotalSales { get; set; }
            public double CostGoodSold { get; set; }
            public double GrossProfit { get; set; }
            public double OperatingProfit { get; set; }
            public double OtherIncome { get; set; }
            public double EarningBeforeTax { get; set; }
            public double Tax { get; set; }
            public double NetIncome { get; set; }
            public double EPS { get; set; }
            public double BookValue { get; set; }
            public double PriceEarningRatio { get; set; }
            public double PriceBookValue { get; set; }
            public double DebtEquityRatio { get; set; }
            public double ROAPercent { get; set; }
            public double ROEPercent { get; set; }
            public double NPMPercent { get; set; }
            public double OPMPercent { get; set; }
            public double CFOperateActs { get; set; }
            public double CFInvestActs { get; set; }
            public double CFFinActs { get; set; }
            public double NetIncreaseCashAndCashEquivalent { get; set; }
            public double CashAndCashEquivalentBeginYear { get; set; }
            public double CashAndCashEquivalentEndYear { get; set; }
            public double CashAndCashEquivalent { get; set; }
            public double NonCurrentAssets { get; set; }
            public double GrossProfitMarginPercent { get; set; }
            public double TotalAssetsTurnover { get; set; }
        }

        /// <summary>
        /// Company profile assembled from arrays of the nested row types. Each array property is
        /// null until assigned, so code that loops over them must check for null first.
        /// </summary>
        public class CompanyProfile
        {
            public string StockID { get; set; }

            public CP_Address[] Address { get; set; }

            public string Background { get; set; }
            public string Business { get; set; }

            public CP_Subsidiary[] Subsidiary { get; set; }
            public CP_Data[] Commissioners { get; set; }
            public CP_Data[] Directors { get; set; }
            public CP_Data[] Underwriter { get; set; }
            public CP_Data[] ShareRegistrar { get; set; }
            public CP_ShareHolder[] ShareHolder { get; set; }
            public CP_HistoryStocks[] HistoryStocks { get; set; }
            public string OtherInfos { get; set; }

            public class CP_Address
            {
                public string Label { get; set; }
                public string Address { get; set; }
                public string Phone { get; set; }
                public string Fax { get; set; }
                public string Email { get; set; }
                public string Website { get; set; }
                public string NPWP { get; set; }
                public string Sector { get; set; }
                public string SubSector { get; set; }
            }
            /// <summary>
            /// Subsidiary row where a non-empty Text marks a heading. Code and Percent both branch
            /// on Text, so they agree on which rows are headings. A data row with Label unset and
            /// Ownership 0 gives Code null and Percent "0.00%" under a culture that uses a dot
            /// decimal separator.
            /// </summary>
            public class CP_Subsidiary
            {
                public string Text { get; set; }
                public string Label { get; set; }
                public double Ownership { get; set; }
                /// <summary>
                /// A row with Text is a heading, and the heading text is shown as the code; data
                /// rows show Label.
                /// </summary>
                public string Code { get { return String.IsNullOrEmpty(Text) ? Label : Text; } set { } }
                /// <summary>
                /// Ownership is a fraction, for example 0.255 is shown as "25.50%" using the N2
                /// format. Heading rows show no percent.
                /// </summary>
                public string Percent { get { return String.IsNullOrEmpty(Text) ? (Ownership * 100).ToString("N2") + "%" : ""; } set { } }
            }
            /// <summary>
            /// Generic text, label and value row used for commissioners, directors, underwriters
            /// and share registrars. It has no computed Code, so callers choose between Text and
            /// Label themselves.
            /// </summary>
            public class CP_Data
            {
                public string Text { get; set; }
                public string Label { get; set; }
                public string Value { get; set; }
            }

            /// <summary>
            /// Pairs a display Code with an integer Type; no member here gives meaning to Type
            /// values.
            /// </summary>
            public class CP_DataDisplay
            {
                public string Code { get; set; }
                public int Type { get; set; }
            }

            /// <summary>
            /// Unlike CP_Subsidiary, Code branches on Text but Percent branches on Shareholder, so
            /// the two can disagree. A row with Text "Total" and Shareholder "X" shows Code "Total"
            /// yet still shows a percent. A row with both empty gives Code equal to Shareholder,
            /// possibly null, and an empty Percent. Shares is text, while SharesPrct holds the
            /// fraction.
            /// </summary>
            public class CP_ShareHolder
            {
                public string Text { get; set; }
                public string Shareholder { get; set; }
                public string Shares { get; set; }
                public double SharesPrct { get; set; }

                /// <summary>
                /// Rows with Text act as headings; otherwise the shareholder name is shown.
                /// </summary>
                public string Code { get { return String.IsNullOrEmpty(Text) ? Shareholder : Text; } set { } }
                /// <summary>
                /// SharesPrct is a fraction, for example 0.1 is shown as "10.00%". A row with no
                /// shareholder shows an empty percent.
                /// </summary>
                public string Percent { get { return String.IsNullOrEmpty(Shareholder) ? "" : (SharesPrct * 100).ToString("N2") + "%"; } set { } }
            }

            /// <summary>
            /// Stock history row kept entirely as text, including prices, dates and share counts.
            /// Ordering by Date or summing Shares therefore needs conversion first.
            /// </summary>
            public class CP_HistoryStocks
            {
                public string Text { get; set; }
                public string Type { get; set; }
                public string IpoPrice { get; set; }
                public string Date { get; set; }
                public string Price { get; set; }
                public string Shares { get; set; }
                public string TotalShares { get; set; }

            }
        }
        #endregion
        /// <summary>
        /// Currency quote where Change and PercentageChange are stored directly next to Open and
        /// Close; nothing checks that they agree with each other.
        /// </summary>
        public class RegionalCurrency
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public double Open { get; set; }
            public double High { get; set; }
            public double Low { get; set; }
            public double Close { get; set; }
            public double Change { get; set; }
            public double PercentageChange { get; set; }
            public string Type { get; set; }
        }
        /// <summary>
        /// News item identified by a long NewsId, with Header and Content as separate strings.
        /// NewsDate reads as DateTime.MinValue if it is never set.
        /// </summary>
        public class News
        {
            public long NewsId { get; set; }
            public DateTime NewsDate { get; set; }
            public string Subject { get; set; }
            public string Header { get; set; }
            public string Content { get; set; }
        }
    }
}
