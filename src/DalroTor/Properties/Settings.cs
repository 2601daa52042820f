namespace DalroTor.Properties
{
    /// <summary>
    /// Addresses of the outside price services the program reads. Each default is the address the
    /// code named; the program's .config (applicationSettings) can point it elsewhere, for example
    /// at a stand-in on this machine.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>
        /// These are application-scoped settings, so they are read-only at run time. The .config
        /// value wins, and the attribute's default applies only when the .config has none.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.coingecko.com/api/v3/coins/markets?vs_currency=usd&include_market_cap=true&order=market_cap_desc&ids=")]
        public string CoinMarketsUrl
        {
            // The indexer returns object. A .config value that is not a string fails at this cast.
            get { return ((string)(this["CoinMarketsUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.coingecko.com/api/v3/coins/list")]
        public string CoinListUrl
        {
            get { return ((string)(this["CoinListUrl"])); }
        }

        /// <summary>
        /// The whole query is part of the default value. Changing coin, fiat or paging means
        /// changing the setting, not code.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.ppfeed.com/api/public/merchant?coin=USDT&fiat=CNY&payMethodCode=bankCard&hideWork=true&headMerchantOnly=true&subMerchantOnly=false&levelCode=51&sortRule=totalPrice&pageNo=1&pageSize=30&isOrder=0&haveOrderInfo=1")]
        public string UsdtMerchantUrl
        {
            get { return ((string)(this["UsdtMerchantUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.baidu.com/s?ie=UTF-8&wd=USDT")]
        public string UsdtSearchUrl
        {
            get { return ((string)(this["UsdtSearchUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.pricefeed.example?Page=")]
        public string PriceFeedUrl
        {
            get { return ((string)(this["PriceFeedUrl"])); }
        }
    }
}
