/*
 * Sends text messages through one of several configurable gateway panels and keeps the settings in
 * the بانک_پیامک table of the Access database. ReadDB loads the panel definitions, the chosen
 * panel and its credentials, the send counter and the per-section templates into static fields.
 * SaveDB and UpdateSMSCount write them back. A send formats the chosen panel's SendPattern into a
 * request address, fetches the reply and passes it through C# source kept in the panel's
 * ResultFunction, which CreateFunction compiles at run time. Section sends first fill a section
 * template from the first row of a query, then go through that same send path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Reflection;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Data.OleDb;
using Common;
using SwaeoA7x5FVaEiLqbf;
using Config = SwaeoA7x5FVaEiLqbf.AppSession;
using UiHelpers;
using PersianDateUtilities;

namespace ValdaLor.Code
{
    /// <summary>
    /// All state lives in static fields, so ReadDB has to run before a send can see the stored
    /// panels. Until then Panels is empty and PanelID is -1, and every send fails at the gateway
    /// check.
    /// </summary>
    public class SMS
    {
        #region Properties
        /// <summary>
        /// Section codes start at 1, which fits ReadDB ignoring section IDs of zero or less.
        /// </summary>
        public enum SMSSections
        {
            Pay = 1,
            Receive = 2,
            Debtor = 3,
            Birthday = 4,
            MemberReg = 5,
            CoachReg = 6,
            RegDateEnd = 7,
            ClassGroup = 8,
            ClassReg = 9,
            ClassDateEnd = 10,
            ClassSessionsEnd = 11,
            Service = 12,
            ServiceDateEnd = 13,
            In = 14,
            Out = 15,
            In2 = 16,
            Out2 = 17,
            Mission = 18,
            Vacation = 19,
            Absence = 20,
            InOutReport = 21,
            Loan = 22,
            LoanPay = 23,
            Salary = 24,
            Entry = 25,
            Exit = 26,
            Order = 27,
            OrderReady = 28,
            OrderDeliver = 29,
            Queue = 30,
            QueueVisit = 31,
            QueueCancel = 32,
            QueueRem = 33,
            DischargeDate = 34,
            Charge = 35,
            Notify = 36,
            FactorBuy = 37,
            FactorSell = 38,
            FactorBack = 39,
            FactorPrv = 40,
            CheckPay = 41,
            CheckReceive = 42,
            AddCreditor = 43,
            AddDebtor = 44,
            Fund = 45,
            Harvest = 46,
            FactorReturn = 47,
            InvEntry = 48,
            InvExit = 49,
            InvTransfer = 50,
            InvInBack = 51,
            InvOutBack = 52,
            Income = 53,
            OrderEdit = 54,
            OrderCancel = 55,
            OrderDelete = 56,
            LoanUnpay = 57,
            LoanUnpayExpired = 58,
            Forming = 59,
            Wage = 60,
        }
        /// <summary>
        /// Panel definitions rebuilt by SetPanelsData; GetPanel searches this list by ID.
        /// </summary>
        public static List<SMSPanel> Panels = new List<SMSPanel>();
        /// <summary>
        /// -1 means no panel is chosen; SendSMS rejects any negative value before it looks up a
        /// panel.
        /// </summary>
        public static int PanelID = -1;
        /// <summary>
        /// These four values fill placeholders {0}, {3}, {4} and {5} of a panel's SendPattern; the
        /// recipient and the message go into {1} and {2}.
        /// </summary>
        public static string TelNumber = "";
        public static string UserName = "";
        public static string Password = "";
        public static string ApiKey = "";
        /// <summary>
        /// Global switch read from the DER column; while it is false, SendSMS returns at once.
        /// </summary>
        public static bool Enable;
        /// <summary>
        /// Running total of charged messages. It grows by the count a result function reports and
        /// is saved by UpdateSMSCount.
        /// </summary>
        public static int SMSCount;
        public static DateTime LastCountDate;
        /// <summary>
        /// Token that splits a result function's output into the message count and the reply text.
        /// </summary>
        private static string[] Colons = new string[] { "@" };
        /// <summary>
        /// Placeholder names: a template marks keyword k as #SMSKeywords[k]#, and SMSDataTypes[k]
        /// at the same index decides how the value is formatted.
        /// </summary>
        public static string[] SMSKeywords = new string[]
        {
            "نام و نام خانوادگی",
            "شماره حساب",
            "شماره همراه",
            "تاریخ تولد",
            "اصل بدهکاری",
            "بازاریاب",
            "هزینهنویس",
            "تاریخ عضویت",
            "تاریخ پایان عضویت",
            "عنوان ثبتنام",
            "عنوان طرحنام",
            "عنوان نوع",
            "شهر",
            "ساعت شروع",
            "تاریخ شروع ثبتنام",
            "ساعت شروع ثبتنام",
            "ساعت پایان ثبتنام",
            "ساعت ارزیابی",
            "تاریخ پایان ثبتنام",
            "ساعت خاتمه ثبتنام",
            "تاریخ اتمام جلسات",
            "ساعت اتمام جلسات",
            "عنوان دوره ترمی",
            "فایل تصویر",
            "تاریخ بازپرداخت",
            "ارزش بازگشت وجه",
            "قالب متن",
            "عنوان دوره ترمی",
            "شرح واریز",
            "تاریخ پایان دوره",
            "تاریخ وصول دوره",
            "ساعت پایان دوره",
            "مبلغ وصول",
            "شرح موضوع",
            "تاریخ واریز",
            "ساعت واریز",
            "کد واریز",
            "شرح رسید",
            "شرح واریز حسابهای بانکی",
            "شماره چک",
            "محل دریافت چک",
            "نام بانک",
            "شعبه بانک",
            "تاریخ سیستمی",
            "زمان سیستمی",
            "نام کامل",
            "دوره بازگشت چک",
            "مبلغ بابت",
            "خرید/فروش",
            "مشخصات کالا",
            "کالا هدیه شد",
            "شرح واریز",
            "شماره تلفن",
            "کد پستی",
            "آدرس منزل",
            "درآمد طبقهبندیهای منتسب",
            "تاریخ سفارش",
            "ساعت سفارش",
            "تاریخ تحویل",
            "ساعت تحویل",
            "بازاریاب مرجوعی",
            "توضیحات مرجوعی",
            "زمان تماس",
            "محل تماس",
            "شماره نوبت در مراجعه",
            "عنوان/نام مراجعهکننده",
            "تلفن تماس",
            "شماره نوبت",
            "شماره نوبت بعدی",
            "ساعت مراجعه بعدی",
            "ساعت پذیرش مراجعه بعدی",
            "ساعت پذیرش",
        };
        /// <summary>
        /// Formatting kind for each SMSKeywords entry, matched by index. GetSMSText casts the
        /// column value to double for Number and Money, to DateTime for Date, and to int minutes
        /// for Time.
        /// </summary>
        public static SMSDataType[] SMSDataTypes = new SMSDataType[]
        {
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.Money,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.Date,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.Time,
            SMSDataType.Date,
            SMSDataType.Time,
            SMSDataType.Time,
            SMSDataType.Time,
            SMSDataType.Time,
            SMSDataType.Date,
            SMSDataType.Time,
            SMSDataType.Date,
            SMSDataType.Time,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.Money,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.Time,
            SMSDataType.String,
            SMSDataType.Money,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Time,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Number,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.Date,
            SMSDataType.Date,
            SMSDataType.Money,
            SMSDataType.String,
            SMSDataType.Money,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Date,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.String,
            SMSDataType.Money,
            SMSDataType.Money
        };
        #endregion

        #region Methods
        #region Functions
        /// <summary>
        /// Returns the first panel with the given ID, or null when none matches.
        /// </summary>
        public static SMSPanel GetPanel(int id)
        {
            return Panels.FirstOrDefault(panel => panel.ID == id);
        }
        /// <summary>
        /// The query has no WHERE or ORDER BY, so rows are taken in the order the reader yields
        /// them: panels, global data with the enable flag, statistics, then section settings.
        /// SaveDB writes IDs 1, 2 and 5 and UpdateSMSCount writes ID 4, so the row order must
        /// follow those IDs.
        /// </summary>
        public static void ReadDB()
        {
            Utils.OpenConnection();
            string sql = "SELECT * FROM بانک_پیامک";
            OleDbCommand _cmd = new OleDbCommand(sql, AccessDatabase.connection);
            OleDbDataReader dr = _cmd.ExecuteReader();
            dr.Read();
            string panelsData = dr["DATA"].ToString();
            dr.Read();
            string globalData = dr["DATA"].ToString();
            string enableData = dr["DER"].ToString();
            dr.Read();
            string statisticData = dr["DATA"].ToString();
            dr.Read();
            string sectionData = dr["DATA"].ToString();
            // The connection closes before any parsing, so the steps below work only on the copied
            // strings.
            dr.Close();
            AccessDatabase.connection.Close();

            SetPanelsData(panelsData);
            // Enable is parsed outside any try block. A DER value other than true or false (in any
            // letter case) throws out of ReadDB, with the panels already loaded.
            Enable = bool.Parse(enableData);

            string[] dataCols = globalData.Split(Utils.SepCols, StringSplitOptions.None);
            // With fewer than five columns the earlier values stay. If PanelID fails to parse, the
            // catch also skips the four assignments after it.
            if (dataCols.Length >= 5)
            {
                try
                {
                    PanelID = int.Parse(dataCols[0]);
                    TelNumber = dataCols[1];
                    UserName = dataCols[2];
                    Password = dataCols[3];
                    ApiKey = dataCols[4];
                }
                catch { }
            }

            // Statistics row written by UpdateSMSCount; DateTime.Parse reads the current culture's
            // short date format, the same format ToShortDateString wrote.
            dataCols = statisticData.Split(Utils.SepCols, StringSplitOptions.None);
            if (dataCols.Length >= 2)
            {
                try
                {
                    SMSCount = int.Parse(dataCols[0]);
                    LastCountDate = DateTime.Parse(dataCols[1]);
                }
                catch { }
            }

            // Empty entries are dropped, so the trailing row separator that SaveDB writes after
            // the last section adds no row.
            string[] rows = sectionData.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in rows)
            {
                dataCols = item.Split(Utils.SepCols, StringSplitOptions.None);
                int id = -1;
                bool autoSend = false;
                string text = "";
                // Values assigned before a failing step keep their values. A row with ID 5 and
                // AutoSend True but no third column sets section 5 to auto-send with empty text. A
                // row whose ID fails to parse stays at -1 and is skipped.
                try
                {
                    id = int.Parse(dataCols[0]);
                    autoSend = bool.Parse(dataCols[1]);
                    text = dataCols[2];
                }
                catch { }

                if (id > 0)
                {
                    // Rows whose ID matches no configured section are ignored; sections that have
                    // no row keep their current settings.
                    SMSSection section = Array.Find(Config.SmsSections, sec => sec.ID == id);
                    if (section != null)
                    {
                        section.AutoSend = autoSend;
                        section.Text = text;
                    }
                }
            }
        }
        /// <summary>
        /// Writes panels, global data and sections to IDs 1, 2 and 5 with parameterised updates;
        /// the statistics row is left to UpdateSMSCount.
        /// </summary>
        public static void SaveDB()
        {
            string ss = Utils.SepCols[0];
            Utils.OpenConnection();

            //Write Panels
            string data = "";
            foreach (SMSPanel item in Panels)
            {
                if (data != "")
                    data += Utils.SepRows[0];
                // Columns go in the order SetPanelsData reads them back, cols[0] to cols[7], with
                // rows joined by the first row separator and none trailing. On reload,
                // SetPanelsData converts the digits in Provider and in both links, so stored
                // digits may change form.
                data += item.ID.ToString() + ss;
                data += item.Provider + ss;
                data += item.RegisterLink + ss;
                data += item.LogoLink + ss;
                data += item.Separator + ss;
                data += item.Type.ToString() + ss;
                data += item.SendPattern + ss;
                data += item.ResultFunction;
            }
            string sql = "UPDATE بانک_پیامک SET DATA=? WHERE ID=1";
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.connection);
            cmd.Parameters.AddWithValue("DATA", data);
            cmd.ExecuteNonQuery();

            //Write Global Data
            string globalData = "";
            globalData += PanelID.ToString() + ss;
            globalData += TelNumber + ss;
            globalData += UserName + ss;
            globalData += Password + ss;
            globalData += ApiKey;
            sql = "UPDATE بانک_پیامک SET DATA=?,DER=? WHERE ID=2";
            cmd = new OleDbCommand(sql, AccessDatabase.connection);
            cmd.Parameters.AddWithValue("DATA", globalData);
            cmd.Parameters.AddWithValue("DER", Enable.ToString());
            cmd.ExecuteNonQuery();

            //Write Section Settings
            string sectionData = "";
            // Each section's text is followed by a row separator, the last one included.
            foreach (SMSSection item in Config.SmsSections)
            {
                sectionData += item.ID.ToString() + ss;
                sectionData += item.AutoSend.ToString() + ss;
                sectionData += item.Text + Utils.SepRows[0];
            }
            sql = "UPDATE بانک_پیامک SET DATA=? WHERE ID=5";
            cmd = new OleDbCommand(sql, AccessDatabase.connection);
            cmd.Parameters.AddWithValue("DATA", sectionData);
            cmd.ExecuteNonQuery();

            AccessDatabase.connection.Close();
        }
        /// <summary>
        /// Writes SMSCount and LastCountDate into row 4 in the column layout ReadDB parses.
        /// CloseConnectionIfOpened receives the flag that EnsureConnectionOpen returned.
        /// </summary>
        public static void UpdateSMSCount()
        {
            bool conn = ComboAndLookupHelpers.EnsureConnectionOpen();
            string data = SMSCount.ToString() + Utils.SepCols[0] + LastCountDate.ToShortDateString();
            AccessDatabase.ExecuteNonQuery2("UPDATE بانک_پیامک SET DATA='" + data + "' WHERE ID=4;");
            ComboAndLookupHelpers.CloseConnectionIfOpened(conn);
        }
        /// <summary>
        /// Interactive form: shows the outcome text in a message box whether the send worked or
        /// not, then returns the success flag.
        /// </summary>
        public static bool SendSMS(string to, string msg)
        {
            string msgResult;
            bool id = SendSMS(to, msg, out msgResult);
            ValdaLor.Controls.MessageBoxFa.Show(msgResult, "پیامک", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            return id;
        }
        /// <summary>
        /// The guards run in order, and the first one that fails sets msgResult and returns false:
        /// sending disabled, recipient or text blank after trimming, no panel chosen, or the chosen
        /// ID missing from Panels.
        /// </summary>
        public static bool SendSMS(string to, string msg, out string msgResult)
        {
            if (!Enable)
            {
                msgResult = "ارسال پیامک در شرایط حاضر امکانپذیر نیست";
                return false;
            }

            to = to.Trim();
            msg = msg.Trim();
            if (to == "")
            {
                msgResult = "گیرنده پیامک انتخاب نشده است";
                return false;
            }
            if (msg == "")
            {
                msgResult = "متن پیامک خالی است";
                return false;
            }
            if (PanelID < 0)
            {
                msgResult = "درگاه ارسال پیامک مشخص نشده است";
                return false;
            }
            SMSPanel panel = GetPanel(PanelID);
            if (panel == null)
            {
                msgResult = "پنل مورد نظر برای انتقال پیامک یافت نشد";
                return false;
            }

            string result;
            try
            {
                // A SendPattern whose query string uses {1} and {2} receives the trimmed recipient
                // and message. Any failure, from formatting the pattern through reading the reply,
                // lands in the catch below.
                string link = string.Format(panel.SendPattern, TelNumber, to, msg, UserName, Password, ApiKey);
                WebRequest wReq = WebRequest.Create(link);
                using (WebResponse wResp = wReq.GetResponse())
                using (StreamReader sr = new StreamReader(wResp.GetResponseStream()))
                    result = sr.ReadToEnd();
            }
            catch (Exception e)
            {
                // The panel's result function gets the exception message only when the internet
                // check passes. Its output "__Error" gives a generic error plus that message, and
                // any other output becomes msgResult. Every branch here returns false.
                bool conn = Utils.IsConnectedtoInternet();
                if (conn)
                {
                    try
                    {
                        MethodInfo method = CreateFunction(panel.ResultFunction, "SMSPanel");
                        Func<string, string> resultFunc = (Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), method);
                        result = resultFunc(e.Message);
                    }
                    catch
                    {
                        msgResult = "خطا در اجرای تابع  پیامک";
                        return false;
                    }
                    if (result == "__Error")
                    {
                        msgResult = "خطا در ارتباط با سرویس پیامک" + "\r\n" + e.Message;
                        return false;
                    }
                    else
                    {
                        msgResult = result;
                        return false;
                    }
                }
                else
                {
                    msgResult = "این رایانه به اینترنت متصل نیست";
                    return false;
                }
            }

            try
            {
                // The raw reply is mapped by the same compiled function. A failed compile, a
                // missing SMSPanel type or method, or a method that is not static with a
                // string-to-string signature all throw here and end as the function-error result.
                // The source is compiled again on every send.
                MethodInfo method = CreateFunction(panel.ResultFunction, "SMSPanel");
                Func<string, string> resultFunc = (Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), method);
                result = resultFunc(result);
            }
            catch
            {
                msgResult = "خطا در اجرای تابع  پیامک";
                return false;
            }

            // Output "2@Sent" gives count 2 and text "Sent", adds 2 to SMSCount and saves it.
            // "Sent" alone, or "@Sent" (empty parts dropped), leaves the count at 0 and the text
            // whole. "1@a@b" keeps only "a", and a non-numeric first part also gives 0.
            int count = 0;
            string[] res = result.Split(Colons, StringSplitOptions.RemoveEmptyEntries);
            if (res.Length > 1)
            {
                int.TryParse(res[0], out count);
                result = res[1];
            }
            if (count > 0)
            {
                SMSCount += count;
                UpdateSMSCount();
            }
            // True means the reply passed through the result function; the provider's text itself
            // is not checked.
            msgResult = result;
            return true;
        }
        /// <summary>
        /// Manual variant: fills the section template from the query's first row and sends with a
        /// message box.
        /// </summary>
        public static bool SendSectionSMS(int sec, string query, string[] fileds)
        {
            string msgResult;
            return SendSectionSMS(sec, query, fileds, out msgResult, false);
        }
        /// <summary>
        /// Manual variant that sends the given text to the given number with no template filling.
        /// </summary>
        public static bool SendSectionSMS(int sec, string mobile, string text)
        {
            string msgResult;
            return SendSectionSMS(sec, mobile, text, out msgResult, false);
        }
        /// <summary>
        /// Runs one automatic send per ID by appending the ID to query, so a query ending in an
        /// equals sign plus 42 selects that record. The list holds each msgResult in the order of
        /// ids, and the success flags are dropped.
        /// </summary>
        public static List<string> SendGroupAutoSectionSMS(int sec, string query, List<int> ids, string[] fileds)
        {
            List<string> result = new List<string>();
            string msg = "";
            foreach (int item in ids)
            {
                SendAutoSectionSMS(sec, query + item, fileds, out msg);
                result.Add(msg);
            }
            return result;
        }
        /// <summary>
        /// Automatic variants: they never show a message box and they respect the section's
        /// AutoSend flag.
        /// </summary>
        public static bool SendAutoSectionSMS(int sec, string query, string[] fileds, out string msgResult)
        {
            return SendSectionSMS(sec, query, fileds, out msgResult, true);
        }
        public static bool SendAutoSectionSMS(int sec, string mobile, string text, out string msgResult)
        {
            return SendSectionSMS(sec, mobile, text, out msgResult, true);
        }
        /// <summary>
        /// Fills the template first; a missing section or an empty mobile number ends in a false
        /// result with a reason in msgResult.
        /// </summary>
        private static bool SendSectionSMS(int id, string query, string[] fileds, out string msgResult, bool auto)
        {
            string mobile = "";
            string text = GetSMSText(id, query, fileds, out mobile);
            return SendSectionSMS(id, mobile, text, out msgResult, auto);
        }
        private static bool SendSectionSMS(int id, string mobile, string text, out string msgResult, bool auto)
        {
            // A missing section is reported first, in a message box only for manual sends; the
            // AutoSend flag is checked only for automatic ones.
            SMSSection section = Array.Find(Config.SmsSections, sec => sec.ID == id);
            if (section == null)
            {
                msgResult = "تنظیمات بخش مربوط به ارسال خودکار گزارش با موفقیت دریافت نشد";
                if (!auto)
                    ValdaLor.Controls.MessageBoxFa.Show(msgResult, "پیامک", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            if (auto && !section.AutoSend)
            {
                msgResult = "ارسال خودکار پیامک این بخش غیرفعال شده است";
                return false;
            }
            if (auto)
                return SendSMS(mobile, text, out msgResult);
            else
            {
                // The manual path uses the message-box overload, so msgResult stays empty and the
                // text appears only in the box.
                msgResult = "";
                return SendSMS(mobile, text);
            }
        }
        /// <summary>
        /// Runs query and uses only its first row, which must hold the column read into mobile. An
        /// empty number closes the reader and returns empty text, which SendSMS then rejects as a
        /// missing recipient.
        /// </summary>
        private static string GetSMSText(int id, string query, string[] fileds, out string mobile)
        {
            SMSSection section = Array.Find(Config.SmsSections, sec => sec.ID == id);
            if (section == null)
            {
                mobile = "";
                return "";
            }

            string text = section.Text;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(query, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            dr.Read();
            mobile = dr["شماره همراه"].ToString();
            if (mobile == "")
            {
                dr.Close();
                AccessDatabase.connection.Close();
                return "";
            }
            // section.Keywords and fileds are parallel arrays: Keywords[i] is a keyword index and
            // fileds[i] names the column that supplies its value. Example: Keywords[i] = 4 is a
            // Money entry, so a double column holding 1500000 replaces "#" + SMSKeywords[4] + "#"
            // with ToNumberString(1500000, true).
            for (int i = 0; i < section.Keywords.Length; i++)
            {
                int item = section.Keywords[i];
                try
                {
                    switch (SMSDataTypes[item])
                    {
                        case SMSDataType.String:
                            text = text.Replace(@"#" + SMSKeywords[item] + "#", dr[fileds[i]].ToString());
                            break;
                        case SMSDataType.Number:
                            text = text.Replace(@"#" + SMSKeywords[item] + "#", Utils.ToNumberString((double)dr[fileds[i]], false));
                            break;
                        case SMSDataType.Money:
                            text = text.Replace(@"#" + SMSKeywords[item] + "#", Utils.ToNumberString((double)dr[fileds[i]], true));
                            break;
                        case SMSDataType.Date:
                            text = text.Replace(@"#" + SMSKeywords[item] + "#", DateFormatter.FormatDateByLanguage((DateTime)dr[fileds[i]]));
                            break;
                        case SMSDataType.Time:
                            text = text.Replace(@"#" + SMSKeywords[item] + "#", DateFormatter.FormatMinutesAsTime((int)dr[fileds[i]]));
                            break;
                    }
                }
                catch
                {
                    // The casts above are unboxing, so the stored type must match exactly. An int
                    // column under Money, a DBNull, or a fileds array shorter than Keywords
                    // throws, and the placeholder is then removed.
                    text = text.Replace(@"#" + SMSKeywords[item] + "#", "");
                }
            }
            dr.Close();
            AccessDatabase.connection.Close();
            // Digits in the finished text, those from the template included, are converted by the
            // current language setting.
            return DateFormatter.ConvertDigitsByLanguage(text);
        }
        /// <summary>
        /// Returns false and leaves Panels untouched when data has no rows. Otherwise it clears the
        /// list and rebuilds it, skipping rows with fewer than eight columns or an ID or Type that
        /// fails to parse, and returns true even if no row is added.
        /// </summary>
        public static bool SetPanelsData(string data)
        {
            string[] rows = data.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0)
                return false;

            Panels.Clear();
            foreach (string item in rows)
            {
                string[] cols = item.Split(Utils.SepCols, StringSplitOptions.None);
                if (cols.Length < 8)
                    continue;

                try
                {
                    SMSPanel panel = new SMSPanel();
                    panel.ID = int.Parse(cols[0]);
                    // Provider digits follow the language setting, while both links are forced to
                    // Latin digits.
                    panel.Provider = DateFormatter.ConvertDigitsByLanguage(cols[1]);
                    panel.RegisterLink = DateFormatter.ToLatinDigits(cols[2]);
                    panel.LogoLink = DateFormatter.ToLatinDigits(cols[3]);
                    panel.Separator = cols[4];
                    panel.Type = int.Parse(cols[5]);
                    panel.SendPattern = cols[6];
                    panel.ResultFunction = cols[7];
                    Panels.Add(panel);
                }
                catch { }
            }
            return true;
        }
        /// <summary>
        /// Compiles code with default parameters and returns the public method named by method from
        /// a top-level type called SMSPanel. If compilation fails, reading CompiledAssembly throws;
        /// if there is no such type, GetType returns null and the next line throws, so callers wrap
        /// this call in a try block.
        /// </summary>
        public static MethodInfo CreateFunction(string code, string method)
        {
            CSharpCodeProvider provider = new CSharpCodeProvider();
            CompilerResults results = provider.CompileAssemblyFromSource(new CompilerParameters(), code);
            Type ObjType = results.CompiledAssembly.GetType("SMSPanel");
            return ObjType.GetMethod(method);
        }
        #endregion
        #endregion
    }
}
