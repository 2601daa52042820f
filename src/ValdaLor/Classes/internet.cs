/*
 * Checks whether text is an IPv4 address with an optional port after one colon.
 */
using System;
using System.Windows;
using System.Windows.Forms;

//通用方法
namespace ValdaLor.Classes
{
    // IP,域名相关类
    public class Internet
    {
        #region IP,域名相关方法
        //是否是合法的ipv4地址
        //192.168.9.254
        //192.168.9.254：9001
        public static bool IsValidIP(string ipAddress)
        {
            // Null or empty input counts as valid.
            if (string.IsNullOrEmpty(ipAddress))
            {
                return true;
            }

            char[] parter = { ':' };
            string[] str = ipAddress.Split(parter);

            // More than one colon is rejected.
            if (str.Length > 2)
            {
                return false;
            }

            string ip = str[0];
            // When no port is given, "80" is used, and it always passes the port check.
            string port = "80";
            if (str.Length == 2)
            {
                port = str[1];
            }

            char[] parter2 = { '.' };

            string[] IPs = ip.Split(parter2);
            if (IPs.Length != 4)
            {
                return false;
            }

            // The regex rejects signs, spaces and empty parts that the four-part split would let
            // through.
            if (!System.Text.RegularExpressions.Regex.IsMatch(ip, @"^\d+\.\d+\.\d+\.\d+$"))
            {
                return false;
            }

            foreach (string part in IPs)
            {
                byte tPart;
                if (!byte.TryParse(part, out tPart))
                {
                    return false;
                }
            }

            ushort tPort;
            // The port must fit 0–65535, so "9001" passes and "70000" fails.
            if (!ushort.TryParse(port, out tPort))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
