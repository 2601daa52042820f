/*
 * Holds one period's trading volume and price-change percentage, read from "volume" and
 * "price_change_pct". Coin uses it for its hourly, weekly, monthly and yearly periods.
 */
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
    /// Both values are decimal, whereas Coin keeps its 24-hour change as a nullable double.
    /// </summary>
    public class TimeFrame
    {
        /// <summary>
        /// 成交量
        /// </summary>
        [JsonProperty("volume")] public decimal Volume { get; set; }

        /// <summary>
        /// 涨跌幅
        /// </summary>
        [JsonProperty("price_change_pct")] public decimal PriceChangePercent { get; set; }
    }
}
