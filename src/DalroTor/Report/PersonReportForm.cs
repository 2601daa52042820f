using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;

namespace DalroTor.Report
{
    /// <summary>
    /// Report of the persons (the Person table, with the group PersonAddForm files them under),
    /// for all groups or one.
    /// </summary>
    public class PersonReportForm : ColumnReportForm
    {
        /// <summary>
        /// GroupItem is kept in the combo as it is. ToString gives the text shown, and Id 0 stands
        /// for all groups.
        /// </summary>
        private struct GroupItem
        {
            public int Id;
            public string Name;

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// The sort expressions use the p and g aliases of CreateCommand's query. The group column
        /// sorts by g.Name.
        /// </summary>
        private static readonly string[][] columns =
        {
            new[] { "ردیف", "", "" },
            new[] { "کد", "ID", "p.ID" },
            new[] { "نام", "PName", "p.PName" },
            new[] { "موبایل", "Mobile", "p.Mobile" },
            new[] { "تلفن", "Tel", "p.Tel" },
            new[] { "گروه", "GroupName", "g.Name" },
            new[] { "پست الکترونیک", "EmailAddress", "p.EmailAddress" },
            new[] { "وضعیت", "Status", "p.Status" }
        };

        private readonly ToolStripComboBox groupComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public PersonReportForm()
        {
            filterToolStrip.Items.Add(new ToolStripLabel("گروه:"));
            filterToolStrip.Items.Add(groupComboBox);
            Name = "PersonReportForm";
            Text = "گزارش اشخاص";
            Load += PersonReportForm_Load;
        }

        protected override string[][] ReportColumns
        {
            get { return columns; }
        }

        private void PersonReportForm_Load(object sender, EventArgs e)
        {
            // The all-groups item stays at index 0 with Id 0. Only an Id above 0 filters, so group
            // Ids must be positive.
            groupComboBox.Items.Add(new GroupItem { Id = 0, Name = "همه گروه ها" });
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Id, Name FROM [Group] ORDER BY Name", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                groupComboBox.Items.Add(new GroupItem { Id = (int)reader["Id"], Name = reader["Name"].ToString() });
            }
            reader.Close();
            AccessDatabase.connection.Close();
            groupComboBox.SelectedIndex = 0;
        }

        protected override string ReportTitle()
        {
            // The group is named in the title only when one is chosen.
            return Text + (groupComboBox.SelectedIndex > 0 ? " | گروه: " + groupComboBox.Text : "");
        }

        protected override OleDbCommand CreateCommand(string orderBy)
        {
            int groupId = ((GroupItem)groupComboBox.SelectedItem).Id;
            // The LEFT JOIN keeps persons whose group row is missing; their GroupName is empty.
            // The WHERE is placed before the ORDER BY that comes in.
            OleDbCommand command = new OleDbCommand("SELECT p.ID, p.PName, p.Mobile, p.Tel, g.Name AS GroupName, p.EmailAddress, p.Status " +
                                                    "FROM Person AS p LEFT JOIN [Group] AS g ON p.IDBG = g.Id" +
                                                    (groupId > 0 ? " WHERE p.IDBG = ?" : "") + orderBy, AccessDatabase.connection);
            if (groupId > 0)
            {
                // OleDb binds "?" by position, so the parameter name is ignored and only its order
                // counts.
                command.Parameters.AddWithValue("@IDBG", groupId);
            }
            return command;
        }

        protected override string FormatCell(OleDbDataReader reader, string field)
        {
            if (field == "Status")
            {
                // A Status that is not a bool, such as DBNull, shows as inactive.
                return reader["Status"] is bool && (bool)reader["Status"] ? "فعال" : "غیرفعال";
            }
            return base.FormatCell(reader, field);
        }
    }
}
