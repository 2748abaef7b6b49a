/*
 * Gives remote-trading packets a typed shape. RTData holds a sequence number, a packet type and an
 * ordered list of string fields, and each subclass reads and writes those fields at fixed
 * positions under named properties. A subclass is built in one of two ways. It can copy an RTData
 * the parser produced, stamp a fixed packet type and pad any missing fields with empty strings, or
 * it can start fresh with the right number of empty fields. All field access goes through the
 * Fields collection, which wraps the same list that AddField, Clear and the padding change, so
 * property writes land in that list. Several classes share one packet type number and differ only
 * in field layout, so the number alone does not pick the view.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Remote Trading Framing Data Standard
    /// </summary>
    public class RTData : IFramingData
    {
        /// <summary>
        /// Held as text rather than a number. ProcessStream builds it by appending one character at
        /// a time, so it must start from "" (see Clear) rather than the "0" the constructors set.
        /// </summary>
        private String _SequenceNumber;
        /// <summary>
        /// Decimal text of the packet type. It stays null after the parameterless constructor until
        /// set or cleared, and the parser fills it character by character.
        /// </summary>
        private String _PacketType;

        // member variable
        private List<String> _Fields = new List<String>();
        /// <summary>
        /// Lazily created wrapper over _Fields. A Collection&lt;T&gt; built from a list wraps that
        /// list rather than copying it, so both see the same items.
        /// </summary>
        private Collection<String> _fieldCollection;

        #region Properties
        public String SequenceNumber
        {
            get { return this._SequenceNumber; }
            set
            {
                this._SequenceNumber = value;
            }
        }

        public String PacketType
        {
            get { return this._PacketType; }
            set
            {
                this._PacketType = value;
            }
        }

        /// <summary>
        /// Gives indexed reads and writes on the field list. Assigning Fields[i] replaces the
        /// string in _Fields, and an index at or past DataLength throws
        /// ArgumentOutOfRangeException. That is why subclasses pad with AssertFieldCount before
        /// their properties are used.
        /// </summary>
        public Collection<String> Fields
        {
            get
            {
                // Created on first access only. Later Clear calls empty the same list, so this
                // wrapper stays attached and is never rebuilt.
                if (_fieldCollection == null)
                    _fieldCollection = new Collection<String>(this._Fields);

                return _fieldCollection;
            }
        }
        #endregion

        #region method

        /// <summary>
        /// Constructor Def.
        /// </summary>
        public RTData()
        {
            // PacketType is left null here. ProcessStream clears this object, which sets both
            // header values to "", before it appends parsed characters.
            this.SequenceNumber = "0";
        }

        /// <summary>
        /// Constructor with pre-filled empty fields
        /// </summary>
        /// <param name="fieldCount"></param>
        /// <param name="packetType"></param>
        public RTData(int fieldCount, EnumRemoteTradingFrame packetType)
        {

            this.SequenceNumber = "0";
            // Stores the enum's underlying integer as invariant-culture decimal text. For example,
            // a member with value 25 becomes "25", the same form the parser collects digit by
            // digit.
            this.PacketType = Convert.ToString((int)packetType, CultureInfo.InvariantCulture);

            // Pre-fills fieldCount empty strings so every fixed-index property can be assigned at
            // once. A count of zero or less adds nothing.
            for (int i = 0; i < fieldCount; i++)
            {
                this._Fields.Add("");
            }
        }

        /// <summary>
        /// Copies the header and every field string into this object's own list, so later padding
        /// or edits on the copy leave the source's list unchanged. A null source throws
        /// NullReferenceException.
        /// </summary>
        public RTData(RTData source)
        {
            this.SequenceNumber = source.SequenceNumber;
            this.PacketType = source.PacketType;

            this._Fields.Clear();
            // Reads through source.Fields, which wraps the source's own list, so the loop visits
            // exactly source.DataLength items in their original order.
            for (int i = 0; i < source.Fields.Count; i++)
            {
                this._Fields.Add(source.Fields[i]);
            }
        }

        /// <summary>
        /// Appends after the existing fields. The parser calls this once per STX-terminated field,
        /// so field order equals arrival order.
        /// </summary>
        public void AddField(String dataField)
        {
            this._Fields.Add(dataField);
        }

        /// <summary>
        /// Count of fields currently held. CreateFrame writes exactly this many fields, each
        /// followed by STX.
        /// </summary>
        public int DataLength
        {
            get { return this._Fields.Count; }
        }

        /// <summary>
        /// Resets the header values to "" rather than "0" so the parser's character appends start
        /// from nothing. The Fields wrapper stays attached to the now-empty list.
        /// </summary>
        public void Clear()
        {
            this.SequenceNumber = "";
            this.PacketType = "";
            this._Fields.Clear();
        }

        /// <summary>
        /// Pads with empty strings until there are at least count fields and never removes any.
        /// With 3 fields and count 6, diff is 3 and the list ends with 6. With 8 fields and count
        /// 6, diff is -2, the loop does not run and all 8 stay.
        /// </summary>
        protected void AssertFieldCount(int count)
        {
            int diff = count - this._Fields.Count;
            for (int i = 0; i < diff; i++)
            {
                this._Fields.Add("");
            }
        }

        #endregion
    }

    // 0 - [Client -> Server] [Event] Remote Trading Connection Status
    public class RTConnectedData : RTData
    {
        /// <summary>
        /// Keeps whatever fields the source carried, with no padding, and only overwrites the
        /// packet type with "0".
        /// </summary>
        public RTConnectedData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(0, CultureInfo.InvariantCulture);
        }
    }

    // 1 - [Client -> Server] [Event] Remote Trading Connection Status
    public class RTDisconnectedData : RTData
    {
        /// <summary>
        /// Same as RTConnectedData but stamps "1". The field count is left as received.
        /// </summary>
        public RTDisconnectedData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(1, CultureInfo.InvariantCulture);
        }
    }

    // 2 - [Server -> Client] [Event] LogOn Authentication User
    /*
     * @UserId 
     * @Password 
	 * @TerminalId 
     * @TradingChannel 
	 * @Version 
     * @AppCode 
     */
    public class RTLogOnData : RTData
    {
        /// <summary>
        /// Replaces the parsed packet type with "2" whatever arrived, then pads to six fields. That
        /// lets UserId through AppCode, indices 0 to 5, be read without an out-of-range error even
        /// from a short frame.
        /// </summary>
        public RTLogOnData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(2, CultureInfo.InvariantCulture);
            this.AssertFieldCount(6);
        }

        /// <summary>
        /// Builds an outgoing log-on with six empty fields and the packet type taken from
        /// EnumRemoteTradingFrame.LogOn. SequenceNumber starts at "0".
        /// </summary>
        public RTLogOnData()
            : base(6, EnumRemoteTradingFrame.LogOn)
        {
        }

        /// <summary>
        /// Each property maps to one fixed index in Fields. Changing an index changes the wire
        /// layout, because CreateFrame writes fields in index order.
        /// </summary>
        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Password
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String TerminalId
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }


        public String TradingChannel
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }

        public String Version
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }

        public String AppCode
        {
            get { return this.Fields[5]; }
            set { this.Fields[5] = value; }
        }
    }

    // 2 - [Client -> Server] [Event] LogOn Authentication User
    /*
     * @UserId 
     * @Reason 
	 * @DataCreatedTime 
	 * @UserPin 
	 * @isFirstLogin 
     */
    public class RTLogOnAcceptedData : RTData
    {
        /// <summary>
        /// Stamps the same "2" as RTLogOnData but pads to a five-field layout. A parsed frame with
        /// type "2" can be wrapped by either class, and each reads different meanings from the same
        /// slots.
        /// </summary>
        public RTLogOnAcceptedData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(2, CultureInfo.InvariantCulture);
            this.AssertFieldCount(5);
        }

        /// <summary>
        /// Five empty fields, with the type from EnumRemoteTradingFrame.LogOn, the same member
        /// RTLogOnData uses.
        /// </summary>
        public RTLogOnAcceptedData()
            : base(5, EnumRemoteTradingFrame.LogOn)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Reason
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String DataCreatedTime
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }


        public String UserPin
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }

        public String isFirstLogin
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }
    }

    // 3 - [Client -> Server] [Event] LogOn Authentication User Denied.
    /*
     * @UserId 
     * @Reason 
     */
    public class RTLogOnDeniedData : RTData
    {
        /// <summary>
        /// Stamps "3" and pads to two fields, so UserId and Reason are always readable after
        /// wrapping.
        /// </summary>
        public RTLogOnDeniedData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(3, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTLogOnDeniedData()
            : base(2, EnumRemoteTradingFrame.LogOnDenied)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Reason
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }

    // 120 - [Server -> Client] [Request] LogOn PIN Verification
    /*
     * @UserId, 
     * @PIN
     */
    public class RTLogOnPin : RTData
    {
        /// <summary>
        /// Stamps "120", a number it shares with RTLogOnPinAccepted, which pads to three fields
        /// instead of two.
        /// </summary>
        public RTLogOnPin(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(120, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTLogOnPin()
            : base(2, EnumRemoteTradingFrame.LogOnPin)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String PIN
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }

    // 120 - [Client -> Server] [Request] LogOn PIN Verification ACCEPTED
    /*
     * @UserId 
     * @Reason 
     * @DataCreatedTime 
     */
    public class RTLogOnPinAccepted : RTData
    {
        /// <summary>
        /// Pads to three so DataCreatedTime at index 2 exists even when the source frame held only
        /// UserId and Reason.
        /// </summary>
        public RTLogOnPinAccepted(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(120, CultureInfo.InvariantCulture);
            this.AssertFieldCount(3);
        }

        public RTLogOnPinAccepted()
            : base(3, EnumRemoteTradingFrame.LogOnPin)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Reason
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String DataCreatedTime
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }
    }


    // 121 - [Client -> Server] [Request] LogOn PIN Verification Denied / Failed
    /*
     * @UserId, 
     * @Reason
     */
    public class RTLogOnPinDenied : RTData
    {
        /// <summary>
        /// Stamps "121" and pads to two fields.
        /// </summary>
        public RTLogOnPinDenied(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(121, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTLogOnPinDenied()
            : base(2, EnumRemoteTradingFrame.LogOnPinDenied)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Reason
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }

    // 4 - [Client -> Server] [Event] Log Off Authentication
    /*
     * No alteration.
     */
    public class RTLogOffData : RTData
    {
        /// <summary>
        /// Stamps "4" and, like the connection-status classes, does not pad, so any fields that
        /// arrived are kept and passed on unchanged.
        /// </summary>
        public RTLogOffData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(4, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a frame with no fields. CreateFrame then writes the STX after the packet type
        /// followed directly by ETX.
        /// </summary>
        public RTLogOffData()
            : base(0, EnumRemoteTradingFrame.LogOff)
        {
        }
    }

    // 5 - [Server -> Client] [Request] Check if remote trading is connected
    /*
     * @ConnectStatus
     */
    public class RTCheckRTConnectedData : RTData
    {
        /// <summary>
        /// Stamps "5" and pads to one field, so ConnectStatus at index 0 exists.
        /// </summary>
        public RTCheckRTConnectedData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(5, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTCheckRTConnectedData()
            : base(1, EnumRemoteTradingFrame.IsRTConnected)
        {
        }

        public String ConnectStatus
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    // 8 - [Clinet -> Server] [Event] Withdraw order
    /*
     * @OrderId 
     * @Status  
     * @UserId 
     * @TerminalId 
     * @StockId 
     * @ClientId 
     * @BuySell 
     * @Lot 
     */
    public class RTWithdrawOrderData : RTData
    {
        /// <summary>
        /// Stamps "8" and pads to eight fields, covering OrderId at index 0 through Lot at index 7.
        /// </summary>
        public RTWithdrawOrderData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(8, CultureInfo.InvariantCulture);
            this.AssertFieldCount(8);
        }

        /// <summary>
        /// Eight empty fields ready for the order details to be assigned in any order.
        /// </summary>
        public RTWithdrawOrderData()
            : base(8, EnumRemoteTradingFrame.WithdrawOrder)
        {
        }

        public String OrderId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Status
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String UserId
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        public String TerminalId
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }

        public String StockId
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }

        public String ClientId
        {
            get { return this.Fields[5]; }
            set { this.Fields[5] = value; }
        }

        public String BuySell
        {
            get { return this.Fields[6]; }
            set { this.Fields[6] = value; }
        }

        public String Lot
        {
            get { return this.Fields[7]; }
            set { this.Fields[7] = value; }
        }
    }

    // 9 - [Client -> Server] [Event] Send Order
    /*
     * @OrderId, 
     * @Status
     * @UserId
     * @TerminalId
     */
    public class RTSendOrderData : RTData
    {
        /// <summary>
        /// Stamps "9" and pads to four fields, OrderId through TerminalId.
        /// </summary>
        public RTSendOrderData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(9, CultureInfo.InvariantCulture);
            this.AssertFieldCount(4);
        }

        public RTSendOrderData()
            : base(4, EnumRemoteTradingFrame.SendOrder)
        {
        }

        public String OrderId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Status
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String UserId
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        public String TerminalId
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }
    }

    // 24 - [Client -> Server] [Event] Basket Status
    /*
     * @BasketStatus 
     */
    public class RTBasketStatusData : RTData
    {
        /// <summary>
        /// Stamps "24" with one field. RTBasketStatusDataRequest does the same, so both views read
        /// the same slot 0 under different names.
        /// </summary>
        public RTBasketStatusData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(24, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTBasketStatusData()
            : base(1, EnumRemoteTradingFrame.BasketStatus)
        {
        }

        public String BasketStatus
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    // 24 - [Server -> Client] [Request] Basket Status
    /*
     * @MarketId 
     */
    public class RTBasketStatusDataRequest : RTData
    {
        /// <summary>
        /// Same type and field count as RTBasketStatusData. Only the property name at index 0
        /// differs.
        /// </summary>
        public RTBasketStatusDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(24, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTBasketStatusDataRequest()
            : base(1, EnumRemoteTradingFrame.BasketStatus)
        {
        }

        public String MarketId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    // 25 - [Client -> Server] [Event] Trade Limit Reguler
    /*
     * @ClientId, 
     * @TradeLimit 
     * @StockId 
     * @StockLimit 
     * @SalesLimit 
     * @OverCeiling 
     */
    public class RTTradeLimitData : RTData
    {
        /// <summary>
        /// Stamps "25" and pads to six fields. RTTradeLimitDataRequest uses the same number with
        /// four fields and a different meaning for indices 1 to 3.
        /// </summary>
        public RTTradeLimitData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(25, CultureInfo.InvariantCulture);
            this.AssertFieldCount(6);
        }

        public RTTradeLimitData()
            : base(6, EnumRemoteTradingFrame.TradeLimit)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String TradeLimit
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String StockId
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        public String StockLimit
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }


        public String SalesLimit
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }

        public String OverCeiling
        {
            get { return this.Fields[5]; }
            set { this.Fields[5] = value; }
        }
    }

    // 25 - [Client -> Server] [Request] Trade Limit Reguler
    /*
     * @ClientId,
     * @Liquidity,
     * @StockID
     * @BoardID
     */
    public class RTTradeLimitDataRequest : RTData
    {
        /// <summary>
        /// Stamps "25" and pads to four fields. Only ClientId at index 0 has the same meaning as in
        /// RTTradeLimitData.
        /// </summary>
        public RTTradeLimitDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(25, CultureInfo.InvariantCulture);
            this.AssertFieldCount(4);
        }

        public RTTradeLimitDataRequest()
            : base(4, EnumRemoteTradingFrame.TradeLimit)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String Liquidity
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }


        public String StockID
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        public String BoardID
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }
    }

    // 96 - [Client -> Server] [Event] Trade Limit Sell
    /*
     * @ClientId, 
     * @TradeLimit
     */
    public class RTTradeLimitSellData : RTData
    {
        /// <summary>
        /// Stamps "96" and pads to two fields, ClientId and TradeLimit.
        /// </summary>
        public RTTradeLimitSellData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(96, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTTradeLimitSellData()
            : base(2, EnumRemoteTradingFrame.TradeLimitSell)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String TradeLimit
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }

    // 96 - [Client -> Server] [Request] Trade Limit Sell
    /*
     * @ClientId 
     * @StockID 
     */
    public class RTTradeLimitSellDataRequest : RTData
    {
        /// <summary>
        /// Same type and field count as RTTradeLimitSellData, but index 1 is read as StockID
        /// instead of TradeLimit.
        /// </summary>
        public RTTradeLimitSellDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(96, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTTradeLimitSellDataRequest()
            : base(2, EnumRemoteTradingFrame.TradeLimitSell)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String StockID
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }

    // 26 - [Client -> Server] [Event] Stock Balance Data
    /*
     * @ClientId 
     * @StockId 
     * @StockBalance 
     * @AmmountBalance 
     */
    public class RTStockBalanceData : RTData
    {
        /// <summary>
        /// Stamps "26" and pads to four fields, ClientId through AmmountBalance.
        /// </summary>
        public RTStockBalanceData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(26, CultureInfo.InvariantCulture);
            this.AssertFieldCount(4);
        }

        public RTStockBalanceData()
            : base(4, EnumRemoteTradingFrame.StockBalance)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String StockId
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String StockBalance
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        public String AmmountBalance
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }
    }

    // 26 - [Client -> Server] [Request] Stock Balance Data
    /*
     * @ClientId, 
     * @StockId, 
     * @BoardID
     */
    public class RTStockBalanceDataRequest : RTData
    {
        /// <summary>
        /// Stamps "26" and pads to three fields. Index 2 is BoardID here but StockBalance in
        /// RTStockBalanceData.
        /// </summary>
        public RTStockBalanceDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(26, CultureInfo.InvariantCulture);
            this.AssertFieldCount(3);
        }

        public RTStockBalanceDataRequest()
            : base(3, EnumRemoteTradingFrame.StockBalance)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String StockId
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String BoardID
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

    }

    // 28 - [Client -> Server] [Request] User Limit
    /*
     * @TradeLimitUser 
     */
    public class RTUserLimitData : RTData
    {
        /// <summary>
        /// Stamps "28" and pads to one field.
        /// </summary>
        public RTUserLimitData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(28, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTUserLimitData()
            : base(1, EnumRemoteTradingFrame.UserLimit)
        {
        }

        public String TradeLimitUser
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    // 28 - [Server -> Client] [Event] User Limit
    /*
     * @UserId
     */
    public class RTUserLimitDataRequest : RTData
    {
        /// <summary>
        /// Same type and single field as RTUserLimitData. Index 0 is read as UserId instead of
        /// TradeLimitUser.
        /// </summary>
        public RTUserLimitDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(28, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTUserLimitDataRequest()
            : base(1, EnumRemoteTradingFrame.UserLimit)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    // 29 [Client -> Server] [Event] Minimum Step Price
    /*
     * @StockId 
     * @MinimumStep 
     */
    public class RTMinimumStepData : RTData
    {
        /// <summary>
        /// Stamps "29" and pads to two fields.
        /// </summary>
        public RTMinimumStepData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(29, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTMinimumStepData()
            : base(2, EnumRemoteTradingFrame.MinimumStep)
        {
        }

        /// <summary>
        /// No setter. Values come from a copied source or from writing Fields directly, and on an
        /// object from the parameterless constructor this returns "".
        /// </summary>
        public String StockId
        {
            get { return this.Fields[0]; }
        }

        public String MinimumStep
        {
            get { return this.Fields[1]; }
        }
    }

    // 29 - [Client -> Server] [Request] Minimum Step Price
    public class RTMinimumStepDataRequest : RTData
    {
        /// <summary>
        /// Stamps "29" and pads to one field, StockId.
        /// </summary>
        public RTMinimumStepDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(29, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTMinimumStepDataRequest()
            : base(1, EnumRemoteTradingFrame.MinimumStep)
        {
        }

        public String StockId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }

    // 30 [Server -> Client] [Event] LastClientId
    /*
     * @ClientId
     * @LastConfirmOrder 
     */
    public class RTLastClientIdData : RTData
    {
        /// <summary>
        /// Stamps "30" and pads to two fields, ClientId and LastConfirmOrder.
        /// </summary>
        public RTLastClientIdData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(30, CultureInfo.InvariantCulture);
            this.AssertFieldCount(2);
        }

        public RTLastClientIdData()
            : base(2, EnumRemoteTradingFrame.LastClientId)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String LastConfirmOrder
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }

    // 30 - [Client -> Server] [Request] LastClientId
    /*
     * @UserId 
     */
    public class RTLastClientIdDataRequest : RTData
    {
        /// <summary>
        /// Stamps "30" and pads to one field, UserId.
        /// </summary>
        public RTLastClientIdDataRequest(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(30, CultureInfo.InvariantCulture);
            this.AssertFieldCount(1);
        }

        public RTLastClientIdDataRequest()
            : base(1, EnumRemoteTradingFrame.LastClientId)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }
    #region KOMPONEN 31
    // 31 - [Client -> Server] [Event] All Client
    /* 
     * 
			'0 : ClientID 
			'1 : ClientName 
			'2 : ClientType 
			'3 : ClientCategory 
			'4 : Group 
			'5 : GroupId 
			'6 : Nationality 
			'7 : Afiliated 
			'8 : OfficeId 
			'9 : SalesId 
			'10 : Void 
			'11 : Suspend 
			'12 : SuspendBuy 
			'13 : SuspendSell 
			'14 : FullSubscribed 
			'15 : NoSubscribed 
			'16 : Tplus 
			'17 : CreditLimit 
			'18 : MaxCreditLimit 
			'19 : MinCreditLimit 
			'20 : CashMargin 
			'21 : StockMargin 
			'22 : MarginRatio 
			'23 : TopUpRatio 
			'24 : ForceSellRatio 
			'25 : CollateralLimit 
			'26 : ShortLimit 
			'27 : BuyComissionPercent 
			'28 : SellComissionPercent 
			'29 : NoApprove 
			'30 : AllowShortSell 
			'31 : MarginStockOnly 
			'32 : ShortSellStockOnly 
			'33 : BuyApproveMethod 
			'34 : SellApproveMethod 
			'35 : ClientIDReguler 
			'36 : RecordNumber 
			'37 : RecordCount 
			'38 : ComplianceID 
			'39 : DealerId 
			'40 : ControllerId 
			'41 : ShorcutKey 
			'42 : BuyLimit 
			'43 : SellLimit 
			'44 : AllowShortSellStockOnly, 
			'45 : RoutingCodeOther, 
			'46 : SplitStatus, 
			'47 : BankAcc, 
			'48 : Cellular, 
			'49 : CommisionOT, 
			'50 : Email, 
			'51 : Fax, 
			'52 : Phone
     */
    public class RTAllClientData : RTData
    {
        /// <summary>
        /// Stamps "31" and pads to 53 fields, indices 0 to 52 as listed above. A shorter parsed
        /// frame gets empty strings for its missing trailing values instead of failing on the later
        /// properties.
        /// </summary>
        public RTAllClientData(RTData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(31, CultureInfo.InvariantCulture);
            this.AssertFieldCount(53);
        }

        /// <summary>
        /// Fifty-three empty fields, so every property below can be set in any order before the
        /// frame is built.
        /// </summary>
        public RTAllClientData()
            : base(53, EnumRemoteTradingFrame.AllClient)
        {
        }

        public String ClientId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public String ClientName
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        public String ClientType
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        public String ClientCategory
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }

        public String Group
        {
            get { return this.Fields[4]; }
            set { this.Fields[4] = value; }
        }
        public String GroupId
        {
            get { return this.Fields[5]; }
            set { this.Fields[5] = value; }
        }
        public String Nationality
        {
            get { return this.Fields[6]; }
            set { this.Fields[6] = value; }
        }
        public String Afiliated
        {
            get { return this.Fields[7]; }
            set { this.Fields[7] = value; }
        }
        public String OfficeId
        {
            get { return this.Fields[8]; }
            set { this.Fields[8] = value; }
        }
        public String SalesId
        {
            get { return this.Fields[9]; }
            set { this.Fields[9] = value; }
        }
        public String Void
        {
            get { return this.Fields[10]; }
            set { this.Fields[10] = value; }
        }
        public String Suspend
        {
            get { return this.Fields[11]; }
            set { this.Fields[11] = value; }
        }
        public String SuspendBuy
        {
            get { return this.Fields[12]; }
            set { this.Fields[12] = value; }
        }
        public String SuspendSell
        {
            get { return this.Fields[13]; }
            set { this.Fields[13] = value; }
        }
        public String FullSubscribed
        {
            get { return this.Fields[14]; }
            set { this.Fields[14] = value; }
        }
        public String NoSubscribed
        {
            get { return this.Fields[15]; }
            set { this.Fields[15] = value; }
        }
        public String Tplus
        {
            get { return this.Fields[16]; }
            set { this.Fields[16] = value; }
        }
        public String CreditLimit
        {
            get { return this.Fields[17]; }
            set { this.Fields[17] = value; }
        }
        public String MaxCreditLimit
        {
            get { return this.Fields[18]; }
            set { this.Fields[18] = value; }
        }
        public String MinCreditLimit
        {
            get { return this.Fields[19]; }
            set { this.Fields[19] = value; }
        }
        public String CashMargin
        {
            get { return this.Fields[20]; }
            set { this.Fields[20] = value; }
        }
        public String StockMargin
        {
            get { return this.Fields[21]; }
            set { this.Fields[21] = value; }
        }
        public String MarginRatio
        {
            get { return this.Fields[22]; }
            set { this.Fields[22] = value; }
        }
        public String TopUpRatio
        {
            get { return this.Fields[23]; }
            set { this.Fields[23] = value; }
        }
        public String ForceSellRatio
        {
            get { return this.Fields[24]; }
            set { this.Fields[24] = value; }
        }
        public String CollateralLimit
        {
            get { return this.Fields[25]; }
            set { this.Fields[25] = value; }
        }
        public String ShortLimit
        {
            get { return this.Fields[26]; }
            set { this.Fields[26] = value; }
        }
        public String BuyComissionPercent
        {
            get { return this.Fields[27]; }
            set { this.Fields[27] = value; }
        }
        public String SellComissionPercent
        {
            get { return this.Fields[28]; }
            set { this.Fields[28] = value; }
        }
        public String NoApprove
        {
            get { return this.Fields[29]; }
            set { this.Fields[29] = value; }
        }
        public String AllowShortSell
        {
            get { return this.Fields[30]; }
            set { this.Fields[30] = value; }
        }
        public String MarginStockOnly
        {
            get { return this.Fields[31]; }
            set { this.Fields[31] = value; }
        }
        public String ShortSellStockOnly
        {
            get { return this.Fields[32]; }
            set { this.Fields[32] = value; }
        }
        public String BuyApproveMethod
        {
            get { return this.Fields[33]; }
            set { this.Fields[33] = value; }
        }
        public String SellApproveMethod
        {
            get { return this.Fields[34]; }
            set { this.Fields[34] = value; }
        }
        public String ClientIDReguler
        {
            get { return this.Fields[35]; }
            set { this.Fields[35] = value; }
        }
        public String RecordNumber
        {
            get { return this.Fields[36]; }
            set { this.Fields[36] = value; }
        }
        public String RecordCount
        {
            get { return this.Fields[37]; }
            set { this.Fields[37] = value; }
        }
        public String ComplianceID
        {
            get { return this.Fields[38]; }
            set { this.Fields[38] = value; }
        }
        public String DealerId
        {
            get { return this.Fields[39]; }
            set { this.Fields[39] = value; }
        }
        public String ControllerId
        {
            get { return this.Fields[40]; }
            set { this.Fields[40] = value; }
        }
        public String ShorcutKey
        {
            get { return this.Fields[41]; }
            set { this.Fields[41] = value; }
        }
        public String BuyLimit
        {
            get { return this.Fields[42]; }
            set { this.Fields[42] = value; }
        }
        public String SellLimit
        {
            get { return this.Fields[43]; }
            set { this.Fields[43] = value; }
        }
        public String AllowShortSellStockOnly
        {
            get { return this.Fields[44]; }
            set { this.Fields[44] = value; }
        }
        public String RoutingCodeOther
        {
            get { return this.Fields[45]; }
            set { this.Fields[45] = value; }
        }
        public String SplitStatus
        {
            get { return this.Fields[46]; }
            set { this.Fields[46] = value; }
        }
        public String BankAcc
        {
            get { return this.Fields[47]; }
            set { this.Fields[47] = value; }
        }
        public String Cellular
        {
            get { return this.Fields[48]; }
            set { this.Fields[48] = value; }
        }
        public String CommisionOT
        {
            get { return this.Fields[49]; }
            set { this.Fields[49] = value; }
        }
        public String Email
        {
            get { return this.Fields[50]; }
            set { this.Fields[50] = value; }
        }
        public String Fax
        {
            get { return this.Fields[51]; }
            set { this.Fields[51] = value; }
        }
        /// <summary>
        /// Index 52 is the last slot. Both constructors above ensure at least 53 fields, so this
        /// access does not go out of range.
        /// </summary>
        public String Phone
        {
            get { return this.Fields[52]; }
            set { this.Fields[52] = value; }
        }
    }

    // 31 - [Server -> Client] [Request] All Client
    /*
     * @UserId 
     */
    public class RTAllClientDataRequest : RTData
    {
        /// <summary>
        /// The only constructor. This class cannot wrap a parsed RTData, so it is always built
        /// fresh with one empty field.
        /// </summary>
        public RTAllClientDataRequest()
            : base(1, EnumRemoteTradingFrame.AllClient)
        {
        }

        public String UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

    }
    #endregion
}
