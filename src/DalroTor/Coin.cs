/*
 * Fetches cryptocurrency market data and a USDT price from URLs held in application settings, and
 * maps the JSON onto Coin objects with Newtonsoft.Json. Market lookups send ids in comma-joined
 * batches of 100. The USDT price first tries a trimmed mean of values scraped from a merchant
 * page's embedded list. If that gives nothing positive, it reads the number after a marker on a
 * search page. Both price paths swallow exceptions, so callers get 0 rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Resources;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Web;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using System.Diagnostics.Tracing;
using System.Data.Common;
using EasyDateTime = ValdaLor.EasyDateTime;
using ValdaLor.Code;
using ValdaLor.EasyExcel;
using ValdaLor.EasyMaskedTextBox;
using ValdaLor.MdiTabStrip;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace DalroTor
{
    /// <summary>
    /// Only the attributed properties get an explicit JSON name; the others are filled only when a
    /// response field matches the property name.
    /// </summary>
    public class Coin
    {
        [JsonProperty("symbol")] public string Code { get; set; }
        [JsonProperty("name")] public string Name { get; set; }

        public string Active { get; set; }
        public long Rank { get; set; }
        [JsonProperty("current_price")] public double? Price { get; set; }
        public DateTime LastUpdate { get; set; }
        public double MarketCap { get; set; }
        public double MarketCapDominance { get; set; }
        public double MaxSupply { get; set; }
        public double CirculatingSupply { get; set; }
        public double PriceATH { get; set; }
        public DateTime DateATH { get; set; }
        public TimeFrame TF1h { get; set; }
        /// <summary>
        /// The 24-hour change is a plain nullable percentage, unlike the TimeFrame-typed periods.
        /// </summary>
        [JsonProperty("price_change_percentage_24h")] public double? TF1d { get; set; }
        public TimeFrame TF1w { get; set; }
        public TimeFrame TF1m { get; set; }
        public TimeFrame TF1y { get; set; }
        public string WebsiteUrl { get; set; }
        public string WhitepaperUrl { get; set; }
        public string BlockExplorerUrl { get; set; }
        [JsonProperty("id")] public string GeckoID { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Coin> GetCoins(List<string> ids)
        {
            string url = Properties.Settings.Default.CoinMarketsUrl;
            string strid = "";
            string ret = "";
            List<Coin> retlst = new List<Coin>();

            // With 250 ids, requests go out at i = 99, 199 and 249, carrying 100, 100 and 50 ids.
            // An empty list sends nothing and returns an empty list.
            int page = 100;
            for (int i = 0; i < ids.Count; i++)
            {
                // Every id is prefixed with a comma, so Substring(1) drops the leading one before
                // the request.
                strid = strid + "," + ids[i].Trim();
                if (((i + 1) % page == 0) || (i == (ids.Count - 1)))
                {
                    // A one-second pause comes before every batch, so n ids take at least
                    // ceil(n/100) seconds.
                    System.Threading.Thread.Sleep(1000);
                    ret = Utils.GetUrlData(url + strid.Substring(1));
                    retlst.AddRange(JsonConvert.DeserializeObject<List<Coin>>(ret));

                    strid = ret = "";
                }
            }

            return retlst;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Coin> GetCurrencies()
        {
            string url = Properties.Settings.Default.CoinListUrl;
            string ret = Utils.GetUrlData(url);
            return JsonConvert.DeserializeObject<List<Coin>>(ret);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Coin> GetCurrencies(List<string> ids)
        {
            string url = Properties.Settings.Default.CoinMarketsUrl;
            string strid = "";
            string ret = "";
            List<Coin> retlst = new List<Coin>();

            int page = 100;
            for (int i = 0; i < ids.Count; i++)
            {
                strid = strid + "," + ids[i].Trim();
                if (((i + 1) % page == 0) || (i == (ids.Count - 1)))
                {
                    System.Threading.Thread.Sleep(1000);
                    ret = Utils.GetUrlData(url + strid.Substring(1));
                    retlst.AddRange(JsonConvert.DeserializeObject<List<Coin>>(ret));

                    strid = ret = "";
                }
            }

            return retlst;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetUsdtPrice()
        {
            double ret = 0;

            try
            {
                ret = GetUsdtPriceByReadAgent();
            }
            catch { }
                
            // A positive merchant value wins; zero or a swallowed exception falls through to the
            // search page.
            if (ret > 0) return ret;

            try
            {
                ret = GetUsdtPriceByReadBaiduHtml(Properties.Settings.Default.UsdtSearchUrl, "人民币");
            }
            catch { }

            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetBaiduHtmlValue(string html, string start)
        {
            // Takes the 30 characters after the first occurrence of start, so the page needs at
            // least that many after the marker or Substring throws.
            string value = html.Substring(html.IndexOf(start) + start.Length, 30);
            int spc = value.IndexOf(" ");
            int idhao = value.IndexOf("、");
            string val = "";
            // Cuts around the first space and the first "、". With no space, it keeps the text
            // before "、"; with no "、", the text after the space; otherwise the text before "、" or
            // between the two. For example, " 7.25、x..." gives "7.25".
            if ((spc < 0) && (idhao > 0))
            {
                val = value.Substring(0, idhao);
            }
            else if (idhao < 0)
            {
                val = value.Substring(spc + 1);
            }
            else if (idhao < spc)
            {
                val = value.Substring(0, idhao);
            }
            else
            {
                val = value.Substring(spc + 1, idhao - spc - 1);
            }

            // Strips commas, full-width colons and "、", then converts the digits to Latin so
            // double.TryParse can read them.
            val = val.ToLower().Replace(",", "").Replace("：", "").Replace("、", "").Trim();
            val = PersianDateUtilities.DateFormatter.ToLatinDigits(val);
            return val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetUsdtPriceByReadBaiduHtml(string url, string start)
        {
            string GetNM = ValdaLor.Code.Utils.GetUrlData(url);
            string tnm = GetBaiduHtmlValue(GetNM, start);

            double ret = 0;
            double.TryParse(tnm, out ret);
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetUsdtPriceByReadAgent()
        {
            string html = ValdaLor.Code.Utils.GetUrlData(Properties.Settings.Default.UsdtMerchantUrl);
            // The list is embedded as an escaped JSON string, so it is cut out by text search
            // between the "dataList" and "totalCount" markers.
            string jsonArr = html.Substring(html.IndexOf("\"dataList\":\"["));
            jsonArr = jsonArr.Substring(0, jsonArr.IndexOf("]\",\"totalCount\""));
            jsonArr = jsonArr.Substring(jsonArr.IndexOf("[{\\"));
            string[] sp1 = new string[] { "}," };
            string[] sp2 = new string[] { ",\\" };
            // Splitting on "}," gives one piece per entry; the loop skips the first piece and the
            // last two.
            string[] vals = jsonArr.Split(sp1, StringSplitOptions.RemoveEmptyEntries);
            List<double> vs = new List<double>();
            double dtmp = 0;
            for (int i = 1; i < vals.Length - 2; i++)
            {
                dtmp = 0;
                string[] arr = vals[i].Split(sp2, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                     // The third field of an entry should hold tradeCnt. Entries that throw or
                     // fail to parse are skipped, and only positive values are kept.
                     string tval = GetBaiduHtmlValue(arr[2], "tradeCnt\\\":").Trim();
                    if (double.TryParse(tval, out dtmp))
                    {
                        if (dtmp > 0) vs.Add(dtmp);
                    }
                }catch { }
            }

            vs.Sort();
            double dret = 0;
            int cnt = 0;
            // Averages the sorted values from index floor(0.2n) up to floor(0.8n), exclusive. For
            // n = 10 that is indices 2–7; for n = 1 the range is empty and the method returns 0.
            for(int i = (int)(vs.Count * 0.2); i < (int)(vs.Count * .8); i ++)
            {
                cnt ++;
                dret += vs[i];
            }
            if (cnt == 0) return 0;
            
            // Divides the trimmed mean by 10 before returning.
            double rd = dret / cnt / 10;
            return rd;
        }
    }
}
