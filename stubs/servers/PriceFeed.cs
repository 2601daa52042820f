// Stands in for the coin price services the program reads (Coin.cs, ProductECUpdatingForm): the
// market service's "coins/markets" and "coins/list" calls, the paged price feed (?Page=n) and the
// search page read for the USDT rate. It serves, in the JSON shapes the program deserializes, the
// prices of a data file the test writes and may rewrite between calls:
//   {"usdt": 7.25, "coins": [{"id": "bitcoin", "symbol": "btc", "name": "Bitcoin",
//                             "current_price": 50000.5, "price_change_percentage_24h": 1.5}, ...]}
// The merchant quote service has no stand-in (404), so the program takes its own fallback there.
// Start(file) returns the origin; Local(url) moves one of the program's addresses onto it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class PriceFeed
    {
        public const int PageSize = 100;

        private static HttpHost host;
        private static string dataFile;

        public static string Start(string file)
        {
            Stop();
            dataFile = file;
            host = new HttpHost(Serve);
            return host.Origin;
        }

        public static void Stop()
        {
            if (host != null)
                host.Stop();
            host = null;
        }

        /// <summary>The address with its scheme and host replaced by the stand-in's.</summary>
        public static string Local(string url)
        {
            return host.Origin + new Uri(url).PathAndQuery;
        }

        private static void Serve(HttpListenerContext context)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            List<JObject> coins = data["coins"].Children<JObject>().ToList();
            Dictionary<string, string> query = HttpHost.Query(context.Request);
            string path = context.Request.Url.AbsolutePath;
            string value;
            JArray result;
            if (path.EndsWith("/coins/markets") && query.TryGetValue("ids", out value))
            {
                HashSet<string> ids = new HashSet<string>(value.Split(','));
                result = new JArray(coins.Where(c => ids.Contains((string)c["id"])));
            }
            else if (path.EndsWith("/coins/list"))
            {
                result = new JArray(coins.Select(c => new JObject { ["id"] = c["id"], ["symbol"] = c["symbol"], ["name"] = c["name"] }));
            }
            else if (query.TryGetValue("Page", out value))
            {
                result = new JArray(coins.Skip((int.Parse(value) - 1) * PageSize).Take(PageSize));
            }
            else
            {
                if (path == "/s" && data["usdt"] != null)
                {
                    // The program reads the number between the space and the list mark in the 30
                    // characters after the currency's name.
                    string rate = ((double)data["usdt"]).ToString(CultureInfo.InvariantCulture);
                    HttpHost.Reply(context, 200, "text/html", "<html><body><p>1 USDT = 人民币 " + rate + "、" +
                        new string('.', 30) + "</p></body></html>");
                }
                else
                    HttpHost.Reply(context, 404, "text/plain", "not found");
                return;
            }
            HttpHost.Reply(context, 200, "application/json", result.ToString());
        }
    }
}
