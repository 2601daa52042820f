extern alias dalrotor;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;
using OleDbCommand = dalrotor::System.Data.OleDb.OleDbCommand;

namespace DalroTor.Tests
{
    /// <summary>
    /// The jobs of the transfer list, the person and user-log reports and the group payment, each
    /// through the form's own handlers on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class FormsBTests : IDisposable
    {
        public FormsBTests()
        {
            AppHarness.BehindLicenceCheck();
        }

        public void Dispose()
        {
            AccessDatabase.connection.Close();
            Directory.Delete(AppHarness.Folder, true);
        }

        private static void Execute(string sql, params object[] values)
        {
            Utils.OpenConnection();
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
        }

        private static T Get<T>(object form, string field)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                if (info != null)
                    return (T)info.GetValue(form);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Runs a form's handler (sender null) or a method without parameters.
        /// </summary>
        private static void Call(object form, string method)
        {
            Type type = form.GetType();
            MethodInfo info;
            while ((info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) == null)
                type = type.BaseType;
            info.Invoke(form, info.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        private static string Report(Form form)
        {
            form.Show();
            Application.DoEvents();
            Call(form, "ShowReport");
            return Get<dalrotor::System.Windows.Forms.WebBrowser>(form, "reportBrowser").DocumentText;
        }

        [Fact]
        public void TransferListShowsTheTransfersOfItsDatesWithPersonAndCoinNames()
        {
            Execute("INSERT INTO Person (ID, FactorNamn1, PName, Status) VALUES (1, 11, 'حسن', TRUE)");
            Execute("INSERT INTO Product (ID, FactorNamn, PName, Status) VALUES (1, 21, 'طلا', TRUE), (2, 22, 'نقره', TRUE)");
            // TransferECAddForm cannot save: its Load reads setting.ECValue, which its own SELECT
            // leaves out (TransferECAddForm.cs:194). So the rows are written with the values its
            // INSERT writes.
            string insert = "INSERT INTO Transfer (ID, tType, CoinName, tDate, tDesc, FromBankCPI, ToBankCPI, CoinMagh, ECMagh, FromBankCPIValue, FromBankCPIMagh, ToBankCPIValue, ToBankCPIMagh, Tuser) VALUES (?, 0, 11, ?, ?, 21, 22, 3000, 4500, 0, 1500, 0, 0, 1)";
            Execute(insert, 1, DateTime.Today, "امروز");
            Execute(insert, 2, DateTime.Today.AddDays(-30), "قدیمی");
            using (var form = new Factor.TransferECListForm())
            {
                form.Show();
                Application.DoEvents();
                ListView list = Get<ListView>(form, "listView");
                ListViewItem item = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal(new[] { "1", "حسن", "طلا", "نقره", "امروز" }, new[] { 0, 2, 3, 4, 7 }.Select(i => item.SubItems[i].Text));

                // A wider range brings the older row in when the list reloads.
                Get<ValdaLor.ToolStripEasyDateTime>(form, "fromDatePicker").Value = DateTime.Today.AddDays(-60);
                Call(form, "LoadData");
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void PersonReportHoldsThePersonsOfTheChosenGroup()
        {
            Execute("INSERT INTO [Group] (Id, Name) VALUES (1, 'مشتریان'), (2, 'همکاران')");
            Execute("INSERT INTO Person (ID, PName, Mobile, IDBG, Status) VALUES (1, 'علی رضایی', '09120000001', 1, TRUE), (2, 'مریم احمدی', '09120000002', 2, FALSE)");
            using (var form = new Report.PersonReportForm())
            {
                string all = Report(form);
                Assert.Contains("علی رضایی", all);
                Assert.Contains("مریم احمدی", all);
                Assert.Contains("غیرفعال", all);

                Get<ToolStripComboBox>(form, "groupComboBox").SelectedIndex = 2;
                string one = Report(form);
                Assert.Contains("مریم احمدی", one);
                Assert.DoesNotContain("علی رضایی", one);
            }
        }

        [Fact]
        public void UserLogReportShowsTheLogRows()
        {
            Log.Insert(new Log { Name = "پشتیبان گیری خودکار", Type = (int)LogTypes.Backup, Desc = "backup-copy.mdb" });
            using (var form = new Report.UserLogReportForm())
            {
                string document = Report(form);
                Assert.Contains("backup-copy.mdb", document);
                Assert.Contains("پشتیبان گیری خودکار", document);
            }
        }

        [Fact]
        public void GroupPaymentOfATickedPersonShowsInThePaymentList()
        {
            Execute("INSERT INTO [Group] (Id, Name) VALUES (1, 'کارکنان')");
            Execute("INSERT INTO Person (ID, PName, IDBG, Status) VALUES (1, 'رضا', 1, TRUE), (2, 'سارا', 1, TRUE), (3, 'بیرونی', 0, TRUE)");
            Execute("INSERT INTO Bank (BankID, BankName, BankAccount) VALUES (1, 'صندوق', '123-456')");
            using (var form = new Financial.PayECAddGroupForm())
            {
                form.Show();
                Application.DoEvents();
                Get<ComboBox>(form, "cmbGroupsPerson").SelectedIndex = 1;
                CheckedListBox persons = Get<ValdaLor.Controls.EasyListCheckedBox>(form, "lstPersons").CheckedList;
                Assert.Equal(2, persons.Items.Count);
                persons.SetItemChecked(1, true);
                Get<TextBox>(form, "txtAmount").Text = "250000";
                Get<TextBox>(form, "txtDesc").Text = "حقوق";
                Call(form, "btnOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The payment list shows the saved row; its SMS button makes one message of it.
            using (var list = new Financial.PayECListForm())
            using (var watcher = new DialogWatcher())
            {
                list.Show();
                Application.DoEvents();
                ListViewItem item = Assert.Single(Get<ListView>(list, "listView").Items.Cast<ListViewItem>());
                Assert.Equal(new[] { "1", "کارکنان", "250,000", "حقوق", "سارا", "123-456" }, new[] { 0, 1, 3, 4, 5, 6 }.Select(i => item.SubItems[i].Text));
                item.Selected = true;
                Call(list, "smsButton_Click");
                Assert.Contains("SMSSendingForm", watcher.Seen);
                Assert.Single(Get<System.Collections.Generic.List<SMSMessage>>(list, "smsMessages"));
            }
        }

        [Fact]
        public void BuySellReportListsBothDealsAndTheCoinFilterNarrowsIt()
        {
            Execute("INSERT INTO Coins (CoinsID, CoinsName, CoinsIndex, Favailable) VALUES (1, 'دلار', 1, 50000), (2, 'یورو', 2, 60000)");
            Execute("INSERT INTO Customers (CustomerID, CustomerName, Mobile) VALUES (1, 'علی', '09121111111')");
            string insert = "INSERT INTO Buy_Sell (Buy_SellID, ID, SellOrBuy, BillOfLading, CustomerID, ExchangerID, UserCreatorID, CoinID, UserEnterID, Value1, Value2, BuyOrSell1, BuyOrSell2, SellInToman, BuyInToman, FirstValue1, FirstValue2, SumValue1, SumValue2, ThDate1, ThTime1, ContractCode, SumInToman) VALUES (?, ?, ?, 0, 1, 1, 1, ?, 1, ?, ?, 'خرید', '-', 0, 0, 0, 0, ?, 0, ?, ?, ?, ?)";
            Execute(insert, 1, 1, 1, 1, DateTime.Now, "BS-A", 100.0, DateTime.Today, DateTime.Now, "نقدی", -5000000.0);
            Execute(insert, 2, 2, 2, 2, DateTime.Now, "BS-B", 200.0, DateTime.Today, DateTime.Now, "حواله", -12000000.0);
            using (var form = new Report.BuySellReportForm())
            {
                form.Show();
                Application.DoEvents();
                Call(form, "searchButton_Click");
                string both = Get<dalrotor::System.Windows.Forms.WebBrowser>(form, "reportBrowser").DocumentText;
                Assert.Contains("BS-A", both);
                Assert.Contains("BS-B", both);

                Get<ToolStripComboBox>(form, "coinComboBox").SelectedIndex = 2;
                Call(form, "searchButton_Click");
                string one = Get<dalrotor::System.Windows.Forms.WebBrowser>(form, "reportBrowser").DocumentText;
                Assert.Contains("BS-B", one);
                Assert.DoesNotContain("BS-A", one);
            }
        }

        [Fact]
        public void TellRecordSavedInTheListShowsInTheTellReportOfItsErrorType()
        {
            using (var form = new Tools.TellListForm())
            {
                form.Show();
                Application.DoEvents();
                foreach (string[] record in new[] { new[] { "12", "3", "alpha-net", "ترک", "2" }, new[] { "13", "4", "beta-net", "خط", "1" } })
                {
                    string[] fields = { "sackBox", "numberBox", "bookBox", "errorComboBox", "countBox" };
                    for (int i = 0; i < fields.Length; i++)
                        Get<Control>(form, fields[i]).Text = record[i];
                    Call(form, "saveButton_Click");
                }
                Assert.Equal(2, Get<ListView>(form, "listView").Items.Count);
                // Both new error types went to TError, the report's filter list.
                Assert.Equal(2, Get<ComboBox>(form, "errorComboBox").Items.Count);
            }
            using (var report = new Report.TellReportForm())
            {
                report.Show();
                Application.DoEvents();
                Get<ToolStripComboBox>(report, "errorName").SelectedIndex = 0;
                Call(report, "EasyClick_Click");
                string document = Get<dalrotor::System.Windows.Forms.WebBrowser>(report, "webBrowser1").DocumentText;
                Assert.Contains("alpha-net", document);
                Assert.DoesNotContain("beta-net", document);
            }
        }

        [Fact]
        public void FactorChartSumsTheSellInvoicesOfAMonth()
        {
            DateTime day = DateTime.Today;
            Execute("INSERT INTO Factor_Sell_EC_Main (ID, CreatedDate, TotalAmount) VALUES (1, ?, 1000), (2, ?, 2500), (3, ?, 700)", day, day, day.AddYears(-2));
            using (var form = new Charting.FactorECChartForm())
            {
                form.Show();
                Application.DoEvents();
                Get<ToolStripComboBox>(form, "kindComboBox").SelectedIndex = 1;
                Get<ToolStripComboBox>(form, "outputComboBox").SelectedIndex = 1;
                Call(form, "ShowReport");
                var rows = Get<System.Collections.Generic.List<string[]>>(form, "rows");
                Assert.Equal(Utils.ToNumberString(3500, true), rows.Last()[2]);
                Assert.DoesNotContain(rows, row => row[2] == Utils.ToNumberString(700, true));
            }
        }
    }
}
