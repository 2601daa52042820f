/*
 * Declares the state and controls of a Windows Forms dialog built on LocalForm, made up of text
 * boxes, numeric text boxes, combo boxes (some with completion), date pickers, picture boxes, a
 * file dialog and four tab pages. The constructor first gives the non-control state its starting
 * values, then calls InitializeComponent, and only afterwards stores the two identifiers it was
 * given. Any code run during InitializeComponent therefore finds the lists and PhotoPath ready but
 * both identifiers still 0. Two PersonEntry lists and a photo path are kept separately for each
 * form instance.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using ValdaLor;
using Newtonsoft.Json;
using ValdaLor.Forms;
using ValdaLor.Controls;
using DalroTor.Framework;

namespace DalroTor.Framework
{
    public partial class PersonAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Assigned from the constructor's id argument after InitializeComponent returns, so until
        /// then it holds the int default of 0.
        /// </summary>
        private int PersonId;
        /// <summary>
        /// Copied from the constructor's gID argument in the same step as PersonId, so it is also 0
        /// while the controls are being set up.
        /// </summary>
        private int m_AreaId;
        /// <summary>
        /// Starts as an empty string rather than null, so reading it before any other assignment
        /// gives a zero-length string instead of throwing.
        /// </summary>
        private string PhotoPath;
        /// <summary>
        /// Created empty in the constructor before InitializeComponent, so it is non-null from the
        /// moment the controls exist.
        /// </summary>
        private List<PersonEntry> Persons;
        /// <summary>
        /// A second, separate list of the same entry type, created empty at the same point as
        /// Persons; the two never share an instance.
        /// </summary>
        private List<PersonEntry> Contacts;
        /// <summary>
        /// Set to null in the constructor before InitializeComponent runs, which matches the
        /// field's default value.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox personGroupBox;
        private ValidatorExtender inputValidator;
        private Button saveButton;
        private Button cancelButton;
        private TextBox SurnameBox;
        private TextBox NameBox;
        private Label nameLabel;
        private Label lastNameLabel;
        private TextBox CityBox;
        private TextBox AddressBox;
        private Label emailLabel;
        private Label phoneLabel;
        private TextBox PostalCodeBox;
        private Label addressLabel;
        private TextBox PhoneBox;
        private Label cityLabel;
        private TabControl detailTabs;
        private TabPage generalTab;
        private TabPage contactTab;
        private GroupBox contactGroupBox;
        private ComboBox TitleCombo;
        private Label nationalityLabel;
        private ComboBox CategoryCombo;
        private Label genderLabel;
        private TextBox EmailBox;
        private Label titleLabel;
        private TextBox FaxBox;
        private Label licenseLabel;
        private TextBox MobileBox;
        private Label taxIdLabel;
        private Label birthPlaceLabel;
        private TextBox BirthPlaceBox;
        private TextBox NoteBox;
        private Label occupationLabel;
        private Label mobileLabel;
        private TextBox ReferenceBox;
        private TextBox IdNumberBox;
        private TextBox CountryBox;
        private Label faxLabel;
        private Label websiteLabel;
        private Label codeLabel;
        private TextBox CodeBox;
        private TabPage bankTab;
        private GroupBox bankGroupBox;
        private ComboBox StatusCombo;
        private Label bankLabel;
        private Label accountLabel;
        private TextBox AccountBox;
        private Label ibanLabel;
        private TextBox TaxNumberBox;
        private TextBox RegistryBox;
        private TextBox ReferrerBox;
        private Label branchLabel;
        private Label swiftLabel;
        private Label currencyLabel;
        private TextBox ZipBox;
        private ComboBox GenderCombo;
        private Label creditLimitLabel;
        private NumericTextBox SalaryBox;
        private Label balanceLabel;
        private GroupBox photoGroupBox;
        private PictureBox photoPictureBox;
        private TextBox ProfessionBox;
        private Label photoPathLabel;
        private OpenFileDialog photoDialog;
        private PictureBox SignaturePicture;
        private PictureBox ThumbPicture;
        private PictureBox HiddenPicture;
        private ToolTip toolTip;
        private Label commentLabel;
        private TextBox FullNameBox;
        private Button browseButton;
        private Label jobTitleLabel;
        private ComboBox NationalityCombo;
        private TextBox OccupationBox;
        private Label departmentLabel;
        private TextBox DepartmentBox;
        private Label managerLabel;
        private EasyCompletionComboBox CompanyCombo;
        private EasyCompletionComboBox DistrictCombo;
        private Label regionLabel;
        private TextBox StreetBox;
        private TextBox HouseNumberBox;
        private Label districtLabel;
        private ValdaLor.EasyDateTime BirthDatePicker;
        private Label birthDateLabel;
        private TabPage employmentTab;
        private GroupBox employmentGroupBox;
        private Label hireDateLabel;
        private Label statusLabel;
        private ComboBox MaritalStatusCombo;
        private Label contractTypeLabel;
        private ComboBox EducationCombo;
        private ComboBox PayGradeCombo;
        private Label payGradeLabel;
        private Label salaryLabel;
        private TextBox ChildrenBox;
        private Label bonusLabel;
        private ComboBox ContractTypeCombo;
        private ComboBox BloodTypeCombo;
        private ComboBox RankCombo;
        private Label workShiftLabel;
        private NumericTextBox HeightBox;
        private Label hoursPerWeekLabel;
        private ValdaLor.EasyDateTime ExpiryDatePicker;
        private Label startDateLabel;
        private ValdaLor.EasyDateTime HireDatePicker;
        private Label endDateLabel;
        private TextBox PassportBox;
        private Label employeeNumberLabel;
        private TextBox LicenseBox;
        private Label reviewNotesLabel;
        private TextBox WorkPhoneBox;
        private Label benefitsLabel;
        private EasyCompletionComboBox ContactCombo;
        private Label languageLabel;
        private TextBox NoteExtraBox;
        private ComboBox SalutationCombo;
        private TextBox MemoBox;
        private Label educationLabel;
        private Label skillsLabel;
        private TextBox WebsiteBox;

        /// <summary>
        /// The id and gID values are stored unchanged, with no range check, so a zero or negative
        /// number is kept exactly as passed in.
        /// </summary>
        public PersonAddForm(int id, int gID)
        {
            // Done before InitializeComponent so the path is already a usable string during
            // control setup.
            PhotoPath = "";
            Persons = new List<PersonEntry>();
            Contacts = new List<PersonEntry>();
            // Assigned before InitializeComponent, so any value given to components during that
            // call is not overwritten by this line.
            components = null;
            // Runs with the lists and PhotoPath already set but PersonId and m_AreaId still 0, so
            // the order of these lines decides what any code triggered here can see.
            InitializeComponent();
            PersonId = id;
            m_AreaId = gID;
        }
    }
}
