/*
 * Validates the person form, then writes its fields to an Access database through OLE DB. If
 * PersonId is 0 it inserts a new row and picks the next key itself; otherwise it updates the row
 * with that key. Both branches bind the same trimmed control values in the same order, put in
 * 1900-01-01 for any date picker with no value, and may copy a chosen photo next to the executable
 * under a name built from the key. After the connection is closed, some software selections also
 * get SaveRecords for the same key, and then the form closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Classes;
using System.Data.OleDb;

namespace DalroTor.Framework
{
    public partial class PersonAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Save button handler. It does nothing unless validation passes, and it works out insert
        /// or update from PersonId alone, so PersonId must be 0 for a new person and the existing
        /// key otherwise.
        /// </summary>
        private void SaveClick(Object sender, EventArgs e)
        {
            // If validation fails, nothing is written, the connection is never opened and the form
            // stays open, so the user can correct the input and click again.
            if (inputValidator.Validate())
            {
                // Reads the type key by position. This needs a selected item, and the combo's item
                // order must match the Persons collection; SelectedIndex -1 or a shorter list
                // would throw before any database work.
                int TypeID = Persons[PersonTypeCombo.SelectedIndex].Id;
                // Opens the shared connection used by every command below. It stays open across
                // the key lookup, the insert or update, and both photo copies until the Close call
                // after the branches.
                ValdaLor.Code.Utils.OpenConnection();
                // A PersonId of 0 marks an unsaved record; any other value is taken as the key of
                // an existing row to overwrite.
                if (PersonId == 0)
                {
                    // Builds the key for the new row. The scalar this command returns, plus one,
                    // becomes the id; for example a result of 41 gives id 42.
                    string sql = StringTable.StringTable.GetText(158768);
                    OleDbCommand cmd = new OleDbCommand(sql, Common.AccessDatabase.connection);
                    // Default key of 1, kept whenever the scalar step below fails.
                    int id = 1;
                    // The cast needs an int result. A null or DBNull result, a different numeric
                    // type, or a query error throws, the empty catch swallows it, and id stays 1.
                    try { id = (int)cmd.ExecuteScalar() + 1; }
                    catch { }
                    // Insert command. With OLE DB and text commands, parameters are matched by
                    // position, not by name, so the AddWithValue calls must follow the placeholder
                    // order in this SQL exactly; reordering them silently puts values into the
                    // wrong columns.
                    sql = StringTable.StringTable.GetText(166890);
                    cmd = new OleDbCommand(sql, Common.AccessDatabase.connection);
                    // The new key is bound first here, while the update branch binds its key last;
                    // each order matches its own SQL text.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), id);
                    // All text fields are trimmed, so values that are only spaces are stored as
                    // empty strings and surrounding spaces never reach the database.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), NameBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162858), AddressBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), SurnameBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162882), CityBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162906), PostalCodeBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162934), ProfessionBox.Text.Trim());
                    // The type is stored as the numeric key taken from Persons, not as the combo's
                    // display text.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), TypeID);
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162960), TitleCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162984), PhoneBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163016), FaxBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163058), MobileBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163084), IdNumberBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163122), EmailBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163160), ReferenceBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163194), NoteBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163232), CountryBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163270), BirthPlaceBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), FullNameBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), CodeBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163298), ZipBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163336), GenderCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163368), SalaryBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163396), PassportBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163432), StatusCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163468), TaxNumberBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163498), RegistryBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163530), AccountBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163568), ContactCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163592), ReferrerBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163618), WorkPhoneBox.Text.Trim());
                    // Binds the current user's ID in the middle of the field list; its position in
                    // the sequence matters as much as the values around it.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), User.CurrentUser.ID);
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163670), NationalityCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163710), OccupationBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163752), DepartmentBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163790), DistrictCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163824), CompanyCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163852), HouseNumberBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163878), StreetBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170686), NoteExtraBox.Text.Trim());
                    // A picker without a value cannot supply a date, so the branch binds a fixed
                    // date instead and the parameter count and order stay the same either way.
                    if (BirthDatePicker.Value == null)
                    {
                        // 1900-01-01 is used as the fixed date for an empty birth date; hire and
                        // expiry dates below use the same value.
                        DateTime dt = new DateTime(1900, 1, 1);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170718), dt);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170718), BirthDatePicker.Value.Value);
                    }
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170752), MaritalStatusCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170782), ChildrenBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170822), EducationCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170864), RankCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170902), BloodTypeCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170944), ContractTypeCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170990), CategoryCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171022), LicenseBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171054), HeightBox.Text.Trim());
                    // Same null handling for the hire date, keeping the date parameter in its
                    // position.
                    if (HireDatePicker.Value == null)
                    {
                        DateTime dt = new DateTime(1900, 1, 1);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171092), dt);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171092), HireDatePicker.Value.Value);
                    }
                    // Same null handling for the expiry date.
                    if (ExpiryDatePicker.Value == null)
                    {
                        DateTime dt = new DateTime(1900, 1, 1);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171128), dt);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171128), ExpiryDatePicker.Value.Value);
                    }
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163908), SalutationCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163934), MemoBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171160), WebsiteBox.Text.Trim());
                    // Runs the insert. Only after it succeeds does the photo copy run and PersonId
                    // take the new key; if it throws, PersonId stays 0 and the form stays open.
                    cmd.ExecuteNonQuery();
                    // Copies the chosen photo, overwriting any existing file, to a path made of
                    // the executable directory, a string-table prefix, the new key and a
                    // string-table suffix. For id 42 the key part of the file name is "42".
                    if (PhotoPath != "")
                        System.IO.File.Copy(PhotoPath, SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(593972) + id.ToString() + StringTable.StringTable.GetText(402164), true);
                    // Storing the new key turns the form into edit mode. SaveRecords below then
                    // receives the real key, and a later save on this instance takes the update
                    // branch instead of inserting again.
                    PersonId = id;
                }
                else
                {
                    // Update command. It binds the same fields in the same order as the insert,
                    // minus the leading key, and its placeholders must follow that order.
                    string sql = StringTable.StringTable.GetText(171186);
                    OleDbCommand cmd = new OleDbCommand(sql, Common.AccessDatabase.connection);
                    // Same trimmed values as in the insert branch; a field added to one branch has
                    // to be added in the matching position in the other.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), NameBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162858), AddressBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), SurnameBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162882), CityBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162906), PostalCodeBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162934), ProfessionBox.Text.Trim());
                    // Type key taken from Persons, as in the insert branch.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), TypeID);
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162960), TitleCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162984), PhoneBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163016), FaxBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163058), MobileBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163084), IdNumberBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163122), EmailBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163160), ReferenceBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163194), NoteBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163232), CountryBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163270), BirthPlaceBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), FullNameBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), CodeBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163298), ZipBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163336), GenderCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163368), SalaryBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163396), PassportBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163432), StatusCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163468), TaxNumberBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163498), RegistryBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163530), AccountBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163568), ContactCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163592), ReferrerBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163618), WorkPhoneBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), User.CurrentUser.ID);
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163670), NationalityCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163710), OccupationBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163752), DepartmentBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163790), DistrictCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163824), CompanyCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163852), HouseNumberBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163878), StreetBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170686), NoteExtraBox.Text.Trim());
                    // Missing dates are bound as 1900-01-01 here too, so a cleared picker
                    // overwrites any stored date with that value.
                    if (BirthDatePicker.Value == null)
                    {
                        DateTime dt = new DateTime(1900, 1, 1);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170718), dt);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170718), BirthDatePicker.Value.Value);
                    }
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170752), MaritalStatusCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170782), ChildrenBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170822), EducationCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170864), RankCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170902), BloodTypeCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170944), ContractTypeCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170990), CategoryCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171022), LicenseBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171054), HeightBox.Text.Trim());
                    // Hire date, using the same fallback.
                    if (HireDatePicker.Value == null)
                    {
                        DateTime dt = new DateTime(1900, 1, 1);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171092), dt);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171092), HireDatePicker.Value.Value);
                    }
                    // Expiry date, using the same fallback.
                    if (ExpiryDatePicker.Value == null)
                    {
                        DateTime dt = new DateTime(1900, 1, 1);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171128), dt);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171128), ExpiryDatePicker.Value.Value);
                    }
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163908), SalutationCombo.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163934), MemoBox.Text.Trim());
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171160), WebsiteBox.Text.Trim());
                    // The row key is bound last, matching its placeholder at the end of the update
                    // SQL, which is where the row filter goes.
                    cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), PersonId);
                    // Updates the row whose key is PersonId. No check is made on how many rows
                    // were affected.
                    cmd.ExecuteNonQuery();
                    // Same photo copy as for an insert, named after the existing key, so a new
                    // photo overwrites the earlier file for this person.
                    if (PhotoPath != "")
                        System.IO.File.Copy(PhotoPath, SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(593972) + PersonId.ToString() + StringTable.StringTable.GetText(402164), true);
                }
                // Closes the shared connection after either branch. The follow-up save below runs
                // after it is closed.
                Common.AccessDatabase.connection.Close();
                // The extra detail save applies only when the session's selected software is
                // Salary, SalaryPlus or AS; for any other selection, only the person row and the
                // photo are saved.
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Salary ||
                    SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.SalaryPlus ||
                    SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    // Runs only when the detail tab control holds more than two tabs; with two or
                    // fewer, no detail records are saved.
                    if (this.detailTabs.TabCount > 2)
                    {
                        // Passes PersonId, which by now is the freshly inserted key or the edited
                        // row's key, never 0 after a successful insert.
                        SaveRecords(PersonId);
                    }
                }
                // Reports success to the caller of ShowDialog, then closes the form. This is
                // reached only after every write above has finished without an exception.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
