/*
 * Prepares a person-entry dialog when it loads. It first rearranges the picture slots depending on
 * the selected software and sets default combo selections. It then uses the shared Access
 * connection to load groups with their person counts into Persons and PersonTypeCombo, and, for
 * some softwares, loads FC rows into Contacts and ContactCombo. It seeds FullNameBox from
 * GetNextFactorNumber. When PersonId is nonzero, it overwrites the controls from that Person row
 * and shows that person's image file. A finally block always closes the connection, and the close
 * handler dismisses the dialog as cancelled.
 */
using ValdaLor;
using ValdaLor.Forms;
using Common;
using SwaeoA7x5FVaEiLqbf;
using System;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DalroTor.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// Step order matters here. Groups are loaded into Persons before the edit branch looks up
        /// the person's group name in that list. The combo defaults set at the top are overwritten
        /// when an existing person is loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            // For any software other than these four, the hidden slot is switched off and the
            // pictures shift one slot each. Signature takes Thumb's old position, then Thumb takes
            // Hidden's. If the two assignments were swapped, Signature would land on Hidden's
            // position instead.
            if (AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Salary && AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.SalaryPlus && AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AS && AppSession.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Guard)
            {
                HiddenPicture.Visible = HiddenPicture.Enabled = false;
                SignaturePicture.Location = ThumbPicture.Location;
                ThumbPicture.Location = HiddenPicture.Location;
            }
            // These are the defaults for a new entry. Each index needs that many items in its
            // combo; for example, index 12 needs at least thirteen items in MaritalStatusCombo, or
            // setting it throws ArgumentOutOfRangeException.
            SalutationCombo.SelectedIndex = 0;
            TitleCombo.SelectedIndex = 0;
            GenderCombo.SelectedIndex = 0;
            StatusCombo.SelectedIndex = 3;
            NationalityCombo.SelectedIndex = 0;
            BloodTypeCombo.SelectedIndex = 0;
            RankCombo.SelectedIndex = 0;
            CategoryCombo.SelectedIndex = 1;
            EducationCombo.SelectedIndex = 0;
            ContractTypeCombo.SelectedIndex = 0;
            MaritalStatusCombo.SelectedIndex = 12;
            if (ValdaLor.Code.Utils.DisplayData.EnterDateLanguage == 1)
            {
                BirthDatePicker.UsePersianFormat = false;
            }
            // With m_AreaId of 5, _Where becomes " Where(`Group`.`Id`=5)", so only that group is
            // listed. Zero or a negative value lists all groups.
            string _Where = "";
            if (m_AreaId > 0)
            {
                _Where = " Where(`Group`.`Id`=" + m_AreaId.ToString() + ")";
            }
            // Reader is declared outside the try so the finally block can close it if a read
            // fails.
            OleDbDataReader Reader = null;
            ValdaLor.Code.Utils.OpenConnection();
            try
            {
            // Each row carries the group Id and Name, plus C, the count of Person rows whose IDBG
            // equals that group's Id. Rows are sorted by name, and C ends up in entry.Rank.
            string _StrSql = "Select `Group`.`Id`,`Group`.`Name`,(Select Count(*) From `Person` Where (`Person`.`IDBG` = `Group`.`Id`)) As C From `Group`" + _Where + " Order By `Group`.`Name`";
            OleDbCommand Cmd = new OleDbCommand(_StrSql, AccessDatabase.connection);
            Reader = Cmd.ExecuteReader();
            while (Reader.Read())
            {
                PersonEntry entry = new PersonEntry();
                entry.Id = (int)Reader["Id"];
                entry.Name = Reader["Name"].ToString();
                entry.Rank = Int32.Parse(Reader["C"].ToString());
                Persons.Add(entry);
                // Items are added to the combo in the same order as Persons, so position i refers
                // to the same group in both.
                PersonTypeCombo.Items.Add(Reader["Name"].ToString());
            }
            // The reader is closed before Reader is reassigned for the next command on the same
            // connection. The finally block only sees the latest reader, so an earlier one left
            // open would not be closed there.
            Reader.Close();
            // If the group query returned no rows, the combo is empty and selecting index 0
            // throws.
            PersonTypeCombo.SelectedIndex = 0;
            bool _InsertF = false;

            // Only these six softwares load the FC rows; for the others, Contacts and ContactCombo
            // stay as they were.
            if (AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Rollcall
                || AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Salary
                || AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.SalaryPlus
                || AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan
                || AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS
                || AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Diskette)
                _InsertF = true;
            if (_InsertF)
            {
                _StrSql = "SELECT * FROM FC";
                Cmd = new OleDbCommand(_StrSql, AccessDatabase.connection);
                Reader = Cmd.ExecuteReader();
                while (Reader.Read())
                {
                    PersonEntry entry = new PersonEntry();
                    entry.Id = (int)Reader["Id"];
                    entry.Name = Reader["Factor"].ToString();
                    Contacts.Add(entry);
                    // ContactCombo stores the entry object itself, unlike PersonTypeCombo, which
                    // stores plain name strings.
                    ContactCombo.Items.Add(entry);
                }
                Reader.Close();
            }
            // This is only a starting value for new entries. When an existing person is loaded, it
            // is replaced by the Shb column below.
            FullNameBox.Text = AccessDatabase.GetNextFactorNumber("IBAN", "Enter IBAN number", " شماره شبا حساب بانکی خود را وارد نمایید", "IBAN", ValdaLor.Classes.Constants.FactorPatterns.Member);
            //پر کردن مشخصات
            if (PersonId != 0)
            {
                //گرفتن اطلاعات از دیتابیس
                _StrSql = "SELECT * FROM Person WHERE Id=" + PersonId.ToString();
                Cmd = new OleDbCommand(_StrSql, AccessDatabase.connection);
                Reader = Cmd.ExecuteReader();
                // Only the first returned row is read; the Id is expected to match a single Person
                // row.
                Reader.Read();
                //پر کردن
                NameBox.Text = Reader["Code"].ToString();
                SurnameBox.Text = Reader["Custom"].ToString();
                AddressBox.Text = Reader["SecondName"].ToString();
                TitleCombo.Text = Reader["SelectName"].ToString();
                CityBox.Text = Reader["Name"].ToString();
                PostalCodeBox.Text = Reader["LastName"].ToString();
                EmailBox.Text = Reader["Father"].ToString();
                PhoneBox.Text = Reader["NameEng"].ToString();
                NoteBox.Text = Reader["Birth"].ToString();
                CountryBox.Text = Reader["BirthPlace"].ToString();
                ReferenceBox.Text = Reader["Passport"].ToString();
                FaxBox.Text = Reader["Location"].ToString();
                MobileBox.Text = Reader["Serial"].ToString();
                IdNumberBox.Text = Reader["Sgr"].ToString();
                BirthPlaceBox.Text = Reader["Nem"].ToString();
                ProfessionBox.Text = Reader["Tel"].ToString();
                MemoBox.Text = Reader["Mob"].ToString();
                FullNameBox.Text = Reader["Shb"].ToString();
                CodeBox.Text = Reader["Code"].ToString();
                ZipBox.Text = Reader["CodeM"].ToString();
                GenderCombo.Text = Reader["Sex"].ToString();
                SalaryBox.Text = Reader["Sno"].ToString();
                PassportBox.Text = Reader["Hobby"].ToString();
                StatusCombo.Text = Reader["Marriage"].ToString();
                TaxNumberBox.Text = Reader["Middle"].ToString();
                RegistryBox.Text = Reader["Part"].ToString();
                AccountBox.Text = Reader["Post"].ToString();
                ReferrerBox.Text = Reader["Army"].ToString();
                WorkPhoneBox.Text = Reader["Tax"].ToString();
                NationalityCombo.Text = Reader["SelectWork"].ToString();
                OccupationBox.Text = Reader["Owned"].ToString();
                DepartmentBox.Text = Reader["Answered"].ToString();
                DistrictCombo.Text = Reader["Soldier"].ToString();
                CompanyCombo.Text = Reader["Soldiered"].ToString();
                HouseNumberBox.Text = Reader["Course"].ToString();
                StreetBox.Text = Reader["Company"].ToString();
                NoteExtraBox.Text = Reader["Recorder"].ToString();
                ContactCombo.Text = Reader["Factor"].ToString();
                BloodTypeCombo.Text = Reader["Grade"].ToString();
                RankCombo.Text = Reader["Education"].ToString();
                CategoryCombo.Text = Reader["Insurance"].ToString();
                LicenseBox.Text = Reader["Job"].ToString();
                EducationCombo.Text = Reader["ArmyWork"].ToString();
                ContractTypeCombo.Text = Reader["DoService"].ToString();
                MaritalStatusCombo.Text = Reader["University"].ToString();
                ChildrenBox.Text = Reader["UnivTitle"].ToString();
                HeightBox.Text = Reader["Children"].ToString();
                WebsiteBox.Text = Reader["EmailAddress"].ToString();
                SalutationCombo.Text = Reader["Sqn"].ToString();
                // A stored date counts as set only if it is strictly later than 1900-01-02. A
                // DateDo of 1900-01-01 or 1900-01-02 leaves the picker at its current value.
                DateTime _DateMinime = new DateTime(1900, 1, 2);
                if ((DateTime)Reader["DateDo"] > _DateMinime)
                {
                    BirthDatePicker.Value = (DateTime)Reader["DateDo"];
                }
                if ((DateTime)Reader["DateInsurance"] > _DateMinime)
                {
                    HireDatePicker.Value = (DateTime)Reader["DateInsurance"];
                }
                if ((DateTime)Reader["DateTaeen"] > _DateMinime)
                {
                    ExpiryDatePicker.Value = (DateTime)Reader["DateTaeen"];
                }
                // IdBG is parsed to an int and matched against the groups loaded into Persons
                // above. The matching group's name is shown as the person type.
                PersonTypeCombo.Text = Persons.Find(item => item.Id == Int32.Parse(Reader["IdBG"].ToString())).Name;
                Reader.Close();
                //تصویر شخص
                if (File.Exists(AppSession.ExecutableDirectory + @"\image\" + PersonId.ToString() + @".png"))
                {
                    photoPictureBox.ImageLocation = AppSession.ExecutableDirectory + @"\image\" + PersonId.ToString() + @".png";
                }
            }
            }
            finally
            {
                // If an exception stopped a read partway, the reader still open is closed here.
                // The shared connection is then closed on every exit path.
                if (Reader != null && !Reader.IsClosed)
                {
                    Reader.Close();
                }
                AccessDatabase.connection.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCloseClicked(object sender, EventArgs e)
        {
            // Cancel tells a ShowDialog caller that the dialog was dismissed without adding a
            // person.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
