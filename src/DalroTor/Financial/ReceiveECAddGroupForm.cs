/*
 * Records one received payment for many people at once. On load it fills a group combo, an
 * in-memory list of all persons and a list of accounts from the database, and choosing a group
 * narrows the checked person list. On confirm, once the validator passes and at least one person
 * is checked, it backs up the database, reads a starting number and inserts one row per checked
 * person. Each row gets the next number and the same date, amount, description and account.
 * Selected positions in the combos and the checked list are used directly as indexes into the
 * parallel lists.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DalroTor.Financial
{

    
    public partial class ReceiveECAddGroupForm : ValdaLor.Forms.LocalForm
    {

        public ReceiveECAddGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every person read at load time; never changed afterwards, so filtering always starts
        /// from the full set.
        /// </summary>
        List<GroupItem> allPersons = new List<GroupItem>();
        /// <summary>
        /// Kept in the same order as the names added to cmbToHesab, so cmbToHesab.SelectedIndex is
        /// a valid index here.
        /// </summary>
        List<GroupItem> accounts = new List<GroupItem>();
        /// <summary>
        /// Rebuilt on each group change; its order matches the names passed to lstPersons, so a
        /// position in the checked list identifies a person here.
        /// </summary>
        List<GroupItem> filteredPersons = new List<GroupItem>();
        /// <summary>
        /// Shared row shape for groups, persons and accounts. CategoryId is filled only for persons
        /// and Description only for accounts. ToString returns Name so the group combo shows names.
        /// </summary>
        private struct GroupItem
        {
            public int Id;
            public string Name;
            public string Description;
            public int CategoryId;
            public override string ToString()
            {
                return Name;
            }
        }
        private void ReceiveCashAddGroupForm_Load(object sender, System.EventArgs e)
        {
            dtDate.Value = DateTime.Today;
            if ((ValdaLor.Code.Utils.DisplayData.EnterDateLanguage == 1))
                dtDate.UsePersianFormat = false;
            ValdaLor.Code.Utils.OpenConnection();
            GroupItem item;
            // Resetting to default clears every field, so values from the previous row cannot
            // carry over; the same reset happens before each later row.
            item = default(GroupItem);
            // Id 0 marks the leading "all groups" entry, which the group filter treats as no
            // filter.
            item.Id = 0;
            item.Name = StringTable.StringTable.GetText(433674);
            cmbGroupsPerson.Items.Add(item);
            string Sql = StringTable.StringTable.GetText(433762);
            OleDbCommand cmd = new OleDbCommand(Sql, Common.AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                item = default(GroupItem);
                item.Id = Convert.ToInt32(dr[StringTable.StringTable.GetText(159144)]);
                item.Name = dr[StringTable.StringTable.GetText(196292)].ToString();
                cmbGroupsPerson.Items.Add(item);
            }
            // Each reader is closed before the next command runs on the same connection.
            dr.Close();
            Sql = StringTable.StringTable.GetText(153108);
            cmd = new OleDbCommand(Sql, Common.AccessDatabase.connection);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                item = default(GroupItem);
                item.Id = Convert.ToInt32(dr[StringTable.StringTable.GetText(78590)]);
                item.Name = dr[StringTable.StringTable.GetText(153076)].ToString();
                // When the mobile display setting is 2 and the row's extra column is not empty,
                // that value is appended to the name after a separator text.
                if ((ValdaLor.Code.Utils.DisplayData.ShowMobile == 2) && (dr[StringTable.StringTable.GetText(120442)].ToString() != ""))
                    item.Name = item.Name + StringTable.StringTable.GetText(95334) + dr[StringTable.StringTable.GetText(120442)].ToString();
                // The person's group id, later compared with the chosen group's Id.
                item.CategoryId = Convert.ToInt32(dr[StringTable.StringTable.GetText(159144)]);
                allPersons.Add(item);
            }
            dr.Close();
            Sql = StringTable.StringTable.GetText(434146);
            cmd = new OleDbCommand(Sql, Common.AccessDatabase.connection);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                item = default(GroupItem);
                item.Id = Convert.ToInt32(dr[StringTable.StringTable.GetText(72614)]);
                item.Name = dr[StringTable.StringTable.GetText(153556)].ToString();
                item.Description = dr[StringTable.StringTable.GetText(441538)].ToString();
                accounts.Add(item);
                cmbToHesab.Items.Add(dr[StringTable.StringTable.GetText(153556)].ToString());
            }
            dr.Close();
            Common.AccessDatabase.connection.Close();
            if ((cmbToHesab.Items.Count > 0))
                cmbToHesab.SelectedIndex = 0;
            // The combo starts at -1, so this fires cmbGroupsPerson_SelectedIndexChanged, which
            // fills the person list with everyone.
            cmbGroupsPerson.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The loop below reads positions from the checked list and uses them as indexes into
            // filteredPersons, so the search text is reset first.
            lstPersons.TxtSearch.Text = "";
            if ((val1.Validate() == true))
            {
                if ((lstPersons.CheckedList.CheckedItems.Count == 0))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(603942), StringTable.StringTable.GetText(21844), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return;
                }
                // The backup is taken before any insert runs.
                Common.AccessDatabase.CreateBackup(Common.AccessDatabase.LogKind.ReceiveGroup);
                ValdaLor.Code.Utils.OpenConnection();
                int BedID = accounts[cmbToHesab.SelectedIndex].Id;
                string Faslname = accounts[cmbToHesab.SelectedIndex].Name;
                int lastNum = 0;
                try
                {
                    lastNum = Convert.ToInt32(Common.AccessDatabase.ExecuteScalarQuery(StringTable.StringTable.GetText(78634)));
                }
                catch
                {
                }
                // Only checked items insert a row, and each one first takes the next number. For
                // example, a stored last number of 40 with three people checked gives 41, 42 and
                // 43.
                for (int i = 0; i <= lstPersons.CheckedList.Items.Count - 1; i += 1)
                {
                    if ((lstPersons.CheckedList.GetItemCheckState(i) == CheckState.Checked))
                    {
                        lastNum += 1;
                        string Sql = StringTable.StringTable.GetText(604776);
                        OleDbCommand cmd = new OleDbCommand(Sql, Common.AccessDatabase.connection);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79124), lastNum);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79148), dtDate.Value);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), filteredPersons[i].Id);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), filteredPersons[i].Name);
                        // The amount is passed as the text typed in txtBede.
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79198), txtBede.Text);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79228), txtDesc.Text);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(72824), BedID);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(592524), Faslname);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.ExecuteNonQuery();
                    }
                }
                Common.AccessDatabase.connection.Close();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Custom checks for the three required controls. Each branch matches one control by name,
        /// turns off the extender's default check and sets an error when the value is missing or
        /// invalid. Any other control falls through with no change.
        /// </summary>
        private void val1_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
        {
            double value;
            if ((e.Control.Name == StringTable.StringTable.GetText(424946)))
            {
                e.PerformDefault = false;
                if ((!dtDate.Value.HasValue))
                {
                    e.ErrorString = StringTable.StringTable.GetText(604440);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringTable.StringTable.GetText(563838)))
            {
                e.PerformDefault = false;
                // An empty amount and a non-numeric one get different messages. For example, "abc"
                // is not empty but fails TryParse, so the second message is set.
                if ((txtBede.Text == ""))
                {
                    e.ErrorString = StringTable.StringTable.GetText(424794);
                    e.ValidateOK = false;
                }
                else if ((double.TryParse(txtBede.Text, out value) == false))
                {
                    e.ErrorString = StringTable.StringTable.GetText(424862);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringTable.StringTable.GetText(604516)))
            {
                e.PerformDefault = false;
                if ((cmbToHesab.SelectedIndex == -1))
                {
                    e.ErrorString = StringTable.StringTable.GetText(424794);
                    e.ValidateOK = false;
                }
            }
        }

        private void cmbGroupsPerson_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            filteredPersons.Clear();
            lstPersons.TxtSearch.Text = "";
            int GroupID = 0;
            // Index 0 is the "all groups" entry, so GroupID stays 0 and every person is kept. If
            // the cast fails, the empty catch also leaves 0.
            if ((cmbGroupsPerson.SelectedIndex > 0))
            {
                try
                {
                    GroupID = ((GroupItem)cmbGroupsPerson.SelectedItem).Id;
                }
                catch
                {
                }
            }
            foreach (GroupItem person in allPersons)
            {
                if (GroupID == 0)
                {
                    filteredPersons.Add(person);
                }
                else if ((GroupID == person.CategoryId))
                {
                    filteredPersons.Add(person);
                }
            }
            // Only the names are passed to the list. Their order matches filteredPersons, which
            // btnOK_Click relies on.
            lstPersons.SetData(Array.ConvertAll(filteredPersons.ToArray(), (item) => item.Name));
        }

        private void cmbToHesab_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The description of the chosen account is shown in label6. The first call comes from
            // the Load handler setting index 0.
            label6.Text = accounts[cmbToHesab.SelectedIndex].Description;
        }
    }
}
