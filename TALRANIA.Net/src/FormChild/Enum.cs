/*
 * Holds numeric codes for each kind of child form, an interface for forms that take menu shortcut
 * clicks, and flag categories for forms. The form codes have gaps, so they can't be walked by
 * adding one, and casting an unlisted int yields a value with no name.
 */
using System;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Leading zeros such as 008 or 069 are plain decimal, since C# has no octal literals, so 069
    /// is sixty-nine and each value equals its digits read in base ten.
    /// </summary>
    public enum EnumS21FormType
    {
        Form000StockView = 000,
        Form001ChangePassword = 001,
        Form002ChangePIN = 002,
        Form003LogOnPIN = 003,
        Form008TransactionForm = 008,
        Form009Buy = 009,
        Form010Sell = 010,
        Form011AmmendBuy = 011,
        Form012AmmendSell = 012,
        Form013AdvertisingBuy = 013,
        Form014AdvertisingSell = 014,
        Form015NegDealInput = 015,
        Form016NegDealConfirm = 016,
        Frm017NegDealTS = 017,
        Form018SplitBuy = 018,
        Form019SplitSell = 019,
        Form020OrderSend = 020,
        Form021Withdraw = 021,
        Form023BuyArms = 023,
        Form024SellArms = 024,
        Form025SellPortfolio = 025,
        Form026Sell_OCO = 026,
        Form027OrderMatrix = 027,
        Form028AmendSpeedOrder = 028,
        Form029WithdrawSpeedOrder = 029,
        Form69WithdrawCashStock = 069,
        Form070FastBuySell = 070,
        Form101Portfolio = 101,
        Form102ClientPosition = 102,
        Form200AllOrder = 200,
        Form203RTOrder = 203,
        Form204TradeList = 204,
        Form205NegDealList= 205,
        Form299ArmsList = 299,
        Form300TradeList = 300,
        Form301VolumeByPrice = 301,
        Form302PriceByTime = 302,
        Form303PivotCalculator = 303,
        Form304GridHistory = 304,
        Form305StockWatchList = 305,
        Form306StockValuation = 306,
        Form307Top20 = 307,
        Form308StockNotation = 308,
        Form310CompanyProfiles = 310,
        Form311Top20VolRG_Stock = 311,
        Form312Top20ValRG_Stock = 312,
        Form313Top20ActRG_Stock = 313,
        Form314Top20GainerRG = 314,
        Form315Top20LoserRG = 315,
        Form316Top20PGainerRG = 316,
        Form317Top20PLoserRG = 317,
        Form318Top20VolNRG_Stock = 318,
        Form319Top20ValNRG_Stock = 319,
        Form320Top20ActNRG_Stock = 320,
        Form321Top20GainerNRG = 321,
        Form322Top20LoserNRG = 322,
        Form323Top20PGainerNRG = 323,
        Form324Top20PLoserNRG = 324,
        Form325Top20Vol_Broker = 325,
        Form326Top20Val_Broker = 326,
        Form327Top20Act_Broker = 327,
        Form328NetBuySellTop20 = 328,
        Form329DomesticForeignTransaction = 329,
        Form349TradeList = 349,
        Form350TradeListHistory = 350,
        Form351VolByPriceWeb = 351,
        Form352NetBuySell = 352,
        Form353ChartIntradayWeb = 353,
        Form354ChartHistoryWeb = 354,
        Form355OrderTrackingWeb = 355,
        Form357OrderTrackingbyMarket = 357,
        Form358NetBuySell = 358,
        Form359NetBuySellBroker = 359,
        Form365HeatMap = 365,
        Form368StockMarketSummaryHistory = 368,
        Form600OrderBook = 600,
        Form601OrderBookNew = 601,
        Form700LiveOrder = 700,
        Form704LiveTrade = 704,
        Form800BrowserWeb = 800,
        Form801JSXIndex = 801,
        Form802ForexIndex = 802,
        Form803Setting = 803,
        Form804RegionalIndex = 804,
        Form805AllBrokers = 805,
        Form806JSXIndexDetail = 806,
        Form807Announcement = 807,
        Form808AllStockView = 808,
        Form809AccountInformation = 809,
        Form811DailyNews = 811,
        Form814Info = 814,
        Form820CorporateAction = 820,
        Form821NewChart = 821,
        Form822NewIntradayChart = 822,
        Form830IncomeStatement = 830,
        Form832OrderDetail = 832,
        Form833MarketSummary = 833,
        Form834CorporateAction = 834,
        Form835OrderDetailBuy = 835,
        Form836OrderDetailSell = 836,
        Form837StockScreener = 837,
        Form887MessageOrder = 887,
        Form888ThemeSetting = 888,
        Form889UserSetting = 889,
        Form999Message = 999
    }

    /// <summary>
    /// Its method has the shape of an event handler but returns a bool to the caller.
    /// </summary>
    public interface IFormHandleShortcut
    {
        bool MenuItemClick(object sender, EventArgs e);
    }

    /// <summary>
    /// Values combine with bitwise operators. None is zero, so HasFlag(None) is true for any value.
    /// </summary>
    [Flags]
    public enum S21FormCategories
    {
        None        = 0b_0000_0000_0000_0000,
        Generic     = 0b_0000_0000_0000_0001,
        Singleton   = 0b_0000_0000_0000_0010,
        /// <summary>
        /// IsOrderType is 0b11, the union of Generic and Singleton, not a bit of its own.
        /// HasFlag(IsOrderType) is true only when both of those bits are set, and Generic |
        /// Singleton equals IsOrderType.
        /// </summary>
        IsOrderType = 0b_0000_0000_0000_0011
    }
}
