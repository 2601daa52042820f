using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Common;
using DalroTor.Setting;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.SettingsUC;
using Xunit;

namespace DalroTor.Tests
{
    /// <summary>
    /// The settings pages and dialogs on a fresh database: a value changed on the page and saved
    /// comes back through the model's own reader.
    /// </summary>
    [Collection("Database")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts past the licence check
        /// on its own.
        /// </summary>
        public SettingsTests()
        {
            AppHarness.BehindLicenceCheck();
        }

        /// <summary>
        /// xUnit calls this after every test; both the main and the local database connection are
        /// closed each time.
        /// </summary>
        public void Dispose()
        {
            AccessDatabase.connection.Close();
            AccessDatabase.localConnection.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            return AppHarness.Field<T>(owner, name);
        }

        /// <summary>
        /// Runs a handler of the control, closing the message box it shows when done.
        /// </summary>
        private static void Run(object owner, string handler)
        {
            using (new DialogWatcher())
            {
                AppHarness.Invoke(owner, handler);
            }
        }

        /// <summary>
        /// The settings window as the pages see it, its Info read from the database. Its own
        /// constructor cannot run here: ThemeSettings' file filter is a hidden text that the
        /// dialog refuses.
        /// </summary>
        private static MainSettingsForm SettingsForm()
        {
            // GetUninitializedObject skips the constructor and every field initialiser. Only Info
            // is set, so a page that reads anything else from the form gets null or a default.
            var form = (MainSettingsForm)FormatterServices.GetUninitializedObject(typeof(MainSettingsForm));
            // The form was never constructed, so its finalizer must not run over fields that were
            // never set.
            GC.SuppressFinalize(form);
            form.Info = Stored();
            return form;
        }

        /// <summary>
        /// A new DisplayInfo read from the database, so the assertions see what was saved and not
        /// what a page still holds in memory.
        /// </summary>
        private static DisplayInfo Stored()
        {
            var info = new DisplayInfo();
            info.Read();
            return info;
        }

        [Fact]
        public void ProfilePageSavesTheProfileAndWhereItPrints()
        {
            MainSettingsForm form = SettingsForm();
            var page = new ProfileSettings();
            page.Init(form);
            // Controls are reached by their private field names; renaming a control in the
            // designer breaks these lookups.
            Field<TextBox>(page, "txtName").Text = "صرافی نمونه";
            Field<TextBox>(page, "txtEconomicalCode").Text = "4111";
            Field<ComboBox>(page, "cmbTel").SelectedIndex = 2;
            // The window's previews show the edit before it is saved.
            Assert.Equal("صرافی نمونه", form.Info.NameText);
            Run(page, "btnSave_Click");
            DisplayInfo info = Stored();
            Assert.Equal("صرافی نمونه", info.NameText);
            Assert.Equal("4111", info.EconomicalCodeText);
            // The postal-code box was left untouched and is saved as an empty string.
            Assert.Equal("", info.PostalCodeText);
            // The phone list's index 2 is stored as 3: the stored value is one more than the
            // index.
            Assert.Equal(3, info.Tel);
            Assert.Equal(2, info.Address);
        }

        [Fact]
        public void DisplayPageSavesCurrencyRoundingDigitsAndColours()
        {
            var page = new DisplaySettings();
            page.Init(SettingsForm());
            // Before any change the line colour reads black, which the saved Line below keeps.
            Assert.Equal("#000000", page.GetLineHtml());
            Field<ComboBox>(page, "cmbCurrency").Text = "تومان";
            // Rounding choice 4 is stored as two values, FormatMoney 0 and FormatValue 1000.
            Field<ComboBox>(page, "cmbRoundMoney").SelectedIndex = 4;
            Field<ComboBox>(page, "cmbNumberLanguage").SelectedIndex = 1;
            // Setting the button's BackColor is what the colour picker leaves. Entry 2 of
            // GetColorsHtml is this odd-row colour.
            Field<Button>(page, "btnOdd").BackColor = Color.FromArgb(0x11, 0x22, 0x33);
            Assert.Equal("تومان", page.GetCurrency());
            Assert.Equal("#112233", page.GetColorsHtml()[2]);
            Run(page, "btnSave_Click");
            DisplayInfo info = Stored();
            Assert.Equal("تومان", info.Currency);
            Assert.Equal(0, info.FormatMoney);
            Assert.Equal(1000, info.FormatValue);
            Assert.Equal(1, info.NumberLanguage);
            Assert.Equal("#112233", info.BackColorOdd);
            // The saved line wraps the colour from GetLineHtml in a width and a style: "#000000"
            // becomes "1px solid #000000".
            Assert.Equal("1px solid #000000", info.Line);
        }

        [Fact]
        public void ThermalPageSavesItsFontsLogoAndWidthAndKeepsTheOtherPapers()
        {
            MainSettingsForm form = SettingsForm();
            var page = new ThermalSettings();
            page.Init(form);
            // What the font dialog's OK leaves behind.
            form.Info.Fonts[12] = new Font("Tahoma", 14f);
            // A logo size below the allowed range is raised on save: 10 is stored as 30.
            Field<NumericTextBox>(page, "txtLogoSize").Text = "10";
            Field<NumericTextBox>(page, "txtWidth").Text = "58";
            Run(page, "btnSave_Click");
            DisplayInfo info = Stored();
            Assert.Equal(14f, info.Fonts[12].Size);
            Assert.Equal(9f, info.Fonts[2].Size);
            Assert.Equal("30", info.LogoSizeFish);
            Assert.Equal("58", info.FishWidth);
            // Only the thermal paper's values change. A4's logo size keeps its stored 100.
            Assert.Equal("100", info.LogoSizeA4);
        }

        [Fact]
        public void PrintPageSavesPaperAndPrintedParts()
        {
            var page = new PrintSettings();
            page.Init();
            Field<ComboBox>(page, "cmbPaper").SelectedIndex = 1;
            // Unchecking the first part stores FactorTel as 1. The untouched mobile part stays 2.
            Field<CheckBox[]>(page, "checks")[0].Checked = false;
            Run(page, "btnSave_Click");
            DisplayInfo info = Stored();
            Assert.Equal(1, info.PaperSize);
            Assert.Equal(1, info.FactorTel);
            Assert.Equal(2, info.FactorMobile);
            // Save also updates the in-memory Utils.DisplayData, not only the database.
            Assert.Equal(1, Utils.DisplayData.PaperSize);
        }

        [Fact]
        public void SmsPageSavesTheAccountAndASectionsText()
        {
            // This gives the panel list a single entry with ID 7, so index 0 below selects panel
            // 7.
            AccessDatabase.ExecuteNonQuery2("UPDATE بانک_پیامک SET DATA='7=پنل آزمایشی=r=l=,=1=http://127.0.0.1/{0}=code' WHERE ID=1");
            var page = new SMSSettings();
            page.Init();
            Field<CheckBox>(page, "chkEnable").Checked = true;
            Field<ComboBox>(page, "cmbPanel").SelectedIndex = 0;
            Field<TextBox>(page, "txtTelNumber").Text = "3000123";
            Field<ListBox>(page, "lstSections").SelectedIndex = 1;
            Field<TextBox>(page, "txtText").Text = "دریافت شد";
            Field<CheckBox>(page, "chkAutoSend").Checked = true;
            Run(page, "btnSave_Click");

            // The in-memory values are cleared first, so the asserts after ReadDB can pass only by
            // reading the database.
            SMS.Enable = false;
            SMS.PanelID = -1;
            SMS.TelNumber = "";
            AppSession.SmsSections[1].Text = "";
            AppSession.SmsSections[1].AutoSend = false;
            SMS.ReadDB();
            Assert.True(SMS.Enable);
            Assert.Equal(7, SMS.PanelID);
            Assert.Equal("3000123", SMS.TelNumber);
            Assert.Equal("دریافت شد", AppSession.SmsSections[1].Text);
            Assert.True(AppSession.SmsSections[1].AutoSend);
            // Section 0 was not edited and stays off for automatic sending.
            Assert.False(AppSession.SmsSections[0].AutoSend);
        }

        [Fact]
        public void PatternPageSavesAPatternThatReadDbLoadsBack()
        {
            // ReadDB refills this same object in AppSession.Patterns, so it is kept to read the
            // values back.
            Pattern pattern = AppSession.Patterns[0];
            var page = new PatternSettings();
            page.Init();
            Field<TextBox>(page, "txtPattern").Text = "F-{p_YYYY}-{N4}";
            Field<ComboBox>(page, "cmbReset").SelectedIndex = 6;
            Field<NumericTextBox>(page, "txtStart").Text = "500";
            // Numbering keeps the stored pattern until Save.
            Assert.NotEqual("F-{p_YYYY}-{N4}", pattern.PatternCode);
            Run(page, "btnSave_Click");

            // These are cleared so that only ReadDB can restore them.
            pattern.PatternCode = pattern.ResetCode = "";
            pattern.Start = 1;
            Pattern.ReadDB();
            Assert.Equal("F-{p_YYYY}-{N4}", pattern.PatternCode);
            Assert.Equal(Pattern.GetResetString(6), pattern.ResetCode);
            Assert.Equal(500, pattern.Start);
        }

        [Fact]
        public void PrintSettingFormSavesPaperFontAndLogoOfTheChosenPaper()
        {
            using (var form = new PrintSettingForm())
            {
                // The form is never shown, so its load handler is run by hand; it fills the paper
                // list and the info copy.
                Run(form, "PrintSettingForm_Load");
                Field<ComboBox>(form, "cmbPaper").SelectedIndex = 1;
                // info is the form's own copy, which OK writes to the database.
                Field<DisplayInfo>(form, "info").Fonts[7] = new Font("Tahoma", 16f);
                // A logo size above the range is lowered on save: 900 becomes 500. It goes to the
                // chosen paper A5 (index 1), and A4's logo size stays 100.
                Field<NumericTextBox>(form, "txtLogoSize").Text = "900";
                Run(form, "btnOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            DisplayInfo info = Stored();
            Assert.Equal(1, info.PaperSize);
            Assert.Equal(16f, info.Fonts[7].Size);
            Assert.Equal("500", info.LogoSizeA5);
            Assert.Equal("100", info.LogoSizeA4);
            // OK also refreshes Utils.DisplayData.
            Assert.Equal(16f, Utils.DisplayData.Fonts[7].Size);
        }

        [Fact]
        public void CalcSettingFormWritesTheOptionsAsTheHoldingsListReadsThem()
        {
            using (var form = new CalcSettingForm())
            {
                Run(form, "CalcSettingForm_Load");
                Field<CheckBox>(form, "chkColor").Checked = true;
                Field<NumericTextBox>(form, "txtFirstLimit").Text = "25.5";
                Field<NumericTextBox>(form, "txtSecondLimit").Text = "-10";
                Field<ComboBox>(form, "cmbCostMode").SelectedIndex = 2;
                Run(form, "btnOK_Click");
            }
            // One holding, so that the list's sums have something to add.
            AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Indices (ind_ID, ind_Title) VALUES (1, 'سکه')");
            AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Categories (ecat_ID, ecat_Title, ecat_IndexID) VALUES (1, 'تمام', 1)");
            AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_DistributionCenter (dc_ID, dc_Name) VALUES (1, 'صندوق')");
            AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Factors (ecfct_FactorID, ecfct_ParentID, ecfct_Date, ecfct_Value, ecfct_Price, ecfct_DC_ID, ecfct_CategoryID, ecfct_IndexID, ecfct_FactorTypeID) VALUES (1, 1, '2024-01-01', 10, 1000, 1, 1, 1, 9)");
            // The holdings list needs a logged-in user and a main window to be its MDI parent.
            Assert.True(AppHarness.LogIn("1", "1"));
            MainForm main = AppHarness.OpenMainWindow();
            try
            {
                var list = new DalroTor.Factor.CurrentECListForm { MdiParent = main };
                AppHarness.Invoke(list, "CurrentECListForm_Load");
                // These fields hold what the list's load parsed. They show that the dialog wrote
                // "25.5" and "-10" in a form the list reads back as doubles, sign included.
                Assert.True(Field<bool>(list, "ECDiagramState"));
                Assert.Equal(25.5, Field<double>(list, "FirstLimitPercentValue"));
                Assert.Equal(-10, Field<double>(list, "SecoundLimitPercentValue"));
                Assert.Equal(2, Field<int>(list, "DisplayModeFactorIndex"));
            }
            finally
            {
                // AutoExit skips the closing backups and questions, as when the program ends itself.
                Utils.AutoExit = true;
                main.Close();
                main.Dispose();
                Utils.AutoExit = false;
            }
        }

        [Fact]
        public void UpdateCheckRunsOnceADayWhenAutomatic()
        {
            // The seeded database has AutoUpdate 2. A check under it records today as
            // LastCheckUpdate.
            Assert.Equal(2, Utils.DisplayData.AutoUpdate);
            Utils.CheckUpdates();
            Assert.Equal(DateTime.Today, Stored().LastCheckUpdate);

            // The old date is written to both the database and memory, so neither side already has
            // today.
            AccessDatabase.SaveSetting("LastCheckUpdate", "01/01/2020");
            Utils.DisplayData.AutoUpdate = 1;
            Utils.DisplayData.LastCheckUpdate = new DateTime(2020, 1, 1);
            // Under AutoUpdate 1, CheckUpdates leaves the 2020 date in place, so no check is
            // recorded.
            Utils.CheckUpdates();
            Assert.Equal(new DateTime(2020, 1, 1), Stored().LastCheckUpdate);
        }
    }
}
