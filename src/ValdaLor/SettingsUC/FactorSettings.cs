/*
 * Lets the user choose a layout for each invoice paper kind (the A4, A5, Roll and Rasmi radios)
 * and shows an HTML preview of a sample invoice in the embedded WebBrowser. Init loads the stored
 * choices into the combo boxes and then checks rdoA4, which runs rdoCheckedChanged; that handler
 * records the paper kind in emisPaper and calls show. Combo changes call show through
 * TextIndexChanged. show calls reset to rebuild the header and caption lists for the current
 * emisPaper, builds rows and totals from three fixed sample lines, and passes them to an
 * InvoiceBuilder method picked by radio and combo index. DisplayData values change for good only
 * in btnSave_Click; TextIndexChanged puts them back after each preview.
 */
using ValdaLor.Code;
using ValdaLor.Controls;
using InvoicePrinting;
using InvoiceSupport;
using PersianDateUtilities;
using ReceiptPrinting;
using SwaeoA7x5FVaEiLqbf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static ValdaLor.Classes.Constants;
using static ValdaLor.Code.Utils;
using Localizer = ValdaLor.Classes.Constants.Localizer;

namespace ValdaLor.SettingsUC
{
    public class FactorSettings : UserControl
    {
        /// <summary>
        /// Column headers for the item table, rebuilt by reset. Every row in rows is created with
        /// labels.Count cells.
        /// </summary>
        List<string> labels = null;
        /// <summary>
        /// One string array per sample line, filled by show in the same column order as labels.
        /// </summary>
        List<string[]> rows = null;
        /// <summary>
        /// Value strings for the summary area, filled by show after the rows. They are passed to
        /// the builders together with rights.
        /// </summary>
        List<string> labels2 = null;
        /// <summary>
        /// Caption strings for the summary area. reset adds the fixed captions, and show may add
        /// more for the balance rows.
        /// </summary>
        List<string> rights = null;
        /// <summary>
        /// Selected paper kind: 0 before any radio is handled, 1 for A4 or A5, 2 for Roll, 3 for
        /// Rasmi. reset adds no column labels while it is 0.
        /// </summary>
        int emisPaper = 0;
        DocTypes DocumentType = DocTypes.SellFactor;
        /// <summary>
        /// Report title passed to the A4, A5 and Roll builders. show assigns the same string again
        /// for non-Rasmi paper.
        /// </summary>
        string file = Localizer.GetString(LocalN.strReportSellFactor);
        /// <summary>
        /// Report title passed to the Rasmi builders.
        /// </summary>
        string fileHamgam = Localizer.GetString(LocalN.strReportSellFactorHamgam);
        /// <summary>
        /// Stays false until Init has put the stored indices into the combo boxes. Those
        /// assignments raise SelectedIndexChanged, and this flag keeps TextIndexChanged from
        /// previewing while emisPaper is still 0.
        /// </summary>
        bool loaded = false;

        private IContainer components = null;
        private SplitContainer splitContainer1;
        private GroupBox grpFactorType;
        private ComboBox cmbRasmi;
        private ComboBox cmbRoll;
        private ComboBox cmbA5;
        private ComboBox cmbA4;
        private RadioButton rdoRoll;
        private RadioButton rdoA5;
        private RadioButton rdoRasmi;
        private RadioButton rdoA4;
        private Button btnSave;
        private GroupBox grpPreview;
        private WebBrowser webBrowser;

        public FactorSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stored settings keep each combo index plus 2, so a stored 2 selects the first item.
        /// loaded is set before rdoA4 is checked so that the CheckedChanged handler previews with
        /// emisPaper already set to 1.
        /// </summary>
        public void Init()
        {
            cmbA4.SelectedIndex = DisplayData.FactorA4 - 2;
            cmbA5.SelectedIndex = DisplayData.FactorA5 - 2;
            cmbRoll.SelectedIndex = DisplayData.FactorRoll - 2;
            cmbRasmi.SelectedIndex = DisplayData.FactorRasmi - 2;
            loaded = true;
            rdoA4.Checked = true;
        }

        /// <summary>
        /// Shared CheckedChanged handler for all four radios. WinForms raises CheckedChanged on the
        /// radio that loses the check as well as on the one that gains it, so one click can reach
        /// this method more than once.
        /// </summary>
        private void rdoCheckedChanged(object sender, EventArgs e)
        {
            bool roll, rasmi;
            // The chained assignment disables cmbRoll and cmbRasmi and leaves both locals false.
            // The next two lines use roll to disable cmbA5 and cmbA4, so every combo starts
            // disabled before the checked radio's combo is enabled.
            roll = cmbRoll.Enabled = rasmi = cmbRasmi.Enabled = false;
            cmbA5.Enabled = roll;
            cmbA4.Enabled = roll;
            if (rdoA4.Checked)
            {
                cmbA4.Enabled = true;
                // A4 and A5 share emisPaper 1, so they get the same column and caption set from
                // reset. They are told apart later in show only by which radio is checked.
                emisPaper = 1;
            }
            else if (rdoA5.Checked)
            {
                cmbA5.Enabled = true;
                emisPaper = 1;
            }
            else if (rdoRoll.Checked)
            {
                cmbRoll.Enabled = true;
                emisPaper = 2;
            }
            else if (rdoRasmi.Checked)
            {
                cmbRasmi.Enabled = true;
                emisPaper = 3;
            }
            show();
        }

        /// <summary>
        /// Preview-only handler for all four combo boxes. It saves the four stored DisplayData
        /// values, writes each combo's index plus 2, runs show, and then writes the saved values
        /// back, so a change is not kept unless Save is pressed.
        /// </summary>
        private void TextIndexChanged(object sender, EventArgs e)
        {
            // Without this guard, the SelectedIndex assignments in Init would call show while
            // emisPaper is 0. The row arrays would then have zero cells, and row0[0] would fail.
            if (loaded)
            {
                int A4 = DisplayData.FactorA4;
                int A5 = DisplayData.FactorA5;
                int Roll = DisplayData.FactorRoll;
                int CombinedRasmi = DisplayData.FactorRasmi;

                DisplayData.FactorA4 = cmbA4.SelectedIndex + 2;
                DisplayData.FactorA5 = cmbA5.SelectedIndex + 2;
                DisplayData.FactorRoll = cmbRoll.SelectedIndex + 2;
                DisplayData.FactorRasmi = cmbRasmi.SelectedIndex + 2;

                show();

                DisplayData.FactorA4 = A4;
                DisplayData.FactorA5 = A5;
                DisplayData.FactorRoll = Roll;
                DisplayData.FactorRasmi = CombinedRasmi;
            }
        }

        /// <summary>
        /// Stores each combo index plus 2 both in its DisplayData property and as text in
        /// ShowValues slots 73 to 76, then calls SaveValues. For example, the third cmbA4 item
        /// (index 2) is saved as 4. If a combo has no selection (index -1), 1 is stored.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            DisplayData.FactorA4 = cmbA4.SelectedIndex + 2;
            DisplayData.ShowValues[73] = DisplayData.FactorA4.ToString();
            DisplayData.FactorA5 = cmbA5.SelectedIndex + 2;
            DisplayData.ShowValues[74] = DisplayData.FactorA5.ToString();
            DisplayData.FactorRoll = cmbRoll.SelectedIndex + 2;
            DisplayData.ShowValues[75] = DisplayData.FactorRoll.ToString();
            DisplayData.FactorRasmi = cmbRasmi.SelectedIndex + 2;
            DisplayData.ShowValues[76] = DisplayData.FactorRasmi.ToString();
            DisplayData.SaveValues();

            MessageBoxFa.Show(Localizer.GetString(LocalN.strSucessMessage), Localizer.GetString(LocalN.strWarning), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Builds the preview. reset first replaces all four lists, so repeated calls do not pile
        /// up entries. Three sample lines are then computed, turned into rows and totals, and
        /// rendered into webBrowser.DocumentText.
        /// </summary>
        void show()
        {
            reset();
            List<InvoiceLine> Groups = new List<InvoiceLine>();
            InvoiceLine ptd = new InvoiceLine();
            ptd.Code = 12;
            ptd.Title = "44444";
            ptd.Group = "234234234";
            ptd.Category = "322";
            ptd.Unit = "0122";
            ptd.Note = "-";
            ptd.Description = AppHelper.ComposeFactorDescription(ptd.Title, ptd.Group, ptd.Category, ptd.Unit, ptd.Note);
            ptd.Date = "1";
            ptd.Quantity = 1;
            ptd.UnitPrice = 40000;
            ptd.Expense = 2500;
            ptd.Tax = 1000;
            ptd.Factor = ptd.Quantity * ptd.UnitPrice;
            ptd.NetAmount = ptd.Factor - ptd.Expense;
            ptd.TotalWithTax = ptd.Factor - ptd.Expense + ptd.Tax;
            // These are double divisions, so a zero Factor or NetAmount gives NaN or Infinity
            // instead of throwing.
            ptd.DiscountPercent = (ptd.Expense * 100) / ptd.Factor;
            ptd.pDue = (ptd.Tax * 100) / ptd.NetAmount;
            // With zero quantity, UnitDiscount and UnitNet keep their default of 0.
            if (ptd.Quantity > 0)
            {
                ptd.UnitDiscount = ptd.Expense / ptd.Quantity;
                ptd.UnitNet = ptd.UnitPrice - ptd.UnitDiscount;
            }
            ptd.ExtraPercent = "";
            ptd.TaxText = "";
            // When ShowPercent is 2, a percentage suffix is added, but only for a discount or tax
            // amount greater than zero. Otherwise both suffixes stay empty.
            if (DisplayData.ShowPercent == 2)
            {
                if (ptd.Expense > 0)
                    ptd.ExtraPercent = " (" + ToNumberString(ptd.DiscountPercent, false) + "%)";
                if (ptd.Tax > 0)
                    ptd.TaxText = " (" + ToNumberString(ptd.pDue, false) + "%)";
            }
            Groups.Add(ptd);

            ptd = new InvoiceLine();
            ptd.Code = 4;
            ptd.Title = "4444498";
            ptd.Group = "4686";
            ptd.Category = "322";
            ptd.Unit = "88";
            ptd.Note = "";
            ptd.Description = AppHelper.ComposeFactorDescription(ptd.Title, ptd.Group, ptd.Category, ptd.Unit, ptd.Note);
            ptd.Date = "1";
            ptd.Quantity = 3;
            ptd.UnitPrice = 5000;
            ptd.Expense = 0;
            ptd.Tax = 450;
            ptd.Factor = ptd.Quantity * ptd.UnitPrice;
            ptd.NetAmount = ptd.Factor - ptd.Expense;
            ptd.TotalWithTax = ptd.Factor - ptd.Expense + ptd.Tax;
            ptd.DiscountPercent = (ptd.Expense * 100) / ptd.Factor;
            ptd.pDue = (ptd.Tax * 100) / ptd.NetAmount;
            if (ptd.Quantity > 0)
            {
                ptd.UnitDiscount = ptd.Expense / ptd.Quantity;
                ptd.UnitNet = ptd.UnitPrice - ptd.UnitDiscount;
            }
            ptd.ExtraPercent = "";
            ptd.TaxText = "";
            if (DisplayData.ShowPercent == 2)
            {
                if (ptd.Expense > 0)
                    ptd.ExtraPercent = " (" + ToNumberString(ptd.DiscountPercent, false) + "%)";
                if (ptd.Tax > 0)
                    ptd.TaxText = " (" + ToNumberString(ptd.pDue, false) + "%)";
            }
            Groups.Add(ptd);

            ptd = new InvoiceLine();
            ptd.Code = 6;
            ptd.Title = "55";
            ptd.Group = "4686";
            ptd.Category = "322";
            ptd.Unit = "dfg";
            ptd.Note = "";
            ptd.Description = AppHelper.ComposeFactorDescription(ptd.Title, ptd.Group, ptd.Category, ptd.Unit, ptd.Note);
            ptd.Date = "1";
            ptd.Quantity = 2;
            ptd.UnitPrice = 10000;
            ptd.Expense = 4000;
            ptd.Tax = 0;
            ptd.Factor = ptd.Quantity * ptd.UnitPrice;
            ptd.NetAmount = ptd.Factor - ptd.Expense;
            ptd.TotalWithTax = ptd.Factor - ptd.Expense + ptd.Tax;
            ptd.DiscountPercent = (ptd.Expense * 100) / ptd.Factor;
            ptd.pDue = (ptd.Tax * 100) / ptd.NetAmount;
            if (ptd.Quantity > 0)
            {
                ptd.UnitDiscount = ptd.Expense / ptd.Quantity;
                ptd.UnitNet = ptd.UnitPrice - ptd.UnitDiscount;
            }
            ptd.ExtraPercent = "";
            ptd.TaxText = "";
            if (DisplayData.ShowPercent == 2)
            {
                if (ptd.Expense > 0)
                    ptd.ExtraPercent = " (" + ToNumberString(ptd.DiscountPercent, false) + "%)";
                if (ptd.Tax > 0)
                    ptd.TaxText = " (" + ToNumberString(ptd.pDue, false) + "%)";
            }
            Groups.Add(ptd);
            long newdebit = 0;

            string typeall = Localizer.GetString(LocalN.strKindAll);

            // Only Roll paper passes Thermal to BuildAddressLine; every other paper kind passes
            // A5.
            PrintTypes pt = PrintTypes.A5;
            if (emisPaper == 2)
                pt = PrintTypes.Thermal;
            string typenow = PrintTemplates.BuildAddressLine(typeall, Localizer.GetString(LocalN.strTypeFactor),
                Localizer.GetString(LocalN.strTypePreInvoice), Localizer.GetString(LocalN.strTypePayment), pt);

            double FactorSum = 0;
            double PrintSum = 0;
            double class_extra = 0;
            double class_amount = 0;
            double amount = 0;
            double payment = 0;
            bool classAll = true;
            bool ok = true;
            string UNotes = "";
            // For the three samples, the totals are: quantity 6, Expense 6500, NetAmount 68500,
            // tax 1450, Factor 75000 and TotalWithTax 69950.
            foreach (InvoiceLine pm in Groups)
            {
                // Cells 0 to 12 are filled below, so labels must hold at least 13 entries. Each
                // branch of reset adds exactly 13.
                string[] row0 = new string[labels.Count];
                // The row number comes from the list position, so the numbering runs 1, 2, 3.
                row0[0] = (Groups.IndexOf(pm) + 1).ToString();
                row0[1] = pm.Code.ToString();
                row0[2] = pm.Description;
                row0[3] = ToNumberString(pm.Quantity, false);
                row0[4] = pm.Date;
                row0[5] = ToNumberString(pm.UnitPrice, true);
                row0[6] = ToNumberString(pm.UnitDiscount, true) + pm.ExtraPercent;
                row0[7] = ToNumberString(pm.UnitNet, true);
                row0[8] = ToNumberString(pm.Factor, true);
                row0[9] = ToNumberString(pm.Expense, true) + pm.ExtraPercent;
                row0[10] = ToNumberString(pm.NetAmount, true);
                row0[11] = ToNumberString(pm.Tax, true) + pm.TaxText;
                row0[12] = ToNumberString(pm.TotalWithTax, true);

                FactorSum += pm.Quantity;
                PrintSum += pm.Expense;
                class_extra += pm.NetAmount;
                class_amount += pm.Tax;
                amount += pm.Factor;
                payment += pm.TotalWithTax;
                // The first line's Date becomes the reference value. classAll turns false if any
                // later line has a different Date.
                if (ok)
                {
                    UNotes = pm.Date;
                    ok = false;
                }
                if (UNotes != pm.Date)
                    classAll = false;

                // Copies row0 cell by cell into a new array of the same length.
                int j = 0;
                string[] tmp = new string[labels.Count];
                for (int h = 0; h < labels.Count; h++)
                {
                    tmp[j] = row0[h];
                    j++;
                }

                rows.Add(tmp);
            }
            // The quantity total is shown only when all lines share one Date; otherwise it is
            // shown as 0.
            if (!classAll)
                FactorSum = 0;

            double Debit1 = 500;
            double Debit2 = 6120;
            // Factor total minus Expense total: 75000 − 6500 = 68500. newdebittotal is then 68500
            // − 500 + 6120 = 74120.
            double hamamaDebit = amount - PrintSum;

            double newdebittotal = hamamaDebit - Debit1 + Debit2;

            string pDebit1 = "";
            string pDebit2 = "";
            // The percentage suffixes are measured against a running base. Debit1 is taken against
            // 68500 (about 0.73%), and Debit2 against 68500 − 500 = 68000 (9%).
            if (DisplayData.ShowPercent == 2)
            {
                double pd1 = 0;
                if (Debit1 != 0)
                {
                    pd1 = (Debit1 * 100) / (hamamaDebit);
                    pDebit1 = " (" + ToNumberString(pd1, false) + "%)";
                }
                double pd2 = 0;
                if (Debit2 != 0)
                {
                    pd2 = (Debit2 * 100) / (hamamaDebit - Debit1);
                    pDebit2 = " (" + ToNumberString(pd2, false) + "%)";
                }
            }

            var banknote = DateFormatter.FormatMoneyInWords(newdebittotal);

            // Summary values are added in a fixed order. The Rasmi branch adds seven type and
            // expense captions, while every other paper kind adds just the one line built by
            // BuildAddressLine.
            labels2.Add(Localizer.GetString(LocalN.strDateTitle));
            labels2.Add(DateFormatter.FormatDateByLanguage(DateTime.Today));
            if (emisPaper == 3)
            {
                labels2.Add(typeall);
                labels2.Add(Localizer.GetString(LocalN.strExpenseTotalB3));
                labels2.Add(Localizer.GetString(LocalN.strExpenseTotalC3));
                labels2.Add(Localizer.GetString(LocalN.strExpenseTotalD3));
                labels2.Add(Localizer.GetString(LocalN.strExpenseTotalE3));
                labels2.Add(Localizer.GetString(LocalN.strTypeFactor));
                labels2.Add(Localizer.GetString(LocalN.strTypePayment));
            }
            else
                labels2.Add(typenow);

            labels2.Add(ToNumberString(payment, true));
            labels2.Add(ToNumberString(Debit1, true) + pDebit1);
            labels2.Add(ToNumberString(Debit2, true) + pDebit2);
            labels2.Add(ToNumberString(newdebittotal, true));
            labels2.Add(banknote + " " + CurrencyLabel.Currency);
            labels2.Add(Localizer.GetString(LocalN.strSaleSums));
            labels2.Add(ToNumberString(FactorSum, false));
            labels2.Add(ToNumberString(amount, true));
            labels2.Add(ToNumberString(PrintSum, true));
            // Expense total plus Debit1: 6500 + 500 = 7000.
            labels2.Add(ToNumberString(PrintSum + Debit1, true));
            labels2.Add(ToNumberString(class_extra, true));
            labels2.Add(ToNumberString(class_amount, true));
            labels2.Add("");

            // Balance rows are considered only for SellFactor documents, and only when the
            // selected software is neither Factor nor Taxpayer.
            if (AppSession.SelectedSoftware != Softwares.Factor && AppSession.SelectedSoftware != Softwares.Taxpayer && DocumentType == DocTypes.SellFactor)
            {
                // A negative balance is flipped to positive and shown with the credit captions,
                // and a positive one with the owed captions. A balance of zero adds nothing. For
                // each case, FactorDebtor == 2 adds the number row and FactorDebtorLetter == 2
                // adds the words row, each as a caption plus its value.
                if (newdebit < 0)
                {
                    newdebit = newdebit * -1;
                    if (DisplayData.FactorDebtor == 2)
                    {
                        rights.Add(Localizer.GetString(LocalN.strOldExpense) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));

                        labels2.Add(ToNumberString((double)newdebit, true));
                    }
                    if (DisplayData.FactorDebtorLetter == 2)
                    {
                        string banknote2 = DateFormatter.FormatMoneyInWords(newdebit);
                        rights.Add(Localizer.GetString(LocalN.strOldCredit));
                        labels2.Add(banknote2 + " " + CurrencyLabel.Currency);
                    }
                }
                else if (newdebit > 0)
                {
                    if (DisplayData.FactorDebtor == 2)
                    {
                        rights.Add(Localizer.GetString(LocalN.strOldOwer) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));

                        labels2.Add(ToNumberString((double)newdebit, true));
                    }
                    if (DisplayData.FactorDebtorLetter == 2)
                    {
                        string banknote2 = DateFormatter.FormatMoneyInWords(newdebit);
                        rights.Add(Localizer.GetString(LocalN.strOldOween));
                        labels2.Add(banknote2 + " " + CurrencyLabel.Currency);
                    }
                }
            }
            // For every paper kind except Rasmi, this sets the report title and column header 2:
            // Roll gets the strHamgam header and A4/A5 get strFactorSaller.
            if (emisPaper != 3)
            {
                if (DocumentType == DocTypes.SellFactor || DocumentType == DocTypes.PreSellFactor)
                {
                    file = Localizer.GetString(LocalN.strReportSellFactor);
                    string txt1 = Localizer.GetString(LocalN.strFactorSaller);
                    string txt2 = Localizer.GetString(LocalN.strHamgam);
                    if (emisPaper == 2)
                        labels[2] = txt2;
                    else
                        labels[2] = txt1;
                }
            }

            // The radio buttons, not emisPaper, choose the builder. A4 and A5 both use
            // BuildInvoiceHtml3.
            if (rdoA4.Checked || rdoA5.Checked)
            {
                webBrowser.DocumentText = InvoiceBuilder.BuildInvoiceHtml3(file, labels, rows,
               true, rights, labels2, "");
            }
            else if (rdoRoll.Checked)
            {
                // Roll indices 0 to 5 all call BuildReceipt with the same arguments. With no
                // selection (-1), DocumentText is not reassigned.
                if (cmbRoll.SelectedIndex == 0 || cmbRoll.SelectedIndex == 1 || cmbRoll.SelectedIndex == 2)
                    webBrowser.DocumentText = InvoiceBuilder.BuildReceipt(file, labels, rows,
                        rights, labels2, "");
                else if (cmbRoll.SelectedIndex == 3 || cmbRoll.SelectedIndex == 4 || cmbRoll.SelectedIndex == 5)
                    webBrowser.DocumentText = InvoiceBuilder.BuildReceipt(file, labels, rows,
                       rights, labels2, "");
            }
            else if (rdoRasmi.Checked)
            {
                // Rasmi indices 0 to 2 use BuildInvoiceHtml and indices 3 to 5 use
                // BuildInvoiceHtml2, both with fileHamgam as the title.
                if (cmbRasmi.SelectedIndex == 0 || cmbRasmi.SelectedIndex == 1 || cmbRasmi.SelectedIndex == 2)
                    webBrowser.DocumentText = InvoiceBuilder.BuildInvoiceHtml(fileHamgam, labels, rows,
               true, rights, labels2, "");
                else if (cmbRasmi.SelectedIndex == 3 || cmbRasmi.SelectedIndex == 4 || cmbRasmi.SelectedIndex == 5)
                    webBrowser.DocumentText = InvoiceBuilder.BuildInvoiceHtml2(fileHamgam, labels, rows,
               true, rights, labels2, "");
            }
        }

        /// <summary>
        /// Replaces labels, rights, labels2 and rows with new empty lists, then fills labels and
        /// rights for the current emisPaper. With emisPaper 0, all four lists stay empty.
        /// </summary>
        void reset()
        {
            labels = new List<string>();
            rights = new List<string>();
            labels2 = new List<string>();
            rows = new List<string[]>();
            if (emisPaper == 1)
            {
                labels.Add(Localizer.GetString(LocalN.strRowsPrintA4));
                labels.Add(Localizer.GetString(LocalN.strRowsNumber));
                labels.Add(Localizer.GetString(LocalN.strFactorSaller));
                labels.Add(Localizer.GetString(LocalN.strCount));
                labels.Add(Localizer.GetString(LocalN.strPrintTreatmentName));
                labels.Add(Localizer.GetString(LocalN.strUnitCost));
                labels.Add(Localizer.GetString(LocalN.strTotalCost));
                labels.Add(Localizer.GetString(LocalN.strPayableCost));
                labels.Add(Localizer.GetString(LocalN.strExpense));
                labels.Add(Localizer.GetString(LocalN.strExpenseCount));
                labels.Add(Localizer.GetString(LocalN.strNetAmount));
                labels.Add(DisplayData.TaxText);
                labels.Add(Localizer.GetString(LocalN.strPeymanKar) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strNotification));
                rights.Add(Localizer.GetString(LocalN.strZaribeTakhfif));
                // Buy and Return documents use the strShomareFactor caption; every other document
                // type uses strFactorNumber.
                if (DocumentType == DocTypes.BuyFactor || DocumentType == DocTypes.ReturnFactor)
                {
                    rights.Add(Localizer.GetString(LocalN.strShomareFactor));
                }
                else
                {
                    rights.Add(Localizer.GetString(LocalN.strFactorNumber));
                }
                rights.Add(Localizer.GetString(LocalN.strDate));
                rights.Add(Localizer.GetString(LocalN.strTotalCostThis) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(DisplayData.TaxText + " (" + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strAllData) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarBalance));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarchekand));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarCountInstallment));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarCountMonth));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarBankInstallment));
                rights.Add(Localizer.GetString(LocalN.strBankTotalPrice) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strPeymankarAddress));
                rights.Add(Localizer.GetString(LocalN.strPeymankarGuarantee));
                rights.Add(Localizer.GetString(LocalN.strPeymankarguarantor));

            }
            else if (emisPaper == 2)
            {
                labels.Add(Localizer.GetString(LocalN.strTitle));
                labels.Add(Localizer.GetString(LocalN.strCodeRoll));
                labels.Add(Localizer.GetString(LocalN.strHamgam));
                labels.Add(Localizer.GetString(LocalN.strCount));
                labels.Add(Localizer.GetString(LocalN.strPrintTreatmentName));
                labels.Add(Localizer.GetString(LocalN.strUnitCostRoll));
                labels.Add(Localizer.GetString(LocalN.strUnitDiscountRoll));
                labels.Add(Localizer.GetString(LocalN.strUnitNetRoll));
                labels.Add(Localizer.GetString(LocalN.strExpense));
                labels.Add(Localizer.GetString(LocalN.strExpenseCount));
                labels.Add(Localizer.GetString(LocalN.strNetAmountRoll));
                labels.Add(DisplayData.TaxText);
                labels.Add(Localizer.GetString(LocalN.strTotalCostRoll));
                rights.Add(Localizer.GetString(LocalN.strNotification));
                rights.Add(Localizer.GetString(LocalN.strZaribeTakhfif));
                if (DocumentType == DocTypes.BuyFactor || DocumentType == DocTypes.ReturnFactor)
                {
                    rights.Add(Localizer.GetString(LocalN.strShomareFactor));
                }
                else
                {
                    rights.Add(Localizer.GetString(LocalN.strFactorNumber));
                }
                rights.Add(Localizer.GetString(LocalN.strDate));
                rights.Add(Localizer.GetString(LocalN.strTotalCostThis) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(DisplayData.TaxText + " (" + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strAllData) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                // This empty entry takes the caption slot that the A4/A5 and Rasmi sets fill with
                // strPeymanKarBalance, so all three sets keep the same positions from this point
                // on.
                rights.Add("");
                rights.Add(Localizer.GetString(LocalN.strFermHesab));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarCountInstallment));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarCountMonth));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarBankInstallment));
                rights.Add(Localizer.GetString(LocalN.strBankTotalPrice) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strPeymankarAddress));
                rights.Add(Localizer.GetString(LocalN.strPeymankarGuarantee));
                rights.Add(Localizer.GetString(LocalN.strPeymankarguarantor));
            }

            else if (emisPaper == 3)
            {
                labels.Add(Localizer.GetString(LocalN.strRowsPrintA4));
                labels.Add(Localizer.GetString(LocalN.strRowsNumber));
                labels.Add(Localizer.GetString(LocalN.strFactorSallerRasmi));
                labels.Add(Localizer.GetString(LocalN.strCountRasmi));
                labels.Add(Localizer.GetString(LocalN.strPrintTreatmentName));
                labels.Add(Localizer.GetString(LocalN.strUnitCost));
                labels.Add(Localizer.GetString(LocalN.strTotalCost));
                labels.Add(Localizer.GetString(LocalN.strPayableCost));
                labels.Add(Localizer.GetString(LocalN.strExpense));
                labels.Add(Localizer.GetString(LocalN.strExpenseCountRasmi));
                labels.Add(Localizer.GetString(LocalN.strNetAmount));
                labels.Add(DisplayData.TaxText);
                labels.Add(Localizer.GetString(LocalN.strPeymanKar) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                // The Rasmi set starts with nine strRasmiRight captions in place of the
                // notification, discount and number captions, then continues with the same
                // captions as A4/A5 from strDate on.
                rights.Add(Localizer.GetString(LocalN.strRasmiRight1));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight2));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight3));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight4));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight5));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight6));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight7));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight8));
                rights.Add(Localizer.GetString(LocalN.strRasmiRight9));
                rights.Add(Localizer.GetString(LocalN.strDate));
                rights.Add(Localizer.GetString(LocalN.strTotalCostThis) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(DisplayData.TaxText + " (" + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strAllData) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarBalance));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarchekand));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarCountInstallment));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarCountMonth));
                rights.Add(Localizer.GetString(LocalN.strPeymanKarBankInstallment));
                rights.Add(Localizer.GetString(LocalN.strBankTotalPrice) + CurrencyLabel.Currency + " " + Localizer.GetString(LocalN.strInIn));
                rights.Add(Localizer.GetString(LocalN.strPeymankarAddress));
                rights.Add(Localizer.GetString(LocalN.strPeymankarGuarantee));
                rights.Add(Localizer.GetString(LocalN.strPeymankarguarantor));
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base control dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a fixed-width left panel with the radios and combos, and a right
        /// panel with the Save button and the browser preview, all right-to-left. Each combo's
        /// SelectedIndexChanged goes to TextIndexChanged and each radio's CheckedChanged goes to
        /// rdoCheckedChanged. The A4 and A5 combos have three items and the Roll and Rasmi combos
        /// have six, so the stored values (index plus 2) range from 2 to 4 or from 2 to 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpFactorType = new System.Windows.Forms.GroupBox();
            this.cmbRasmi = new System.Windows.Forms.ComboBox();
            this.cmbRoll = new System.Windows.Forms.ComboBox();
            this.cmbA5 = new System.Windows.Forms.ComboBox();
            this.cmbA4 = new System.Windows.Forms.ComboBox();
            this.rdoRoll = new System.Windows.Forms.RadioButton();
            this.rdoA5 = new System.Windows.Forms.RadioButton();
            this.rdoRasmi = new System.Windows.Forms.RadioButton();
            this.rdoA4 = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpFactorType.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.grpFactorType);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.grpPreview);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(900, 500);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 1;
            // 
            // grpFactorType
            // 
            this.grpFactorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFactorType.Controls.Add(this.cmbRasmi);
            this.grpFactorType.Controls.Add(this.cmbRoll);
            this.grpFactorType.Controls.Add(this.cmbA5);
            this.grpFactorType.Controls.Add(this.cmbA4);
            this.grpFactorType.Controls.Add(this.rdoRoll);
            this.grpFactorType.Controls.Add(this.rdoA5);
            this.grpFactorType.Controls.Add(this.rdoRasmi);
            this.grpFactorType.Controls.Add(this.rdoA4);
            this.grpFactorType.Location = new System.Drawing.Point(29, 9);
            this.grpFactorType.Name = "grpFactorType";
            this.grpFactorType.Size = new System.Drawing.Size(360, 151);
            this.grpFactorType.TabIndex = 0;
            this.grpFactorType.TabStop = false;
            this.grpFactorType.Text = Localizer.GetString(LocalN.strEmis);
            // 
            // cmbRasmi
            // 
            this.cmbRasmi.AccessibleName = Localizer.GetString(LocalN.strRasmiLayout);
            this.cmbRasmi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRasmi.FormattingEnabled = true;
            this.cmbRasmi.Items.AddRange(new object[] {
            Localizer.GetString(LocalN.strLayout1),
            Localizer.GetString(LocalN.strLayout2),
            Localizer.GetString(LocalN.strLayout3),
            Localizer.GetString(LocalN.strLayout4),
            Localizer.GetString(LocalN.strLayout5),
            Localizer.GetString(LocalN.strLayout6)});
            this.cmbRasmi.Location = new System.Drawing.Point(90, 114);
            this.cmbRasmi.Name = "cmbRasmi";
            this.cmbRasmi.Size = new System.Drawing.Size(140, 21);
            this.cmbRasmi.TabIndex = 1;
            this.cmbRasmi.SelectedIndexChanged += new System.EventHandler(this.TextIndexChanged);
            // 
            // cmbRoll
            // 
            this.cmbRoll.AccessibleName = Localizer.GetString(LocalN.strRollLayout);
            this.cmbRoll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoll.FormattingEnabled = true;
            this.cmbRoll.Items.AddRange(new object[] {
            Localizer.GetString(LocalN.strRollLayout1),
            Localizer.GetString(LocalN.strRollLayout2),
            Localizer.GetString(LocalN.strRollLayout3),
            Localizer.GetString(LocalN.strRollLayout4),
            Localizer.GetString(LocalN.strRollLayout5),
            Localizer.GetString(LocalN.strRollLayout6)});
            this.cmbRoll.Location = new System.Drawing.Point(90, 85);
            this.cmbRoll.Name = "cmbRoll";
            this.cmbRoll.Size = new System.Drawing.Size(140, 21);
            this.cmbRoll.TabIndex = 1;
            this.cmbRoll.SelectedIndexChanged += new System.EventHandler(this.TextIndexChanged);
            // 
            // cmbA5
            // 
            this.cmbA5.AccessibleName = Localizer.GetString(LocalN.strA5Layout);
            this.cmbA5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbA5.FormattingEnabled = true;
            this.cmbA5.Items.AddRange(new object[] {
            Localizer.GetString(LocalN.strLayout1),
            Localizer.GetString(LocalN.strLayout2),
            Localizer.GetString(LocalN.strLayout3)});
            this.cmbA5.Location = new System.Drawing.Point(90, 56);
            this.cmbA5.Name = "cmbA5";
            this.cmbA5.Size = new System.Drawing.Size(140, 21);
            this.cmbA5.TabIndex = 1;
            this.cmbA5.SelectedIndexChanged += new System.EventHandler(this.TextIndexChanged);
            // 
            // cmbA4
            // 
            this.cmbA4.AccessibleName = Localizer.GetString(LocalN.strA4Layout);
            this.cmbA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbA4.FormattingEnabled = true;
            this.cmbA4.Items.AddRange(new object[] {
            Localizer.GetString(LocalN.strLayout1),
            Localizer.GetString(LocalN.strLayout2),
            Localizer.GetString(LocalN.strLayout3)});
            this.cmbA4.Location = new System.Drawing.Point(90, 27);
            this.cmbA4.Name = "cmbA4";
            this.cmbA4.Size = new System.Drawing.Size(140, 21);
            this.cmbA4.TabIndex = 1;
            this.cmbA4.SelectedIndexChanged += new System.EventHandler(this.TextIndexChanged);
            // 
            // rdoRoll
            // 
            this.rdoRoll.AutoSize = true;
            this.rdoRoll.Location = new System.Drawing.Point(246, 86);
            this.rdoRoll.Name = "rdoRoll";
            this.rdoRoll.Size = new System.Drawing.Size(91, 17);
            this.rdoRoll.TabIndex = 0;
            this.rdoRoll.Text = Localizer.GetString(LocalN.strRoll);
            this.rdoRoll.UseVisualStyleBackColor = true;
            this.rdoRoll.CheckedChanged += new System.EventHandler(this.rdoCheckedChanged);
            // 
            // rdoA5
            // 
            this.rdoA5.AutoSize = true;
            this.rdoA5.Location = new System.Drawing.Point(266, 57);
            this.rdoA5.Name = "rdoA5";
            this.rdoA5.Size = new System.Drawing.Size(71, 17);
            this.rdoA5.TabIndex = 0;
            this.rdoA5.Text = Localizer.GetString(LocalN.strA5);
            this.rdoA5.UseVisualStyleBackColor = true;
            this.rdoA5.CheckedChanged += new System.EventHandler(this.rdoCheckedChanged);
            // 
            // rdoRasmi
            // 
            this.rdoRasmi.AutoSize = true;
            this.rdoRasmi.Location = new System.Drawing.Point(246, 115);
            this.rdoRasmi.Name = "rdoRasmi";
            this.rdoRasmi.Size = new System.Drawing.Size(91, 17);
            this.rdoRasmi.TabIndex = 0;
            this.rdoRasmi.Text = Localizer.GetString(LocalN.strRasmi);
            this.rdoRasmi.UseVisualStyleBackColor = true;
            this.rdoRasmi.CheckedChanged += new System.EventHandler(this.rdoCheckedChanged);
            // 
            // rdoA4
            // 
            this.rdoA4.AutoSize = true;
            this.rdoA4.Location = new System.Drawing.Point(266, 28);
            this.rdoA4.Name = "rdoA4";
            this.rdoA4.Size = new System.Drawing.Size(71, 17);
            this.rdoA4.TabIndex = 0;
            this.rdoA4.Text = Localizer.GetString(LocalN.strA4);
            this.rdoA4.UseVisualStyleBackColor = true;
            this.rdoA4.CheckedChanged += new System.EventHandler(this.rdoCheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 451);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 37);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = Localizer.GetString(LocalN.strSave);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpPreview
            // 
            this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPreview.Controls.Add(this.webBrowser);
            this.grpPreview.Location = new System.Drawing.Point(12, 12);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(481, 433);
            this.grpPreview.TabIndex = 0;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = Localizer.GetString(LocalN.strFactor);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(3, 17);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(475, 413);
            this.webBrowser.TabIndex = 0;
            // 
            // FactorSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FactorSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(900, 500);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpFactorType.ResumeLayout(false);
            this.grpFactorType.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One sample invoice line built by show. Factor is Quantity × UnitPrice, NetAmount is
        /// Factor minus Expense, and TotalWithTax is NetAmount plus Tax. DiscountPercent and pDue
        /// are Expense and Tax as percentages of Factor and NetAmount. ExtraPercent and TaxText
        /// hold the optional percentage suffixes added to the displayed cells.
        /// </summary>
        private class InvoiceLine
        {
            public int Code;
            public string Category;
            public string Group;
            public string Title;
            public string Unit;
            public string Note;
            public string Description;
            public string Date;
            public double Quantity;
            public double UnitPrice;
            public double Expense;
            public double DiscountPercent;
            public double UnitDiscount;
            public double UnitNet;
            public double Tax;
            public double pDue;
            public double Factor;
            public double NetAmount;
            public double TotalWithTax;
            public string ExtraPercent;
            public string TaxText;
        }
    }
}
