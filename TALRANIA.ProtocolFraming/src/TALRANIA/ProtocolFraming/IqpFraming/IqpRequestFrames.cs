/*
 * Builds and reads the four client-to-server IQP request frames, each a typed view over the text
 * fields of IqpData. A new frame starts with its field count preset to "" and its packet type set.
 * The IqpData constructor is the one IqpFrameFactory calls on a parsed record; it pads missing
 * fields to the count the frame needs. Subscription lists are kept in private lists and written
 * back into the two fields after each change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    // 1 - [Client -> Server] Quote subscription
    /*
     * @StockCodes  codes separated by ';'
     * @FieldIds    EnumQuoteFieldIdCode numbers separated by ';', in the order subscribed
     */
    public class SubscribtionFrameData : IqpData
    {
        /// <summary>
        /// These lists are what the frame holds; Update rebuilds Fields[0] and Fields[1] from them,
        /// so direct edits to Fields are not read back and are overwritten by the next change.
        /// </summary>
        private List<string> _stocks = new List<string>();
        private List<EnumQuoteFieldIdCode> _fieldIds = new List<EnumQuoteFieldIdCode>();

        public SubscribtionFrameData()
            : base(2, EnumIqpFrame.Subscription)
        {
        }

        public SubscribtionFrameData(IqpData source)
            : base(source)
        {
            // Padding comes before the splits, so a record with no fields gives empty lists
            // instead of an index error.
            this.AssertFieldCount(2);
            // Empty entries are dropped, so "A;;B" gives the two codes A and B.
            foreach (string code in this.Fields[0].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                this._stocks.Add(code);
            // A non-numeric id makes int.Parse throw, and the frame is not built.
            foreach (string id in this.Fields[1].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                this._fieldIds.Add((EnumQuoteFieldIdCode)int.Parse(id, CultureInfo.InvariantCulture));
        }

        public void Clear()
        {
            this._stocks.Clear();
            this._fieldIds.Clear();
            this.Update();
        }

        /// <summary>
        /// Duplicates are kept; subscribing one code twice lists it twice.
        /// </summary>
        public void SubscribeStock(string stockCode)
        {
            this._stocks.Add(stockCode);
            this.Update();
        }

        public void SubscribeField(EnumQuoteFieldIdCode fieldId)
        {
            this._fieldIds.Add(fieldId);
            this.Update();
        }

        public string[] StockCodes
        {
            get { return this._stocks.ToArray(); }
        }

        public EnumQuoteFieldIdCode[] FieldIds
        {
            get { return this._fieldIds.ToArray(); }
        }

        /// <summary>
        /// Stocks A and B with field ids 3 and 7 give the fields "A;B" and "3;7"; with no entries
        /// both fields become "".
        /// </summary>
        private void Update()
        {
            this.Fields[0] = string.Join(";", this._stocks);
            this.Fields[1] = string.Join(";", this._fieldIds.ConvertAll(f => ((int)f).ToString(CultureInfo.InvariantCulture)));
        }
    }

    // 2 - [Client -> Server] Best quote order book of one stock
    /*
     * @StockCode
     */
    public class RequestBestQuoteOrderBookFrameData : IqpData
    {
        public RequestBestQuoteOrderBookFrameData()
            : base(1, EnumIqpFrame.RequestBestQuoteOrderBook)
        {
        }

        public RequestBestQuoteOrderBookFrameData(IqpData source)
            : base(source)
        {
            this.AssertFieldCount(1);
        }

        public string StockCode
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    /// <summary>
    /// What an interest frame turns on or off.
    /// </summary>
    public enum EnumInterestKind
    {
        Quote = 0,
        LiveTrade = 1,
        LiveOrder = 2,
        Top20 = 3,
    }

    // 3 - [Client -> Server] Interest on or off
    /*
     * @Kind   EnumInterestKind number
     * @Key    stock code (Quote), EnumTop20Type number (Top20), "" otherwise; "" with On "0" on
     *         Quote drops every quote interest
     * @On     "1" interested, "0" not
     */
    public class InterestFrameData : IqpData
    {
        public InterestFrameData()
            : base(3, EnumIqpFrame.Interest)
        {
        }

        public InterestFrameData(IqpData source)
            : base(source)
        {
            this.AssertFieldCount(3);
        }

        /// <summary>
        /// Going through the properties means a null key is stored as "".
        /// </summary>
        public InterestFrameData(EnumInterestKind kind, string key, bool on)
            : this()
        {
            this.Kind = kind;
            this.Key = key;
            this.On = on;
        }

        public EnumInterestKind Kind
        {
            // A new frame's Kind field is "" until set, and parsing "" throws, so set Kind before
            // reading it.
            get { return (EnumInterestKind)int.Parse(this.Fields[0], CultureInfo.InvariantCulture); }
            set { this.Fields[0] = ((int)value).ToString(CultureInfo.InvariantCulture); }
        }

        public string Key
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value ?? ""; }
        }

        public bool On
        {
            // Only the exact text "1" reads as true; "0", "" or any other text reads as false.
            get { return this.Fields[2] == "1"; }
            set { this.Fields[2] = value ? "1" : "0"; }
        }
    }

    // 4 - [Client -> Server] Top 20 list
    /*
     * @Top20Type  EnumTop20Type number
     */
    public class RequestTop20FrameData : IqpData
    {
        public RequestTop20FrameData()
            : base(1, EnumIqpFrame.RequestTop20)
        {
        }

        public RequestTop20FrameData(IqpData source)
            : base(source)
        {
            this.AssertFieldCount(1);
        }

        public EnumTop20Type Top20Type
        {
            // As with Kind, reading this before it is set parses "" and throws.
            get { return (EnumTop20Type)int.Parse(this.Fields[0], CultureInfo.InvariantCulture); }
            set { this.Fields[0] = ((int)value).ToString(CultureInfo.InvariantCulture); }
        }
    }
}
