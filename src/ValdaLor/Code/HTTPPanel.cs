/*
 * Plain data holders for an SMS feature: a provider panel's settings, a named section whose
 * keyword ids are parsed from a comma-separated string, and one message to send together with its
 * outcome.
 */
using System;

namespace ValdaLor.Code
{
    public class SMSPanel
    {
        public int ID;
        public string Provider;
        public string RegisterLink;
        public string LogoLink;
        public string Separator;
        public int Type;
        public string SendPattern, ResultFunction;

        /// <summary>
        /// Most string fields start empty rather than null.
        /// </summary>
        public SMSPanel()
        {
            Provider = "";
            RegisterLink = "";
            LogoLink = "";
            SendPattern = "";
            ResultFunction = "";
        }
    }

    public class SMSSection
    {
        public int ID;
        public string Name,Text;
        public bool AutoSend;
        public int[] Keywords;

        public SMSSection(int id, string name,string keys)
        {
            Text = "";
            char[] ch = { ',' };
            ID = id;
            Name = name;
            // Empty entries are dropped, so "3,,7," yields {3, 7}; a non-numeric entry makes
            // int.Parse throw and the constructor does not finish.
            string[] str = keys.Split(ch,StringSplitOptions.RemoveEmptyEntries);
            Keywords= new int[str.Length];
            for (int i = 0; i < Keywords.Length; i++)
            {
                Keywords[i] = int.Parse(str[i]);
            }
        }
    }

    public class SMSMessage
    {
        public string Name;
        public string Mobile;
        public string Message;
        public bool Send;
        public string Result;

        /// <summary>
        /// Send and Result keep their defaults, false and null, until they are set.
        /// </summary>
        public SMSMessage(string name, string mobile,string message)
        {
            Mobile = mobile;
            Message = message;
            Name = name;
        }
    }
}
