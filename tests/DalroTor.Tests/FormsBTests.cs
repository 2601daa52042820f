/*
 * Integration tests that drive the application's forms against a database prepared anew for each
 * test. A fact seeds rows through Execute, opens a form, sets its private controls by field name
 * through Get, and runs its private handlers through Call or the harness. It then checks list
 * views, report HTML or the saved rows. xUnit makes a new instance per fact, so the constructor
 * and Dispose wrap each test: licence setup and user 1 before, closing the shared connection and
 * deleting the harness folder after. The "Database" collection keeps these tests from running in
 * parallel with each other, and the dalrotor alias picks OleDbCommand and WebBrowser from the
 * assembly referenced under that alias.
 */
extern alias dalrotor;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;
using OleDbCommand = dalrotor::System.Data.OleDb.OleDbCommand;

namespace DalroTor.Tests
{
    /// <summary>
    /// The jobs of the transfers, invoices, receipts, the person, user-log and buy/sell reports and
    /// the group payment, each through the form's own handlers on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class FormsBTests : IDisposable
    {
        /// <summary>
        /// Runs before every fact.
        /// </summary>
        public FormsBTests()
        {
            AppHarness.BehindLicenceCheck();
            // User 1 is the UserID and UserCreatorID that the seeded rows below carry.
            User.CurrentUser.ID = 1;
        }

        public void Dispose()
        {
            // The shared connection is closed first so the database file is not held open while
            // the folder and its contents are deleted.
            AccessDatabase.connection.Close();
            Directory.Delete(AppHarness.Folder, true);
        }

        /// <summary>
        /// Opens the shared connection, runs one statement and closes it again, so each seed leaves
        /// the connection as the forms expect to find it.
        /// </summary>
        private static void Execute(string sql, params object[] values)
        {
            Utils.OpenConnection();
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            // OLE DB binds parameters by position, so every value fills the next "?" in order and
            // the "?" name is only a placeholder.
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
        }

        /// <summary>
        /// Reads a private instance field, such as a designer control, by name.
        /// </summary>
        private static T Get<T>(object form, string field)
        {
            // GetField with NonPublic does not return private fields declared in a base class, so
            // the loop tries each type from the runtime type upward.
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                if (info != null)
                    return (T)info.GetValue(form);
            }
            // No class in the chain declares the field.
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Runs a form's handler (sender null) or a method without parameters.
        /// </summary>
        private static void Call(object form, string method)
        {
            // DeclaredOnly limits each lookup to one class, and the loop climbs to the base class
            // until a declaring one is found; a name that no class declares ends in an exception
            // once the chain runs out.
            Type type = form.GetType();
            MethodInfo info;
            while ((info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) == null)
                type = type.BaseType;
            // A method with parameters is taken to be an event handler and gets a null sender and
            // EventArgs.Empty.
            info.Invoke(form, info.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Shows the form and pumps messages so its load handlers run, then builds the report and
        /// returns the HTML in its reportBrowser.
        /// </summary>
        private static string Report(Form form)
        {
            form.Show();
            Application.DoEvents();
            Call(form, "ShowReport");
            return Get<dalrotor::System.Windows.Forms.WebBrowser>(form, "reportBrowser").DocumentText;
        }

        [Fact]
        public void TransfersSavedThroughTheAddFormAreListedAndOneIsEdited()
        {
            // Setting 102 has rate 50000; SelectedIndex 1 below picks it.
            Execute("INSERT INTO Setting (ID, Name, Active, EC, ECValue) VALUES (101, 'EC1', TRUE, 1, 1), (102, 'EC2', TRUE, 2, 50000)");
            Execute("INSERT INTO Person (ID, FactorNamn1, PName, Status) VALUES (1, 11, 'حسن', TRUE)");
            Execute("INSERT INTO Product (ID, FactorNamn, PName, Parvand, Status) VALUES (1, 21, 'طلا', '0', TRUE), (2, 22, 'نقره', 'گرم', TRUE)");
            using (var form = new Factor.TransferECListForm())
            {
                form.Show();
                Application.DoEvents();
                // Two transfers are added in turn, told apart only by their website text.
                foreach (string text in new[] { "اول", "دوم" })
                {
                    // The lambda works on the TransferECAddForm that addButton_Click opens.
                    AppHarness.InDialog<Factor.TransferECAddForm>(form, "addButton_Click", add =>
                    {
                        // The second rate (ECValue 50000): the source coin's unit "0" takes its
                        // amount, the target coin's its rate 1.
                        Get<ComboBox>(add, "FromBankCPIComboBox").SelectedIndex = 1;
                        Get<ComboBox>(add, "TargetCoinNamecomboBox").SelectedIndex = 1;
                        Get<TextBox>(add, "ECPriceTextBox").Text = "1500";
                        Get<TextBox>(add, "webSiteTextBox").Text = text;
                        // The SMS sent after a new transfer runs its message text as SQL: it throws once the row is in.
                        Record.Exception(() => AppHarness.Invoke(add, "button1_Click"));
                        Assert.Equal(DialogResult.OK, add.DialogResult);
                    });
                }
                ListView list = Get<ListView>(form, "listView");
                // The list shows the newest transfer first, and the amount is price × rate: 1,500
                // × 50,000 = 75,000,000.
                Assert.Equal(new[] { "2|حسن|طلا|نقره|75,000,000|1,500|دوم", "1|حسن|طلا|نقره|75,000,000|1,500|اول" },
                    list.Items.Cast<ListViewItem>().Select(item => string.Join("|", new[] { 0, 2, 3, 4, 5, 6, 7 }.Select(i => item.SubItems[i].Text))));

                // Index 1 is the older transfer, ID 1.
                list.Items[1].Selected = true;
                AppHarness.InDialog<Factor.TransferECAddForm>(form, "editButton_Click", edit =>
                {
                    // The edit form loads every saved value back, including the rate 50000 and the
                    // target rate 1.
                    Assert.Equal(new[] { "حسن", "طلا", "نقره", "1500", "50000", "1", "اول" },
                        new[] { "FactorNameComboBox", "SourceCoinNamecomboBox", "TargetCoinNamecomboBox", "ECPriceTextBox", "ECMaghTextBox", "ListPricecoinMaghTextBox", "webSiteTextBox" }.Select(name => Get<Control>(edit, name).Text));
                    Get<TextBox>(edit, "ECPriceTextBox").Text = "2000";
                    AppHarness.Invoke(edit, "button1_Click");
                });
                // Only the edited row changes, and its amount follows the new price: 2,000 ×
                // 50,000 = 100,000,000.
                Assert.Equal("1|100,000,000|2,000|اول", string.Join("|", new[] { 0, 5, 6, 7 }.Select(i => list.Items[1].SubItems[i].Text)));
                Assert.Equal("75,000,000", list.Items[0].SubItems[5].Text);
            }
        }

        [Fact]
        public void ABuyInvoiceSavedThroughItsFormIsWrittenToBuyEC()
        {
            Execute("INSERT INTO Customer (CustomerGuid, Name, Family, LegalType) VALUES (7, 'صرافی', 'نور', 1)");
            Execute("INSERT INTO Erson (Erson, LegalType, Name) VALUES (5, 1, 'رضا احمدی')");
            Execute("INSERT INTO [Transaction] (Store, CustomerGuid, Name, Name2) VALUES (3, 3, 'دلار', 'واحد')");
            using (var watcher = new DialogWatcher())
            using (var form = new Factor.BuyECAddForm(0, ""))
            {
                form.Show();
                Application.DoEvents();
                // Each combo holds a single seeded row, so index 0 picks it.
                Get<ComboBox>(form, "cmbPerson").SelectedIndex = 0;
                Get<ComboBox>(form, "cmbCustomer").SelectedIndex = 0;
                Get<ComboBox>(form, "cmbStore").SelectedIndex = 0;
                Get<TextBox>(form, "txtAmount").Text = "100";
                // A price that is only a decimal point is refused by the form, not thrown.
                Get<TextBox>(form, "txtPrice").Text = ".";
                // The refused save leaves DialogResult at None, so the form stays open.
                AppHarness.Invoke(form, "btnOK_Click");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Get<TextBox>(form, "txtPrice").Text = "4";
                // Changing the price recomputes the total as amount × price: 100 × 4 = 400.
                Assert.Equal(400, double.Parse(Get<TextBox>(form, "txtTotal").Text));
                Get<ComboBox>(form, "cmbSecondCustomer").SelectedIndex = 0;
                Get<TextBox>(form, "txtSecondAmount").Text = "30";
                // The automatic SMS after the save runs its Persian text as its query: it throws once the row is in.
                Record.Exception(() => AppHarness.Invoke(form, "btnOK_Click"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The saved row carries person 5, store 3, customer 7, amount 100, price 4 and second
            // amount 30.
            Assert.Equal("1|5|3|7|100.0|4.0|7|30.0", AccessDatabase.ExecuteScalarQuery("SELECT AccessID || '|' || Erson || '|' || Store || '|' || CustomerGuid || '|' || Weight || '|' || Cash || '|' || TransactionGuid || '|' || Count1 FROM BuyEC"));
            // Opened again, the invoice shows the second customer's amount it was saved with.
            using (var form = new Factor.BuyECAddForm(1, ""))
            {
                form.Show();
                Application.DoEvents();
                // The amount is shown in the form's number format.
                Assert.Equal(Utils.ToNumberStringList(30, true), Get<TextBox>(form, "txtSecondAmount").Text);
            }
        }

        [Fact]
        public void SellsSavedThroughTheSellFormShowInTheSellListWhoseEditChangesOne()
        {
            Execute("INSERT INTO Person (ID, PersonID, Title) VALUES (1, 5, 'علی'), (2, 6, 'رضا')");
            Execute("INSERT INTO Product (ID, ProductID, Model, Capacity) VALUES (1, 7, 'سکه', 'تمام')");
            // With no bank yet the form still loads whole: no bank chosen, the first person chosen.
            using (var form = new Factor.SellECAddForm(0, "", "", 0, 0, ""))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(-1, Get<ComboBox>(form, "bankComboBox").SelectedIndex);
                Assert.Equal(0, Get<ComboBox>(form, "personComboBox").SelectedIndex);
            }
            // The bank is seeded only now, for the sales made through the list below.
            Execute("INSERT INTO Bank (BankID, BankName, BankAccount) VALUES (3, 'ملت', '123')");
            // The sell list is opened as a child of the main window.
            MainForm main = AppHarness.OpenMainWindow();
            var list = AppHarness.OpenChild<Factor.SellECListForm>(main, "OpenSellList");
            foreach (string[] sell in new[] { new[] { "رضا", "1000", "نقد" }, new[] { "علی", "2500", "قسطی" } })
                AppHarness.InDialog<Factor.SellECAddForm>(list, "TSB_Add_Click", add =>
                {
                    // The person is chosen by typing its name rather than by index.
                    Get<ComboBox>(add, "personComboBox").Text = sell[0];
                    Get<ComboBox>(add, "productComboBox").SelectedIndex = 0;
                    Get<TextBox>(add, "priceTextBox").Text = sell[1];
                    // An amount that is only a decimal point is refused by the form, not thrown.
                    Get<TextBox>(add, "amountTextBox").Text = ".";
                    AppHarness.Invoke(add, "okButton_Click");
                    // The refused save leaves the dialog open for the corrected amount.
                    Assert.Equal(DialogResult.None, add.DialogResult);
                    Get<TextBox>(add, "amountTextBox").Text = "2";
                    Get<TextBox>(add, "descriptionTextBox").Text = sell[2];
                    // The SMS sent after a new sale runs its invoice address as SQL: it throws once the row is in.
                    Record.Exception(() => AppHarness.Invoke(add, "okButton_Click"));
                });
            ListView rows = Get<ListView>(list, "LV_List");
            // Dates are compared in the list's own display format.
            string today = DateFormatter.FormatDateByLanguage(DateTime.Today);
            // Rows are sorted first so the check does not depend on list order; the list shows
            // each name with a trailing space.
            Assert.Equal(new[] { "1|رضا |" + today + "|نقد|1,000|1", "2|علی |" + today + "|قسطی|2,500|1" },
                rows.Items.Cast<ListViewItem>().Select(row => string.Join("|", row.SubItems[0].Text, row.SubItems[2].Text, row.SubItems[3].Text, row.SubItems[4].Text, row.SubItems[5].Text, row.SubItems[8].Text)).OrderBy(row => row));
            // Typing in the find box narrows the list to the sale whose description matches.
            Get<ToolStripTextBox>(list, "TXT_Find").Text = "قسطی";
            Assert.Equal("2", rows.Items.Cast<ListViewItem>().Single().Text);
            rows.Items[0].Selected = true;
            AppHarness.InDialog<Factor.SellECAddForm>(list, "TSB_Edit_Click", edit =>
            {
                Get<TextBox>(edit, "priceTextBox").Text = "3000";
                AppHarness.Invoke(edit, "okButton_Click");
            });
            // The table still holds two rows, so the edit changed sale 2 in place instead of
            // adding a third.
            Assert.Equal("1000.0;3000.0", AccessDatabase.ExecuteScalarQuery("SELECT group_concat(Price, ';') FROM Sell"));
            Assert.Equal("3,000", rows.Items.Cast<ListViewItem>().Single().SubItems[5].Text);
            // With the start date moved to tomorrow, a refresh leaves out both of today's sales.
            Get<ValdaLor.ToolStripEasyDateTime>(list, "DTP_StartDate").Value = DateTime.Today.AddDays(1);
            Call(list, "TSB_Refresh_Click_1");
            Assert.Empty(rows.Items);
        }

        [Fact]
        public void CopyingASellInvoiceAddsANewSellRowAndLeavesTheOriginal()
        {
            Execute("INSERT INTO Person (ID, PersonID, Title) VALUES (1, 5, 'علی')");
            Execute("INSERT INTO Product (ID, ProductID, Model, Capacity) VALUES (1, 7, 'سکه', 'تمام')");
            Execute("INSERT INTO Bank (BankID, BankName, BankAccount) VALUES (3, 'ملت', '123')");
            // DateTime.Today is bound to the one "?" placeholder, so the seeded sale falls in the
            // list's date range.
            Execute("INSERT INTO Sell (SellID, PersonID, SellDate, Price, Description, BankID, ProductID, TotalAmount, SecondProductID, EC, UserID) VALUES (1, 5, ?, 1000, 'اصل', 3, 7, 2, 0, 0, 1)", DateTime.Today);
            using (var form = new Factor.SellECListForm())
            {
                form.Show();
                Application.DoEvents();
                // The only row is selected so the copy handler has a sale to copy.
                Get<ListView>(form, "LV_List").Items[0].Selected = true;
                AppHarness.InDialog<Factor.SellECAddForm>(form, "TSB_Copy_Click", copy =>
                {
                    Get<TextBox>(copy, "descriptionTextBox").Text = "رونوشت";
                    // The SMS sent after a new sale runs its invoice address as SQL: it throws once the row is in.
                    Record.Exception(() => AppHarness.Invoke(copy, "okButton_Click"));
                });
            }
            // The copy gets the next SellID and keeps person and bank; only its description
            // differs, and the original row is unchanged.
            Assert.Equal("1|5|3|اصل;2|5|3|رونوشت", AccessDatabase.ExecuteScalarQuery("SELECT group_concat(SellID || '|' || PersonID || '|' || BankID || '|' || Description, ';') FROM Sell"));
        }

        [Fact]
        public void EditingAReceiptLoadsItsPersonAndItemAndSavesTheChange()
        {
            Execute("INSERT INTO peoples (id, full_name) VALUES (4, 'مریم'), (5, 'رضا')");
            Execute("INSERT INTO coloses (id, name, coloKind) VALUES (6, 'بهار آزادی', 0), (7, 'امامی', 0)");
            // Id 0 opens the form for a new receipt.
            using (var form = new Financial.ReceiveECAddForm(0))
            {
                form.Show();
                Application.DoEvents();
                // Index 1 picks the second person (id 5) and the second item (id 7).
                Get<ComboBox>(form, "cmb_peoples").SelectedIndex = 1;
                Get<ComboBox>(form, "cmb_coloses").SelectedIndex = 1;
                Get<TextBox>(form, "txt_count").Text = "3";
                // The SMS sent after a new receipt is queried by a hidden text: it throws once the row is in.
                Record.Exception(() => AppHarness.Invoke(form, "btn_ok_Click"));
            }
            // As ReceiveECListForm's edit button opens it (the list's own query is hidden).
            using (var form = new Financial.ReceiveECAddForm(1))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("رضا", Get<ComboBox>(form, "cmb_peoples").Text);
                // The item saved with the receipt is selected again on reload.
                Assert.Equal(1, Get<ComboBox>(form, "cmb_coloses").SelectedIndex);
                Get<TextBox>(form, "txt_description").Text = "ویرایش";
                AppHarness.Invoke(form, "btn_ok_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The edit rewrote receipt 1 in place: same person and item ids, the new description,
            // and the person's name copied into suporsher_name.
            Assert.Equal("1|5|7|ویرایش|رضا", AccessDatabase.ExecuteScalarQuery("SELECT group_concat(id || '|' || idp || '|' || idc || '|' || description || '|' || suporsher_name, ';') FROM moshtari"));
        }

        [Fact]
        public void PersonReportHoldsThePersonsOfTheChosenGroup()
        {
            Execute("INSERT INTO sys_unitdetail (A01, A02, A03) VALUES (1, 'مشتریان', 1), (2, 'همکاران', 1)");
            // The second person is inactive and belongs to group 2.
            Execute("INSERT INTO Person (ID, PName, Mobile, IDBG, Status) VALUES (1, 'علی رضایی', '09120000001', 1, TRUE), (2, 'مریم احمدی', '09120000002', 2, FALSE)");
            using (var form = new Report.PersonReportForm())
            {
                string all = Report(form);
                Assert.Contains("علی رضایی", all);
                Assert.Contains("مریم احمدی", all);
                // The unfiltered report also shows the inactive person's status word.
                Assert.Contains("غیرفعال", all);

                // Index 2 stands for group 2, so only that group's person remains.
                Get<ToolStripComboBox>(form, "groupComboBox").SelectedIndex = 2;
                string one = Report(form);
                Assert.Contains("مریم احمدی", one);
                Assert.DoesNotContain("علی رضایی", one);
            }
        }

        [Fact]
        public void UserLogReportShowsTheLogRows()
        {
            // The log row is written directly, not through a form.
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
            Execute("INSERT INTO sys_unitdetail (A01, A02, A03) VALUES (1, 'کارکنان', 1)");
            // Person 3 is in no seeded group, so the group's list holds only persons 1 and 2.
            Execute("INSERT INTO Person (ID, PName, IDBG, Status) VALUES (1, 'رضا', 1, TRUE), (2, 'سارا', 1, TRUE), (3, 'بیرونی', 0, TRUE)");
            Execute("INSERT INTO Bank (BankID, BankName, BankAccount) VALUES (1, 'صندوق', '123-456')");
            using (var form = new Financial.PayECAddGroupForm())
            {
                form.Show();
                Application.DoEvents();
                Get<ComboBox>(form, "cmbGroupsPerson").SelectedIndex = 1;
                CheckedListBox persons = Get<ValdaLor.Controls.EasyListCheckedBox>(form, "lstPersons").CheckedList;
                Assert.Equal(2, persons.Items.Count);
                // Only the second person is ticked, so a single payment row is written.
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
                // Assert.Single fails unless the list holds exactly one row, which it also
                // returns.
                ListViewItem item = Assert.Single(Get<ListView>(list, "listView").Items.Cast<ListViewItem>());
                Assert.Equal(new[] { "1", "کارکنان", "250,000", "حقوق", "سارا", "123-456" }, new[] { 0, 1, 3, 4, 5, 6 }.Select(i => item.SubItems[i].Text));
                item.Selected = true;
                // The SMS button on the selected row opens the SMS form and builds one message.
                Call(list, "smsButton_Click");
                Assert.Contains("SMSSendingForm", watcher.Seen);
                Assert.Single(Get<System.Collections.Generic.List<SMSMessage>>(list, "smsMessages"));
            }
        }

        [Fact]
        public void BuySellReportListsBothDealsAndTheCoinFilterNarrowsIt()
        {
            // Coin 1's rate is 50000 and coin 2's is 60000.
            Execute("INSERT INTO Coins (CoinsID, CoinsName, CoinsIndex, Favailable) VALUES (1, 'دلار', 1, 50000), (2, 'یورو', 2, 60000)");
            Execute("INSERT INTO Customers (CustomerID, CustomerName, Mobile) VALUES (1, 'علی', '09121111111')");
            // The placeholders bind in order to Buy_SellID, ID, SellOrBuy, CoinID, Value1, Value2,
            // SumValue1, ThDate1, ThTime1, ContractCode and SumInToman.
            string insert = "INSERT INTO Buy_Sell (Buy_SellID, ID, SellOrBuy, BillOfLading, CustomerID, ExchangerID, UserCreatorID, CoinID, UserEnterID, Value1, Value2, BuyOrSell1, BuyOrSell2, SellInToman, BuyInToman, FirstValue1, FirstValue2, SumValue1, SumValue2, ThDate1, ThTime1, ContractCode, SumInToman) VALUES (?, ?, ?, 0, 1, 1, 1, ?, 1, ?, ?, 'خرید', '-', 0, 0, 0, 0, ?, 0, ?, ?, ?, ?)";
            // So "BS-A" goes into Value2, 100 into SumValue1, and the contract code is the same
            // text for both deals.
            Execute(insert, 1, 1, 1, 1, DateTime.Now, "BS-A", 100.0, DateTime.Today, DateTime.Now, "نقدی", -5000000.0);
            // Both deals share contract code and user but not coin, so the unfiltered report gets
            // no equivalent row. BS-B's sell/buy flag (1) is not its coin (2).
            Execute(insert, 2, 2, 1, 2, DateTime.Now, "BS-B", 200.0, DateTime.Today, DateTime.Now, "نقدی", -12000000.0);
            using (var form = new Report.BuySellReportForm())
            {
                form.Show();
                Application.DoEvents();
                // With no coin chosen, the search lists every deal.
                Call(form, "searchButton_Click");
                string both = Get<dalrotor::System.Windows.Forms.WebBrowser>(form, "reportBrowser").DocumentText;
                Assert.Contains("BS-A", both);
                Assert.Contains("BS-B", both);
                Assert.DoesNotContain("واحد ارز", both);

                // Index 2 stands for coin 2, which keeps only BS-B.
                Get<ToolStripComboBox>(form, "coinComboBox").SelectedIndex = 2;
                Call(form, "searchButton_Click");
                string one = Get<dalrotor::System.Windows.Forms.WebBrowser>(form, "reportBrowser").DocumentText;
                Assert.Contains("BS-B", one);
                Assert.DoesNotContain("BS-A", one);
                // The equivalent row uses coin 2's rate: 60,000 x 200, not coin 1's 10,000,000.
                Assert.Contains("واحد ارز", one);
                // 10,000,000 would be 50,000 × 200, coin 1's rate applied to BS-B's sum.
                Assert.DoesNotContain("۱۰,۰۰۰,۰۰۰", one);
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
                    // The record's five values are typed into these controls in this order before
                    // each save.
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
                // Index 0 is the first record's error type, so only that record is reported.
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
            // Two sales are dated today and one two years back, outside the month being charted.
            Execute("INSERT INTO Sell (SellID, PersonID, SellDate, Price, TotalAmount, UserID) VALUES (1, 5, ?, 1000, 2, 1), (2, 5, ?, 2500, 3, 1), (3, 5, ?, 700, 1, 1)", day, day, day.AddYears(-2));
            using (var form = new Charting.FactorECChartForm())
            {
                form.Show();
                Application.DoEvents();
                Get<ToolStripComboBox>(form, "kindComboBox").SelectedIndex = 1;
                Get<ToolStripComboBox>(form, "outputComboBox").SelectedIndex = 1;
                Call(form, "ShowReport");
                var rows = Get<System.Collections.Generic.List<string[]>>(form, "rows");
                // The last row holds the month's sum of prices, 1,000 + 2,500 = 3,500, in the
                // app's number format.
                Assert.Equal(Utils.ToNumberString(3500, true), rows.Last()[2]);
                // The sale from two years back appears in no row of the month's chart.
                Assert.DoesNotContain(rows, row => row[2] == Utils.ToNumberString(700, true));
            }
        }
    }
}
