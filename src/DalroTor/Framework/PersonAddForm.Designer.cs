namespace DalroTor.Framework
{
    partial class PersonAddForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonAddForm));
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.personGroupBox = new System.Windows.Forms.GroupBox();
            this.lookupButton = new System.Windows.Forms.Button();
            this.commentLabel = new System.Windows.Forms.Label();
            this.FullNameBox = new System.Windows.Forms.TextBox();
            this.currencyLabel = new System.Windows.Forms.Label();
            this.ZipBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.CodeBox = new System.Windows.Forms.TextBox();
            this.PersonTypeCombo = new System.Windows.Forms.ComboBox();
            this.genderLabel = new System.Windows.Forms.Label();
            this.SalutationCombo = new System.Windows.Forms.ComboBox();
            this.NationalityCombo = new System.Windows.Forms.ComboBox();
            this.TitleCombo = new System.Windows.Forms.ComboBox();
            this.nationalityLabel = new System.Windows.Forms.Label();
            this.CityBox = new System.Windows.Forms.TextBox();
            this.AddressBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.PhoneBox = new System.Windows.Forms.TextBox();
            this.EmailBox = new System.Windows.Forms.TextBox();
            this.PostalCodeBox = new System.Windows.Forms.TextBox();
            this.SurnameBox = new System.Windows.Forms.TextBox();
            this.cityLabel = new System.Windows.Forms.Label();
            this.jobTitleLabel = new System.Windows.Forms.Label();
            this.mailLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.addressCaptionLabel = new System.Windows.Forms.Label();
            this.lastNameLabel = new System.Windows.Forms.Label();
            this.inputValidator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.SalaryBox = new ValdaLor.Controls.NumericTextBox();
            this.BirthDatePicker = new ValdaLor.EasyDateTime();
            this.ChildrenBox = new System.Windows.Forms.TextBox();
            this.HeightBox = new ValdaLor.Controls.NumericTextBox();
            this.HireDatePicker = new ValdaLor.EasyDateTime();
            this.WebsiteBox = new System.Windows.Forms.TextBox();
            this.detailTabs = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.contactTab = new System.Windows.Forms.TabPage();
            this.contactGroupBox = new System.Windows.Forms.GroupBox();
            this.CompanyCombo = new ValdaLor.Controls.EasyCompletionComboBox();
            this.DistrictCombo = new ValdaLor.Controls.EasyCompletionComboBox();
            this.ProfessionBox = new System.Windows.Forms.TextBox();
            this.photoPathLabel = new System.Windows.Forms.Label();
            this.FaxBox = new System.Windows.Forms.TextBox();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.DepartmentBox = new System.Windows.Forms.TextBox();
            this.OccupationBox = new System.Windows.Forms.TextBox();
            this.regionLabel = new System.Windows.Forms.Label();
            this.departmentLabel = new System.Windows.Forms.Label();
            this.StreetBox = new System.Windows.Forms.TextBox();
            this.HouseNumberBox = new System.Windows.Forms.TextBox();
            this.MobileBox = new System.Windows.Forms.TextBox();
            this.districtLabel = new System.Windows.Forms.Label();
            this.managerLabel = new System.Windows.Forms.Label();
            this.taxIdLabel = new System.Windows.Forms.Label();
            this.birthPlaceLabel = new System.Windows.Forms.Label();
            this.BirthPlaceBox = new System.Windows.Forms.TextBox();
            this.NoteBox = new System.Windows.Forms.TextBox();
            this.occupationLabel = new System.Windows.Forms.Label();
            this.mobileLabel = new System.Windows.Forms.Label();
            this.ReferenceBox = new System.Windows.Forms.TextBox();
            this.MemoBox = new System.Windows.Forms.TextBox();
            this.IdNumberBox = new System.Windows.Forms.TextBox();
            this.CountryBox = new System.Windows.Forms.TextBox();
            this.educationLabel = new System.Windows.Forms.Label();
            this.faxLabel = new System.Windows.Forms.Label();
            this.websiteLabel = new System.Windows.Forms.Label();
            this.bankTab = new System.Windows.Forms.TabPage();
            this.bankGroupBox = new System.Windows.Forms.GroupBox();
            this.skillsLabel = new System.Windows.Forms.Label();
            this.birthDateLabel = new System.Windows.Forms.Label();
            this.SignaturePicture = new System.Windows.Forms.PictureBox();
            this.ThumbPicture = new System.Windows.Forms.PictureBox();
            this.HiddenPicture = new System.Windows.Forms.PictureBox();
            this.photoGroupBox = new System.Windows.Forms.GroupBox();
            this.photoPictureBox = new System.Windows.Forms.PictureBox();
            this.amountLabel = new System.Windows.Forms.Label();
            this.GenderCombo = new System.Windows.Forms.ComboBox();
            this.creditLimitLabel = new System.Windows.Forms.Label();
            this.StatusCombo = new System.Windows.Forms.ComboBox();
            this.bankLabel = new System.Windows.Forms.Label();
            this.accountLabel = new System.Windows.Forms.Label();
            this.AccountBox = new System.Windows.Forms.TextBox();
            this.ibanLabel = new System.Windows.Forms.Label();
            this.TaxNumberBox = new System.Windows.Forms.TextBox();
            this.RegistryBox = new System.Windows.Forms.TextBox();
            this.ReferrerBox = new System.Windows.Forms.TextBox();
            this.branchLabel = new System.Windows.Forms.Label();
            this.swiftLabel = new System.Windows.Forms.Label();
            this.employmentTab = new System.Windows.Forms.TabPage();
            this.employmentGroupBox = new System.Windows.Forms.GroupBox();
            this.WorkPhoneBox = new System.Windows.Forms.TextBox();
            this.benefitsLabel = new System.Windows.Forms.Label();
            this.ContactCombo = new ValdaLor.Controls.EasyCompletionComboBox();
            this.languageLabel = new System.Windows.Forms.Label();
            this.NoteExtraBox = new System.Windows.Forms.TextBox();
            this.PassportBox = new System.Windows.Forms.TextBox();
            this.employeeNumberLabel = new System.Windows.Forms.Label();
            this.ExpiryDatePicker = new ValdaLor.EasyDateTime();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.endDateLabel = new System.Windows.Forms.Label();
            this.hoursPerWeekLabel = new System.Windows.Forms.Label();
            this.hireDateLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.MaritalStatusCombo = new System.Windows.Forms.ComboBox();
            this.contractTypeLabel = new System.Windows.Forms.Label();
            this.ContractTypeCombo = new System.Windows.Forms.ComboBox();
            this.BloodTypeCombo = new System.Windows.Forms.ComboBox();
            this.RankCombo = new System.Windows.Forms.ComboBox();
            this.EducationCombo = new System.Windows.Forms.ComboBox();
            this.CategoryCombo = new System.Windows.Forms.ComboBox();
            this.payGradeLabel = new System.Windows.Forms.Label();
            this.workShiftLabel = new System.Windows.Forms.Label();
            this.salaryLabel = new System.Windows.Forms.Label();
            this.LicenseBox = new System.Windows.Forms.TextBox();
            this.reviewNotesLabel = new System.Windows.Forms.Label();
            this.bonusLabel = new System.Windows.Forms.Label();
            this.photoDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.personGroupBox.SuspendLayout();
            this.detailTabs.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.contactTab.SuspendLayout();
            this.contactGroupBox.SuspendLayout();
            this.bankTab.SuspendLayout();
            this.bankGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SignaturePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThumbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HiddenPicture)).BeginInit();
            this.photoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoPictureBox)).BeginInit();
            this.employmentTab.SuspendLayout();
            this.employmentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(448, 336);
            this.saveButton.Name = StringTable.StringTable.GetText(2992);
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = StringTable.StringTable.GetText(33292);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(529, 336);
            this.cancelButton.Name = StringTable.StringTable.GetText(33302);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = StringTable.StringTable.GetText(33324);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCloseClicked);
            // 
            // personGroupBox
            // 
            this.personGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.personGroupBox.Controls.Add(this.lookupButton);
            this.personGroupBox.Controls.Add(this.commentLabel);
            this.personGroupBox.Controls.Add(this.FullNameBox);
            this.personGroupBox.Controls.Add(this.currencyLabel);
            this.personGroupBox.Controls.Add(this.ZipBox);
            this.personGroupBox.Controls.Add(this.codeLabel);
            this.personGroupBox.Controls.Add(this.CodeBox);
            this.personGroupBox.Controls.Add(this.PersonTypeCombo);
            this.personGroupBox.Controls.Add(this.genderLabel);
            this.personGroupBox.Controls.Add(this.SalutationCombo);
            this.personGroupBox.Controls.Add(this.NationalityCombo);
            this.personGroupBox.Controls.Add(this.TitleCombo);
            this.personGroupBox.Controls.Add(this.nationalityLabel);
            this.personGroupBox.Controls.Add(this.CityBox);
            this.personGroupBox.Controls.Add(this.AddressBox);
            this.personGroupBox.Controls.Add(this.emailLabel);
            this.personGroupBox.Controls.Add(this.PhoneBox);
            this.personGroupBox.Controls.Add(this.EmailBox);
            this.personGroupBox.Controls.Add(this.PostalCodeBox);
            this.personGroupBox.Controls.Add(this.SurnameBox);
            this.personGroupBox.Controls.Add(this.cityLabel);
            this.personGroupBox.Controls.Add(this.jobTitleLabel);
            this.personGroupBox.Controls.Add(this.mailLabel);
            this.personGroupBox.Controls.Add(this.phoneLabel);
            this.personGroupBox.Controls.Add(this.addressLabel);
            this.personGroupBox.Controls.Add(this.NameBox);
            this.personGroupBox.Controls.Add(this.addressCaptionLabel);
            this.personGroupBox.Controls.Add(this.lastNameLabel);
            this.personGroupBox.Location = new System.Drawing.Point(20, 17);
            this.personGroupBox.Name = StringTable.StringTable.GetText(3692);
            this.personGroupBox.Size = new System.Drawing.Size(569, 265);
            this.personGroupBox.TabIndex = 0;
            this.personGroupBox.TabStop = false;
            // 
            // lookupButton
            // 
            this.lookupButton.Image = global::DalroTor.Properties.Resources.SearchImage();
            this.lookupButton.Location = new System.Drawing.Point(308, 34);
            this.lookupButton.Name = StringTable.StringTable.GetText(595474);
            this.lookupButton.Size = new System.Drawing.Size(21, 21);
            this.lookupButton.TabIndex = 1;
            this.lookupButton.UseVisualStyleBackColor = true;
            this.lookupButton.Click += new System.EventHandler(this.OnLookupClick);
            // 
            // commentLabel
            // 
            this.commentLabel.AutoSize = true;
            this.commentLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commentLabel.Location = new System.Drawing.Point(479, 37);
            this.commentLabel.Name = StringTable.StringTable.GetText(14604);
            this.commentLabel.Size = new System.Drawing.Size(80, 13);
            this.commentLabel.TabIndex = 51;
            this.commentLabel.Text = StringTable.StringTable.GetText(595504);
            // 
            // FullNameBox
            // 
            this.FullNameBox.AccessibleName = StringTable.StringTable.GetText(150840);
            this.FullNameBox.Location = new System.Drawing.Point(335, 34);
            this.FullNameBox.MaxLength = 255;
            this.FullNameBox.Name = StringTable.StringTable.GetText(595016);
            this.inputValidator.SetRequired(this.FullNameBox, true);
            this.FullNameBox.Size = new System.Drawing.Size(138, 21);
            this.FullNameBox.TabIndex = 0;
            this.FullNameBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // currencyLabel
            // 
            this.currencyLabel.AutoSize = true;
            this.currencyLabel.Location = new System.Drawing.Point(479, 145);
            this.currencyLabel.Name = StringTable.StringTable.GetText(595528);
            this.currencyLabel.Size = new System.Drawing.Size(40, 13);
            this.currencyLabel.TabIndex = 29;
            this.currencyLabel.Text = StringTable.StringTable.GetText(595404);
            // 
            // ZipBox
            // 
            this.ZipBox.AccessibleName = StringTable.StringTable.GetText(152154);
            this.ZipBox.Location = new System.Drawing.Point(308, 142);
            this.ZipBox.MaxLength = 255;
            this.ZipBox.Name = StringTable.StringTable.GetText(595558);
            this.ZipBox.Size = new System.Drawing.Size(165, 21);
            this.ZipBox.TabIndex = 5;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeLabel.Location = new System.Drawing.Point(479, 118);
            this.codeLabel.Name = StringTable.StringTable.GetText(595594);
            this.codeLabel.Size = new System.Drawing.Size(69, 13);
            this.codeLabel.TabIndex = 27;
            this.codeLabel.Text = StringTable.StringTable.GetText(584810);
            // 
            // CodeBox
            // 
            this.CodeBox.AccessibleName = StringTable.StringTable.GetText(150938);
            this.CodeBox.Location = new System.Drawing.Point(308, 115);
            this.CodeBox.MaxLength = 255;
            this.CodeBox.Name = StringTable.StringTable.GetText(594796);
            this.inputValidator.SetRequired(this.CodeBox, true);
            this.CodeBox.Size = new System.Drawing.Size(165, 21);
            this.CodeBox.TabIndex = 4;
            // 
            // PersonTypeCombo
            // 
            this.PersonTypeCombo.AccessibleName = StringTable.StringTable.GetText(431498);
            this.PersonTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PersonTypeCombo.FormattingEnabled = true;
            this.PersonTypeCombo.Location = new System.Drawing.Point(308, 61);
            this.PersonTypeCombo.Name = StringTable.StringTable.GetText(431518);
            this.PersonTypeCombo.Size = new System.Drawing.Size(165, 21);
            this.PersonTypeCombo.TabIndex = 2;
            this.PersonTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnPersonTypeChanged);
            // 
            // genderLabel
            // 
            this.genderLabel.AutoSize = true;
            this.genderLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.genderLabel.Location = new System.Drawing.Point(479, 64);
            this.genderLabel.Name = StringTable.StringTable.GetText(4750);
            this.genderLabel.Size = new System.Drawing.Size(65, 13);
            this.genderLabel.TabIndex = 26;
            this.genderLabel.Text = StringTable.StringTable.GetText(431476);
            // 
            // SalutationCombo
            // 
            this.SalutationCombo.AccessibleName = StringTable.StringTable.GetText(152100);
            this.SalutationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SalutationCombo.FormattingEnabled = true;
            this.SalutationCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(155674),
            StringTable.StringTable.GetText(177116),
            StringTable.StringTable.GetText(595620)});
            this.SalutationCombo.Location = new System.Drawing.Point(23, 34);
            this.SalutationCombo.Name = StringTable.StringTable.GetText(595646);
            this.SalutationCombo.Size = new System.Drawing.Size(165, 21);
            this.SalutationCombo.TabIndex = 7;
            this.SalutationCombo.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            // 
            // NationalityCombo
            // 
            this.NationalityCombo.AccessibleName = StringTable.StringTable.GetText(152142);
            this.NationalityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NationalityCombo.FormattingEnabled = true;
            this.NationalityCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(155586),
            StringTable.StringTable.GetText(175038)});
            this.NationalityCombo.Location = new System.Drawing.Point(23, 61);
            this.NationalityCombo.Name = StringTable.StringTable.GetText(595676);
            this.NationalityCombo.Size = new System.Drawing.Size(80, 21);
            this.NationalityCombo.TabIndex = 9;
            // 
            // TitleCombo
            // 
            this.TitleCombo.AccessibleName = StringTable.StringTable.GetText(154914);
            this.TitleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TitleCombo.FormattingEnabled = true;
            this.TitleCombo.Items.AddRange(new object[] {
            "",
            StringTable.StringTable.GetText(153054),
            StringTable.StringTable.GetText(153034)});
            this.TitleCombo.Location = new System.Drawing.Point(109, 61);
            this.TitleCombo.Name = StringTable.StringTable.GetText(595708);
            this.TitleCombo.Size = new System.Drawing.Size(79, 21);
            this.TitleCombo.TabIndex = 8;
            // 
            // nationalityLabel
            // 
            this.nationalityLabel.AutoSize = true;
            this.nationalityLabel.Location = new System.Drawing.Point(194, 64);
            this.nationalityLabel.Name = StringTable.StringTable.GetText(13652);
            this.nationalityLabel.Size = new System.Drawing.Size(83, 13);
            this.nationalityLabel.TabIndex = 9;
            this.nationalityLabel.Text = StringTable.StringTable.GetText(595724);
            // 
            // CityBox
            // 
            this.CityBox.AccessibleName = StringTable.StringTable.GetText(152118);
            this.CityBox.Location = new System.Drawing.Point(23, 142);
            this.CityBox.MaxLength = 255;
            this.CityBox.Name = StringTable.StringTable.GetText(429742);
            this.CityBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CityBox.Size = new System.Drawing.Size(165, 21);
            this.CityBox.TabIndex = 12;
            // 
            // AddressBox
            // 
            this.AddressBox.AccessibleName = StringTable.StringTable.GetText(16992);
            this.AddressBox.Location = new System.Drawing.Point(23, 115);
            this.AddressBox.MaxLength = 255;
            this.AddressBox.Name = StringTable.StringTable.GetText(17004);
            this.AddressBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AddressBox.Size = new System.Drawing.Size(165, 21);
            this.AddressBox.TabIndex = 11;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(194, 145);
            this.emailLabel.Name = StringTable.StringTable.GetText(2770);
            this.emailLabel.Size = new System.Drawing.Size(36, 13);
            this.emailLabel.TabIndex = 0;
            this.emailLabel.Text = StringTable.StringTable.GetText(429758);
            // 
            // PhoneBox
            // 
            this.PhoneBox.AcceptsReturn = true;
            this.PhoneBox.AccessibleName = StringTable.StringTable.GetText(16910);
            this.PhoneBox.Location = new System.Drawing.Point(23, 196);
            this.PhoneBox.Multiline = true;
            this.PhoneBox.Name = StringTable.StringTable.GetText(16922);
            this.PhoneBox.Size = new System.Drawing.Size(450, 47);
            this.PhoneBox.TabIndex = 14;
            // 
            // EmailBox
            // 
            this.EmailBox.AccessibleName = StringTable.StringTable.GetText(16444);
            this.EmailBox.Location = new System.Drawing.Point(308, 169);
            this.EmailBox.MaxLength = 255;
            this.EmailBox.Name = StringTable.StringTable.GetText(16492);
            this.EmailBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EmailBox.Size = new System.Drawing.Size(165, 21);
            this.EmailBox.TabIndex = 6;
            // 
            // PostalCodeBox
            // 
            this.PostalCodeBox.AccessibleName = StringTable.StringTable.GetText(152128);
            this.PostalCodeBox.Location = new System.Drawing.Point(23, 169);
            this.PostalCodeBox.MaxLength = 255;
            this.PostalCodeBox.Name = StringTable.StringTable.GetText(595754);
            this.PostalCodeBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PostalCodeBox.Size = new System.Drawing.Size(165, 21);
            this.PostalCodeBox.TabIndex = 13;
            // 
            // SurnameBox
            // 
            this.SurnameBox.AccessibleName = StringTable.StringTable.GetText(154928);
            this.SurnameBox.Location = new System.Drawing.Point(23, 88);
            this.SurnameBox.MaxLength = 255;
            this.SurnameBox.Name = StringTable.StringTable.GetText(64122);
            this.inputValidator.SetRequired(this.SurnameBox, true);
            this.SurnameBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SurnameBox.Size = new System.Drawing.Size(165, 21);
            this.SurnameBox.TabIndex = 10;
            // 
            // cityLabel
            // 
            this.cityLabel.AutoSize = true;
            this.cityLabel.Location = new System.Drawing.Point(479, 199);
            this.cityLabel.Name = StringTable.StringTable.GetText(10742);
            this.cityLabel.Size = new System.Drawing.Size(36, 13);
            this.cityLabel.TabIndex = 0;
            this.cityLabel.Text = StringTable.StringTable.GetText(16946);
            // 
            // jobTitleLabel
            // 
            this.jobTitleLabel.AutoSize = true;
            this.jobTitleLabel.Location = new System.Drawing.Point(194, 38);
            this.jobTitleLabel.Name = StringTable.StringTable.GetText(21572);
            this.jobTitleLabel.Size = new System.Drawing.Size(60, 13);
            this.jobTitleLabel.TabIndex = 0;
            this.jobTitleLabel.Text = StringTable.StringTable.GetText(595774);
            // 
            // mailLabel
            // 
            this.mailLabel.AutoSize = true;
            this.mailLabel.Location = new System.Drawing.Point(479, 172);
            this.mailLabel.Name = StringTable.StringTable.GetText(2474);
            this.mailLabel.Size = new System.Drawing.Size(55, 13);
            this.mailLabel.TabIndex = 0;
            this.mailLabel.Text = StringTable.StringTable.GetText(16652);
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(194, 91);
            this.phoneLabel.Name = StringTable.StringTable.GetText(2904);
            this.phoneLabel.Size = new System.Drawing.Size(63, 13);
            this.phoneLabel.TabIndex = 0;
            this.phoneLabel.Text = StringTable.StringTable.GetText(595794);
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(194, 172);
            this.addressLabel.Name = StringTable.StringTable.GetText(13620);
            this.addressLabel.Size = new System.Drawing.Size(36, 13);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = StringTable.StringTable.GetText(64144);
            // 
            // NameBox
            // 
            this.NameBox.AccessibleDescription = "";
            this.NameBox.AccessibleName = StringTable.StringTable.GetText(17034);
            this.NameBox.Location = new System.Drawing.Point(308, 88);
            this.NameBox.MaxLength = 255;
            this.NameBox.Name = StringTable.StringTable.GetText(17044);
            this.inputValidator.SetRequired(this.NameBox, true);
            this.NameBox.Size = new System.Drawing.Size(165, 21);
            this.NameBox.TabIndex = 3;
            // 
            // addressCaptionLabel
            // 
            this.addressCaptionLabel.AutoSize = true;
            this.addressCaptionLabel.Location = new System.Drawing.Point(194, 118);
            this.addressCaptionLabel.Name = StringTable.StringTable.GetText(2820);
            this.addressCaptionLabel.Size = new System.Drawing.Size(32, 13);
            this.addressCaptionLabel.TabIndex = 0;
            this.addressCaptionLabel.Text = StringTable.StringTable.GetText(17020);
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastNameLabel.Location = new System.Drawing.Point(479, 91);
            this.lastNameLabel.Name = StringTable.StringTable.GetText(584840);
            this.lastNameLabel.Size = new System.Drawing.Size(24, 13);
            this.lastNameLabel.TabIndex = 0;
            this.lastNameLabel.Text = StringTable.StringTable.GetText(17090);
            // 
            // inputValidator
            // 
            this.inputValidator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.ValidateInputs);
            // 
            // SalaryBox
            // 
            this.SalaryBox.AcceptNegative = false;
            this.SalaryBox.AccessibleName = StringTable.StringTable.GetText(156242);
            this.SalaryBox.Format = StringTable.StringTable.GetText(10904);
            this.SalaryBox.HasDecimal = false;
            this.SalaryBox.Location = new System.Drawing.Point(373, 59);
            this.SalaryBox.MaxLength = 2;
            this.SalaryBox.Name = StringTable.StringTable.GetText(595148);
            this.inputValidator.SetRequired(this.SalaryBox, true);
            this.SalaryBox.Size = new System.Drawing.Size(82, 21);
            this.SalaryBox.TabIndex = 3;
            this.SalaryBox.Text = StringTable.StringTable.GetText(2362);
            // 
            // BirthDatePicker
            // 
            this.BirthDatePicker.AccessibleName = StringTable.StringTable.GetText(8590);
            this.BirthDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BirthDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BirthDatePicker.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BirthDatePicker.Location = new System.Drawing.Point(290, 194);
            this.BirthDatePicker.Name = StringTable.StringTable.GetText(424946);
            this.inputValidator.SetRequired(this.BirthDatePicker, true);
            this.BirthDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BirthDatePicker.Size = new System.Drawing.Size(165, 22);
            this.BirthDatePicker.TabIndex = 8;
            this.BirthDatePicker.UsePersianFormat = true;
            // 
            // ChildrenBox
            // 
            this.ChildrenBox.AccessibleDescription = "";
            this.ChildrenBox.AccessibleName = StringTable.StringTable.GetText(156568);
            this.ChildrenBox.Location = new System.Drawing.Point(286, 89);
            this.ChildrenBox.MaxLength = 255;
            this.ChildrenBox.Name = StringTable.StringTable.GetText(595820);
            this.inputValidator.SetRequired(this.ChildrenBox, true);
            this.ChildrenBox.Size = new System.Drawing.Size(165, 21);
            this.ChildrenBox.TabIndex = 3;
            // 
            // HeightBox
            // 
            this.HeightBox.AcceptNegative = false;
            this.HeightBox.AccessibleName = StringTable.StringTable.GetText(156740);
            this.HeightBox.Format = StringTable.StringTable.GetText(10904);
            this.HeightBox.HasDecimal = false;
            this.HeightBox.Location = new System.Drawing.Point(105, 143);
            this.HeightBox.MaxLength = 4;
            this.HeightBox.Name = StringTable.StringTable.GetText(595852);
            this.inputValidator.SetRequired(this.HeightBox, true);
            this.HeightBox.Size = new System.Drawing.Size(82, 21);
            this.HeightBox.TabIndex = 12;
            this.HeightBox.Text = StringTable.StringTable.GetText(2362);
            // 
            // HireDatePicker
            // 
            this.HireDatePicker.AccessibleName = StringTable.StringTable.GetText(595882);
            this.HireDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.HireDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.HireDatePicker.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HireDatePicker.Location = new System.Drawing.Point(22, 168);
            this.HireDatePicker.Name = StringTable.StringTable.GetText(595922);
            this.inputValidator.SetRequired(this.HireDatePicker, true);
            this.HireDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HireDatePicker.Size = new System.Drawing.Size(165, 22);
            this.HireDatePicker.TabIndex = 13;
            this.HireDatePicker.UsePersianFormat = true;
            // 
            // WebsiteBox
            // 
            this.WebsiteBox.AcceptsReturn = true;
            this.WebsiteBox.AccessibleName = StringTable.StringTable.GetText(156834);
            this.WebsiteBox.Location = new System.Drawing.Point(72, 194);
            this.WebsiteBox.MaxLength = 255;
            this.WebsiteBox.Multiline = true;
            this.WebsiteBox.Name = StringTable.StringTable.GetText(595174);
            this.inputValidator.SetRequired(this.WebsiteBox, true);
            this.WebsiteBox.Size = new System.Drawing.Size(138, 50);
            this.WebsiteBox.TabIndex = 10;
            this.WebsiteBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // detailTabs
            // 
            this.detailTabs.Controls.Add(this.generalTab);
            this.detailTabs.Controls.Add(this.contactTab);
            this.detailTabs.Controls.Add(this.bankTab);
            this.detailTabs.Controls.Add(this.employmentTab);
            this.detailTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailTabs.Location = new System.Drawing.Point(0, 0);
            this.detailTabs.Name = StringTable.StringTable.GetText(12386);
            this.detailTabs.RightToLeftLayout = true;
            this.detailTabs.SelectedIndex = 0;
            this.detailTabs.Size = new System.Drawing.Size(616, 325);
            this.detailTabs.TabIndex = 0;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.personGroupBox);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Name = StringTable.StringTable.GetText(12412);
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(608, 299);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = StringTable.StringTable.GetText(595952);
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // contactTab
            // 
            this.contactTab.Controls.Add(this.contactGroupBox);
            this.contactTab.Location = new System.Drawing.Point(4, 22);
            this.contactTab.Name = StringTable.StringTable.GetText(13340);
            this.contactTab.Padding = new System.Windows.Forms.Padding(3);
            this.contactTab.Size = new System.Drawing.Size(608, 299);
            this.contactTab.TabIndex = 1;
            this.contactTab.Text = StringTable.StringTable.GetText(16012);
            this.contactTab.UseVisualStyleBackColor = true;
            // 
            // contactGroupBox
            // 
            this.contactGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contactGroupBox.Controls.Add(this.CompanyCombo);
            this.contactGroupBox.Controls.Add(this.DistrictCombo);
            this.contactGroupBox.Controls.Add(this.ProfessionBox);
            this.contactGroupBox.Controls.Add(this.photoPathLabel);
            this.contactGroupBox.Controls.Add(this.FaxBox);
            this.contactGroupBox.Controls.Add(this.licenseLabel);
            this.contactGroupBox.Controls.Add(this.DepartmentBox);
            this.contactGroupBox.Controls.Add(this.OccupationBox);
            this.contactGroupBox.Controls.Add(this.regionLabel);
            this.contactGroupBox.Controls.Add(this.departmentLabel);
            this.contactGroupBox.Controls.Add(this.StreetBox);
            this.contactGroupBox.Controls.Add(this.HouseNumberBox);
            this.contactGroupBox.Controls.Add(this.MobileBox);
            this.contactGroupBox.Controls.Add(this.districtLabel);
            this.contactGroupBox.Controls.Add(this.managerLabel);
            this.contactGroupBox.Controls.Add(this.taxIdLabel);
            this.contactGroupBox.Controls.Add(this.birthPlaceLabel);
            this.contactGroupBox.Controls.Add(this.BirthPlaceBox);
            this.contactGroupBox.Controls.Add(this.NoteBox);
            this.contactGroupBox.Controls.Add(this.occupationLabel);
            this.contactGroupBox.Controls.Add(this.mobileLabel);
            this.contactGroupBox.Controls.Add(this.ReferenceBox);
            this.contactGroupBox.Controls.Add(this.MemoBox);
            this.contactGroupBox.Controls.Add(this.IdNumberBox);
            this.contactGroupBox.Controls.Add(this.CountryBox);
            this.contactGroupBox.Controls.Add(this.educationLabel);
            this.contactGroupBox.Controls.Add(this.faxLabel);
            this.contactGroupBox.Controls.Add(this.websiteLabel);
            this.contactGroupBox.Location = new System.Drawing.Point(20, 17);
            this.contactGroupBox.Name = StringTable.StringTable.GetText(3032);
            this.contactGroupBox.Size = new System.Drawing.Size(569, 265);
            this.contactGroupBox.TabIndex = 1;
            this.contactGroupBox.TabStop = false;
            // 
            // CompanyCombo
            // 
            this.CompanyCombo.AccessibleName = StringTable.StringTable.GetText(155046);
            this.CompanyCombo.DropDownHeight = 300;
            this.CompanyCombo.FormattingEnabled = true;
            this.CompanyCombo.HighlightMatches = false;
            this.CompanyCombo.IntegralHeight = false;
            this.CompanyCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(595978),
            StringTable.StringTable.GetText(596012),
            StringTable.StringTable.GetText(596046),
            StringTable.StringTable.GetText(596064),
            StringTable.StringTable.GetText(596082),
            StringTable.StringTable.GetText(596096),
            StringTable.StringTable.GetText(596112),
            StringTable.StringTable.GetText(596128),
            StringTable.StringTable.GetText(596144),
            StringTable.StringTable.GetText(596186),
            StringTable.StringTable.GetText(596214),
            StringTable.StringTable.GetText(596242),
            StringTable.StringTable.GetText(596272),
            StringTable.StringTable.GetText(596292),
            StringTable.StringTable.GetText(596308),
            StringTable.StringTable.GetText(596324),
            StringTable.StringTable.GetText(596364),
            StringTable.StringTable.GetText(596378),
            StringTable.StringTable.GetText(596394),
            StringTable.StringTable.GetText(596404),
            StringTable.StringTable.GetText(596424),
            StringTable.StringTable.GetText(596440),
            StringTable.StringTable.GetText(596462),
            StringTable.StringTable.GetText(596506),
            StringTable.StringTable.GetText(596524),
            StringTable.StringTable.GetText(596540),
            StringTable.StringTable.GetText(596558),
            StringTable.StringTable.GetText(596580),
            StringTable.StringTable.GetText(596596),
            StringTable.StringTable.GetText(596616),
            StringTable.StringTable.GetText(596632)});
            this.CompanyCombo.Location = new System.Drawing.Point(23, 115);
            this.CompanyCombo.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.CompanyCombo.Name = StringTable.StringTable.GetText(596642);
            this.CompanyCombo.Size = new System.Drawing.Size(165, 21);
            this.CompanyCombo.TabIndex = 11;
            // 
            // DistrictCombo
            // 
            this.DistrictCombo.AccessibleName = StringTable.StringTable.GetText(596662);
            this.DistrictCombo.DropDownHeight = 300;
            this.DistrictCombo.FormattingEnabled = true;
            this.DistrictCombo.HighlightMatches = false;
            this.DistrictCombo.IntegralHeight = false;
            this.DistrictCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(155618),
            StringTable.StringTable.GetText(596690),
            StringTable.StringTable.GetText(596696),
            StringTable.StringTable.GetText(596702),
            StringTable.StringTable.GetText(596708)});
            this.DistrictCombo.Location = new System.Drawing.Point(23, 88);
            this.DistrictCombo.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.DistrictCombo.MaxLength = 3;
            this.DistrictCombo.Name = StringTable.StringTable.GetText(596714);
            this.DistrictCombo.Size = new System.Drawing.Size(46, 21);
            this.DistrictCombo.TabIndex = 10;
            // 
            // ProfessionBox
            // 
            this.ProfessionBox.AcceptsReturn = true;
            this.ProfessionBox.AccessibleName = StringTable.StringTable.GetText(152384);
            this.ProfessionBox.Location = new System.Drawing.Point(23, 196);
            this.ProfessionBox.Multiline = true;
            this.ProfessionBox.Name = StringTable.StringTable.GetText(424928);
            this.ProfessionBox.Size = new System.Drawing.Size(457, 47);
            this.ProfessionBox.TabIndex = 14;
            // 
            // photoPathLabel
            // 
            this.photoPathLabel.AutoSize = true;
            this.photoPathLabel.Location = new System.Drawing.Point(486, 199);
            this.photoPathLabel.Name = StringTable.StringTable.GetText(13636);
            this.photoPathLabel.Size = new System.Drawing.Size(51, 13);
            this.photoPathLabel.TabIndex = 45;
            this.photoPathLabel.Text = StringTable.StringTable.GetText(8082);
            // 
            // FaxBox
            // 
            this.FaxBox.AccessibleName = StringTable.StringTable.GetText(8678);
            this.FaxBox.Location = new System.Drawing.Point(23, 34);
            this.FaxBox.MaxLength = 255;
            this.FaxBox.Name = StringTable.StringTable.GetText(16352);
            this.FaxBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FaxBox.Size = new System.Drawing.Size(165, 21);
            this.FaxBox.TabIndex = 6;
            // 
            // licenseLabel
            // 
            this.licenseLabel.AutoSize = true;
            this.licenseLabel.Location = new System.Drawing.Point(194, 37);
            this.licenseLabel.Name = StringTable.StringTable.GetText(14048);
            this.licenseLabel.Size = new System.Drawing.Size(88, 13);
            this.licenseLabel.TabIndex = 39;
            this.licenseLabel.Text = StringTable.StringTable.GetText(16620);
            // 
            // DepartmentBox
            // 
            this.DepartmentBox.AccessibleName = StringTable.StringTable.GetText(596662);
            this.DepartmentBox.Location = new System.Drawing.Point(75, 88);
            this.DepartmentBox.MaxLength = 2;
            this.DepartmentBox.Name = StringTable.StringTable.GetText(596736);
            this.DepartmentBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DepartmentBox.Size = new System.Drawing.Size(30, 21);
            this.DepartmentBox.TabIndex = 9;
            // 
            // OccupationBox
            // 
            this.OccupationBox.AccessibleName = StringTable.StringTable.GetText(152310);
            this.OccupationBox.Location = new System.Drawing.Point(128, 88);
            this.OccupationBox.MaxLength = 6;
            this.OccupationBox.Name = StringTable.StringTable.GetText(596758);
            this.OccupationBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OccupationBox.Size = new System.Drawing.Size(60, 21);
            this.OccupationBox.TabIndex = 8;
            // 
            // regionLabel
            // 
            this.regionLabel.AutoSize = true;
            this.regionLabel.Location = new System.Drawing.Point(194, 118);
            this.regionLabel.Name = StringTable.StringTable.GetText(2442);
            this.regionLabel.Size = new System.Drawing.Size(90, 13);
            this.regionLabel.TabIndex = 37;
            this.regionLabel.Text = StringTable.StringTable.GetText(596784);
            // 
            // departmentLabel
            // 
            this.departmentLabel.AutoSize = true;
            this.departmentLabel.Location = new System.Drawing.Point(194, 91);
            this.departmentLabel.Name = StringTable.StringTable.GetText(21272);
            this.departmentLabel.Size = new System.Drawing.Size(91, 13);
            this.departmentLabel.TabIndex = 37;
            this.departmentLabel.Text = StringTable.StringTable.GetText(596818);
            // 
            // StreetBox
            // 
            this.StreetBox.AccessibleName = StringTable.StringTable.GetText(152374);
            this.StreetBox.Location = new System.Drawing.Point(23, 142);
            this.StreetBox.MaxLength = 255;
            this.StreetBox.Name = StringTable.StringTable.GetText(596852);
            this.StreetBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StreetBox.Size = new System.Drawing.Size(80, 21);
            this.StreetBox.TabIndex = 13;
            // 
            // HouseNumberBox
            // 
            this.HouseNumberBox.AccessibleName = StringTable.StringTable.GetText(152356);
            this.HouseNumberBox.Location = new System.Drawing.Point(108, 142);
            this.HouseNumberBox.MaxLength = 255;
            this.HouseNumberBox.Name = StringTable.StringTable.GetText(596874);
            this.HouseNumberBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.HouseNumberBox.Size = new System.Drawing.Size(80, 21);
            this.HouseNumberBox.TabIndex = 12;
            // 
            // MobileBox
            // 
            this.MobileBox.AccessibleName = StringTable.StringTable.GetText(8708);
            this.MobileBox.Location = new System.Drawing.Point(23, 61);
            this.MobileBox.MaxLength = 255;
            this.MobileBox.Name = StringTable.StringTable.GetText(16334);
            this.MobileBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MobileBox.Size = new System.Drawing.Size(165, 21);
            this.MobileBox.TabIndex = 7;
            // 
            // districtLabel
            // 
            this.districtLabel.AutoSize = true;
            this.districtLabel.Location = new System.Drawing.Point(194, 145);
            this.districtLabel.Name = StringTable.StringTable.GetText(596892);
            this.districtLabel.Size = new System.Drawing.Size(93, 13);
            this.districtLabel.TabIndex = 37;
            this.districtLabel.Text = StringTable.StringTable.GetText(596910);
            // 
            // managerLabel
            // 
            this.managerLabel.AutoSize = true;
            this.managerLabel.Location = new System.Drawing.Point(111, 91);
            this.managerLabel.Name = StringTable.StringTable.GetText(21254);
            this.managerLabel.Size = new System.Drawing.Size(11, 13);
            this.managerLabel.TabIndex = 37;
            this.managerLabel.Text = StringTable.StringTable.GetText(217538);
            // 
            // taxIdLabel
            // 
            this.taxIdLabel.AutoSize = true;
            this.taxIdLabel.Location = new System.Drawing.Point(194, 64);
            this.taxIdLabel.Name = StringTable.StringTable.GetText(2582);
            this.taxIdLabel.Size = new System.Drawing.Size(116, 13);
            this.taxIdLabel.TabIndex = 37;
            this.taxIdLabel.Text = StringTable.StringTable.GetText(16522);
            // 
            // birthPlaceLabel
            // 
            this.birthPlaceLabel.AutoSize = true;
            this.birthPlaceLabel.Location = new System.Drawing.Point(486, 37);
            this.birthPlaceLabel.Name = StringTable.StringTable.GetText(14112);
            this.birthPlaceLabel.Size = new System.Drawing.Size(75, 13);
            this.birthPlaceLabel.TabIndex = 30;
            this.birthPlaceLabel.Text = StringTable.StringTable.GetText(593432);
            // 
            // BirthPlaceBox
            // 
            this.BirthPlaceBox.AccessibleName = StringTable.StringTable.GetText(152240);
            this.BirthPlaceBox.Location = new System.Drawing.Point(315, 115);
            this.BirthPlaceBox.MaxLength = 255;
            this.BirthPlaceBox.Name = StringTable.StringTable.GetText(593296);
            this.BirthPlaceBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BirthPlaceBox.Size = new System.Drawing.Size(165, 21);
            this.BirthPlaceBox.TabIndex = 3;
            // 
            // NoteBox
            // 
            this.NoteBox.AccessibleName = StringTable.StringTable.GetText(152172);
            this.NoteBox.Location = new System.Drawing.Point(315, 34);
            this.NoteBox.MaxLength = 255;
            this.NoteBox.Name = StringTable.StringTable.GetText(596942);
            this.NoteBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NoteBox.Size = new System.Drawing.Size(165, 21);
            this.NoteBox.TabIndex = 0;
            // 
            // occupationLabel
            // 
            this.occupationLabel.AutoSize = true;
            this.occupationLabel.Location = new System.Drawing.Point(486, 118);
            this.occupationLabel.Name = StringTable.StringTable.GetText(15060);
            this.occupationLabel.Size = new System.Drawing.Size(62, 13);
            this.occupationLabel.TabIndex = 36;
            this.occupationLabel.Text = StringTable.StringTable.GetText(593346);
            // 
            // mobileLabel
            // 
            this.mobileLabel.AutoSize = true;
            this.mobileLabel.Location = new System.Drawing.Point(486, 91);
            this.mobileLabel.Name = StringTable.StringTable.GetText(14536);
            this.mobileLabel.Size = new System.Drawing.Size(47, 13);
            this.mobileLabel.TabIndex = 27;
            this.mobileLabel.Text = StringTable.StringTable.GetText(596972);
            // 
            // ReferenceBox
            // 
            this.ReferenceBox.AccessibleName = StringTable.StringTable.GetText(152220);
            this.ReferenceBox.Location = new System.Drawing.Point(315, 88);
            this.ReferenceBox.MaxLength = 255;
            this.ReferenceBox.Name = StringTable.StringTable.GetText(596994);
            this.ReferenceBox.Size = new System.Drawing.Size(165, 21);
            this.ReferenceBox.TabIndex = 2;
            // 
            // MemoBox
            // 
            this.MemoBox.AccessibleName = StringTable.StringTable.GetText(155078);
            this.MemoBox.Location = new System.Drawing.Point(315, 169);
            this.MemoBox.MaxLength = 255;
            this.MemoBox.Name = StringTable.StringTable.GetText(597020);
            this.MemoBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MemoBox.Size = new System.Drawing.Size(165, 21);
            this.MemoBox.TabIndex = 5;
            // 
            // IdNumberBox
            // 
            this.IdNumberBox.AccessibleName = StringTable.StringTable.GetText(8648);
            this.IdNumberBox.Location = new System.Drawing.Point(315, 142);
            this.IdNumberBox.MaxLength = 255;
            this.IdNumberBox.Name = StringTable.StringTable.GetText(16304);
            this.IdNumberBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.IdNumberBox.Size = new System.Drawing.Size(165, 21);
            this.IdNumberBox.TabIndex = 4;
            // 
            // CountryBox
            // 
            this.CountryBox.AccessibleName = StringTable.StringTable.GetText(152196);
            this.CountryBox.Location = new System.Drawing.Point(315, 61);
            this.CountryBox.MaxLength = 255;
            this.CountryBox.Name = StringTable.StringTable.GetText(593316);
            this.CountryBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CountryBox.Size = new System.Drawing.Size(165, 21);
            this.CountryBox.TabIndex = 1;
            // 
            // educationLabel
            // 
            this.educationLabel.AutoSize = true;
            this.educationLabel.Location = new System.Drawing.Point(486, 172);
            this.educationLabel.Name = StringTable.StringTable.GetText(2862);
            this.educationLabel.Size = new System.Drawing.Size(52, 13);
            this.educationLabel.TabIndex = 29;
            this.educationLabel.Text = StringTable.StringTable.GetText(597050);
            // 
            // faxLabel
            // 
            this.faxLabel.AutoSize = true;
            this.faxLabel.Location = new System.Drawing.Point(486, 64);
            this.faxLabel.Name = StringTable.StringTable.GetText(14130);
            this.faxLabel.Size = new System.Drawing.Size(65, 13);
            this.faxLabel.TabIndex = 28;
            this.faxLabel.Text = StringTable.StringTable.GetText(593406);
            // 
            // websiteLabel
            // 
            this.websiteLabel.AutoSize = true;
            this.websiteLabel.Location = new System.Drawing.Point(486, 145);
            this.websiteLabel.Name = StringTable.StringTable.GetText(14586);
            this.websiteLabel.Size = new System.Drawing.Size(83, 13);
            this.websiteLabel.TabIndex = 29;
            this.websiteLabel.Text = StringTable.StringTable.GetText(16412);
            // 
            // bankTab
            // 
            this.bankTab.Controls.Add(this.bankGroupBox);
            this.bankTab.Location = new System.Drawing.Point(4, 22);
            this.bankTab.Name = StringTable.StringTable.GetText(13790);
            this.bankTab.Padding = new System.Windows.Forms.Padding(3);
            this.bankTab.Size = new System.Drawing.Size(608, 299);
            this.bankTab.TabIndex = 2;
            this.bankTab.Text = StringTable.StringTable.GetText(597070);
            this.bankTab.UseVisualStyleBackColor = true;
            // 
            // bankGroupBox
            // 
            this.bankGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bankGroupBox.Controls.Add(this.skillsLabel);
            this.bankGroupBox.Controls.Add(this.WebsiteBox);
            this.bankGroupBox.Controls.Add(this.BirthDatePicker);
            this.bankGroupBox.Controls.Add(this.birthDateLabel);
            this.bankGroupBox.Controls.Add(this.SignaturePicture);
            this.bankGroupBox.Controls.Add(this.ThumbPicture);
            this.bankGroupBox.Controls.Add(this.HiddenPicture);
            this.bankGroupBox.Controls.Add(this.photoGroupBox);
            this.bankGroupBox.Controls.Add(this.SalaryBox);
            this.bankGroupBox.Controls.Add(this.amountLabel);
            this.bankGroupBox.Controls.Add(this.GenderCombo);
            this.bankGroupBox.Controls.Add(this.creditLimitLabel);
            this.bankGroupBox.Controls.Add(this.StatusCombo);
            this.bankGroupBox.Controls.Add(this.bankLabel);
            this.bankGroupBox.Controls.Add(this.accountLabel);
            this.bankGroupBox.Controls.Add(this.AccountBox);
            this.bankGroupBox.Controls.Add(this.ibanLabel);
            this.bankGroupBox.Controls.Add(this.TaxNumberBox);
            this.bankGroupBox.Controls.Add(this.RegistryBox);
            this.bankGroupBox.Controls.Add(this.ReferrerBox);
            this.bankGroupBox.Controls.Add(this.branchLabel);
            this.bankGroupBox.Controls.Add(this.swiftLabel);
            this.bankGroupBox.Location = new System.Drawing.Point(20, 17);
            this.bankGroupBox.Name = StringTable.StringTable.GetText(3146);
            this.bankGroupBox.Size = new System.Drawing.Size(569, 265);
            this.bankGroupBox.TabIndex = 2;
            this.bankGroupBox.TabStop = false;
            // 
            // skillsLabel
            // 
            this.skillsLabel.AutoSize = true;
            this.skillsLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skillsLabel.Location = new System.Drawing.Point(216, 199);
            this.skillsLabel.Name = StringTable.StringTable.GetText(597100);
            this.skillsLabel.Size = new System.Drawing.Size(35, 13);
            this.skillsLabel.TabIndex = 60;
            this.skillsLabel.Text = StringTable.StringTable.GetText(597118);
            // 
            // birthDateLabel
            // 
            this.birthDateLabel.AutoSize = true;
            this.birthDateLabel.Location = new System.Drawing.Point(461, 199);
            this.birthDateLabel.Name = StringTable.StringTable.GetText(5806);
            this.birthDateLabel.Size = new System.Drawing.Size(52, 13);
            this.birthDateLabel.TabIndex = 58;
            this.birthDateLabel.Text = StringTable.StringTable.GetText(597132);
            // 
            // SignaturePicture
            // 
            this.SignaturePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SignaturePicture.Image = global::DalroTor.Properties.Resources.DeleteImage();
            this.SignaturePicture.Location = new System.Drawing.Point(28, 110);
            this.SignaturePicture.Name = StringTable.StringTable.GetText(597158);
            this.SignaturePicture.Size = new System.Drawing.Size(32, 32);
            this.SignaturePicture.TabIndex = 56;
            this.SignaturePicture.TabStop = false;
            this.SignaturePicture.Tag = "";
            this.toolTip.SetToolTip(this.SignaturePicture, StringTable.StringTable.GetText(597194));
            this.SignaturePicture.Click += new System.EventHandler(this.OnDeletePhotoClick);
            // 
            // ThumbPicture
            // 
            this.ThumbPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ThumbPicture.Image = global::DalroTor.Properties.Resources.BrowseImage();
            this.ThumbPicture.Location = new System.Drawing.Point(28, 72);
            this.ThumbPicture.Name = StringTable.StringTable.GetText(597216);
            this.ThumbPicture.Size = new System.Drawing.Size(32, 32);
            this.ThumbPicture.TabIndex = 56;
            this.ThumbPicture.TabStop = false;
            this.ThumbPicture.Tag = "";
            this.toolTip.SetToolTip(this.ThumbPicture, StringTable.StringTable.GetText(597246));
            this.ThumbPicture.Click += new System.EventHandler(this.OnBrowsePhotoClick);
            // 
            // HiddenPicture
            // 
            this.HiddenPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HiddenPicture.Image = global::DalroTor.Properties.Resources.PickImage();
            this.HiddenPicture.Location = new System.Drawing.Point(28, 34);
            this.HiddenPicture.Name = StringTable.StringTable.GetText(597272);
            this.HiddenPicture.Size = new System.Drawing.Size(32, 32);
            this.HiddenPicture.TabIndex = 56;
            this.HiddenPicture.TabStop = false;
            this.HiddenPicture.Tag = "";
            this.toolTip.SetToolTip(this.HiddenPicture, StringTable.StringTable.GetText(597308));
            this.HiddenPicture.Click += new System.EventHandler(this.OnPickPhotoClick);
            // 
            // photoGroupBox
            // 
            this.photoGroupBox.Controls.Add(this.photoPictureBox);
            this.photoGroupBox.Location = new System.Drawing.Point(73, 28);
            this.photoGroupBox.Name = StringTable.StringTable.GetText(13698);
            this.photoGroupBox.Size = new System.Drawing.Size(140, 157);
            this.photoGroupBox.TabIndex = 11;
            this.photoGroupBox.TabStop = false;
            this.photoGroupBox.Text = StringTable.StringTable.GetText(597320);
            // 
            // photoPictureBox
            // 
            this.photoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.photoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.photoPictureBox.Image = global::DalroTor.Properties.Resources.PhotoImage();
            this.photoPictureBox.Location = new System.Drawing.Point(3, 17);
            this.photoPictureBox.Name = StringTable.StringTable.GetText(597342);
            this.photoPictureBox.Size = new System.Drawing.Size(134, 137);
            this.photoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.photoPictureBox.TabIndex = 0;
            this.photoPictureBox.TabStop = false;
            this.photoPictureBox.Click += new System.EventHandler(this.OnBrowsePhotoClick);
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new System.Drawing.Point(461, 62);
            this.amountLabel.Name = StringTable.StringTable.GetText(15078);
            this.amountLabel.Size = new System.Drawing.Size(70, 13);
            this.amountLabel.TabIndex = 55;
            this.amountLabel.Text = StringTable.StringTable.GetText(597378);
            // 
            // GenderCombo
            // 
            this.GenderCombo.AccessibleName = StringTable.StringTable.GetText(156218);
            this.GenderCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GenderCombo.FormattingEnabled = true;
            this.GenderCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(156902),
            StringTable.StringTable.GetText(174856)});
            this.GenderCombo.Location = new System.Drawing.Point(373, 32);
            this.GenderCombo.Name = StringTable.StringTable.GetText(597410);
            this.GenderCombo.Size = new System.Drawing.Size(82, 21);
            this.GenderCombo.TabIndex = 2;
            // 
            // creditLimitLabel
            // 
            this.creditLimitLabel.AutoSize = true;
            this.creditLimitLabel.Location = new System.Drawing.Point(461, 35);
            this.creditLimitLabel.Name = StringTable.StringTable.GetText(5992);
            this.creditLimitLabel.Size = new System.Drawing.Size(70, 13);
            this.creditLimitLabel.TabIndex = 53;
            this.creditLimitLabel.Text = StringTable.StringTable.GetText(597440);
            // 
            // StatusCombo
            // 
            this.StatusCombo.AccessibleName = StringTable.StringTable.GetText(156272);
            this.StatusCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StatusCombo.FormattingEnabled = true;
            this.StatusCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(174870),
            StringTable.StringTable.GetText(174892),
            StringTable.StringTable.GetText(174906),
            StringTable.StringTable.GetText(156914),
            StringTable.StringTable.GetText(174948),
            StringTable.StringTable.GetText(175002),
            StringTable.StringTable.GetText(175016)});
            this.StatusCombo.Location = new System.Drawing.Point(290, 86);
            this.StatusCombo.Name = StringTable.StringTable.GetText(597466);
            this.StatusCombo.Size = new System.Drawing.Size(165, 21);
            this.StatusCombo.TabIndex = 4;
            // 
            // bankLabel
            // 
            this.bankLabel.AutoSize = true;
            this.bankLabel.Location = new System.Drawing.Point(461, 89);
            this.bankLabel.Name = StringTable.StringTable.GetText(5940);
            this.bankLabel.Size = new System.Drawing.Size(79, 13);
            this.bankLabel.TabIndex = 29;
            this.bankLabel.Text = StringTable.StringTable.GetText(597494);
            // 
            // accountLabel
            // 
            this.accountLabel.AutoSize = true;
            this.accountLabel.Location = new System.Drawing.Point(461, 116);
            this.accountLabel.Name = StringTable.StringTable.GetText(15010);
            this.accountLabel.Size = new System.Drawing.Size(102, 13);
            this.accountLabel.TabIndex = 33;
            this.accountLabel.Text = StringTable.StringTable.GetText(597526);
            // 
            // AccountBox
            // 
            this.AccountBox.AccessibleName = StringTable.StringTable.GetText(16182);
            this.AccountBox.Location = new System.Drawing.Point(290, 167);
            this.AccountBox.MaxLength = 255;
            this.AccountBox.Name = StringTable.StringTable.GetText(597566);
            this.AccountBox.Size = new System.Drawing.Size(165, 21);
            this.AccountBox.TabIndex = 7;
            // 
            // ibanLabel
            // 
            this.ibanLabel.AutoSize = true;
            this.ibanLabel.Location = new System.Drawing.Point(461, 226);
            this.ibanLabel.Name = StringTable.StringTable.GetText(4922);
            this.ibanLabel.Size = new System.Drawing.Size(76, 13);
            this.ibanLabel.TabIndex = 32;
            this.ibanLabel.Text = StringTable.StringTable.GetText(597596);
            // 
            // TaxNumberBox
            // 
            this.TaxNumberBox.AccessibleName = StringTable.StringTable.GetText(156302);
            this.TaxNumberBox.Location = new System.Drawing.Point(290, 140);
            this.TaxNumberBox.MaxLength = 255;
            this.TaxNumberBox.Name = StringTable.StringTable.GetText(597628);
            this.TaxNumberBox.Size = new System.Drawing.Size(165, 21);
            this.TaxNumberBox.TabIndex = 6;
            // 
            // RegistryBox
            // 
            this.RegistryBox.AccessibleName = StringTable.StringTable.GetText(156328);
            this.RegistryBox.Location = new System.Drawing.Point(290, 113);
            this.RegistryBox.MaxLength = 255;
            this.RegistryBox.Name = StringTable.StringTable.GetText(597650);
            this.RegistryBox.Size = new System.Drawing.Size(165, 21);
            this.RegistryBox.TabIndex = 5;
            // 
            // ReferrerBox
            // 
            this.ReferrerBox.AccessibleName = StringTable.StringTable.GetText(156366);
            this.ReferrerBox.Location = new System.Drawing.Point(290, 223);
            this.ReferrerBox.MaxLength = 255;
            this.ReferrerBox.Name = StringTable.StringTable.GetText(597668);
            this.ReferrerBox.Size = new System.Drawing.Size(165, 21);
            this.ReferrerBox.TabIndex = 9;
            // 
            // branchLabel
            // 
            this.branchLabel.AutoSize = true;
            this.branchLabel.Location = new System.Drawing.Point(461, 170);
            this.branchLabel.Name = StringTable.StringTable.GetText(21590);
            this.branchLabel.Size = new System.Drawing.Size(48, 13);
            this.branchLabel.TabIndex = 37;
            this.branchLabel.Text = StringTable.StringTable.GetText(597692);
            // 
            // swiftLabel
            // 
            this.swiftLabel.AutoSize = true;
            this.swiftLabel.Location = new System.Drawing.Point(461, 143);
            this.swiftLabel.Name = StringTable.StringTable.GetText(21608);
            this.swiftLabel.Size = new System.Drawing.Size(77, 13);
            this.swiftLabel.TabIndex = 35;
            this.swiftLabel.Text = StringTable.StringTable.GetText(597712);
            // 
            // employmentTab
            // 
            this.employmentTab.Controls.Add(this.employmentGroupBox);
            this.employmentTab.Location = new System.Drawing.Point(4, 22);
            this.employmentTab.Name = StringTable.StringTable.GetText(14264);
            this.employmentTab.Padding = new System.Windows.Forms.Padding(3);
            this.employmentTab.Size = new System.Drawing.Size(608, 299);
            this.employmentTab.TabIndex = 3;
            this.employmentTab.Text = StringTable.StringTable.GetText(597740);
            this.employmentTab.UseVisualStyleBackColor = true;
            // 
            // employmentGroupBox
            // 
            this.employmentGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.employmentGroupBox.Controls.Add(this.WorkPhoneBox);
            this.employmentGroupBox.Controls.Add(this.benefitsLabel);
            this.employmentGroupBox.Controls.Add(this.ContactCombo);
            this.employmentGroupBox.Controls.Add(this.languageLabel);
            this.employmentGroupBox.Controls.Add(this.NoteExtraBox);
            this.employmentGroupBox.Controls.Add(this.PassportBox);
            this.employmentGroupBox.Controls.Add(this.employeeNumberLabel);
            this.employmentGroupBox.Controls.Add(this.ExpiryDatePicker);
            this.employmentGroupBox.Controls.Add(this.startDateLabel);
            this.employmentGroupBox.Controls.Add(this.HireDatePicker);
            this.employmentGroupBox.Controls.Add(this.endDateLabel);
            this.employmentGroupBox.Controls.Add(this.HeightBox);
            this.employmentGroupBox.Controls.Add(this.hoursPerWeekLabel);
            this.employmentGroupBox.Controls.Add(this.hireDateLabel);
            this.employmentGroupBox.Controls.Add(this.statusLabel);
            this.employmentGroupBox.Controls.Add(this.MaritalStatusCombo);
            this.employmentGroupBox.Controls.Add(this.contractTypeLabel);
            this.employmentGroupBox.Controls.Add(this.ContractTypeCombo);
            this.employmentGroupBox.Controls.Add(this.BloodTypeCombo);
            this.employmentGroupBox.Controls.Add(this.RankCombo);
            this.employmentGroupBox.Controls.Add(this.EducationCombo);
            this.employmentGroupBox.Controls.Add(this.CategoryCombo);
            this.employmentGroupBox.Controls.Add(this.payGradeLabel);
            this.employmentGroupBox.Controls.Add(this.workShiftLabel);
            this.employmentGroupBox.Controls.Add(this.salaryLabel);
            this.employmentGroupBox.Controls.Add(this.LicenseBox);
            this.employmentGroupBox.Controls.Add(this.reviewNotesLabel);
            this.employmentGroupBox.Controls.Add(this.ChildrenBox);
            this.employmentGroupBox.Controls.Add(this.bonusLabel);
            this.employmentGroupBox.Location = new System.Drawing.Point(20, 17);
            this.employmentGroupBox.Name = StringTable.StringTable.GetText(13838);
            this.employmentGroupBox.Size = new System.Drawing.Size(569, 265);
            this.employmentGroupBox.TabIndex = 1;
            this.employmentGroupBox.TabStop = false;
            // 
            // WorkPhoneBox
            // 
            this.WorkPhoneBox.AccessibleName = StringTable.StringTable.GetText(156396);
            this.WorkPhoneBox.Location = new System.Drawing.Point(286, 197);
            this.WorkPhoneBox.MaxLength = 255;
            this.WorkPhoneBox.Name = StringTable.StringTable.GetText(597766);
            this.WorkPhoneBox.Size = new System.Drawing.Size(165, 21);
            this.WorkPhoneBox.TabIndex = 7;
            // 
            // benefitsLabel
            // 
            this.benefitsLabel.AutoSize = true;
            this.benefitsLabel.Location = new System.Drawing.Point(457, 200);
            this.benefitsLabel.Name = StringTable.StringTable.GetText(4792);
            this.benefitsLabel.Size = new System.Drawing.Size(74, 13);
            this.benefitsLabel.TabIndex = 67;
            this.benefitsLabel.Text = StringTable.StringTable.GetText(597792);
            // 
            // ContactCombo
            // 
            this.ContactCombo.AccessibleName = StringTable.StringTable.GetText(155046);
            this.ContactCombo.DropDownHeight = 300;
            this.ContactCombo.DropDownWidth = 200;
            this.ContactCombo.FormattingEnabled = true;
            this.ContactCombo.HighlightMatches = false;
            this.ContactCombo.IntegralHeight = false;
            this.ContactCombo.Location = new System.Drawing.Point(339, 35);
            this.ContactCombo.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.ContactCombo.MaxLength = 255;
            this.ContactCombo.Name = StringTable.StringTable.GetText(597824);
            this.ContactCombo.Size = new System.Drawing.Size(112, 21);
            this.ContactCombo.TabIndex = 0;
            this.ContactCombo.SelectedIndexChanged += new System.EventHandler(this.OnContactChanged);
            // 
            // languageLabel
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new System.Drawing.Point(457, 38);
            this.languageLabel.Name = StringTable.StringTable.GetText(14622);
            this.languageLabel.Size = new System.Drawing.Size(71, 13);
            this.languageLabel.TabIndex = 65;
            this.languageLabel.Text = StringTable.StringTable.GetText(597840);
            // 
            // NoteExtraBox
            // 
            this.NoteExtraBox.AccessibleName = StringTable.StringTable.GetText(156506);
            this.NoteExtraBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.NoteExtraBox.Location = new System.Drawing.Point(286, 35);
            this.NoteExtraBox.MaxLength = 255;
            this.NoteExtraBox.Name = StringTable.StringTable.GetText(597862);
            this.NoteExtraBox.ReadOnly = true;
            this.NoteExtraBox.Size = new System.Drawing.Size(47, 21);
            this.NoteExtraBox.TabIndex = 1;
            // 
            // PassportBox
            // 
            this.PassportBox.AccessibleName = StringTable.StringTable.GetText(156462);
            this.PassportBox.Location = new System.Drawing.Point(22, 89);
            this.PassportBox.MaxLength = 255;
            this.PassportBox.Name = StringTable.StringTable.GetText(597886);
            this.PassportBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PassportBox.Size = new System.Drawing.Size(165, 21);
            this.PassportBox.TabIndex = 10;
            // 
            // employeeNumberLabel
            // 
            this.employeeNumberLabel.AutoSize = true;
            this.employeeNumberLabel.Location = new System.Drawing.Point(193, 92);
            this.employeeNumberLabel.Name = StringTable.StringTable.GetText(21626);
            this.employeeNumberLabel.Size = new System.Drawing.Size(64, 13);
            this.employeeNumberLabel.TabIndex = 62;
            this.employeeNumberLabel.Text = StringTable.StringTable.GetText(597914);
            // 
            // ExpiryDatePicker
            // 
            this.ExpiryDatePicker.AccessibleName = StringTable.StringTable.GetText(597940);
            this.ExpiryDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ExpiryDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ExpiryDatePicker.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpiryDatePicker.Location = new System.Drawing.Point(22, 195);
            this.ExpiryDatePicker.Name = StringTable.StringTable.GetText(597976);
            this.ExpiryDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ExpiryDatePicker.Size = new System.Drawing.Size(165, 22);
            this.ExpiryDatePicker.TabIndex = 14;
            this.ExpiryDatePicker.UsePersianFormat = true;
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.Location = new System.Drawing.Point(193, 200);
            this.startDateLabel.Name = StringTable.StringTable.GetText(12918);
            this.startDateLabel.Size = new System.Drawing.Size(73, 13);
            this.startDateLabel.TabIndex = 60;
            this.startDateLabel.Text = StringTable.StringTable.GetText(597940);
            // 
            // endDateLabel
            // 
            this.endDateLabel.AutoSize = true;
            this.endDateLabel.Location = new System.Drawing.Point(193, 173);
            this.endDateLabel.Name = StringTable.StringTable.GetText(13118);
            this.endDateLabel.Size = new System.Drawing.Size(78, 13);
            this.endDateLabel.TabIndex = 60;
            this.endDateLabel.Text = StringTable.StringTable.GetText(598002);
            // 
            // hoursPerWeekLabel
            // 
            this.hoursPerWeekLabel.AutoSize = true;
            this.hoursPerWeekLabel.Location = new System.Drawing.Point(193, 146);
            this.hoursPerWeekLabel.Name = StringTable.StringTable.GetText(12968);
            this.hoursPerWeekLabel.Size = new System.Drawing.Size(69, 13);
            this.hoursPerWeekLabel.TabIndex = 57;
            this.hoursPerWeekLabel.Text = StringTable.StringTable.GetText(598036);
            // 
            // hireDateLabel
            // 
            this.hireDateLabel.AutoSize = true;
            this.hireDateLabel.Location = new System.Drawing.Point(457, 146);
            this.hireDateLabel.Name = StringTable.StringTable.GetText(4040);
            this.hireDateLabel.Size = new System.Drawing.Size(70, 13);
            this.hireDateLabel.TabIndex = 29;
            this.hireDateLabel.Text = StringTable.StringTable.GetText(598066);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(457, 119);
            this.statusLabel.Name = StringTable.StringTable.GetText(4076);
            this.statusLabel.Size = new System.Drawing.Size(101, 13);
            this.statusLabel.TabIndex = 27;
            this.statusLabel.Text = StringTable.StringTable.GetText(598094);
            // 
            // MaritalStatusCombo
            // 
            this.MaritalStatusCombo.AccessibleName = StringTable.StringTable.GetText(156546);
            this.MaritalStatusCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MaritalStatusCombo.FormattingEnabled = true;
            this.MaritalStatusCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(598128),
            StringTable.StringTable.GetText(598160),
            StringTable.StringTable.GetText(598188),
            StringTable.StringTable.GetText(175134),
            StringTable.StringTable.GetText(598294),
            StringTable.StringTable.GetText(598316),
            StringTable.StringTable.GetText(175194),
            StringTable.StringTable.GetText(175452),
            StringTable.StringTable.GetText(175396),
            StringTable.StringTable.GetText(175412),
            StringTable.StringTable.GetText(175346),
            StringTable.StringTable.GetText(175254),
            StringTable.StringTable.GetText(157156),
            StringTable.StringTable.GetText(175162),
            StringTable.StringTable.GetText(175226),
            StringTable.StringTable.GetText(175490),
            StringTable.StringTable.GetText(175380),
            StringTable.StringTable.GetText(175268),
            StringTable.StringTable.GetText(175428)});
            this.MaritalStatusCombo.Location = new System.Drawing.Point(286, 62);
            this.MaritalStatusCombo.Name = StringTable.StringTable.GetText(598354);
            this.MaritalStatusCombo.Size = new System.Drawing.Size(165, 21);
            this.MaritalStatusCombo.TabIndex = 2;
            // 
            // contractTypeLabel
            // 
            this.contractTypeLabel.AutoSize = true;
            this.contractTypeLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contractTypeLabel.Location = new System.Drawing.Point(457, 65);
            this.contractTypeLabel.Name = StringTable.StringTable.GetText(4120);
            this.contractTypeLabel.Size = new System.Drawing.Size(71, 13);
            this.contractTypeLabel.TabIndex = 26;
            this.contractTypeLabel.Text = StringTable.StringTable.GetText(598376);
            // 
            // ContractTypeCombo
            // 
            this.ContractTypeCombo.AccessibleName = StringTable.StringTable.GetText(156672);
            this.ContractTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContractTypeCombo.DropDownWidth = 300;
            this.ContractTypeCombo.FormattingEnabled = true;
            this.ContractTypeCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(176086),
            StringTable.StringTable.GetText(176126),
            StringTable.StringTable.GetText(176224),
            StringTable.StringTable.GetText(176266),
            StringTable.StringTable.GetText(176312),
            StringTable.StringTable.GetText(176496),
            StringTable.StringTable.GetText(176680),
            StringTable.StringTable.GetText(176806),
            StringTable.StringTable.GetText(176882),
            StringTable.StringTable.GetText(176960)});
            this.ContractTypeCombo.Location = new System.Drawing.Point(22, 35);
            this.ContractTypeCombo.Name = StringTable.StringTable.GetText(598400);
            this.ContractTypeCombo.Size = new System.Drawing.Size(165, 21);
            this.ContractTypeCombo.TabIndex = 8;
            // 
            // BloodTypeCombo
            // 
            this.BloodTypeCombo.AccessibleName = StringTable.StringTable.GetText(156646);
            this.BloodTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BloodTypeCombo.FormattingEnabled = true;
            this.BloodTypeCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(157188),
            StringTable.StringTable.GetText(176040),
            StringTable.StringTable.GetText(176060),
            StringTable.StringTable.GetText(176010),
            StringTable.StringTable.GetText(176074)});
            this.BloodTypeCombo.Location = new System.Drawing.Point(286, 170);
            this.BloodTypeCombo.Name = StringTable.StringTable.GetText(598438);
            this.BloodTypeCombo.Size = new System.Drawing.Size(165, 21);
            this.BloodTypeCombo.TabIndex = 6;
            // 
            // RankCombo
            // 
            this.RankCombo.AccessibleName = StringTable.StringTable.GetText(598066);
            this.RankCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RankCombo.FormattingEnabled = true;
            this.RankCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(157168),
            StringTable.StringTable.GetText(175984),
            StringTable.StringTable.GetText(175998),
            StringTable.StringTable.GetText(176010),
            StringTable.StringTable.GetText(176026),
            StringTable.StringTable.GetText(157156)});
            this.RankCombo.Location = new System.Drawing.Point(286, 143);
            this.RankCombo.Name = StringTable.StringTable.GetText(598472);
            this.RankCombo.Size = new System.Drawing.Size(165, 21);
            this.RankCombo.TabIndex = 5;
            // 
            // EducationCombo
            // 
            this.EducationCombo.AccessibleName = StringTable.StringTable.GetText(156588);
            this.EducationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EducationCombo.DropDownWidth = 300;
            this.EducationCombo.FormattingEnabled = true;
            this.EducationCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(20242),
            StringTable.StringTable.GetText(175534),
            StringTable.StringTable.GetText(175674),
            StringTable.StringTable.GetText(175832)});
            this.EducationCombo.Location = new System.Drawing.Point(286, 116);
            this.EducationCombo.Name = StringTable.StringTable.GetText(598502);
            this.EducationCombo.Size = new System.Drawing.Size(165, 21);
            this.EducationCombo.TabIndex = 4;
            // 
            // CategoryCombo
            // 
            this.CategoryCombo.AccessibleName = StringTable.StringTable.GetText(156700);
            this.CategoryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryCombo.FormattingEnabled = true;
            this.CategoryCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(177050),
            StringTable.StringTable.GetText(157208),
            StringTable.StringTable.GetText(177078),
            StringTable.StringTable.GetText(157156),
            StringTable.StringTable.GetText(177102)});
            this.CategoryCombo.Location = new System.Drawing.Point(22, 62);
            this.CategoryCombo.Name = StringTable.StringTable.GetText(598536);
            this.CategoryCombo.Size = new System.Drawing.Size(165, 21);
            this.CategoryCombo.TabIndex = 9;
            // 
            // payGradeLabel
            // 
            this.payGradeLabel.AutoSize = true;
            this.payGradeLabel.Location = new System.Drawing.Point(193, 65);
            this.payGradeLabel.Name = StringTable.StringTable.GetText(3994);
            this.payGradeLabel.Size = new System.Drawing.Size(49, 13);
            this.payGradeLabel.TabIndex = 9;
            this.payGradeLabel.Text = StringTable.StringTable.GetText(598560);
            // 
            // workShiftLabel
            // 
            this.workShiftLabel.AutoSize = true;
            this.workShiftLabel.Location = new System.Drawing.Point(193, 38);
            this.workShiftLabel.Name = StringTable.StringTable.GetText(5760);
            this.workShiftLabel.Size = new System.Drawing.Size(81, 13);
            this.workShiftLabel.TabIndex = 0;
            this.workShiftLabel.Text = StringTable.StringTable.GetText(598582);
            // 
            // salaryLabel
            // 
            this.salaryLabel.AutoSize = true;
            this.salaryLabel.Location = new System.Drawing.Point(457, 173);
            this.salaryLabel.Name = StringTable.StringTable.GetText(12808);
            this.salaryLabel.Size = new System.Drawing.Size(59, 13);
            this.salaryLabel.TabIndex = 0;
            this.salaryLabel.Text = StringTable.StringTable.GetText(598616);
            // 
            // LicenseBox
            // 
            this.LicenseBox.AccessibleDescription = "";
            this.LicenseBox.AccessibleName = StringTable.StringTable.GetText(156720);
            this.LicenseBox.Location = new System.Drawing.Point(22, 116);
            this.LicenseBox.MaxLength = 255;
            this.LicenseBox.Name = StringTable.StringTable.GetText(598644);
            this.LicenseBox.Size = new System.Drawing.Size(165, 21);
            this.LicenseBox.TabIndex = 11;
            // 
            // reviewNotesLabel
            // 
            this.reviewNotesLabel.AutoSize = true;
            this.reviewNotesLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reviewNotesLabel.Location = new System.Drawing.Point(193, 119);
            this.reviewNotesLabel.Name = StringTable.StringTable.GetText(5430);
            this.reviewNotesLabel.Size = new System.Drawing.Size(47, 13);
            this.reviewNotesLabel.TabIndex = 0;
            this.reviewNotesLabel.Text = StringTable.StringTable.GetText(598668);
            // 
            // bonusLabel
            // 
            this.bonusLabel.AutoSize = true;
            this.bonusLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bonusLabel.Location = new System.Drawing.Point(457, 92);
            this.bonusLabel.Name = StringTable.StringTable.GetText(20056);
            this.bonusLabel.Size = new System.Drawing.Size(64, 13);
            this.bonusLabel.TabIndex = 0;
            this.bonusLabel.Text = StringTable.StringTable.GetText(598690);
            // 
            // photoDialog
            // 
            this.photoDialog.Filter = StringTable.StringTable.GetText(598712);
            // 
            // PersonAddForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(616, 371);
            this.Controls.Add(this.detailTabs);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.GetText(598746);
            this.Text = StringTable.StringTable.GetText(598776);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.personGroupBox.ResumeLayout(false);
            this.personGroupBox.PerformLayout();
            this.detailTabs.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.contactTab.ResumeLayout(false);
            this.contactGroupBox.ResumeLayout(false);
            this.contactGroupBox.PerformLayout();
            this.bankTab.ResumeLayout(false);
            this.bankGroupBox.ResumeLayout(false);
            this.bankGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SignaturePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThumbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HiddenPicture)).EndInit();
            this.photoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoPictureBox)).EndInit();
            this.employmentTab.ResumeLayout(false);
            this.employmentGroupBox.ResumeLayout(false);
            this.employmentGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
