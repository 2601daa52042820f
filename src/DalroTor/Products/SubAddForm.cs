using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Products
{
    /// <summary>
    /// Adds (code 0) or renames a sub-code for SubListForm: a row of Products (Food in the Order
    /// edition) with its Code, Title and CodeGroup. A new sub-code goes into group level; when
    /// SubListForm stands on "all groups" (level 0) the group is picked here from the groups
    /// GroupListForm keeps. New codes start after the base accounts (below 1001).
    /// </summary>
    public class SubAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// The table is chosen once, when the form is built: Food in the Order edition, Products
        /// otherwise. Every query below uses it.
        /// </summary>
        private readonly string table = AppSession.SelectedSoftware == Constants.Softwares.Order ? "Food" : "Products";
        private readonly int code;
        private readonly int level;
        private readonly List<int> groupCodes = new List<int>();
        private ComboBox cboGroup;
        private TextBox txtTitle;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// A code of 0 means add; any other code renames that row. groupCodes runs parallel to
        /// cboGroup's items, so item i files under groupCodes[i].
        /// </summary>
        public SubAddForm(int code, int level, string levelTitle)
        {
            InitializeComponent();
            this.code = code;
            this.level = level;
            cboGroup.Items.Add(levelTitle);
            cboGroup.SelectedIndex = 0;
            groupCodes.Add(level);
        }

        private void SubAddForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            // The passed level is replaced with the full group list only when adding at level 0.
            // Group rows are the rows whose Code equals their CodeGroup. With no such rows the
            // list stays empty, and OK is refused for lack of a group.
            if (code == 0 && level == 0)
            {
                cboGroup.Items.Clear();
                groupCodes.Clear();
                OleDbDataReader reader = new OleDbCommand("SELECT Code, Title FROM " + table + " WHERE Code = CodeGroup ORDER BY Title", AccessDatabase.connection).ExecuteReader();
                while (reader.Read())
                {
                    groupCodes.Add((int)reader["Code"]);
                    cboGroup.Items.Add(reader["Title"].ToString());
                }
                reader.Close();
                cboGroup.Enabled = true;
            }
            else if (code != 0)
            {
                // For a rename, a missing row or a null title loads as "", because
                // Convert.ToString turns null into an empty string.
                OleDbCommand command = new OleDbCommand("SELECT Title FROM " + table + " WHERE Code = @Code", AccessDatabase.connection);
                command.Parameters.AddWithValue("@Code", code);
                txtTitle.Text = Convert.ToString(command.ExecuteScalar());
            }
            // The shared connection is opened and closed around each use. It is not left open
            // while the dialog waits.
            AccessDatabase.connection.Close();
        }

        private void OKClick(object sender, EventArgs e)
        {
            string title = txtTitle.Text.Trim();
            string error = null;
            if (title == "")
                error = "عنوان را وارد نمایید";
            else if (cboGroup.SelectedIndex < 0)
                error = "گروه را انتخاب نمایید";
            else if (AccessDatabase.RecordExists(table, "Title", title, "Code", code))
                error = "این عنوان قبلا ثبت شده است";
            if (error != null)
            {
                MessageBoxFa.Show(error, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command;
            if (code == 0)
            {
                object max = new OleDbCommand("SELECT MAX(Code) FROM " + table, AccessDatabase.connection).ExecuteScalar();
                command = new OleDbCommand("INSERT INTO " + table + " (Title, Code, CodeGroup) VALUES (@Title, @Code, @CodeGroup)", AccessDatabase.connection);
                command.Parameters.AddWithValue("@Title", title);
                // MAX over an empty table gives DBNull, which fails the int test and falls back to
                // 1. The code is then raised to at least 1001. For example, a max of 1500 gives
                // 1501, and a max of 40 gives 1001.
                command.Parameters.AddWithValue("@Code", Math.Max(max is int last ? last + 1 : 1, 1001));
                // The group comes from the list that runs parallel to the combo, not from the
                // combo's text.
                command.Parameters.AddWithValue("@CodeGroup", groupCodes[cboGroup.SelectedIndex]);
            }
            else
            {
                // A rename changes only Title. Code and CodeGroup stay as they were.
                command = new OleDbCommand("UPDATE " + table + " SET Title = @Title WHERE Code = @Code", AccessDatabase.connection);
                command.Parameters.AddWithValue("@Title", title);
                command.Parameters.AddWithValue("@Code", code);
            }
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            // OK tells the caller that a row changed; Cancel comes from btnCancel's DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            cboGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Location = new System.Drawing.Point(12, 15), Width = 200 };
            txtTitle = new TextBox { Name = "txtTitle", Location = new System.Drawing.Point(12, 45), Width = 200 };
            btnOK = new Button { Text = "تایید", Location = new System.Drawing.Point(12, 82) };
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(97, 82) };
            btnOK.Click += OKClick;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                cboGroup, txtTitle, btnOK, btnCancel,
                new Label { Text = "گروه", AutoSize = true, Location = new System.Drawing.Point(225, 18) },
                new Label { Text = "عنوان", AutoSize = true, Location = new System.Drawing.Point(225, 48) }
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SubAddForm";
            Text = "کد فرعی";
            Load += SubAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
