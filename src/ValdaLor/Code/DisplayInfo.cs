/*
 * Loads the application's settings from the Setting table of the Access database into public
 * fields, and writes the display-toggle row back. Read steps through the reader one row at a time
 * in a fixed sequence, so each field depends on the row's position and not on its Name column.
 * Many rows pack several values into one string split by '#', a space, or
 * Utils.SepRows/Utils.SepCols. Some rows are only kept as strings and are parsed after the reader
 * and connection are closed. Read also pushes values into static state elsewhere
 * (Controls.CurrencyLabel, PriceBarcodes). SaveValues and Save both rewrite the row named Show,
 * from ShowValues or from the individual int fields respectively.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using ValdaLor.Classes;
using DalroTor.Properties;
using Common;
using ReceiptPrinting;
using PersianDateUtilities;

namespace ValdaLor.Code
{
    public partial class DisplayInfo
    {
        /// <summary>
        /// Raw '#'-split pieces of the display row, filled by Read and joined back by SaveValues;
        /// it stays null until Read has run, so the foreach in SaveValues needs Read first.
        /// </summary>
        public string[] ShowValues;
        public int SearchCount;
        /// <summary>
        /// Read replaces a blank or whitespace-only value with "1000000000000".
        /// </summary>
        public string TaxText = "";
        public string ManualBackupPath = "";
        public int SoftwareFontIndex;
        /// <summary>
        /// Default until Read replaces it with Utils.GetSoftwareFont(SoftwareFontIndex).
        /// </summary>
        public Font SoftwareFont = new Font("Tahoma", 9f, FontStyle.Regular);

        public string NameText = "";
        public string TelText = "";
        public string AddressText = "";
        public string PostalCodeText = "";
        public string NationalCodeText = "";
        public string ShShText = "";
        public string EconomicalCodeText = "";
        public string SellerText = "";
        public string CompanyType = "";
        public string YektaTax = "";
        public string PrivateKey = "";
        public int BackgroundIndex;
        public Color BackgroundColor;
        public int BackgroundLayoutIndex;
        /// <summary>
        /// Five slots; Read fills slot i from the i-th SepRows row of the stored sign text.
        /// </summary>
        public SignDesc[] SignDescList = new SignDesc[5];
        public int PaperSize = 2;
        public string FontText = "";
        /// <summary>
        /// Fifteen print fonts taken from the first fifteen '#' pieces of FontText; pieces 15 to 18
        /// supply the logo sizes and FishWidth below.
        /// </summary>
        public Font[] Fonts = new Font[15];
        /// <summary>
        /// String-table defaults, overwritten by FontText pieces 15 to 18 whenever Read completes.
        /// </summary>
        public string LogoSizeA4 = global::StringTable.StringTable.GetText(21218);
        public string LogoSizeA5 = global::StringTable.StringTable.GetText(68276);
        public string LogoSizeFish = global::StringTable.StringTable.GetText(68852);
        public string FishWidth = global::StringTable.StringTable.GetText(68652);
        public string ExtraFontText = "";
        /// <summary>
        /// Three fonts parsed from the first three '#' pieces of ExtraFontText.
        /// </summary>
        public Font[] ExtraFonts = new Font[3];
        public string RoundText = "";
        /// <summary>
        /// Overwritten by pieces 0 and 1 of the '#'-split RoundText.
        /// </summary>
        public int FormatMoney = 1000;
        public int FormatValue = 1000;
        public string Currency = "";
        public string Line = "";
        /// <summary>
        /// These defaults survive Read only when the color row has fewer than seven space-separated
        /// parts.
        /// </summary>
        public string BackColorTitle = global::StringTable.StringTable.GetText(214810);
        public string BackColorHeader = global::StringTable.StringTable.GetText(214828);
        public string BackColorOdd = global::StringTable.StringTable.GetText(214846);
        public string BackColorEven = global::StringTable.StringTable.GetText(214864);
        public bool BackupAuto;
        public int BackupDays = 1;
        public string BackupPath = global::StringTable.StringTable.GetText(214882);
        public bool BackupWebAuto;
        public int BackupWebDays = 1;
        public int BackupWebType;
        public string BackupWebFtpServer = "";
        public string BackupWebFtpUser = "";
        public string BackupWebFtpPass = "";
        public string BackupWebMailServer = "";
        /// <summary>
        /// Overwritten by piece 7 of the SendReceive row.
        /// </summary>
        public int BackupWebPort = 587;
        public bool BackupWebSsl;
        public string BackupWebMailUser = "";
        public string BackupWebMailPass = "";
        public string BackupWebMailSender = "";
        public string BackupWebMailReceiver = "";
        public DateTime LastBackupWeb;
        public int BillPattern;
        public int BillType = 1;
        public bool BillPayEnable;
        public int BillPay;
        public int BillNo;
        /// <summary>
        /// Each display toggle starts at 2 and is overwritten from a fixed ShowValues index in
        /// Read; Save writes them back in that same order.
        /// </summary>
        public int Logo = 2;
        public int Name = 2;
        public int Tel = 2;
        public int Address = 2;
        public int PrintDate = 2;
        public int AutoUpdate = 2;
        public DateTime LastCheckUpdate;
        public DateTime LastBackup;
        public int FactorNumber = 2;
        public int FactorDate = 2;
        public int FactorTel = 2;
        public int FactorMobile = 2;
        public int FactorAddress = 2;
        public int FactorRow = 2;
        public int FactorProductCode = 2;
        public int FactorUnit = 2;
        public int FactorCount = 2;
        public int FactorAmountFi = 2;
        public int FactorGroup = 2;
        public int FactorSubGroup = 2;
        public int FactorSerial = 2;
        public int FactorAmountLetter = 2;
        public int FactorDebtor = 2;
        public int FactorDebtorLetter = 2;
        public int FactorDesc = 2;
        public int FactorDeliveryLoc = 2;
        public int FactorEarnest = 2;
        public int FactorEarnestLetter = 2;
        public int FactorUserFullName = 2;
        public int FactorTableName = 2;
        public int FactorTableNo = 2;
        public int FactorStartTime = 2;
        public int FactorEndTime = 2;
        public int FactorDuration = 2;
        public int FactorSelectGroup = 2;
        public int FactorSelectSub = 2;
        public int DocCode = 2;
        public int DocDate = 2;
        public int DocTel = 2;
        public int DocAddress = 2;
        public int DocAccountName = 2;
        public int DocDesc = 2;
        public int DocAmountLetter = 2;
        public int DocSign = 2;
        public int FactorServiceName = 2;
        public int FactorServiceCount = 2;
        public int FactorServiceFi = 2;
        public int PersonCode = 2;
        public int PersonFatherName = 2;
        public int PersonMelliCode = 2;
        public int PersonShSh = 2;
        public int PersonJob = 2;
        public int PersonPic = 2;
        public int PersonAccount = 2;
        public int PersonCard = 2;
        public int PersonBank = 2;
        public int WorkInc = 2;
        public int WorkDec = 2;
        public int WorkHoliday = 2;
        public int WorkAbsence = 2;
        public int WorkMission = 2;
        public int WorkVacation = 2;
        public int WorkVacationYear = 2;
        public int WorkVacationRemained = 2;
        public int LoanRemained = 2;
        public int NumberLanguage = 2;
        public int DateLanguage = 2;
        public int EnterDateLanguage = 2;
        public int ShowMobile = 2;
        public int AutoStore = 2;
        public int ShowYourProfit = 2;
        public int DiscountUnit = 2;
        public int ShopPrice = 2;
        public int FactorA4 = 2;
        public int FactorA5 = 2;
        public int FactorRoll = 2;
        public int FactorRasmi = 2;
        public int FactorFinance = 2;
        public int FactorFinanceDebtor = 2;
        public int ProductAmountError = 2;
        public int ShowPercent = 2;
        public int PersonSeparation = 2;
        public int SimilarProduct = 2;
        public int PersonCount = 2;
        public int PreDebtor = 2;
        public int TpUID = 2;
        public int ToolbarImageSize = 2;
        public int MainToolbarImageSize = 2;
        public int PrintDateColor = 2;
        public int AutoSizeList = 2;
        public int FactorPrint = 2;

        /// <summary>
        /// Static, so it is built once from the resources and shared by every instance.
        /// </summary>
        public static Bitmap[] Backgrounds = new Bitmap[]
        {
            Resources.Background1, Resources.Background2, Resources.Background3, Resources.Background4,
            Resources.Background5, Resources.Background6, Resources.Background7, Resources.Background8,
            Resources.Background9, Resources.Background10, Resources.Background11, Resources.Background12,
            Resources.Background13, Resources.Background14
        };


        /// <summary>
        /// Reads every Setting row in one pass; each myDataReader.Read() advances exactly one row,
        /// so inserting, removing or reordering a step shifts every later field onto the wrong row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Read()
        {
            char[] HashSep = new char[] { '#' };
            char[] SpaceSep = new char[] { ' ' };

            // Opens the shared AccessDatabase.connection; it is closed after the reader once all
            // rows are consumed.
            Utils.OpenConnection();
            // The query has no ORDER BY, so the steps below depend on the table returning rows in
            // its stored sequence.
            string strCmd = "Select * From Setting";
            OleDbCommand myComm = new OleDbCommand(strCmd, AccessDatabase.connection);
            OleDbDataReader myDataReader = myComm.ExecuteReader();

            // The bool returned by Read() is not checked; if the table has fewer rows, the indexer
            // that follows throws instead of leaving the field at its default.
            myDataReader.Read();
            NameText = myDataReader["Value"].ToString();
            myDataReader.Read();
            TelText = myDataReader["Value"].ToString();
            myDataReader.Read();
            AddressText = myDataReader["Value"].ToString();

            myDataReader.Read();
            // Kept as text and split into fonts and logo sizes after the connection is closed.
            FontText = myDataReader["Value"].ToString();

            myDataReader.Read();
            // Backup row has the form auto#days#path, e.g. "True#7#backups" gives BackupAuto true,
            // BackupDays 7, BackupPath "backups"; fewer than three pieces throws.
            string[] BackupStr = myDataReader["Value"].ToString().Split(HashSep);
            BackupAuto = bool.Parse(BackupStr[0]);
            BackupDays = int.Parse(BackupStr[1]);
            BackupPath = BackupStr[2];

            try
            {
                // The timestamp comes from a separate LastBackup column on the same row; a DBNull
                // or empty value selects the fixed fallback date.
                LastBackup = (myDataReader["LastBackup"] != DBNull.Value && (!string.IsNullOrEmpty(myDataReader["LastBackup"].ToString())) ?
                    DateFormatter.ParseDateOrDefault(myDataReader["LastBackup"].ToString()) : new DateTime(2017, 1, 1));
            }
            catch
            {
                // Any exception here, such as a missing column or an unparsable value, also
                // selects the fallback date rather than aborting the load.
                LastBackup = new DateTime(2017, 1, 1);
            }

            myDataReader.Read();
            // Split into FormatMoney and FormatValue near the end of the method.
            RoundText = myDataReader["Value"].ToString();

            myDataReader.Read();
            Currency = myDataReader["Value"].ToString();
            // Copies the currency into a static on Controls.CurrencyLabel, so it reaches code
            // outside this instance.
            Controls.CurrencyLabel.Currency = Currency;

            myDataReader.Read();
            // Space-separated color row; e.g. "a b c d e f g" gives Line "a b c", BackColorTitle
            // "d" through BackColorEven "g". At least three parts are required; four to six parts
            // leave the back colors unchanged.
            string[] Colors = myDataReader["Value"].ToString().Split(SpaceSep);
            Line = Colors[0] + " " + Colors[1] + " " + Colors[2];
            if (Colors.Length >= 7)
            {
                BackColorTitle = Colors[3];
                BackColorHeader = Colors[4];
                BackColorOdd = Colors[5];
                BackColorEven = Colors[6];
            }

            myDataReader.Read();
            // Display-toggle row, held as text and parsed into ShowValues at the end of the
            // method.
            string s = myDataReader["Value"].ToString();

            myDataReader.Read();
            // The first four pieces are required; pieces 4 to 6 are optional and are checked by
            // length below.
            string[] OtherDesc = myDataReader["Value"].ToString().Split(Utils.SepRows);

            PostalCodeText = OtherDesc[0];
            NationalCodeText = OtherDesc[1];
            ShShText = OtherDesc[2];
            EconomicalCodeText = OtherDesc[3];
            if (OtherDesc.Length > 4)
            {
                SellerText = OtherDesc[4];
            }
            if (OtherDesc.Length > 5)
            {
                CompanyType = OtherDesc[5];
            }
            else
            {
                // With no sixth piece CompanyType gets this fixed default text instead of staying
                // empty.
                CompanyType = "حقیقی";
            }
            if (OtherDesc.Length > 6)
            {
                YektaTax = OtherDesc[6];
            }

            try
            {
                // Background row has the form index#r#g#b#layout, e.g. "3#240#240#255#1" gives
                // index 3, opaque color (240,240,255) and layout 1; alpha is always 255.
                myDataReader.Read();
                string[] BackgroundData = myDataReader["Value"].ToString().Split(HashSep);
                BackgroundIndex = int.Parse(BackgroundData[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(BackgroundData[1]), int.Parse(BackgroundData[2]), int.Parse(BackgroundData[3]));
                BackgroundLayoutIndex = int.Parse(BackgroundData[4]);
            }
            catch
            {
                // Fallback values are split on a space instead: index -1, white, layout 0.
                string[] BackgroundData = "-1 255 255 255 0".Split(SpaceSep);
                BackgroundIndex = int.Parse(BackgroundData[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(BackgroundData[1]), int.Parse(BackgroundData[2]), int.Parse(BackgroundData[3]));
                BackgroundLayoutIndex = int.Parse(BackgroundData[4]);

                // Only on this failure path, a scalar query is run; when it returns 0 a
                // SignDigitalEnable bit column is added to the SignDesc table. The cast requires
                // the scalar to come back as a boxed int.
                int Ver = (int)AccessDatabase.ExecuteScalarQuery(global::StringTable.StringTable.GetText(214440));
                if (Ver == 0)
                {
                    AccessDatabase.ExecuteNonQuery2("alter table [SignDesc] add SignDigitalEnable bit");
                }
            }

            myDataReader.Read();
            // Parsed through DateFormatter.ParseDateOrDefault, not DateTime.Parse.
            LastCheckUpdate = DateFormatter.ParseDateOrDefault(myDataReader["Value"].ToString());

            myDataReader.Read();
            // int.Parse throws on an empty or non-numeric value, so this row must hold a number.
            SoftwareFontIndex = int.Parse(myDataReader["Value"].ToString());
            SoftwareFont = Utils.GetSoftwareFont(SoftwareFontIndex);

            myDataReader.Read();
            SearchCount = int.Parse(myDataReader["Value"].ToString());

            myDataReader.Read();
            TaxText = myDataReader["Value"].ToString();
            // Blank or whitespace-only text is replaced with a fixed large default.
            if (TaxText.Trim() == "")
            {
                TaxText = "1000000000000";
            }

            myDataReader.Read();
            ExtraFontText = myDataReader["Value"].ToString();

            myDataReader.Read();
            ManualBackupPath = myDataReader["Value"].ToString();

            myDataReader.Read();
            PrivateKey = myDataReader["Value"].ToString();

            myDataReader.Read();
            // Sign settings and preferences are held as text and parsed only after the reader is
            // closed.
            string SignDescStr = myDataReader["Value"].ToString();

            myDataReader.Read();
            string Preferences = myDataReader["Value"].ToString();

            myDataReader.Read();
            // This row needs at least 13 SepRows pieces in the order below; the bool and int
            // pieces must parse or Read throws.
            string[] SendReceive = myDataReader["Value"].ToString().Split(Utils.SepRows);
            BackupWebAuto = bool.Parse(SendReceive[0]);
            BackupWebDays = int.Parse(SendReceive[1]);
            BackupWebType = int.Parse(SendReceive[2]);
            BackupWebFtpServer = SendReceive[3];
            BackupWebFtpUser = SendReceive[4];
            BackupWebFtpPass = SendReceive[5];
            BackupWebMailServer = SendReceive[6];
            BackupWebPort = int.Parse(SendReceive[7]);
            BackupWebSsl = bool.Parse(SendReceive[8]);
            BackupWebMailUser = SendReceive[9];
            BackupWebMailPass = SendReceive[10];
            BackupWebMailSender = SendReceive[11];
            BackupWebMailReceiver = SendReceive[12];

            try
            {
                // Same approach as LastBackup above: the LastBackup column of the current row,
                // with the fixed fallback date on null, empty or error.
                LastBackupWeb = (myDataReader["LastBackup"] != DBNull.Value && (!string.IsNullOrEmpty(myDataReader["LastBackup"].ToString())) ?
                    DateFormatter.ParseDateOrDefault(myDataReader["LastBackup"].ToString()) : new DateTime(2017, 1, 1));
            }
            catch
            {
                LastBackupWeb = new DateTime(2017, 1, 1);
            }

            myDataReader.Read();
            // Bill row needs five pieces: pattern, type, pay-enable flag, pay, number.
            string[] Bill = myDataReader["Value"].ToString().Split(Utils.SepRows);
            BillPattern = int.Parse(Bill[0]);
            BillType = int.Parse(Bill[1]);
            BillPayEnable = bool.Parse(Bill[2]);
            BillPay = int.Parse(Bill[3]);
            BillNo = int.Parse(Bill[4]);

            // Reader is closed before the connection; from here on only the captured strings are
            // used.
            myDataReader.Close();
            AccessDatabase.connection.Close();

            // Each SepRows row splits by SepCols into nine parts: enable, count, four sign texts,
            // digital enable, description enable and description; SignDescList has five slots, so
            // row i lands in slot i.
            string[] SignDescRows = SignDescStr.Split(Utils.SepRows);
            for (int i = 0; i < SignDescRows.Length; i++)
            {
                string[] Elems = SignDescRows[i].Split(Utils.SepCols);
                SignDescList[i] = new SignDesc()
                {
                    SignEnable = bool.Parse(Elems[0]),
                    SignCount = int.Parse(Elems[1]),
                    Sign1 = Elems[2],
                    Sign2 = Elems[3],
                    Sign3 = Elems[4],
                    Sign4 = Elems[5],
                    SignDigitalEnable = bool.Parse(Elems[6]),
                    DescEnable = bool.Parse(Elems[7]),
                    Desc = Elems[8]
                };
            }

            string[] Elemes;
            Elemes = this.FontText.Split(HashSep);
            // A missing piece or a ParseFont failure falls back to Tahoma 10 for that slot alone,
            // so the remaining fonts still load.
            for (int i = 0; i < 15; i++)
            {
                try
                {
                    Fonts[i] = PrintTemplates.ParseFont(Elemes[i]);
                }
                catch
                {
                    Fonts[i] = new Font("Tahoma", 10);
                }
            }
            // Not guarded like the fonts: FontText must have at least 19 '#' pieces or this
            // throws.
            LogoSizeA4 = Elemes[15];
            LogoSizeA5 = Elemes[16];
            LogoSizeFish = Elemes[17];
            FishWidth = Elemes[18];

            Elemes = this.ExtraFontText.Split(HashSep);
            // Same per-slot fallback as the print fonts, for three extra fonts.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    ExtraFonts[i] = PrintTemplates.ParseFont(Elemes[i]);
                }
                catch
                {
                    ExtraFonts[i] = new Font("Tahoma", 10);
                }
            }

            Elemes = RoundText.Split(HashSep);
            // RoundText has the form money#value, e.g. "1000#100" gives FormatMoney 1000 and
            // FormatValue 100.
            FormatMoney = int.Parse(Elemes[0]);
            FormatValue = int.Parse(Elemes[1]);

            Elemes = Preferences.Split(Utils.SepRows);
            // Preferences feed six static PriceBarcodes settings in fixed order; double.Parse uses
            // the current culture's number format.
            PriceBarcodes.PriceBarcodeEnable = bool.Parse(Elemes[0]);
            PriceBarcodes.ProductID = int.Parse(Elemes[1]);
            PriceBarcodes.ProductAmount = double.Parse(Elemes[2]);
            PriceBarcodes.BarcodePreCount = int.Parse(Elemes[3]);
            PriceBarcodes.BarcodeCount = int.Parse(Elemes[4]);
            PriceBarcodes.BarcodePostCount = int.Parse(Elemes[5]);

            // ShowValues keeps every piece, including those not mapped to fields here (index 7,
            // indices 42 and 43, and any past 92), so SaveValues can write them back.
            ShowValues = s.Split(HashSep);
            Logo = int.Parse(ShowValues[0]);
            Name = int.Parse(ShowValues[1]);
            Tel = int.Parse(ShowValues[2]);
            Address = int.Parse(ShowValues[3]);
            FactorGroup = int.Parse(ShowValues[4]);
            FactorSubGroup = int.Parse(ShowValues[5]);
            FactorSerial = int.Parse(ShowValues[6]);
            // Index 7 is skipped; PrintDate comes from index 8.
            PrintDate = int.Parse(ShowValues[8]);
            FactorProductCode = int.Parse(ShowValues[9]);
            AutoUpdate = int.Parse(ShowValues[10]);
            FactorNumber = int.Parse(ShowValues[11]);
            FactorDate = int.Parse(ShowValues[12]);
            FactorTel = int.Parse(ShowValues[13]);
            FactorAddress = int.Parse(ShowValues[14]);
            FactorRow = int.Parse(ShowValues[15]);
            FactorUnit = int.Parse(ShowValues[16]);
            FactorCount = int.Parse(ShowValues[17]);
            FactorAmountFi = int.Parse(ShowValues[18]);
            FactorAmountLetter = int.Parse(ShowValues[19]);
            FactorDebtor = int.Parse(ShowValues[20]);
            FactorDebtorLetter = int.Parse(ShowValues[21]);
            FactorDesc = int.Parse(ShowValues[22]);
            FactorDeliveryLoc = int.Parse(ShowValues[23]);
            FactorEarnest = int.Parse(ShowValues[24]);
            FactorEarnestLetter = int.Parse(ShowValues[25]);
            FactorUserFullName = int.Parse(ShowValues[26]);
            FactorTableName = int.Parse(ShowValues[27]);
            FactorTableNo = int.Parse(ShowValues[28]);
            FactorStartTime = int.Parse(ShowValues[29]);
            FactorEndTime = int.Parse(ShowValues[30]);
            FactorDuration = int.Parse(ShowValues[31]);
            FactorSelectGroup = int.Parse(ShowValues[32]);
            FactorSelectSub = int.Parse(ShowValues[33]);
            DocCode = int.Parse(ShowValues[34]);
            DocDate = int.Parse(ShowValues[35]);
            DocTel = int.Parse(ShowValues[36]);
            DocAddress = int.Parse(ShowValues[37]);
            DocAccountName = int.Parse(ShowValues[38]);
            DocDesc = int.Parse(ShowValues[39]);
            DocAmountLetter = int.Parse(ShowValues[40]);
            DocSign = int.Parse(ShowValues[41]);
            // Indices 42 and 43 are skipped; service settings start at 44.
            FactorServiceName = int.Parse(ShowValues[44]);
            FactorServiceCount = int.Parse(ShowValues[45]);
            FactorServiceFi = int.Parse(ShowValues[46]);
            PersonCode = int.Parse(ShowValues[47]);
            PersonFatherName = int.Parse(ShowValues[48]);
            PersonMelliCode = int.Parse(ShowValues[49]);
            PersonShSh = int.Parse(ShowValues[50]);
            PersonJob = int.Parse(ShowValues[51]);
            PersonPic = int.Parse(ShowValues[52]);
            PersonAccount = int.Parse(ShowValues[53]);
            PersonCard = int.Parse(ShowValues[54]);
            PersonBank = int.Parse(ShowValues[55]);
            WorkInc = int.Parse(ShowValues[56]);
            WorkDec = int.Parse(ShowValues[57]);
            WorkHoliday = int.Parse(ShowValues[58]);
            WorkAbsence = int.Parse(ShowValues[59]);
            WorkMission = int.Parse(ShowValues[60]);
            WorkVacation = int.Parse(ShowValues[61]);
            WorkVacationYear = int.Parse(ShowValues[62]);
            WorkVacationRemained = int.Parse(ShowValues[63]);
            LoanRemained = int.Parse(ShowValues[64]);
            NumberLanguage = int.Parse(ShowValues[65]);
            DateLanguage = int.Parse(ShowValues[66]);
            PaperSize = int.Parse(ShowValues[67]);
            ShowMobile = int.Parse(ShowValues[68]);
            AutoStore = int.Parse(ShowValues[69]);
            ShowYourProfit = int.Parse(ShowValues[70]);
            DiscountUnit = int.Parse(ShowValues[71]);
            ShopPrice = int.Parse(ShowValues[72]);
            FactorA4 = int.Parse(ShowValues[73]);
            FactorA5 = int.Parse(ShowValues[74]);
            FactorRoll = int.Parse(ShowValues[75]);
            FactorRasmi = int.Parse(ShowValues[76]);
            ToolbarImageSize = int.Parse(ShowValues[77]);
            MainToolbarImageSize = int.Parse(ShowValues[78]);
            EnterDateLanguage = int.Parse(ShowValues[79]);
            FactorMobile = int.Parse(ShowValues[80]);
            FactorFinance = int.Parse(ShowValues[81]);
            FactorFinanceDebtor = int.Parse(ShowValues[82]);
            ProductAmountError = int.Parse(ShowValues[83]);
            PrintDateColor = int.Parse(ShowValues[84]);
            ShowPercent = int.Parse(ShowValues[85]);
            PersonSeparation = int.Parse(ShowValues[86]);
            SimilarProduct = int.Parse(ShowValues[87]);
            PersonCount = int.Parse(ShowValues[88]);
            PreDebtor = int.Parse(ShowValues[89]);
            AutoSizeList = int.Parse(ShowValues[90]);
            FactorPrint = int.Parse(ShowValues[91]);
            // Index 92 is the last one read, so the display row needs at least 93 pieces.
            TpUID = int.Parse(ShowValues[92]);
        }

        /// <summary>
        /// Rewrites the Show row from ShowValues and then reloads all fields through Read, so edits
        /// made to ShowValues become visible in the individual fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveValues()
        {
            Utils.OpenConnection();

            string ds = "";
            foreach (string d in ShowValues)
            {
                // Every piece is followed by '#', e.g. {"1","2"} becomes "1#2#"; the trailing '#'
                // adds an empty last piece on the next split, beyond the indices Read maps.
                ds += d + "#";
            }

            // Single quotes are doubled for the SQL literal; the row is picked by Name, unlike
            // Read, which relies on position.
            AccessDatabase.ExecuteNonQuery2("Update Setting Set Value='" + ds.Replace("'", "''") + "' Where Name='Show'");
            AccessDatabase.connection.Close();
            // Read opens its own connection, so it runs after this one is closed.
            Read();
        }

        /// <summary>
        /// Rebuilds the Show row from the individual int fields rather than from ShowValues; field
        /// order matches the indices Read uses, with two string-table texts spliced in after
        /// FactorSerial and after DocSign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            Utils.OpenConnection();

            string s = Logo + "#" + Name + "#" + Tel + "#" + Address + "#" + FactorGroup + "#" + FactorSubGroup + "#" + FactorSerial + global::StringTable.StringTable.GetText(214778)
                    + PrintDate + "#" + FactorProductCode + "#" + AutoUpdate + "#" + FactorNumber + "#" + FactorDate + "#" + FactorTel + "#"
                    + FactorAddress + "#" + FactorRow + "#" + FactorUnit + "#" + FactorCount + "#" + FactorAmountFi + "#" + FactorAmountLetter + "#"
                    + FactorDebtor + "#" + FactorDebtorLetter + "#" + FactorDesc + "#" + FactorDeliveryLoc + "#" + FactorEarnest + "#" + FactorEarnestLetter + "#"
                    + FactorUserFullName + "#" + FactorTableName + "#" + FactorTableNo + "#" + FactorStartTime + "#" + FactorEndTime + "#" + FactorDuration + "#"
                    + FactorSelectGroup + "#" + FactorSelectSub + "#" + DocCode + "#" + DocDate + "#" + DocTel + "#" + DocAddress + "#" + DocAccountName + "#"
                    + DocDesc + "#" + DocAmountLetter + "#" + DocSign + global::StringTable.StringTable.GetText(214788) + FactorServiceName + "#" + FactorServiceCount + "#" + FactorServiceFi + "#" + PersonCode + "#"
                    + PersonFatherName + "#" + PersonMelliCode + "#" + PersonShSh + "#" + PersonJob + "#" + PersonPic + "#" + PersonAccount + "#" + PersonCard + "#"
                    + PersonBank + "#" + WorkInc + "#" + WorkDec + "#" + WorkHoliday + "#" + WorkAbsence + "#" + WorkMission + "#" + WorkVacation + "#" + WorkVacationYear + "#"
                    + WorkVacationRemained + "#" + LoanRemained + "#" + NumberLanguage + "#" + DateLanguage + "#" + PaperSize + "#" + ShowMobile + "#" + AutoStore + "#"
                    + ShowYourProfit + "#" + DiscountUnit + "#" + ShopPrice + "#" + FactorA4 + "#" + FactorA5 + "#" + FactorRoll + "#" + FactorRasmi + "#" + ToolbarImageSize + "#"
                    + MainToolbarImageSize + "#" + EnterDateLanguage + "#" + FactorMobile + "#" + FactorFinance + "#" + FactorFinanceDebtor + "#" + ProductAmountError + "#" + PrintDateColor + "#"
                    + ShowPercent + "#" + PersonSeparation + "#" + SimilarProduct + "#" + PersonCount + "#" + PreDebtor + "#" + AutoSizeList + "#" + FactorPrint + "#" + TpUID;

            // Appends fifty "#0" pieces after TpUID, so the stored row carries fifty extra
            // zero-valued pieces beyond index 92.
            for (int i = 0; i < 50; i++)
            {
                s += "#0";
            }

            // Save does not call Read afterwards, so ShowValues keeps its previous pieces until
            // the next Read.
            AccessDatabase.ExecuteNonQuery2("Update Setting Set Value='" + s + "' Where Name='Show'");

            AccessDatabase.connection.Close();
        }
    }
}
