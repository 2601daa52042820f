using System.IO;
using System.Windows.Forms;
using System.Drawing;

using EasyDateTime = ValdaLor.EasyDateTime;

using ValdaLor.Code;
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using ValdaLor.MdiTabStrip;
using ValdaLor.ControlEx;
using ValdaLor.SettingsUC;
 
namespace SwaeoA7x5FVaEiLqbf {
    /// <summary>
    /// Holds process-wide settings as static fields. Every form in the program reads and writes the
    /// same values.
    /// </summary>
    static partial class AppSession {
        public static string ExecutableDirectory, InstallDirectory, ApplicationName, WalletFilePath, LogFilePath, BackupFolder, ServerAddress, ProxyAddress, ApiKeyPrefix, UserAgent, ConfigName, DefaultLanguage, TitleText, NoteText, LabelText, PrefixText, FooterText, HeaderText, PlaceholderText, StatusText, HelpUrl, AboutText;

        public static Bitmap LogoImage;

        public static Softwares SelectedSoftware;

        public static SoftwareGroups SelectedSoftwareGroup;

        public static float IconSpacing;

        public static Color AccentColor;

        public static bool IsPatternLoaded, IsSmsSectionLoaded, IsScanning, AutoSaveEnabled, IsRunning;

        public static string[] ErrorMessages;

        public static SMSSection[] SmsSections;

        public static Pattern[] Patterns;

        /// <summary>
        /// Fills the instance-wide settings and returns the configuration name. Each call
        /// overwrites every field it sets, including any values changed at run time.
        /// </summary>
        public static string InitializeSettings() {
            // Both directory fields are given the same value, the folder that holds the running
            // executable.
            ExecutableDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            InstallDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            SelectedSoftwareGroup = SoftwareGroups.Exchange;
            SelectedSoftware = Softwares.Coin;
            ApplicationName = StringTable.StringTable.GetText(197770);
            WalletFilePath = StringTable.StringTable.GetText(197790);
            LogFilePath = StringTable.StringTable.GetText(197840);
            BackupFolder = StringTable.StringTable.GetText(197906);
            ServerAddress = StringTable.StringTable.GetText(197962);
            ProxyAddress = StringTable.StringTable.GetText(100743);
            ApiKeyPrefix = StringTable.StringTable.GetText(68300);
            UserAgent = StringTable.StringTable.GetText(68852);
            ConfigName = StringTable.StringTable.GetText(197978);
            DefaultLanguage = StringTable.StringTable.GetText(197998);
            // Auto-save starts switched on, while IsRunning starts off. Every call to this method
            // resets both.
            AutoSaveEnabled = true;
            TitleText = StringTable.StringTable.GetText(198034);
            StatusText = StringTable.StringTable.GetText(198054);
            HelpUrl = StringTable.StringTable.GetText(198078);
            AboutText = StringTable.StringTable.GetText(198104);
            LogoImage = global::DalroTor.Properties.Resources.GetLogo();
            IconSpacing = 17f;
            AccentColor = SoftwareColors.Orange;
            IsRunning = false;
            // These texts start empty rather than null, so callers can concatenate them without a
            // null check.
            NoteText = "";
            LabelText = "";
            PrefixText = "";
            FooterText = "";
            HeaderText = "";
            PlaceholderText = "";
            // The return value is the same string that was just stored in ConfigName.
            return ConfigName;
        }

        /// <summary>
        /// Adds the pattern settings page to the given tab control, but only outside local mode.
        /// </summary>
        public static void AddPatternTab(TabControl a) {
            // In local mode no tab is added and the control passed in is left untouched.
            if (!Common.AccessDatabase.isLocalMode) {
                TabPage tabPage = new TabPage {
                    Name = StringTable.StringTable.GetText(198128),
                    Size = new Size(925, 478),
                    TabIndex = 8,
                    Text = StringTable.StringTable.GetText(198148),
                    UseVisualStyleBackColor = true
                };
                PatternSettings patternSettings = new PatternSettings();
                patternSettings.Dock = DockStyle.Fill;
                // Init runs before the control is placed on the page and the page is added to the
                // tab control. This way the settings are prepared by the time the tab can be
                // shown.
                patternSettings.Init();
                tabPage.Controls.Add(patternSettings);
                // The new tab is appended after the tabs the caller already added. Its TabIndex of
                // 8 does not decide where it appears in the strip.
                a.Controls.Add(tabPage);
            }
        }

        /// <summary>
        /// Builds the full message text from table entries and returns it. No field is read or
        /// changed.
        /// </summary>
        public static string BuildMessage() {
            // The body is built by plain concatenation in a fixed order, with nothing inserted
            // between the pieces. Any separators or line breaks must come from the texts
            // themselves.
            string body = "";
            body += StringTable.StringTable.GetText(198174);
            body += StringTable.StringTable.GetText(198264);
            body += StringTable.StringTable.GetText(198404);
            body += StringTable.StringTable.GetText(198606);
            body += StringTable.StringTable.GetText(198736);
            body += StringTable.StringTable.GetText(198862);
            body += StringTable.StringTable.GetText(199046);
            body += StringTable.StringTable.GetText(199230);
            body += StringTable.StringTable.GetText(199328);
            body += StringTable.StringTable.GetText(199482);
            body += StringTable.StringTable.GetText(199592);
            body += StringTable.StringTable.GetText(199690);
            body += StringTable.StringTable.GetText(199816);
            body += StringTable.StringTable.GetText(199964);
            body += StringTable.StringTable.GetText(200080);
            body += StringTable.StringTable.GetText(200208);
            body += StringTable.StringTable.GetText(200296);
            body += StringTable.StringTable.GetText(200402);
            body += StringTable.StringTable.GetText(200622);
            body += StringTable.StringTable.GetText(200826);
            body += StringTable.StringTable.GetText(200904);
            body += StringTable.StringTable.GetText(200990);
            body += StringTable.StringTable.GetText(201106);
            body += StringTable.StringTable.GetText(201224);
            body += StringTable.StringTable.GetText(201356);
            body += StringTable.StringTable.GetText(201504);
            body += StringTable.StringTable.GetText(201604);
            // This text also appears earlier in the body, so it is emitted twice. Changing that
            // one text changes both places.
            body += StringTable.StringTable.GetText(200904);
            body += StringTable.StringTable.GetText(201702);
            body += StringTable.StringTable.GetText(201814);
            body += StringTable.StringTable.GetText(201910);
            body += StringTable.StringTable.GetText(202074);
            body += StringTable.StringTable.GetText(202186);
            body += StringTable.StringTable.GetText(202272);
            body += StringTable.StringTable.GetText(202330);
            body += StringTable.StringTable.GetText(202502);
            body += StringTable.StringTable.GetText(202678);
            body += StringTable.StringTable.GetText(202868);
            body += StringTable.StringTable.GetText(203052);
            body += StringTable.StringTable.GetText(203244);
            body += StringTable.StringTable.GetText(203346);
            body += StringTable.StringTable.GetText(203442);
            body += StringTable.StringTable.GetText(203550);
            body += StringTable.StringTable.GetText(203638);
            body += StringTable.StringTable.GetText(203746);
            body += StringTable.StringTable.GetText(203824);
            body += StringTable.StringTable.GetText(203904);
            body += StringTable.StringTable.GetText(203980);
            body += StringTable.StringTable.GetText(204126);
            // This text also appears earlier in the body, so it is emitted twice as well.
            body += StringTable.StringTable.GetText(201910);
            body += StringTable.StringTable.GetText(204254);
            body += StringTable.StringTable.GetText(204346);
            body += StringTable.StringTable.GetText(204442);
            body += StringTable.StringTable.GetText(204562);
            body += StringTable.StringTable.GetText(204674);
            body += StringTable.StringTable.GetText(204760);
            body += StringTable.StringTable.GetText(204850);
            body += StringTable.StringTable.GetText(204930);
            body += StringTable.StringTable.GetText(204990);
            body += StringTable.StringTable.GetText(205092);
            body += StringTable.StringTable.GetText(205196);
            body += StringTable.StringTable.GetText(205262);
            body += StringTable.StringTable.GetText(205380);
            body += StringTable.StringTable.GetText(205482);
            body += StringTable.StringTable.GetText(205548);
            body += StringTable.StringTable.GetText(205622);
            body += StringTable.StringTable.GetText(205708);
            body += StringTable.StringTable.GetText(205822);
            body += StringTable.StringTable.GetText(205910);
            body += StringTable.StringTable.GetText(205966);
            body += StringTable.StringTable.GetText(206112);
            body += StringTable.StringTable.GetText(206204);
            body += StringTable.StringTable.GetText(206310);
            body += StringTable.StringTable.GetText(206408);
            string message = StringTable.StringTable.GetText(24024);
            // The composed text is laid out in a fixed order: an opening piece, then a second
            // piece, then the body, then a closing piece, then a final trailer. Reordering these
            // lines changes the output.
            message += StringTable.StringTable.GetText(206526) + body + StringTable.StringTable.GetText(24576);
            message += StringTable.StringTable.GetText(24616);
            return message;
        }
        /// <summary>
        /// This static constructor runs once, before the first use of any member of AppConfig. The
        /// tables below therefore exist even if InitializeSettings is never called, and they are
        /// never rebuilt by it.
        /// </summary>
        static AppSession() {
            IsPatternLoaded = false;
            IsSmsSectionLoaded = false;
            IsScanning = false;
            // The position in this array is the lookup key, so each entry must stay at its index.
            // Entries holding an empty string have no message text of their own. Inserting or
            // removing an element shifts every later message onto a different index.
            ErrorMessages = new string[]{"", "", "", "", "", "", "", StringTable.StringTable.GetText(206762), "", "", "", "", StringTable.StringTable.GetText(206778), StringTable.StringTable.GetText(206800),
                StringTable.StringTable.GetText(206820), "", StringTable.StringTable.GetText(206840), StringTable.StringTable.GetText(206860), StringTable.StringTable.GetText(206870), "", "", "", StringTable.StringTable.GetText(152384), "", "", "", "", StringTable.StringTable.GetText(206888), StringTable.StringTable.GetText(206914), "", "", StringTable.StringTable.GetText(151348), "", "",
                "", "", "", "", "", "", "", "", StringTable.StringTable.GetText(13214), StringTable.StringTable.GetText(206938), "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", StringTable.StringTable.GetText(206968), "", "",
                "", "", "", "", "", "", "", "", "", StringTable.StringTable.GetText(207024), "", "", "", "", "", "", "", "", "", "", "", ""};

            // Each section pairs a numeric id with two texts. Sections 1 and 2 share one second
            // text, and 37, 38 and 50 share another. The ids are not contiguous, so look sections
            // up by id rather than by array position.
            SmsSections = new SMSSection[]{new SMSSection(1, StringTable.StringTable.GetText(153700), StringTable.StringTable.GetText(207048)), new SMSSection(2, StringTable.StringTable.GetText(153716), StringTable.StringTable.GetText(207048)), new SMSSection(37, StringTable.StringTable.GetText(153660), StringTable.StringTable.GetText(207094)), new SMSSection(38, StringTable.StringTable.GetText(153672), StringTable.StringTable.GetText(207094)), new SMSSection(50, StringTable.StringTable.GetText(153684), StringTable.StringTable.GetText(207094))};

            // Only one pattern is defined here. It is built with id 12 and the trailing value
            // 1001.
            Patterns = new Pattern[]{new Pattern(12, StringTable.StringTable.GetText(150840), StringTable.StringTable.GetText(10198), StringTable.StringTable.GetText(207152), 1001)};

        }
    }
}
