using System;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The business profile printed on invoices and reports: name, phone, address and the other
    /// identity fields (the Name, Tel, Address and OtherDesc rows of Setting), and where the name,
    /// logo, phone and address go on the print (Show slots 0 to 3).
    /// </summary>
    public class ProfileSettings : UserControl
    {
        /// <summary>
        /// The parent's DisplayInfo: edits show in the parent's print previews before they are
        /// saved.
        /// </summary>
        private DisplayInfo Info;
        /// <summary>
        /// Field_Changed copies every field at once. Without this flag, setting txtName would copy
        /// the stale txtTel into Info.TelText before txtTel is loaded, and that stale text would
        /// then be loaded.
        /// </summary>
        private bool loading;

        private TextBox txtName, txtTel, txtAddress, txtPostalCode, txtNationalCode, txtShSh, txtEconomicalCode, txtSeller;
        private ComboBox cmbCompanyType, cmbName, cmbLogo, cmbTel, cmbAddress;

        public ProfileSettings()
        {
            InitializeComponent();
        }

        public void Init(MainSettingsForm parent)
        {
            Info = parent.Info;
            loading = true;
            txtName.Text = Info.NameText;
            txtTel.Text = Info.TelText;
            txtAddress.Text = Info.AddressText;
            txtPostalCode.Text = Info.PostalCodeText;
            txtNationalCode.Text = Info.NationalCodeText;
            txtShSh.Text = Info.ShShText;
            txtEconomicalCode.Text = Info.EconomicalCodeText;
            txtSeller.Text = Info.SellerText;
            // The company type list is set to DropDown, so a stored type that is not in the list
            // still shows.
            cmbCompanyType.Text = Info.CompanyType;
            // The stored flags start at 1, the lists at 0.
            cmbName.SelectedIndex = Info.Name - 1;
            // A flag of 0 gives -1, no selection, and Field_Changed stores that back as 0.
            cmbLogo.SelectedIndex = Info.Logo - 1;
            cmbTel.SelectedIndex = Info.Tel - 1;
            cmbAddress.SelectedIndex = Info.Address - 1;
            loading = false;
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            // Info is null until Init runs.
            if (loading || Info == null)
            {
                return;
            }

            Info.NameText = txtName.Text;
            Info.TelText = txtTel.Text;
            Info.AddressText = txtAddress.Text;
            Info.PostalCodeText = txtPostalCode.Text;
            Info.NationalCodeText = txtNationalCode.Text;
            Info.ShShText = txtShSh.Text;
            Info.EconomicalCodeText = txtEconomicalCode.Text;
            Info.SellerText = txtSeller.Text;
            Info.CompanyType = cmbCompanyType.Text;
            Info.Name = cmbName.SelectedIndex + 1;
            Info.Logo = cmbLogo.SelectedIndex + 1;
            Info.Tel = cmbTel.SelectedIndex + 1;
            Info.Address = cmbAddress.SelectedIndex + 1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Copies the fields once more so Save writes what the page shows.
            Field_Changed(sender, e);
            AccessDatabase.SaveSetting("Name", Info.NameText);
            AccessDatabase.SaveSetting("Tel", Info.TelText);
            AccessDatabase.SaveSetting("Address", Info.AddressText);
            // OtherDesc packs seven values in this order, joined by the first row separator.
            // YektaTax has no field here, so it is written back as read.
            AccessDatabase.SaveSetting("OtherDesc", string.Join(Utils.SepRows[0], new string[]
            {
                Info.PostalCodeText, Info.NationalCodeText, Info.ShShText, Info.EconomicalCodeText, Info.SellerText, Info.CompanyType, Info.YektaTax
            }));
            // The flags go through the program's own settings, whose SaveValues also reloads the
            // rows written above.
            Utils.DisplayData.ShowValues[0] = Info.Logo.ToString();
            // Slot 0 holds the logo and slot 1 the name, the reverse of the page's order.
            Utils.DisplayData.ShowValues[1] = Info.Name.ToString();
            Utils.DisplayData.ShowValues[2] = Info.Tel.ToString();
            Utils.DisplayData.ShowValues[3] = Info.Address.ToString();
            Utils.DisplayData.SaveValues();
            MessageBoxFa.Show("تنظیمات با موفقیت ذخیره شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        #region Designer

        private void InitializeComponent()
        {
            txtName = new TextBox();
            txtTel = new TextBox();
            txtAddress = new TextBox();
            txtPostalCode = new TextBox();
            txtNationalCode = new TextBox();
            txtShSh = new TextBox();
            txtEconomicalCode = new TextBox();
            txtSeller = new TextBox();
            cmbCompanyType = PageLayout.List("حقیقی", "حقوقی");
            cmbName = PageLayout.List("چاپ نشود", "چاپ شود");
            cmbLogo = PageLayout.List("بدون آرم", "آرم پیش از نام", "آرم پس از نام", "نام و آرم کنار هم", "آرم و نام کنار هم");
            cmbTel = PageLayout.List("چاپ نشود", "در سربرگ", "در پاصفحه");
            cmbAddress = PageLayout.List("چاپ نشود", "در سربرگ", "در پاصفحه");
            SuspendLayout();
            txtAddress.Multiline = true;
            txtAddress.Height = 60;
            cmbCompanyType.DropDownStyle = ComboBoxStyle.DropDown;

            TableLayoutPanel profile = PageLayout.Group(this, "مشخصات", DockStyle.Fill, 0);
            PageLayout.AddRow(profile, "نام", txtName);
            PageLayout.AddRow(profile, "تلفن", txtTel);
            PageLayout.AddRow(profile, "آدرس", txtAddress);
            PageLayout.AddRow(profile, "کد پستی", txtPostalCode);
            PageLayout.AddRow(profile, "شناسه ملی", txtNationalCode);
            PageLayout.AddRow(profile, "شماره ثبت", txtShSh);
            PageLayout.AddRow(profile, "کد اقتصادی", txtEconomicalCode);
            PageLayout.AddRow(profile, "فروشنده", txtSeller);
            PageLayout.AddRow(profile, "نوع شخص", cmbCompanyType);
            TableLayoutPanel print = PageLayout.Group(this, "جای مشخصات در چاپ", DockStyle.Left, 360);
            PageLayout.AddRow(print, "نام", cmbName);
            PageLayout.AddRow(print, "آرم", cmbLogo);
            PageLayout.AddRow(print, "تلفن", cmbTel);
            PageLayout.AddRow(print, "آدرس", cmbAddress);

            foreach (Control field in new Control[] { txtName, txtTel, txtAddress, txtPostalCode, txtNationalCode, txtShSh, txtEconomicalCode, txtSeller, cmbCompanyType })
            {
                field.TextChanged += Field_Changed;
            }
            foreach (ComboBox combo in new ComboBox[] { cmbName, cmbLogo, cmbTel, cmbAddress })
            {
                combo.SelectedIndexChanged += Field_Changed;
            }

            PageLayout.SaveButton(this, btnSave_Click);
            Name = "ProfileSettings";
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(930, 489);
            ResumeLayout(false);
        }

        #endregion
    }
}
