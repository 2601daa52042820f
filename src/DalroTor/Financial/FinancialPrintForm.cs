/*
 * Shows one financial transaction as an HTML receipt in a web browser control and lets the user
 * print it, preview it, set up the page or export it to PDF. The constructor uses the FinanceTypes
 * value to choose the column prefixes and captions, and the PrintTypes value to decide whether the
 * A4/A5 choice is offered. On load, and again whenever the paper combo or any print-option check
 * box changes, ResetBill reruns the whole pipeline. It builds parallel caption and value lists,
 * reads the row by Id over the shared OleDb connection, renders HTML through ReceiptBuilder and
 * assigns it to the browser. The print buttons and shortcut keys act only on the HTML most
 * recently rendered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;
using ReceiptPrinting2;
using SwaeoA7x5FVaEiLqbf;

namespace DalroTor.Financial
{
    using App = SwaeoA7x5FVaEiLqbf.AppSession;
    public class FinancialPrintForm : LocalForm
    {
        /// <summary>
        /// The two switches only set captions, visibility and column prefixes; nothing is read from
        /// the database here. Setting cboA.SelectedIndex does not trigger a render, because its
        /// change handler is attached only in the Load handler.
        /// </summary>
        public FinancialPrintForm(int id, PrintTypes mode, FinanceTypes type)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            Id = id;
            Type = type;
            PrintMode = mode;
            switch (PrintMode)
            {
                case PrintTypes.A4:
                    // Index 0 is A4 and index 1 is A5, matching the order of the items added to
                    // cboA in InitializeComponent.
                    cboA.SelectedIndex = 0;
                    break;
                case PrintTypes.A5:
                    cboA.SelectedIndex = 1;
                    break;
                case PrintTypes.Thermal:
                    // The thermal layout hides the paper combo, so its SelectedIndex stays at -1
                    // from then on.
                    Size = new Size(550, 500);
                    cboA.Visible = false;
                    // The PDF button is given the preview button's label, but its click and Ctrl+T
                    // still run btnPdf_Click.
                    btnPdf.Text = "پیش نمایش";
                    break;
            }
            switch (type)
            {
                case FinanceTypes.Pay:
                case FinanceTypes.PayLoan:
                    viewName = "حواله پرداختی";
                    // tablePrice and tableSerial are column-name prefixes, not table names used in
                    // the query; for Pay, for example, the amount is read from column
                    // "Transactions5_".
                    tablePrice = "Transactions5";
                    tableSerial = "Transactions5";
                    descriptionLabel = "بابت";
                    accountLabel = "پرداخت به";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ طرف حساب";
                    // chkMobile and chkPerson are read only in the block of ResetBill that adds
                    // the check rows, so they are hidden for every type that never reaches that
                    // block.
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ پرداختی";
                    break;
                case FinanceTypes.Received:
                case FinanceTypes.ReceivedLoan:
                    viewName = "حواله دریافتی";
                    tablePrice = "Transactions5";
                    tableSerial = "Transactions5";
                    descriptionLabel = "بابت";
                    accountLabel = "دریافت از";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ طرف حساب";
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ دریافتی";
                    break;
                case FinanceTypes.Cost:
                    viewName = "هزینه";
                    tablePrice = "Transactions6";
                    tableSerial = "Transactions6";
                    descriptionLabel = "شرح هزینه";
                    accountLabel = "پرداخت به";
                    chkNumber.Text = "چاپ شماره هزینه";
                    chkCT.Text = "چاپ شماره حساب";
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ هزینه";
                    break;
                case FinanceTypes.Income:
                    viewName = "در آمد";
                    tablePrice = "Transactions7";
                    tableSerial = "Transactions7";
                    descriptionLabel = "شرح درآمد";
                    accountLabel = "دریافت از";
                    chkNumber.Text = "چاپ شماره درآمد";
                    chkCT.Text = "چاپ شماره حساب";
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ در آمد";
                    break;
                case FinanceTypes.Transfer:
                    viewName = "حواله انتقال";
                    tablePrice = "Transactions2";
                    tableSerial = "Transactions2";
                    descriptionLabel = "";
                    accountLabel = "حساب";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ از حساب";
                    // The Transfer branch of ResetBill never reads chkCT, so the box is hidden.
                    chkCT.Visible = false;
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ حواله انتقال";
                    break;
                case FinanceTypes.Dealing:
                    // Dealing shares Transfer's caption but uses the Transactions3 prefix and
                    // fills rows 4 and 5 with employee data.
                    viewName = "حواله انتقال";
                    tablePrice = "Transactions3";
                    tableSerial = "Transactions3";
                    descriptionLabel = "";
                    accountLabel = "حساب";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ از حساب";
                    chkCT.Visible = false;
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ حواله انتقال";
                    break;
                case FinanceTypes.BuyCheck:
                    viewName = "حواله صدور چک";
                    tablePrice = "Transactions4";
                    tableSerial = "Transactions4";
                    descriptionLabel = "بابت";
                    accountLabel = "پرداخت به";
                    // checkDateLabel is set only for the two check types; for the others it stays
                    // null, which causes no problem because only the check block of ResetBill
                    // appends it.
                    checkDateLabel = "تاریخ چک";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ بانک";
                    Text = "چاپ صدور چک";
                    break;
                case FinanceTypes.SellCheck:
                    viewName = "حواله تحویل چک";
                    tablePrice = "Transactions4";
                    // For SellCheck the type, amount, date and check-date columns use the
                    // "Transactions4" prefix, while the number and person columns use
                    // "Transactions9".
                    tableSerial = "Transactions9";
                    descriptionLabel = "بابت";
                    accountLabel = "دریافت از";
                    checkDateLabel = "چاپ تاریخ چک";
                    // Here chkMobile controls whether the check date value is printed, so it takes
                    // that row's caption.
                    chkMobile.Text = "چاپ تاریخ چک";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ بانک";
                    Text = "چاپ تحویل چک";
                    break;
                case FinanceTypes.Harvest:
                    viewName = "حواله برداشت";
                    tablePrice = "Transactions9";
                    tableSerial = "Transactions9";
                    descriptionLabel = "بابت";
                    accountLabel = "پرداخت به";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ از حساب";
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ حواله برداشت";
                    break;
                case FinanceTypes.Fund:
                    viewName = "حواله ودیعه";
                    tablePrice = "Transactions9";
                    tableSerial = "Transactions9";
                    descriptionLabel = "بابت";
                    accountLabel = "دریافت از";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ شماره حساب";
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ حواله ودیعه";
                    break;
                case FinanceTypes.Wage:
                    viewName = "حواله حقوق";
                    tablePrice = "Transactions9";
                    tableSerial = "Transactions9";
                    descriptionLabel = "بابت";
                    accountLabel = "پرداخت به";
                    chkNumber.Text = "چاپ شماره حواله";
                    chkCT.Text = "چاپ شماره حساب";
                    chkMobile.Visible = false;
                    chkPerson.Visible = false;
                    Text = "چاپ حواله حقوق";
                    break;
            }
        }

        #region Declarations

        /// <summary>
        /// Content holds the row captions and Items holds the values at the same indexes. Every Add
        /// to one list in ResetBill is matched by an Add to the other; otherwise the captions would
        /// shift against their values.
        /// </summary>
        private List<string> Content = null;
        private List<string> Items = null;
        /// <summary>
        /// The key of the single row ResetBill reads, used in each query's WHERE clause.
        /// </summary>
        private readonly int Id;
        private readonly FinanceTypes Type;
        private PrintTypes PrintMode;
        /// <summary>
        /// Prefix for the _Type, _ (amount), _Date, _reseller and _CheckDate columns; for Cost the
        /// date column is "Transactions6_Date".
        /// </summary>
        private readonly string tablePrice;
        /// <summary>
        /// Prefix for the Number and _Person columns.
        /// </summary>
        private readonly string tableSerial;
        /// <summary>
        /// Placed after fixed words to form the number and date captions and the receipt title.
        /// </summary>
        private readonly string viewName;
        private readonly string descriptionLabel;
        private readonly string accountLabel;
        private readonly string checkDateLabel;
        #endregion

        #region reset
        /// <summary>
        /// The first render happens here. cboA is hooked at this point rather than in the
        /// constructor, so that setting its index during construction does not query the database
        /// early.
        /// </summary>
        private void WaraniForm_Load(object sender, EventArgs e)
        {
            cboA.SelectedIndexChanged += cboA_SelectedIndexChanged;
            // The shortcut keys are attached to the browser's PreviewKeyDown, so they are handled
            // while the browser holds focus.
            wbMain.PreviewKeyDown += WaraniForm_PreviewKeyDown;
            ResetBill();
        }
        private void WaraniForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape closes the form, Ctrl+P prints, Ctrl+Q previews and Ctrl+T goes to the PDF
            // handler. Any other key does nothing.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.P)
                wbMain.ShowPrintDialog();
            else if (e.Control && e.KeyCode == Keys.Q)
                wbMain.ShowPrintPreviewDialog();
            else if (e.Control && e.KeyCode == Keys.T)
                btnPdf_Click(sender, e);
        }
        /// <summary>
        /// Rebuilds the receipt from scratch each time it is called: captions first, then one
        /// database row, then values in the same order, then HTML.
        /// </summary>
        private void ResetBill()
        {
            // This is true for A4 (index 0) and also for thermal mode, where the index stays at
            // -1; only A5 (index 1) makes it false. Only the page builder receives it.
            var a = cboA.SelectedIndex != 1;
            Content = new List<string>();
            Items = new List<string>();
            Content.Add("شماره " + viewName);
            Content.Add("تاریخ " + viewName);
            // In thermal layout an HTML line break is appended to the description caption.
            if (PrintMode == PrintTypes.Thermal)
                Content.Add(descriptionLabel + "<br/>");
            else
                Content.Add(descriptionLabel);
            // Rows 4 and 5 depend on the type: two account captions for Transfer, employee and
            // settlement captions for Dealing, otherwise the account label and a total.
            if (Type == FinanceTypes.Transfer)
            {
                Content.Add("از حساب");
                Content.Add("به حساب");
            }
            else if (Type == FinanceTypes.Dealing)
            {
                Content.Add("نام کارمند");
                Content.Add("مبلغ تسویه");
            }
            else
            {
                Content.Add(accountLabel);
                Content.Add("جمع کل");
            }
            // In Coin mode the caption carries no currency, because a symbol is appended to the
            // amount value instead.
            if (App.SelectedSoftware == Constants.Softwares.Coin)
                Content.Add("مبلغ");
            else
                Content.Add("مبلغ (" + CurrencyLabel.Currency + ")");
            // In thermal mode the amount-in-words caption is blank, but its value is still added
            // later, so the indexes stay aligned.
            Content.Add(PrintMode == PrintTypes.Thermal ? "" : "مبلغ به حروف");
            Content.Add("توضیحات");

            // Opens the shared connection; it is closed again only after the reader has been
            // closed near the end of the method.
            Utils.OpenConnection();

            var p1 = "";
            // Most software modes join person rows from [Persons]; the listed modes join [Members]
            // instead.
            var p2 = "[Persons]";

            if (App.SelectedSoftware == Constants.Softwares.Club ||
                App.SelectedSoftware == Constants.Softwares.GameClub ||
                App.SelectedSoftware == Constants.Softwares.Charge ||
                App.SelectedSoftware == Constants.Softwares.Queue ||
                App.SelectedSoftware == Constants.Softwares.Apartment ||
                App.SelectedSoftware == Constants.Softwares.Building ||
                App.SelectedSoftware == Constants.Softwares.Academy)
                p2 = "[Members]";
            var p3 = "[Employees]";
            var p4 = "";
            // Only Coin mode adds this Accounts join, and only Coin mode reads the Symbol column
            // below.
            if (App.SelectedSoftware == Constants.Softwares.Coin)
                p4 = " LEFT OUTER JOIN [Accounts] ON sh.AccountID1 = [Accounts].Id";
            // Cost, Income, PayLoan and ReceivedLoan read the transaction row with no person join.
            // Transfer instead joins Accounts twice, aliased b and d, and returns both account
            // names.
            switch (Type)
            {
                case FinanceTypes.Pay:
                    p1 = "SELECT * FROM [Transactions5] sh LEFT OUTER JOIN " + p2 + " b ON sh.[PersonID] = b.[Id]" + p4 +
                         " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Received:
                    p1 = "SELECT * FROM [Transactions5] sh LEFT OUTER JOIN " + p2 + " b ON sh.[PersonID] = b.[Id]" + p4 +
                         " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Cost:
                    p1 = "SELECT * FROM [Transactions6] sh" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Income:
                    p1 = "SELECT * FROM [Transactions7] sh" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Transfer:
                    p1 = "SELECT *,b.AccountName as FromAccount,d.AccountName as ToAccount FROM [Transactions2] sh LEFT OUTER JOIN [Accounts] b ON sh.[AccountID1] = b.[Id] LEFT OUTER JOIN [Accounts] d ON sh.[AccountID2] = d.[Id] WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Dealing:
                    p1 = "SELECT *,E.Name as EmpName FROM [Transactions3] sh LEFT OUTER JOIN " + p2 +
                         " b ON sh.[PersonID] = b.[Id] LEFT OUTER JOIN " + p3 +
                         " E ON sh.[EmpID] = E.[Id]" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.BuyCheck:
                    p1 = "SELECT * FROM [Transactions4] sh LEFT OUTER JOIN " + p2 +
                         " b ON sh.[PersonID] = b.[Id]" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.SellCheck:
                    p1 = "SELECT * FROM [Transactions9] sh LEFT OUTER JOIN " + p2 +
                         " b ON sh.[PersonID] = b.[Id]" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Harvest:
                    p1 = "SELECT * FROM [Transactions9] sh LEFT OUTER JOIN " + p2 +
                         " b ON sh.[PersonID] = b.[Id]" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Fund:
                    p1 = "SELECT * FROM [Transactions9] sh LEFT OUTER JOIN " + p2 +
                         " b ON sh.[PersonID] = b.[Id]" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.PayLoan:
                    p1 = "SELECT * FROM [Transactions5] sh" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.ReceivedLoan:
                    p1 = "SELECT * FROM [Transactions5] sh" + p4 + " WHERE sh.[ID] = " + Id;
                    break;
                case FinanceTypes.Wage:
                    p1 = "SELECT * FROM [Transactions9] sh LEFT OUTER JOIN " + p2 + " b ON sh.[PersonID] = b.[Id]" + p4 +
                         " WHERE sh.[ID] = " + Id;
                    break;
            }

            var cmd = new System.Data.OleDb.OleDbCommand(p1, AccessDatabase.connection);
            var rdr = cmd.ExecuteReader();
            // The read moves to the first matching row; every column read below refers to that one
            // row.
            rdr.Read();
            string p6 = "";
            // p6 becomes the description value. Types with a person get a line built from four
            // format columns, Cost and Income use Details, and Transfer and Dealing stay empty to
            // match their empty caption.
            switch (Type)
            {
                case FinanceTypes.Pay:
                case FinanceTypes.Received:
                case FinanceTypes.BuyCheck:
                case FinanceTypes.SellCheck:
                case FinanceTypes.Fund:
                case FinanceTypes.Harvest:
                case FinanceTypes.Wage:
                    // Thermal mode passes Thermal; A4 and A5 both pass A5.
                    p6 = PrintTemplates.BuildAddressLine(rdr["DocFormat"].ToString(), rdr["CurFormat"].ToString(), rdr["CurSepFormat"].ToString(), rdr["CurSubFormat"].ToString(),
                            PrintMode == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A5);
                    break;
                case FinanceTypes.Cost:
                    p6 = rdr["Details"].ToString();
                    break;
                case FinanceTypes.Income:
                    p6 = rdr["Details"].ToString();
                    break;
                case FinanceTypes.PayLoan:
                case FinanceTypes.ReceivedLoan:
                    p6 = PrintTemplates.BuildAddressLine(rdr["DocFormat"].ToString(), rdr["CurFormat"].ToString(), rdr["CurSepFormat"].ToString(), rdr["CurSubFormat"].ToString(),
                            PrintMode == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A5);
                    break;
                case FinanceTypes.Transfer:
                    break;
                case FinanceTypes.Dealing:
                    break;
            }
            var a1 = "";
            // The payment kind comes from the integer "_Type" column: 1, 2 and 3 each get a label,
            // and any other value leaves a1 empty. For Cost, a value of 2 in "Transactions6_Type"
            // picks the check label. The unboxing cast requires the column to hold an int.
            if (Type != FinanceTypes.Transfer && Type != FinanceTypes.Dealing && Type != FinanceTypes.SellCheck
                && Type != FinanceTypes.BuyCheck)
            {
                if ((int)rdr[tablePrice + "_Type"] == 1)
                {
                    a1 = "نقدی";
                }
                else if ((int)rdr[tablePrice + "_Type"] == 2)
                {
                    a1 = "چک";
                }
                else if ((int)rdr[tablePrice + "_Type"] == 3)
                {
                    a1 = "نامشخص";
                }
            }
            // The two check types always get the check label, without reading a type column.
            if (Type == FinanceTypes.SellCheck || Type == FinanceTypes.BuyCheck)
                a1 = "چک";
            // The amount's text is parsed back to double and spelled out in words.
            var a2 = DateFormatter.FormatMoneyInWords(double.Parse(rdr[tablePrice + "_"].ToString()));

            // When the number box is unticked the caption row stays in place and only its value is
            // blank.
            Items.Add(chkNumber.Checked ? rdr[tableSerial + "Number"].ToString() : "");
            Items.Add(DateFormatter.FormatDateByLanguage(DateTime.Parse(rdr[tablePrice + "_Date"].ToString())));
            Items.Add(p6);

            if (Type == FinanceTypes.Transfer)
            {
                Items.Add(rdr["FromAccount"].ToString());
                Items.Add(rdr["ToAccount"].ToString());
            }
            else if (Type == FinanceTypes.Dealing)
            {
                Items.Add(rdr["EmpName"].ToString());
                Items.Add(rdr["TotalPay"].ToString());
            }
            else if (Type == FinanceTypes.Harvest || Type == FinanceTypes.Fund || Type == FinanceTypes.Wage)
            {
                Items.Add(a1);
                Items.Add(rdr["TotalPrice"].ToString());
            }
            else
            {
                if (chkCT.Checked)
                {
                    Items.Add(a1);
                    // Charge and Club groups and the GameClub software take the total from
                    // TotalPrice; all others take it from TotalPay.
                    if (App.SelectedSoftwareGroup == Constants.SoftwareGroups.Charge || App.SelectedSoftwareGroup == Constants.SoftwareGroups.Club ||
                        App.SelectedSoftware == Constants.Softwares.GameClub)
                    {
                        Items.Add(rdr["TotalPrice"].ToString());
                    }
                    else
                    {
                        Items.Add(rdr["TotalPay"].ToString());
                    }
                }
                else
                {
                    // Two blanks keep rows 4 and 5 aligned with their captions when chkCT is
                    // unticked.
                    Items.Add("");
                    Items.Add("");
                }
            }
            if (App.SelectedSoftware == Constants.Softwares.Coin)
            {
                // The direct cast requires the amount column to hold a double. In Coin mode the
                // symbol goes on the figure and the words carry no currency; otherwise the
                // currency goes on the words.
                Items.Add(Utils.ToNumberString((double)rdr[tablePrice + "_"], true) + " " + rdr["Symbol"]?.ToString());
                Items.Add(a2);
            }
            else
            {
                Items.Add(Utils.ToNumberString((double)rdr[tablePrice + "_"], true));
                Items.Add(a2 + " " + CurrencyLabel.Currency);
            }
            // The notes value comes from the "_reseller" column and is printed only when
            // chkCashDate is ticked; that box starts unticked.
            Items.Add(chkCashDate.Checked ? rdr[tablePrice + "_reseller"].ToString() : "");
            // The check types append three more caption/value pairs after the eighth row: name,
            // check date and description, giving eleven rows in all.
            if (Type == FinanceTypes.SellCheck || Type == FinanceTypes.BuyCheck)
            {
                Content.Add("نام " + viewName);
                Items.Add(rdr[tableSerial + "_Person"].ToString());
                Content.Add(checkDateLabel);
                Items.Add(chkMobile.Checked ? DateFormatter.FormatDateByLanguage(DateTime.Parse(rdr[tablePrice + "_CheckDate"].ToString())) : "");
                Content.Add("شرح");
                Items.Add(chkPerson.Checked ? rdr["Details"].ToString() : "");
            }
            rdr.Close();
            // No totals list and no item table are passed to the builders.
            List<string> lblSum = null;
            List<string[]> prtItems = null;
            AccessDatabase.connection.Close();

            // Thermal mode uses the narrow receipt; A4 and A5 use the page builder with the paper
            // flag.
            var body = PrintMode == PrintTypes.Thermal
                ? ReceiptBuilder.BuildNarrowReceipt("رسید " + viewName, Content, Items, lblSum, prtItems)
                : ReceiptBuilder.BuildReceiptPage("رسید " + viewName, a, Content, Items, lblSum, prtItems);
            // In the Exchange group the wording is rewritten both in the form's control texts and
            // in the HTML. The Pay and Received branches swap the words that appear in the Pay and
            // Received captions with each other.
            if (App.SelectedSoftwareGroup == Constants.SoftwareGroups.Exchange)
            {
                Utils.TextReplace(this, "کالا", "حساب ِمالی");
                body = body.Replace("کالا", "حساب ِمالی");
                if (Type == FinanceTypes.Pay)
                {
                    Utils.TextReplace(this, "پرداختی", "دریافتی");
                    Utils.TextReplace(this, "پرداخت", "دریافت");
                    body = body.Replace("پرداختی", "دریافتی");
                    body = body.Replace("پرداخت", "دریافت");
                }
                else if (Type == FinanceTypes.Received)
                {
                    Utils.TextReplace(this, "دریافتی", "پرداختی");
                    Utils.TextReplace(this, "دریافت", "پرداخت");
                    body = body.Replace("دریافتی", "پرداختی");
                    body = body.Replace("دریافت", "پرداخت");
                }
            }

            // Assigning DocumentText loads the HTML into the browser, which every print, preview
            // and PDF action then works from.
            wbMain.DocumentText = body;
        }
        /// <summary>
        /// Print, preview and page setup all delegate to the browser's built-in dialogs for the
        /// HTML currently shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            wbMain.ShowPrintDialog();
        }
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            wbMain.ShowPrintPreviewDialog();
        }
        private void btnPageSetup_Click(object sender, EventArgs e)
        {
            wbMain.ShowPageSetupDialog();
        }
        /// <summary>
        /// Switching paper size reruns the full query and render.
        /// </summary>
        private void cboA_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetBill();
        }
        /// <summary>
        /// Refuses to export when the browser holds no HTML, showing an error box and returning.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            if (wbMain.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا یک حواله انتخاب فرمائید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(wbMain);
        }
        /// <summary>
        /// Shared handler for all five option boxes; any toggle re-reads the row and renders again.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            ResetBill();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top strip of print actions and paper combo, the second strip of option check
        /// boxes, and the browser. Each box's Checked value is set before its handler is attached,
        /// so the initial values do not call ResetBill. The browser is added first so that, docked
        /// Fill, it takes the space left below the two strips.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FinancialPrintForm));
            btnPreview = new System.Windows.Forms.ToolStripButton();
            btnPrint = new System.Windows.Forms.ToolStripButton();
            btnPageSetup = new System.Windows.Forms.ToolStripButton();
            mnuS1 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            cboA = new System.Windows.Forms.ToolStripComboBox();
            btnPdf = new System.Windows.Forms.ToolStripButton();
            mnuSettings = new System.Windows.Forms.ToolStrip();
            chkNumber = new ToolStripCheckBox();
            chkCT = new ToolStripCheckBox();
            chkCashDate = new ToolStripCheckBox();
            chkMobile = new ToolStripCheckBox();
            chkPerson = new ToolStripCheckBox();
            wbMain = new System.Windows.Forms.WebBrowser();
            mnuS1.SuspendLayout();
            mnuSettings.SuspendLayout();
            SuspendLayout();
            btnPreview.Image = Properties.Resources.preview;
            btnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new System.Drawing.Size(87, 22);
            btnPreview.Text = "پیش نمایش";
            btnPreview.ToolTipText = "پیش نمایش چاپ (CTRL+Q)";
            btnPreview.Click += new System.EventHandler(btnPrintPreview_Click);
            btnPrint.Image = Properties.Resources.print;
            btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(49, 22);
            btnPrint.Text = "چاپ";
            btnPrint.ToolTipText = "چاپ (CTRL+P)";
            btnPrint.Click += new System.EventHandler(btnPrint_Click);
            btnPageSetup.Image = Properties.Resources.pageSizes;
            btnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPageSetup.Name = "btnPageSetup";
            btnPageSetup.Size = new System.Drawing.Size(101, 22);
            btnPageSetup.Text = "تنظیم صفحه";
            btnPageSetup.Click += new System.EventHandler(btnPageSetup_Click);
            mnuS1.Font = new System.Drawing.Font("B Yekan", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            mnuS1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnPrint, btnPreview, btnPageSetup, toolStripSeparator2, cboA, btnPdf });
            mnuS1.Location = new System.Drawing.Point(0, 0);
            mnuS1.Name = "mnuS1";
            mnuS1.Size = new System.Drawing.Size(735, 25);
            mnuS1.TabIndex = 5;
            mnuS1.Text = "mnuS1";
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            cboA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboA.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            cboA.Font = new System.Drawing.Font("B Yekan", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboA.Items.AddRange(new object[] { "A4", "A5" });
            cboA.Name = "cboA";
            cboA.Size = new System.Drawing.Size(100, 25);
            btnPdf.Image = Properties.Resources.pdf;
            btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPdf.Name = "btnPdf";
            btnPdf.Size = new System.Drawing.Size(92, 22);
            btnPdf.Text = "خروجی PDF";
            btnPdf.ToolTipText = "خروجی با فرمت PDF (CTRL+T)";
            btnPdf.Click += new System.EventHandler(btnPdf_Click);
            mnuSettings.Font = new System.Drawing.Font("B Yekan", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            mnuSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { chkNumber, chkCT, chkCashDate, chkMobile, chkPerson });
            mnuSettings.Location = new System.Drawing.Point(0, 25);
            mnuSettings.Name = "mnuSettings";
            mnuSettings.Size = new System.Drawing.Size(735, 25);
            mnuSettings.TabIndex = 6;
            mnuSettings.Text = "mnuSettings";
            chkNumber.BackColor = System.Drawing.Color.Transparent;
            chkNumber.Checked = true;
            chkNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            chkNumber.Font = new System.Drawing.Font("B Yekan", 9f);
            chkNumber.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            chkNumber.Name = "chkNumber";
            chkNumber.Size = new System.Drawing.Size(79, 22);
            chkNumber.Text = "چاپ شماره";
            chkNumber.CheckedChanged += new System.EventHandler(chk_CheckedChanged);
            chkCT.BackColor = System.Drawing.Color.Transparent;
            chkCT.Checked = true;
            chkCT.CheckState = System.Windows.Forms.CheckState.Checked;
            chkCT.Font = new System.Drawing.Font("B Yekan", 9f);
            chkCT.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            chkCT.Name = "chkCT";
            chkCT.Size = new System.Drawing.Size(147, 22);
            chkCT.Text = "چاپ نوع و مبلغ پرداخت";
            chkCT.CheckedChanged += new System.EventHandler(chk_CheckedChanged);
            chkCashDate.BackColor = System.Drawing.Color.Transparent;
            chkCashDate.Checked = false;
            chkCashDate.CheckState = System.Windows.Forms.CheckState.Unchecked;
            chkCashDate.Font = new System.Drawing.Font("B Yekan", 9f);
            chkCashDate.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            chkCashDate.Name = "chkCashDate";
            chkCashDate.Size = new System.Drawing.Size(69, 22);
            chkCashDate.Text = "چاپ تاریخ";
            chkCashDate.CheckedChanged += new System.EventHandler(chk_CheckedChanged);
            chkMobile.BackColor = System.Drawing.Color.Transparent;
            chkMobile.Checked = true;
            chkMobile.CheckState = System.Windows.Forms.CheckState.Checked;
            chkMobile.Font = new System.Drawing.Font("B Yekan", 9f);
            chkMobile.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            chkMobile.Name = "chkMobile";
            chkMobile.Size = new System.Drawing.Size(88, 22);
            chkMobile.Text = "چاپ موبایل";
            chkMobile.CheckedChanged += new System.EventHandler(chk_CheckedChanged);
            chkPerson.BackColor = System.Drawing.Color.Transparent;
            chkPerson.Checked = true;
            chkPerson.CheckState = System.Windows.Forms.CheckState.Checked;
            chkPerson.Font = new System.Drawing.Font("B Yekan", 9f);
            chkPerson.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            chkPerson.Name = "chkPerson";
            chkPerson.Size = new System.Drawing.Size(60, 22);
            chkPerson.Text = "چاپ نام";
            chkPerson.CheckedChanged += new System.EventHandler(chk_CheckedChanged);
            wbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            wbMain.Location = new System.Drawing.Point(0, 50);
            wbMain.MinimumSize = new System.Drawing.Size(20, 20);
            wbMain.Name = "WebBrowser2";
            wbMain.Size = new System.Drawing.Size(735, 343);
            wbMain.TabIndex = 7;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(735, 393);
            Controls.Add(wbMain);
            Controls.Add(mnuSettings);
            Controls.Add(mnuS1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FinancialPrintForm";
            Text = "چاپ مالی";
            Load += WaraniForm_Load;
            mnuS1.ResumeLayout(false);
            mnuS1.PerformLayout();
            mnuSettings.ResumeLayout(false);
            mnuSettings.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton btnPreview;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnPageSetup;
        private System.Windows.Forms.ToolStrip mnuS1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Holds "A4" and "A5" in that order; ResetBill reads only whether index 1 is selected.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboA;
        private System.Windows.Forms.ToolStripButton btnPdf;
        private System.Windows.Forms.ToolStrip mnuSettings;
        private System.Windows.Forms.WebBrowser wbMain;
        private ToolStripCheckBox chkNumber;
        private ToolStripCheckBox chkCT;
        private ToolStripCheckBox chkCashDate;
        private ToolStripCheckBox chkMobile;
        private ToolStripCheckBox chkPerson;
        #endregion
    }
}
