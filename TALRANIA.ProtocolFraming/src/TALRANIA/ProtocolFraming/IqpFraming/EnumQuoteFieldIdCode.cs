namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// Quote field ids sent in a subscription and carried by quote frames. The windows name the
    /// same field under several spellings; each spelling is an alias of the field's one number.
    /// The numbers 0-122 are the ones the chart window's comments give; the others follow.
    /// </summary>
    public enum EnumQuoteFieldIdCode
    {
        IndexCode = 0, Code = IndexCode, StockCode = IndexCode, Quote_StockCode = IndexCode,
        Status = 1, TradingStatus = Status, Quote_Status = Status,
        Frequency = 24, Quote_TotalFrequency = Frequency,
        TradablePrincipal = 38, Value = TradablePrincipal, VALUE = TradablePrincipal,
        TradableVolume = 39, Volume = TradableVolume, VOLUME = TradableVolume, Quote_TradableVolume = TradableVolume,
        OpenPrice = 53, Open = OpenPrice, OPEN = OpenPrice,
        // The previous day's close, which price changes are measured from.
        ClosePrice = 54, CLOSE = ClosePrice, Quote_ClosePrice = ClosePrice, PreviousClosePrice = ClosePrice, PreviousDayClosingPrice = ClosePrice, AdjClose = ClosePrice,
        HighTradePrice = 56, High = HighTradePrice, HIGH = HighTradePrice, HighPrice = HighTradePrice,
        LowTradePrice = 57, Low = LowTradePrice, LOW = LowTradePrice, LowPrice = LowTradePrice,
        TradingDatetime = 59,
        AveragePrice = 61, Average = AveragePrice, AVERAGE_PRICE = AveragePrice, VWAP = AveragePrice, Quote_AveragePrice = AveragePrice,
        BestBidVolume = 82, BidVol = BestBidVolume, BID_VOL = BestBidVolume, BBVol = BestBidVolume,
        BestBidPrice = 83, BidPrice = BestBidPrice, BID_PRICE = BestBidPrice, BB = BestBidPrice,
        Change = 98, IndexChange = Change,
        ReferencePrice = 100, ReferenceIndex = ReferencePrice,
        ForeignBuy = 101,
        LastTradedPrice1_6 = 102,
        VolTradePrice1_6 = 103,
        ForeignBuy1_6 = 104,
        ForeignSell1_6 = 105,
        TradeVolument2 = 106,
        BestOfferVolume = 110, OfferVol = BestOfferVolume, OFFER_VOL = BestOfferVolume, BOVol = BestOfferVolume,
        BestOfferPrice = 116, OfferPrice = BestOfferPrice, OFFER_PRICE = BestOfferPrice, BO = BestOfferPrice, ASK = BestOfferPrice,
        ForeignSell = 117,
        TotalBidOrderQueue = 121,
        TotalOfferOrderQueue = 122,
        LastPrice = 123, LAST = LastPrice, LastDone = LastPrice, Quote_LastTradedPrice = LastPrice,
        StockName = 124, Quote_StockName = StockName,
        ChangedPreviousClosingPricePerecentage = 125, IndexChangePercentage = ChangedPreviousClosingPricePerecentage,
        LastVol = 126,
        LOT = 127,
        BID_LOT = 128,
        OFFER_LOT = 129,
        AOP = 130,
        AOB = 131,
        ForeignBuyVolume = 132,
        ForeignSellVolume = 133,
        TradeableShare = 134,
        Board = 135,
        // Indicative equilibrium price and volume as "IEP-IEV".
        IndicativePrice = 136,
        MarketBoardID1 = 137,
        MarketBoardID2 = 138,
        MarketBoardID3 = 139,
        Bid_1 = 140,
        Bid_2 = 141,
        Bid_3 = 142,
        Offer_1 = 143,
        Offer_2 = 144,
        Quote_ArrivalSequence = 145,
        LastDoneBestBidPercentFirstTransaction = 146,
    }
}
