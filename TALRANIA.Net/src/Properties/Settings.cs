// Application settings of the program (server choice, web base address, layout file names).
// ServerPos: "1" live, "2" DRC, "3" dev, "4" the host in ServerCustom (port 7788).
// WebServer: base address of the web services (e.g. http://127.0.0.1:8080/); empty keeps the code's own hosts.
namespace TALRANIA.Net.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// The instance is created once, when the class is first used. Synchronized wraps it so
        /// reads and writes of its values from several threads are serialized, and every caller
        /// shares it through Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Every call returns the same shared instance. A value set here is seen by all other
        /// readers at once, before any Save.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Mono's settings provider saves a setting still at its default as an empty value, which then
        // overrides the default; setting each value to itself first makes the save keep every value.
        public override void Save()
        {
            // The indexer returns the stored value or, if none is stored, the attribute default.
            // After this loop each property holds an explicit value, for example ServerPos "1" on
            // a first run.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties)
                this[property.Name] = this[property.Name];
            // This call must come after the loop so the provider receives the re-assigned values.
            // User-scoped values go to the per-user configuration rather than the application's
            // own config file.
            base.Save();
        }

        /// <summary>
        /// The value is stored per user. It stays the string "1" until something else is saved, so
        /// callers compare against strings such as "2" and not the number 2.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string ServerPos
        {
            // The indexer key must match the property name exactly. A mismatched key throws
            // SettingsPropertyNotFoundException instead of returning null.
            get { return ((string)(this["ServerPos"])); }
            // Assigning changes only the in-memory value. It reaches disk on the next Save, which
            // goes through the override above.
            set { this["ServerPos"] = value; }
        }

        /// <summary>
        /// This is empty by default, and nothing in this class checks the format of the host
        /// written here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServerCustom
        {
            get { return ((string)(this["ServerCustom"])); }
            set { this["ServerCustom"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WebServer
        {
            // The address comes back exactly as it was saved. No scheme or trailing-slash check
            // happens here, so callers joining paths must allow for both forms.
            get { return ((string)(this["WebServer"])); }
            set { this["WebServer"] = value; }
        }

        /// <summary>
        /// The settings system converts the default text "False" to a bool, so the getter's cast to
        /// bool holds even before anything is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseSSL
        {
            get { return ((bool)(this["UseSSL"])); }
            set { this["UseSSL"] = value; }
        }

        /// <summary>
        /// This is handled the same way as UseSSL. The two flags are independent, and nothing here
        /// stops both from being true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseUdp
        {
            get { return ((bool)(this["UseUdp"])); }
            set { this["UseUdp"] = value; }
        }

        /// <summary>
        /// The default text "1" becomes the int 1. The setter accepts any int, including zero or
        /// negatives, because no range is checked in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ConnectionCount
        {
            // Unboxing with (int) works only because the stored type is int. Changing the property
            // type also needs this cast changed.
            get { return ((int)(this["ConnectionCount"])); }
            set { this["ConnectionCount"] = value; }
        }

        /// <summary>
        /// This starts at 1 like ConnectionCount. A value set during a run is kept for the next run
        /// only if Save is called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int LastWorkspace
        {
            get { return ((int)(this["LastWorkspace"])); }
            set { this["LastWorkspace"] = value; }
        }

        /// <summary>
        /// From here on the string settings hold layout file names. Each default is a bare file
        /// name with no folder, so where it resolves depends on how the caller combines it with a
        /// directory.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllOrder.gxl")]
        public string AllOrder_FileSetting
        {
            get { return ((string)(this["AllOrder_FileSetting"])); }
            set { this["AllOrder_FileSetting"] = value; }
        }

        /// <summary>
        /// For most of these settings the default file name is the property name without the
        /// _FileSetting suffix. The exceptions appear further down.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LiveOrder.gxl")]
        public string LiveOrder_FileSetting
        {
            get { return ((string)(this["LiveOrder_FileSetting"])); }
            set { this["LiveOrder_FileSetting"] = value; }
        }

        /// <summary>
        /// This setting is independent of LiveOrder. Saving either one leaves the other's file name
        /// unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LiveTrade.gxl")]
        public string LiveTrade_FileSetting
        {
            get { return ((string)(this["LiveTrade_FileSetting"])); }
            set { this["LiveTrade_FileSetting"] = value; }
        }

        /// <summary>
        /// The key repeats the full property name, including NetBuySellIntraday, letter for letter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetBuySellIntraday.gxl")]
        public string NetBuySellIntraday_FileSetting
        {
            get { return ((string)(this["NetBuySellIntraday_FileSetting"])); }
            set { this["NetBuySellIntraday_FileSetting"] = value; }
        }

        /// <summary>
        /// OrderBook, OrderBookQuote and OrderBookQuoteNew are three separate keys with three
        /// separate default files.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderBook.gxl")]
        public string OrderBook_FileSetting
        {
            get { return ((string)(this["OrderBook_FileSetting"])); }
            set { this["OrderBook_FileSetting"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderBookQuote.gxl")]
        public string OrderBookQuote_FileSetting
        {
            get { return ((string)(this["OrderBookQuote_FileSetting"])); }
            set { this["OrderBookQuote_FileSetting"] = value; }
        }

        /// <summary>
        /// The New variant has its own key, so switching between the quote layouts means reading a
        /// different property, not changing a value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderBookQuoteNew.gxl")]
        public string OrderBookQuoteNew_FileSetting
        {
            get { return ((string)(this["OrderBookQuoteNew_FileSetting"])); }
            set { this["OrderBookQuoteNew_FileSetting"] = value; }
        }

        /// <summary>
        /// This follows the same string pattern as the order book settings above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderFormQuote.gxl")]
        public string OrderFormQuote_FileSetting
        {
            get { return ((string)(this["OrderFormQuote_FileSetting"])); }
            set { this["OrderFormQuote_FileSetting"] = value; }
        }

        /// <summary>
        /// The B and S variants keep the spelling of their file names. The property name and the
        /// key string must stay identical, so renaming one without the other makes the lookup
        /// throw.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderListAmmendB.gxl")]
        public string OrderListAmmendB_FileSetting
        {
            get { return ((string)(this["OrderListAmmendB_FileSetting"])); }
            set { this["OrderListAmmendB_FileSetting"] = value; }
        }

        /// <summary>
        /// This is the S counterpart of the setting above and is saved separately.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderListAmmendS.gxl")]
        public string OrderListAmmendS_FileSetting
        {
            get { return ((string)(this["OrderListAmmendS_FileSetting"])); }
            set { this["OrderListAmmendS_FileSetting"] = value; }
        }

        /// <summary>
        /// The default follows the OrderList naming of the two settings above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderListWithdraw.gxl")]
        public string OrderListWithdraw_FileSetting
        {
            get { return ((string)(this["OrderListWithdraw_FileSetting"])); }
            set { this["OrderListWithdraw_FileSetting"] = value; }
        }

        /// <summary>
        /// This reads and saves in the same way as the other order layout settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderSend.gxl")]
        public string OrderSend_FileSetting
        {
            get { return ((string)(this["OrderSend_FileSetting"])); }
            set { this["OrderSend_FileSetting"] = value; }
        }

        /// <summary>
        /// The RT_ prefix, underscore included, is part of both the property name and the key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RT_NegDeal.gxl")]
        public string RT_NegDeal_FileSetting
        {
            get { return ((string)(this["RT_NegDeal_FileSetting"])); }
            set { this["RT_NegDeal_FileSetting"] = value; }
        }

        /// <summary>
        /// This is a separate key from OrderSend and from the plain order list settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RT_Order.gxl")]
        public string RT_Order_FileSetting
        {
            get { return ((string)(this["RT_Order_FileSetting"])); }
            set { this["RT_Order_FileSetting"] = value; }
        }

        /// <summary>
        /// This completes the three RT_ settings, each with its own file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RT_Trade.gxl")]
        public string RT_Trade_FileSetting
        {
            get { return ((string)(this["RT_Trade_FileSetting"])); }
            set { this["RT_Trade_FileSetting"] = value; }
        }

        /// <summary>
        /// This follows the same pattern as NetBuySellIntraday, with a separate file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TradeListIntraday.gxl")]
        public string TradeListIntraday_FileSetting
        {
            get { return ((string)(this["TradeListIntraday_FileSetting"])); }
            set { this["TradeListIntraday_FileSetting"] = value; }
        }

        /// <summary>
        /// The client settings from here to ClientStockOrder each default to a file of the same
        /// base name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientPosition.gxl")]
        public string ClientPosition_FileSetting
        {
            get { return ((string)(this["ClientPosition_FileSetting"])); }
            set { this["ClientPosition_FileSetting"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientStock.gxl")]
        public string ClientStock_FileSetting
        {
            get { return ((string)(this["ClientStock_FileSetting"])); }
            set { this["ClientStock_FileSetting"] = value; }
        }

        /// <summary>
        /// ClientStockOrder is a distinct key from ClientStock, even though one name begins with
        /// the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientStockOrder.gxl")]
        public string ClientStockOrder_FileSetting
        {
            get { return ((string)(this["ClientStockOrder_FileSetting"])); }
            set { this["ClientStockOrder_FileSetting"] = value; }
        }

        /// <summary>
        /// This reads and saves like the other layout file settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderPortfolio.gxl")]
        public string OrderPortfolio_FileSetting
        {
            get { return ((string)(this["OrderPortfolio_FileSetting"])); }
            set { this["OrderPortfolio_FileSetting"] = value; }
        }

        /// <summary>
        /// This is independent of ClientPosition and ClientStock.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StockPosition.gxl")]
        public string StockPosition_FileSetting
        {
            get { return ((string)(this["StockPosition_FileSetting"])); }
            set { this["StockPosition_FileSetting"] = value; }
        }

        /// <summary>
        /// This follows the same pattern, with no suffix differences.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StockView.gxl")]
        public string StockView_FileSetting
        {
            get { return ((string)(this["StockView_FileSetting"])); }
            set { this["StockView_FileSetting"] = value; }
        }

        /// <summary>
        /// This Top20 file is separate from the Form-numbered Top20 files further down.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20.gxl")]
        public string Top20_FileSetting
        {
            get { return ((string)(this["Top20_FileSetting"])); }
            set { this["Top20_FileSetting"] = value; }
        }

        /// <summary>
        /// This is the AllStock setting and has its own file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllStock.gxl")]
        public string AllStock_FileSetting
        {
            get { return ((string)(this["AllStock_FileSetting"])); }
            set { this["AllStock_FileSetting"] = value; }
        }

        /// <summary>
        /// This reads and saves like every other string setting here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Forex.gxl")]
        public string Forex_FileSetting
        {
            get { return ((string)(this["Forex_FileSetting"])); }
            set { this["Forex_FileSetting"] = value; }
        }

        /// <summary>
        /// The property and key say TotalVolumeByPrice, but the default file is TotVolByPrice.gxl.
        /// Searching for the file name will not find this property by its name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TotVolByPrice.gxl")]
        public string TotalVolumeByPrice_FileSetting
        {
            get { return ((string)(this["TotalVolumeByPrice_FileSetting"])); }
            set { this["TotalVolumeByPrice_FileSetting"] = value; }
        }

        /// <summary>
        /// The property name is singular, AllBroker, while the default file name is plural,
        /// AllBrokers.gxl.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllBrokers.gxl")]
        public string AllBroker_FileSetting
        {
            get { return ((string)(this["AllBroker_FileSetting"])); }
            set { this["AllBroker_FileSetting"] = value; }
        }

        /// <summary>
        /// The property is Index, but the default file is IndexView.gxl.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IndexView.gxl")]
        public string Index_FileSetting
        {
            get { return ((string)(this["Index_FileSetting"])); }
            set { this["Index_FileSetting"] = value; }
        }

        /// <summary>
        /// The property is IndexDetail, but the default file name carries an extra JSX prefix.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JSXIndexDetail.gxl")]
        public string IndexDetail_FileSetting
        {
            get { return ((string)(this["IndexDetail_FileSetting"])); }
            set { this["IndexDetail_FileSetting"] = value; }
        }

        /// <summary>
        /// The property is Regional, but the default file is RegionalIndex.gxl.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RegionalIndex.gxl")]
        public string Regional_FileSetting
        {
            get { return ((string)(this["Regional_FileSetting"])); }
            set { this["Regional_FileSetting"] = value; }
        }

        /// <summary>
        /// From here the properties drop the _FileSetting suffix and take a Form number prefix.
        /// They still hold .gxl file names and are read and saved the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20VolRG_Stock.gxl")]
        public string Form311Top20VolRG_Stock
        {
            get { return ((string)(this["Form311Top20VolRG_Stock"])); }
            set { this["Form311Top20VolRG_Stock"] = value; }
        }

        /// <summary>
        /// Each Form number has its own key, so these settings never share a stored value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ValRG_Stock.gxl")]
        public string Form312Top20ValRG_Stock
        {
            get { return ((string)(this["Form312Top20ValRG_Stock"])); }
            set { this["Form312Top20ValRG_Stock"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ActRG_Stock.gxl")]
        public string Form313Top20ActRG_Stock
        {
            get { return ((string)(this["Form313Top20ActRG_Stock"])); }
            set { this["Form313Top20ActRG_Stock"] = value; }
        }

        /// <summary>
        /// Gainer and Loser defaults are separate files from the Vol, Val and Act ones above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20GainerRG.gxl")]
        public string Form314Top20GainerRG
        {
            get { return ((string)(this["Form314Top20GainerRG"])); }
            set { this["Form314Top20GainerRG"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20LoserRG.gxl")]
        public string Form315Top20LoserRG
        {
            get { return ((string)(this["Form315Top20LoserRG"])); }
            set { this["Form315Top20LoserRG"] = value; }
        }

        /// <summary>
        /// The P-prefixed gainer and loser settings are further keys, apart from the plain Gainer
        /// and Loser ones.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PGainerRG.gxl")]
        public string Form316Top20PGainerRG
        {
            get { return ((string)(this["Form316Top20PGainerRG"])); }
            set { this["Form316Top20PGainerRG"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PLoserRG.gxl")]
        public string Form317Top20PLoserRG
        {
            get { return ((string)(this["Form317Top20PLoserRG"])); }
            set { this["Form317Top20PLoserRG"] = value; }
        }

        /// <summary>
        /// Form318 to Form324 follow Form311 to Form317 in the same order: Vol, Val, Act, Gainer,
        /// Loser, PGainer, PLoser. Their defaults differ only by NRG in place of RG.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20VolNRG_Stock.gxl")]
        public string Form318Top20VolNRG_Stock
        {
            get { return ((string)(this["Form318Top20VolNRG_Stock"])); }
            set { this["Form318Top20VolNRG_Stock"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ValNRG_Stock.gxl")]
        public string Form319Top20ValNRG_Stock
        {
            get { return ((string)(this["Form319Top20ValNRG_Stock"])); }
            set { this["Form319Top20ValNRG_Stock"] = value; }
        }

        /// <summary>
        /// This is the NRG counterpart of Form313 and is saved under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ActNRG_Stock.gxl")]
        public string Form320Top20ActNRG_Stock
        {
            get { return ((string)(this["Form320Top20ActNRG_Stock"])); }
            set { this["Form320Top20ActNRG_Stock"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20GainerNRG.gxl")]
        public string Form321Top20GainerNRG
        {
            get { return ((string)(this["Form321Top20GainerNRG"])); }
            set { this["Form321Top20GainerNRG"] = value; }
        }

        /// <summary>
        /// This is the NRG counterpart of Form315.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20LoserNRG.gxl")]
        public string Form322Top20LoserNRG
        {
            get { return ((string)(this["Form322Top20LoserNRG"])); }
            set { this["Form322Top20LoserNRG"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PGainerNRG.gxl")]
        public string Form323Top20PGainerNRG
        {
            get { return ((string)(this["Form323Top20PGainerNRG"])); }
            set { this["Form323Top20PGainerNRG"] = value; }
        }

        /// <summary>
        /// This is the NRG counterpart of Form317 and ends the NRG group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PLoserNRG.gxl")]
        public string Form324Top20PLoserNRG
        {
            get { return ((string)(this["Form324Top20PLoserNRG"])); }
            set { this["Form324Top20PLoserNRG"] = value; }
        }

        /// <summary>
        /// The _Broker settings cover only Vol, Val and Act, with no gainer or loser entries.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20Vol_Broker.gxl")]
        public string Form325Top20Vol_Broker
        {
            get { return ((string)(this["Form325Top20Vol_Broker"])); }
            set { this["Form325Top20Vol_Broker"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20Val_Broker.gxl")]
        public string Form326Top20Val_Broker
        {
            get { return ((string)(this["Form326Top20Val_Broker"])); }
            set { this["Form326Top20Val_Broker"] = value; }
        }

        /// <summary>
        /// A layout setting added after this one needs the same two attributes and a key matching
        /// its property name to be loaded and saved like the rest.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20Act_Broker.gxl")]
        public string Form327Top20Act_Broker
        {
            get { return ((string)(this["Form327Top20Act_Broker"])); }
            set { this["Form327Top20Act_Broker"] = value; }
        }
    }
}
