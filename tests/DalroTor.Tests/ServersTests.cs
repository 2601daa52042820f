// Jobs that talk to outside servers, run through the program's own client code against the
// stand-ins in stubs/servers/ (each started here on 127.0.0.1).
extern alias dalrotor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalroTor.Backup;
using DalroTor.Products;
using Ionic.Zip;
using StandIns;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Code;
using Xunit;
using OleDbCommand = dalrotor::System.Data.OleDb.OleDbCommand;
using Settings = DalroTor.Properties.Settings;

namespace DalroTor.Tests
{
    [Collection("Database")]
    public class ServersTests
    {
        public ServersTests()
        {
            AppHarness.BehindLicenceCheck();
            ValdaLor.Classes.User.CurrentUser.ID = 1;
        }

        private static void Exec(string sql, params object[] values)
        {
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("p", value);
            cmd.ExecuteNonQuery();
            Common.AccessDatabase.Connection.Close();
        }

        private static object Scalar(string sql, params object[] values)
        {
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("p", value);
            object result = cmd.ExecuteScalar();
            Common.AccessDatabase.Connection.Close();
            return result;
        }

        /// <summary>
        /// Runs the UI until done() holds (at most a minute), closing each message box the job
        /// shows, from whatever thread, as a user pressing its default button would.
        /// </summary>
        private static void RunUntil(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddMinutes(1);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxFaForm").ToList())
                    box.BeginInvoke(new MethodInvoker(box.Close));
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void PriceUpdateTakesTheFeedsPrices()
        {
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "{\"usdt\": 8, \"coins\": [" +
                "{\"id\": \"ethereum\", \"symbol\": \"eth\", \"name\": \"Ethereum\", \"current_price\": 3125.5, \"price_change_percentage_24h\": -2.5}," +
                "{\"id\": \"bitcoin\", \"symbol\": \"btc\", \"name\": \"Bitcoin\", \"current_price\": 61000, \"price_change_percentage_24h\": 1}]}");
            Settings settings = Settings.Default;
            string[] names = { "CoinMarketsUrl", "UsdtMerchantUrl", "UsdtSearchUrl" };
            Dictionary<string, object> saved = names.ToDictionary(n => n, n => settings[n]);
            try
            {
                PriceFeed.Start(data);
                foreach (string name in names)
                    settings[name] = PriceFeed.Local((string)settings[name]);
                Exec("DELETE FROM TBL_Users");
                Exec("INSERT INTO TBL_Users (EC_ID, IsActive) VALUES (?, ?)", "ethereum", 1);
                Exec("DELETE FROM TBL_Coins WHERE Code IN (?, ?)", "ETH", "USDT");
                string insert = "INSERT INTO TBL_Coins (ID, Code, Name, Price, User, GeckoID) VALUES (?, ?, ?, ?, ?, ?)";
                // The row before them was deleted: the IDs run 2, 3.
                Exec(insert, 2, "ETH", "Ethereum", 1.0, 1, "ethereum");
                Exec(insert, 3, "USDT", "Tether", 1.0, 1, "tether");

                ProductECUpdatingForm form = new ProductECUpdatingForm(1);
                form.Show();
                RunUntil(() => form.IsDisposed || !form.Visible);

                Assert.Equal(3125.5, Convert.ToDouble(Scalar("SELECT Price FROM TBL_Coins WHERE Code = ?", "ETH")));
                Assert.Equal(-2.5, Convert.ToDouble(Scalar("SELECT TF1D FROM TBL_Coins WHERE Code = ?", "ETH")));
                // The merchant quotes have no stand-in, so the rate comes from the search page.
                Assert.Equal(1 / 8.0, Convert.ToDouble(Scalar("SELECT Price FROM TBL_Coins WHERE Code = ?", "USDT")));
                // Only the active user's coin was asked for.
                Assert.Equal(0, Convert.ToInt32(Scalar("SELECT count(ID) FROM TBL_Coins WHERE Code = ?", "BTC")));

                // A coin new to the table takes the number after the highest ID.
                Exec("UPDATE TBL_Users SET EC_ID = ?", "bitcoin");
                form = new ProductECUpdatingForm(1);
                form.Show();
                RunUntil(() => form.IsDisposed || !form.Visible);
                Assert.Equal("BTC", Scalar("SELECT Code FROM TBL_Coins WHERE ID = ?", 4));
            }
            finally
            {
                foreach (string name in names)
                    settings[name] = saved[name];
                PriceFeed.Stop();
                File.Delete(data);
            }
        }

        [Fact]
        public void SmsReachesTheGatewayWithNumberAndText()
        {
            string gateway = SmsGateway.Start();
            try
            {
                // The panel, as stored in the database: the gateway's address template and the
                // reply function the panel supplies.
                SMS.Panels.Clear();
                SMS.Panels.Add(new SMSPanel
                {
                    ID = 1, Provider = "درگاه آزمایشی", RegisterLink = gateway, LogoLink = "", Separator = ",", Type = 1,
                    SendPattern = gateway + "/send/{0}/{1}/{2}/{3}/{4}/{5}",
                    // Stored between '=' and ';' separators, the function can hold neither.
                    ResultFunction = "public class SMSPanel { }"
                });
                SMS.PanelID = 1;
                SMS.TelNumber = "3000123";
                SMS.UserName = "office";
                SMS.Password = "secret";
                SMS.Enable = true;
                SMS.SaveDB();
                SMS.Panels.Clear();
                SMS.PanelID = -1;

                // The prepared message is sent from SMSSendingForm, which reads the panel back
                // from the database when it opens.
                using (var form = new DalroTor.Tools.SMSSendingForm(new List<SMSMessage> { new SMSMessage("مشتری", "09121234567", "مانده حساب شما: ۱۲۰۰۰ ریال") }))
                {
                    form.Show();
                    form.GetType().GetMethod("btnSend_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                }

                // SendSMS itself then reports a failure: SMS.CreateFunction looks up a method named
                // like its class (SMSPanel.SMSPanel), which C# cannot compile (first commit), so
                // only what the gateway received is checked.
                Assert.Equal(new KeyValuePair<string, string>("09121234567", "مانده حساب شما: ۱۲۰۰۰ ریال"), Assert.Single(SmsGateway.Received));
            }
            finally
            {
                SmsGateway.Stop();
            }
        }

        private static DialogResult FtpBackup(string site, string user, string pass)
        {
            // Started by hand, so the job writes its log row; its message box is closed.
            using (WebBackupLoadingForm form = new WebBackupLoadingForm(site, user, pass, true))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxFaForm").ToList())
                        box.Close();
                };
                timer.Start();
                return form.ShowDialog();
            }
        }

        [Fact]
        public void WebBackupByFtpArrivesWhole()
        {
            string site = FtpReceiver.Start("backup", "secret");
            string database = Path.Combine(AppSession.ExecutableDirectory, AppSession.ServerAddress + ".mdb");
            // The database as zipped: the log row the job writes afterwards changes it.
            byte[] zipped = File.ReadAllBytes(database);
            try
            {
                Assert.Equal(DialogResult.OK, FtpBackup(site, "backup", "secret"));

                KeyValuePair<string, byte[]> file = Assert.Single(FtpReceiver.Files);
                Assert.Equal(File.ReadAllBytes(Generic.Smart.TempFolder + file.Key), file.Value);
                using (ZipFile zip = ZipFile.Read(new MemoryStream(file.Value)))
                using (MemoryStream entry = new MemoryStream())
                {
                    zip[Path.GetFileName(database)].Extract(entry);
                    Assert.Equal(zipped, entry.ToArray());
                }
                Assert.Equal("ftp://" + site + "/" + file.Key, Scalar("SELECT [Desc] FROM [Log] WHERE [Type] = 1"));
            }
            finally
            {
                FtpReceiver.Stop();
            }
        }

        [Fact]
        public void WebBackupRefusedByTheServerEndsCancelled()
        {
            string site = FtpReceiver.Start("backup", "secret");
            try
            {
                Assert.Equal(DialogResult.Cancel, FtpBackup(site, "backup", "wrong"));
                Assert.Empty(FtpReceiver.Files);
            }
            finally
            {
                FtpReceiver.Stop();
            }
        }
    }
}
