-- The program's database: every table and column that the program's readable SQL and its
-- reader["..."] accesses use, in SQLite with Jet-like declared types (the OleDb stand-in returns
-- INT/INTEGER as Int32, DOUBLE as Double, BIT as Boolean, DATETIME as DateTime; text compares
-- case-insensitively, as in Jet). Where forms disagree on a table's columns, it holds them all.
-- Names the code hides in its string table cannot be known and are not here. The build runs this
-- file with sqlite3 to make <output>/<ServerAddress>.mdb when that file is absent;
-- AccessDatabase.EnsureSchemaExists runs the part above the seed marker.

-- Start-up, login, settings
CREATE TABLE IF NOT EXISTS [System] (RememberMe BIT DEFAULT 0, UserName TEXT COLLATE NOCASE, Password TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS SystemUser (IDSystemUser INTEGER PRIMARY KEY, UserName TEXT COLLATE NOCASE, Password TEXT COLLATE NOCASE, FirstName TEXT COLLATE NOCASE, LastName TEXT COLLATE NOCASE, IsAdmin BIT DEFAULT 0, IsSupervisor BIT DEFAULT 0, IsActive BIT DEFAULT 1, IsRememberPass BIT DEFAULT 0, IsUserName BIT DEFAULT 0, IsPassword BIT DEFAULT 0, MasterA TEXT COLLATE NOCASE, MasterB1 TEXT COLLATE NOCASE, IsDefault INT, RegTime DATETIME DEFAULT (datetime('now','localtime')));
-- Read by position (DisplayInfo.Read): rows stay in insertion order, so ID is no rowid.
CREATE TABLE IF NOT EXISTS Setting (ID INT, Name TEXT COLLATE NOCASE, Value TEXT COLLATE NOCASE, LastBackup TEXT COLLATE NOCASE, Active BIT DEFAULT 0, EC DOUBLE, ECValue DOUBLE);
CREATE TABLE IF NOT EXISTS Reminders (ID INTEGER PRIMARY KEY, Subject TEXT COLLATE NOCASE, Description TEXT COLLATE NOCASE, TheDate DATETIME, ReminderDate DATETIME, TriggerRemindDate DATETIME, Show BIT DEFAULT 0, IsDone BIT DEFAULT 0);
CREATE TABLE IF NOT EXISTS AccessLevel (ID INTEGER PRIMARY KEY, GroupId INT, MenuItemId TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS بانک_پیامک (ID INTEGER PRIMARY KEY, DATA TEXT COLLATE NOCASE, DER TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [سفارشی سازی ستون ها] (ID INTEGER PRIMARY KEY, [نام فرم] T, [نام ستون] T, [نام ستون فارسی] T, [زمان ثبت] NOW, [زمان ویرایش] NOW, [کاربر] INT);
CREATE TABLE IF NOT EXISTS CustomSort (ID INTEGER PRIMARY KEY, FormName TEXT COLLATE NOCASE, Level1Name TEXT COLLATE NOCASE, Level1Asc BIT DEFAULT 1, Level2Name TEXT COLLATE NOCASE, Level2Asc BIT DEFAULT 1, UseCustomShow BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now','localtime')), EditTime DATETIME DEFAULT (datetime('now','localtime')), UserID INT);
CREATE TABLE IF NOT EXISTS CompanyInformation (CompanyName TEXT COLLATE NOCASE, CompanyPhone TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS DataVersion (Version TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Project (CompanyName TEXT COLLATE NOCASE, CompanyEndDate TEXT COLLATE NOCASE, CompanyAddress TEXT COLLATE NOCASE, CompanyEmail TEXT COLLATE NOCASE, CompanyStartDate TEXT COLLATE NOCASE, CompanyLicenseCode TEXT COLLATE NOCASE, CompanyShortName TEXT COLLATE NOCASE, CompanyPhone TEXT COLLATE NOCASE, CompanyGSM TEXT COLLATE NOCASE, CompanyFax TEXT COLLATE NOCASE, CompanyWebsite TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS SignDesc (ID INTEGER PRIMARY KEY);
CREATE TABLE IF NOT EXISTS Display (FontText TEXT COLLATE NOCASE, ExtraFontText TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS DisplayInfo ([Font] TEXT COLLATE NOCASE, [ExtraFonts] TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Log] (ID INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE, Type INT, [Desc] TEXT COLLATE NOCASE, LogDate DATETIME);

-- Persons, products, banks
CREATE TABLE IF NOT EXISTS Person (ID INTEGER PRIMARY KEY, PersonID INT, Title TEXT COLLATE NOCASE, Mobile TEXT COLLATE NOCASE, Status BIT DEFAULT 0, PName TEXT COLLATE NOCASE, FactorNamn1 INT, IDBG INT, Code TEXT COLLATE NOCASE, Custom TEXT COLLATE NOCASE, SecondName TEXT COLLATE NOCASE, SelectName TEXT COLLATE NOCASE, Name TEXT COLLATE NOCASE, LastName TEXT COLLATE NOCASE, Father TEXT COLLATE NOCASE, NameEng TEXT COLLATE NOCASE, Birth TEXT COLLATE NOCASE, BirthPlace TEXT COLLATE NOCASE, Passport TEXT COLLATE NOCASE, Location TEXT COLLATE NOCASE, Serial TEXT COLLATE NOCASE, Sgr TEXT COLLATE NOCASE, Nem TEXT COLLATE NOCASE, Tel TEXT COLLATE NOCASE, Mob TEXT COLLATE NOCASE, Shb TEXT COLLATE NOCASE, CodeM TEXT COLLATE NOCASE, Sex TEXT COLLATE NOCASE, Sno TEXT COLLATE NOCASE, Hobby TEXT COLLATE NOCASE, Marriage TEXT COLLATE NOCASE, Middle TEXT COLLATE NOCASE, Part TEXT COLLATE NOCASE, Post TEXT COLLATE NOCASE, Army TEXT COLLATE NOCASE, Tax TEXT COLLATE NOCASE, SelectWork TEXT COLLATE NOCASE, Owned TEXT COLLATE NOCASE, Answered TEXT COLLATE NOCASE, Soldier TEXT COLLATE NOCASE, Soldiered TEXT COLLATE NOCASE, Course TEXT COLLATE NOCASE, Company TEXT COLLATE NOCASE, Recorder TEXT COLLATE NOCASE, Factor TEXT COLLATE NOCASE, Grade TEXT COLLATE NOCASE, Education TEXT COLLATE NOCASE, Insurance TEXT COLLATE NOCASE, Job TEXT COLLATE NOCASE, ArmyWork TEXT COLLATE NOCASE, DoService TEXT COLLATE NOCASE, University TEXT COLLATE NOCASE, UnivTitle TEXT COLLATE NOCASE, Children TEXT COLLATE NOCASE, EmailAddress TEXT COLLATE NOCASE, Sqn TEXT COLLATE NOCASE, DateDo DATETIME, DateInsurance DATETIME, DateTaeen DATETIME);
-- The person groups PersonGroupAddForm writes (sys_unitdetail) under the name the person, SMS and payment forms read.
CREATE VIEW IF NOT EXISTS [Group] AS SELECT A01 AS Id, A02 AS Name FROM sys_unitdetail;
CREATE TABLE IF NOT EXISTS FC (Id INTEGER PRIMARY KEY, Factor TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS sys_unitdetail (A01 INTEGER PRIMARY KEY, A02 TEXT COLLATE NOCASE, A03 INT);
CREATE TABLE IF NOT EXISTS Product (ID INTEGER PRIMARY KEY, ProductID INT, Model TEXT COLLATE NOCASE, Capacity TEXT COLLATE NOCASE, Status BIT DEFAULT 0, PName TEXT COLLATE NOCASE, Parvand TEXT COLLATE NOCASE, FactorNamn INT, FactorName INT, tToman TEXT COLLATE NOCASE, ToToman DOUBLE, ModifyUser INT, ModifyDate DATETIME, Code INT, Name TEXT COLLATE NOCASE, Bar_Code TEXT COLLATE NOCASE, ArticleID INT, ReagentID INT);
CREATE TABLE IF NOT EXISTS Bank (BankID INTEGER PRIMARY KEY, BankName TEXT COLLATE NOCASE, BankAccount TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Food (Code INTEGER PRIMARY KEY, CodeGroup INT, Title TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Products (Code INTEGER PRIMARY KEY, CodeGroup INT, Title TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Details (CodeFood INT, CodeProduct INT);
CREATE TABLE IF NOT EXISTS TBL_Coins (ID INTEGER PRIMARY KEY, Code TEXT COLLATE NOCASE, Name TEXT COLLATE NOCASE, Price DOUBLE, [User] INT, GeckoID TEXT COLLATE NOCASE, TF1D DOUBLE);
CREATE TABLE IF NOT EXISTS TBL_Users (EC_ID TEXT COLLATE NOCASE, IsActive INT);

-- Product card report (EasyReport.BL.Reports): groups, their details, each product's movements
CREATE TABLE IF NOT EXISTS Articles (ArticleID INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Reagents (ReagentID INTEGER PRIMARY KEY, ArticleID INT, Name TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS ProductCard (ID INTEGER PRIMARY KEY, ProductID INT, CardDate DATETIME, TarikhPersian TEXT COLLATE NOCASE, Number TEXT COLLATE NOCASE, Shoper TEXT COLLATE NOCASE, Bede D DEFAULT 0, Bestankar D DEFAULT 0);

-- Sell, buy, transfer
CREATE TABLE IF NOT EXISTS Sell (SellID INTEGER PRIMARY KEY, PersonID INT, SellDate DATETIME, Price DOUBLE, Description TEXT COLLATE NOCASE, BankID INT, ProductID INT, TotalAmount DOUBLE, SecondProductID INT, EC DOUBLE, UserID INT);
CREATE VIEW IF NOT EXISTS Sell_R2 AS SELECT * FROM Sell;
-- The sell list and the sell chart read the sells SellECAddForm writes to Sell: TotalAmount is the invoice's total (Sell.Price), B_Customer is keyed by the PersonID that Sell stores.
CREATE VIEW IF NOT EXISTS Factor_Sell_EC_Main AS SELECT SellID AS ID, NULL AS FyCode, SellDate AS CreatedDate, Price AS TotalAmount, 0 AS TotalBanam, Description AS Summary, NULL AS CreatedTime, NULL AS RecAmount, NULL AS RecDate, UserID AS userID, PersonID AS CustomerID, NULL AS BanamID FROM Sell;
CREATE VIEW IF NOT EXISTS A_Users AS SELECT IDSystemUser AS ID, UserName AS u_user FROM SystemUser;
CREATE VIEW IF NOT EXISTS B_Customer AS SELECT PersonID AS ID, Title AS C_Name, '' AS C_Family, Code AS C_Code, Title AS FullName FROM Person;
CREATE TABLE IF NOT EXISTS BanamCount (ID TEXT COLLATE NOCASE, BCount INT);
CREATE TABLE IF NOT EXISTS BuyEC (ID INTEGER PRIMARY KEY, AccessID INT, CustomerAccess BIT DEFAULT 0, Erson INT, SaveDate DATETIME, Weight DOUBLE, Des TEXT COLLATE NOCASE, Store INT, CustomerGuid INT, Cash DOUBLE, TransactionGuid INT, Count1 DOUBLE, Folan INT, UserHesab INT);
CREATE TABLE IF NOT EXISTS Customer (ID INTEGER PRIMARY KEY, CustomerGuid INT, Erson INT, Name TEXT COLLATE NOCASE, Family TEXT COLLATE NOCASE, CompanyName TEXT COLLATE NOCASE, LegalType INT, Mobile TEXT COLLATE NOCASE, CNAME TEXT COLLATE NOCASE, FNAME TEXT COLLATE NOCASE, TELL TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Erson (Erson INTEGER PRIMARY KEY, LegalType INT, Name TEXT COLLATE NOCASE, Family TEXT COLLATE NOCASE, CompanyName TEXT COLLATE NOCASE, Mobile TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transaction] (Store INT, CustomerGuid INT, Name TEXT COLLATE NOCASE, Name2 TEXT COLLATE NOCASE, Family TEXT COLLATE NOCASE);
-- Saved queries of the original whose definitions are unknown: tables with the columns read.
CREATE TABLE IF NOT EXISTS ViewCustomerFactorBuyEC (BuyECID INT, CustomerID INT, DocDate DATETIME, DateShamsi TEXT COLLATE NOCASE, ECName TEXT COLLATE NOCASE, ECCount DOUBLE, ECPrice DOUBLE, ECSerial TEXT COLLATE NOCASE, NameStaff TEXT COLLATE NOCASE, FactorID INT, PostPrice DOUBLE);
CREATE TABLE IF NOT EXISTS ViewFactorBuyEC (BuyECID INT, CustomerID INT, DocDate DATETIME, DateShamsi TEXT COLLATE NOCASE, ECName TEXT COLLATE NOCASE, ECCount DOUBLE, ECPrice DOUBLE, ECSerial TEXT COLLATE NOCASE, NameStaff TEXT COLLATE NOCASE, FactorID INT, PostPrice DOUBLE);
CREATE TABLE IF NOT EXISTS Transfer (ID INTEGER PRIMARY KEY, tType INT, CoinName INT, tDate DATETIME, tDesc TEXT COLLATE NOCASE, FromBankCPI INT, ToBankCPI INT, CoinMagh DOUBLE, ECMagh DOUBLE, FromBankCPIValue INT, FromBankCPIMagh DOUBLE, ToBankCPIValue INT, ToBankCPIMagh DOUBLE, Tuser INT, FactorNamn1 TEXT COLLATE NOCASE, FactorName TEXT COLLATE NOCASE, ECPrice TEXT COLLATE NOCASE, Parvand TEXT COLLATE NOCASE, ParvandPrice TEXT COLLATE NOCASE, ParvandMaghBaho TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS dalrotor_trans (id INTEGER PRIMARY KEY, coin_id INT, new_atw_no TEXT COLLATE NOCASE, atw_content TEXT COLLATE NOCASE, machine_no TEXT COLLATE NOCASE, num TEXT COLLATE NOCASE, btc_address TEXT COLLATE NOCASE, btc_coin_num TEXT COLLATE NOCASE, eth_address TEXT COLLATE NOCASE, eth_coin_num TEXT COLLATE NOCASE, btc_trans_date DATETIME, btc_from_account TEXT COLLATE NOCASE, btc_from_pass TEXT COLLATE NOCASE, btc_to_serv_fee TEXT COLLATE NOCASE, btc_to_account TEXT COLLATE NOCASE, btc_to_pass TEXT COLLATE NOCASE, eth_to_serv_fee TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS dalrotor_info (id INTEGER PRIMARY KEY, coin_no TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS tbl_DistributionCenter (dc_ID INTEGER PRIMARY KEY, dc_Name TEXT COLLATE NOCASE, dc_Code TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS tbl_EC_Categories (ecat_ID INTEGER PRIMARY KEY, ecat_Title TEXT COLLATE NOCASE, ecat_IndexID INT);
CREATE TABLE IF NOT EXISTS tbl_EC_Indices (ind_ID INTEGER PRIMARY KEY, ind_Title TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS tbl_EC_Factors (ecfct_ID INTEGER PRIMARY KEY, ecfct_FactorID INT, ecfct_ParentID INT, ecfct_Date DATETIME, ecfct_Value DOUBLE, ecfct_Price DOUBLE, ecfct_DC_ID INT, ecfct_CategoryID INT, ecfct_IndexID INT, ecfct_FactorTypeID INT, ecfct_Link TEXT COLLATE NOCASE, ecfct_AttachFile TEXT COLLATE NOCASE, ecfct_Description TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS tbl_EC_Options (opt_ID INTEGER PRIMARY KEY, opt_PercentData TEXT COLLATE NOCASE);

-- Receipts, payments, vouchers
CREATE TABLE IF NOT EXISTS dbo_Tbl_Pay (ID INTEGER PRIMARY KEY, GroupName TEXT COLLATE NOCASE, Date DATETIME, Sum DOUBLE, Remarks TEXT COLLATE NOCASE, PName TEXT COLLATE NOCASE, PDetails TEXT COLLATE NOCASE, FIName TEXT COLLATE NOCASE, FICode TEXT COLLATE NOCASE, [شماره ثبت] I, [نام گروه] T, [تاریخ] DATETIME, [مبلغ] DOUBLE, [مبلغ کل] D, [توضیحات] TEXT COLLATE NOCASE, [جزئیات] TEXT COLLATE NOCASE, [نام ثبت کننده] T, [نام حساب] T, [نام طرف حساب] T);
CREATE TABLE IF NOT EXISTS moshtari (id INTEGER PRIMARY KEY, code INT, tarikh DATETIME, idp INT, suporsher TEXT COLLATE NOCASE, tedad TEXT COLLATE NOCASE, description TEXT COLLATE NOCASE, idc INT, suporsher_name TEXT COLLATE NOCASE, khososiat INT);
CREATE TABLE IF NOT EXISTS peoples (id INTEGER PRIMARY KEY, full_name TEXT COLLATE NOCASE, telephone TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS coloses (id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE, coloKind INT);
CREATE TABLE IF NOT EXISTS category (id INTEGER PRIMARY KEY, title TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS BOARDATTA (ID INTEGER PRIMARY KEY, CID INT, BODATE DATETIME, FVALUE DOUBLE, COMDESC TEXT COLLATE NOCASE, CASHNAME TEXT COLLATE NOCASE, TDATE TEXT COLLATE NOCASE, FCODE TEXT COLLATE NOCASE, FCODE2 TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions2] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions2_Type] INT, [Transactions2_] DOUBLE, [Transactions2Number] TEXT COLLATE NOCASE, [Transactions2_Date] DATETIME, [Transactions2_reseller] TEXT COLLATE NOCASE, [Transactions2_Person] TEXT COLLATE NOCASE, [Transactions2_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions3] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions3_Type] INT, [Transactions3_] DOUBLE, [Transactions3Number] TEXT COLLATE NOCASE, [Transactions3_Date] DATETIME, [Transactions3_reseller] TEXT COLLATE NOCASE, [Transactions3_Person] TEXT COLLATE NOCASE, [Transactions3_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions4] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions4_Type] INT, [Transactions4_] DOUBLE, [Transactions4Number] TEXT COLLATE NOCASE, [Transactions4_Date] DATETIME, [Transactions4_reseller] TEXT COLLATE NOCASE, [Transactions4_Person] TEXT COLLATE NOCASE, [Transactions4_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions5] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions5_Type] INT, [Transactions5_] DOUBLE, [Transactions5Number] TEXT COLLATE NOCASE, [Transactions5_Date] DATETIME, [Transactions5_reseller] TEXT COLLATE NOCASE, [Transactions5_Person] TEXT COLLATE NOCASE, [Transactions5_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions6] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions6_Type] INT, [Transactions6_] DOUBLE, [Transactions6Number] TEXT COLLATE NOCASE, [Transactions6_Date] DATETIME, [Transactions6_reseller] TEXT COLLATE NOCASE, [Transactions6_Person] TEXT COLLATE NOCASE, [Transactions6_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions7] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions7_Type] INT, [Transactions7_] DOUBLE, [Transactions7Number] TEXT COLLATE NOCASE, [Transactions7_Date] DATETIME, [Transactions7_reseller] TEXT COLLATE NOCASE, [Transactions7_Person] TEXT COLLATE NOCASE, [Transactions7_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Transactions9] (ID INTEGER PRIMARY KEY, PersonID INT, AccountID1 INT, AccountID2 INT, EmpID INT, [Transactions9_Type] INT, [Transactions9_] DOUBLE, [Transactions9Number] TEXT COLLATE NOCASE, [Transactions9_Date] DATETIME, [Transactions9_reseller] TEXT COLLATE NOCASE, [Transactions9_Person] TEXT COLLATE NOCASE, [Transactions9_CheckDate] DATETIME, Details TEXT COLLATE NOCASE, DocFormat TEXT COLLATE NOCASE, CurFormat TEXT COLLATE NOCASE, CurSepFormat TEXT COLLATE NOCASE, CurSubFormat TEXT COLLATE NOCASE, TotalPay DOUBLE, TotalPrice DOUBLE, Symbol TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Persons (Id INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Members (Id INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Employees (Id INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Accounts (Id INTEGER PRIMARY KEY, AccountName TEXT COLLATE NOCASE);

-- Users of the user forms: the logins of SystemUser (which the login, UserPassForm and UserChangeForm use) under the names UserListForm and UserAddForm read; the list's delete removes the login.
CREATE VIEW IF NOT EXISTS Users AS SELECT IDSystemUser AS ID, IDSystemUser AS UserID, FirstName, LastName, UserName, Password, IsSupervisor, IsAdmin AS IsAdministrator, NULL AS EmployeeIDs, NULL AS DepartmentIDs, FirstName || ' ' || LastName AS RealName, NULL AS Notes, IsActive AS Enable FROM SystemUser;
CREATE TRIGGER IF NOT EXISTS Users_delete INSTEAD OF DELETE ON Users BEGIN DELETE FROM SystemUser WHERE IDSystemUser = OLD.ID; END;
CREATE TABLE IF NOT EXISTS Permissions (UserID INT, MenuName TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS UserPower (UserID INT, ModID INT);

-- Reminders tool: the report query is updated and deleted through, as Jet allows
CREATE TABLE IF NOT EXISTS _tblReminder (code INTEGER PRIMARY KEY, dateFa DATETIME, clientName TEXT COLLATE NOCASE, description TEXT COLLATE NOCASE, completed BIT DEFAULT 0);
CREATE VIEW IF NOT EXISTS _viewReminderForReport AS SELECT * FROM _tblReminder;
CREATE TRIGGER IF NOT EXISTS _viewReminderForReport_update INSTEAD OF UPDATE ON _viewReminderForReport BEGIN UPDATE _tblReminder SET dateFa = NEW.dateFa, clientName = NEW.clientName, description = NEW.description, completed = NEW.completed WHERE code = OLD.code; END;
CREATE TRIGGER IF NOT EXISTS _viewReminderForReport_delete INSTEAD OF DELETE ON _viewReminderForReport BEGIN DELETE FROM _tblReminder WHERE code = OLD.code; END;

-- Reports and charts
CREATE TABLE IF NOT EXISTS Coins (CoinsID INTEGER PRIMARY KEY, CoinsName TEXT COLLATE NOCASE, CoinsIndex INT, Favailable DOUBLE);
CREATE TABLE IF NOT EXISTS Exchangers (ExchangerID INTEGER PRIMARY KEY, ExchangerName TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS POFAKER (CreateID INT, CreateNameFa TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Buy_Sell (Buy_SellID INTEGER PRIMARY KEY, ID INT, SellOrBuy INT, BillOfLading INT, CustomerID INT, ExchangerID INT, UserCreatorID INT, CoinID INT, UserEnterID INT, Value1 DATETIME, Value2 TEXT COLLATE NOCASE, BuyOrSell1 TEXT COLLATE NOCASE, BuyOrSell2 TEXT COLLATE NOCASE, SellInToman DOUBLE, BuyInToman DOUBLE, FirstValue1 DOUBLE, FirstValue2 DOUBLE, SumValue1 DOUBLE, SumValue2 DOUBLE, ThDate1 DATETIME, ThTime1 DATETIME, ContractCode TEXT COLLATE NOCASE, SumInToman DOUBLE);
CREATE TABLE IF NOT EXISTS Customers (CustomerID INTEGER PRIMARY KEY, CustomerName TEXT COLLATE NOCASE, Mobile TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Invoice_NumberSeries (ID INT, SellOrBuy INT);
CREATE TABLE IF NOT EXISTS tafsili (TafsiliID INTEGER PRIMARY KEY, TafsiliName TEXT COLLATE NOCASE, TafsiliCode TEXT COLLATE NOCASE, Type INT, LinkedIranBankID INT);
CREATE TABLE IF NOT EXISTS DocItems (DocCode INT, Value DOUBLE, TafsiliDescription TEXT COLLATE NOCASE, DocDescription TEXT COLLATE NOCASE, DocNo TEXT COLLATE NOCASE, DocRowNo INT, CoinTafsiliID1 INT, CoinTafsiliID2 INT, CoinTafsiliID3 INT, CoinTafsiliType2 INT, CoinTafsiliType4 INT);
CREATE TABLE IF NOT EXISTS DocData (DocCode INT, DocDayCode INT, DocDate DATETIME);
CREATE TABLE IF NOT EXISTS SanadGroupTable (ID INTEGER PRIMARY KEY, Name_Sanad_Group TEXT COLLATE NOCASE, BookName TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS sanadType (ID INTEGER PRIMARY KEY, Name_SanadType TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS [Price] (id INTEGER PRIMARY KEY, Account_Code INT, Credit_Unit_Number INT, Unit_Code INT, Date_Time DATETIME, mablagh_tak DOUBLE, mablagh_Print DOUBLE);
CREATE TABLE IF NOT EXISTS _DisplayType (Value TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS sn_tafsiligroupMozoon (TafsiliId INT, TypeId INT, IsFreeCoin INT, Mablagh_Price DOUBLE, Mablagh DOUBLE);
CREATE TABLE IF NOT EXISTS sn_tafsili (ID INTEGER PRIMARY KEY, codetafsili INT);
CREATE TABLE IF NOT EXISTS ProductECLocationZones (ID INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE, ReceptorSite TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS ProductECLocationSites (ID INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE, ReceptorSite TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS ProductECView (ID INT, Person TEXT COLLATE NOCASE, Amount DOUBLE, Weight DOUBLE, Value DOUBLE, Date DATETIME, Time TEXT COLLATE NOCASE, ProductName TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS dlDetailFull (id INTEGER PRIMARY KEY, Code TEXT COLLATE NOCASE, Comment TEXT COLLATE NOCASE, Act INT, withoutSep INT);
CREATE TABLE IF NOT EXISTS hsbAccess (id INTEGER PRIMARY KEY, Code TEXT COLLATE NOCASE, Description TEXT COLLATE NOCASE, Act INT, withoutSep TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS TError (ErrorName TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS Generalekh (TrnDate TEXT COLLATE NOCASE, TankRef DOUBLE, Written DOUBLE, Price DOUBLE, Amount DOUBLE, MondReceived DOUBLE, Commission DOUBLE, CommissionRate DOUBLE);

-- seed: the rows the start, the login and the main window read
INSERT INTO SystemUser (IDSystemUser, UserName, Password, FirstName, LastName, IsAdmin, IsActive, IsDefault) VALUES (1, '1', '1', 'مدیر', 'سیستم', 1, 1, 1);
-- DisplayInfo.Read takes these 22 rows in this order; fields split on '#', ';' (Utils.SepRows) and '=' (Utils.SepCols).
INSERT INTO Setting (ID, Name, Value) VALUES
(1, 'Name', ''),
(2, 'Tel', ''),
(3, 'Address', ''),
(4, 'Font', 'Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt#100#80#60#80'),
(5, 'Backup', 'True#1#'),
(6, 'Round', '1000#1000'),
(7, 'Currency', 'ریال'),
(8, 'Colors', '1px solid #000000 #D3D3D3 #EEEEEE #FFFFFF #F5F5F5'),
(9, 'Show', '2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2'),
(10, 'OtherDesc', ';;;'),
(11, 'Background', '-1#255#255#255#0'),
(12, 'LastCheckUpdate', '01/01/2017'),
(13, 'SoftwareFont', '0'),
(14, 'SearchCount', '0'),
(15, 'Tax', ''),
(16, 'ExtraFont', 'Tahoma, 9pt#Tahoma, 9pt#Tahoma, 9pt'),
(17, 'ManualBackupPath', ''),
(18, 'PrivateKey', ''),
(19, 'SignDesc', 'False=0=====False=False=;False=0=====False=False=;False=0=====False=False=;False=0=====False=False=;False=0=====False=False='),
(20, 'Preferences', 'False;0;0;0;0;0'),
(21, 'WebBackup', 'False;1;0;;;;;587;False;;;;'),
(22, 'Bill', '0;1;False;0;0'),
(0, 'Pattern', '');
INSERT INTO DataVersion (Version) VALUES ('1.0.0.0');
INSERT INTO CompanyInformation (CompanyName, CompanyPhone) VALUES ('', '');
INSERT INTO Project (CompanyName, CompanyEndDate) VALUES ('', ''), ('', ''), ('', ''), ('', ''), ('', '');
INSERT INTO بانک_پیامک (ID, DATA, DER) VALUES (1, '', NULL), (2, '', 'False'), (4, '', NULL), (5, '', NULL);

-- forms-b: the tell records Tools.TellListForm keeps, and qrReportTell, the query over them that
-- Report.TellReportForm reads (its columns DistDate, iSack, iNumber, iBookID, iError, ErrorName,
-- iCount; ErrorName is the error type, which its filter compares with TError.ErrorName).
CREATE TABLE IF NOT EXISTS Tell (ID INTEGER PRIMARY KEY, DistDate DATETIME, iSack INT, iNumber INT, iBookID TEXT COLLATE NOCASE, iError TEXT COLLATE NOCASE, iCount INT);
CREATE VIEW IF NOT EXISTS qrReportTell AS SELECT ID, DistDate, iSack, iNumber, iBookID, iError, iError AS ErrorName, iCount FROM Tell;

-- settings:
-- The holdings list (CurrentECListForm) reads its calculation options from row 1, which CalcSettingForm edits: colouring off, limits 0, first-in cost.
INSERT OR IGNORE INTO tbl_EC_Options (opt_ID, opt_PercentData) VALUES (1, '0$0$0$0');
