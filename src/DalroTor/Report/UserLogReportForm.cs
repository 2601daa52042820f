using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PersianDateUtilities;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace DalroTor.Report
{
    /// <summary>
    /// Report of the Log rows (ValdaLor.Classes.Log) written in a date range: when, what (Name),
    /// its kind (Type) and the detail (Desc).
    /// </summary>
    public class UserLogReportForm : ColumnReportForm
    {
        /// <summary>
        /// Desc is bracketed in the sort because DESC is an SQL keyword.
        /// </summary>
        private static readonly string[][] columns =
        {
            new[] { "ردیف", "", "" },
            new[] { "تاریخ", "LogDate", "LogDate" },
            new[] { "عنوان", "Name", "Name" },
            new[] { "نوع", "Type", "Type" },
            new[] { "شرح", "Desc", "[Desc]" }
        };

        private readonly ToolStripEasyDateTime fromDate = new ToolStripEasyDateTime { Size = new Size(125, 22) };
        private readonly ToolStripEasyDateTime toDate = new ToolStripEasyDateTime { Size = new Size(125, 22) };
        private readonly ToolStripComboBox periodComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public UserLogReportForm()
        {
            // Index 0 is manual, and the others pass their index to Utils.SetDates, so this order
            // must match what SetDates expects.
            periodComboBox.Items.AddRange(new object[] { "دستی", "امروز", "دیروز", "این هفته", "هفته قبل", "این ماه", "ماه قبل", "امسال" });
            periodComboBox.SelectedIndexChanged += periodComboBox_SelectedIndexChanged;
            filterToolStrip.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripLabel("از تاریخ:"), fromDate, new ToolStripLabel("تا تاریخ:"), toDate, new ToolStripLabel("دوره:"), periodComboBox
            });
            Name = "UserLogReportForm";
            Text = "گزارش فعالیت کاربران";
            Load += UserLogReportForm_Load;
        }

        protected override string[][] ReportColumns
        {
            get { return columns; }
        }

        private void UserLogReportForm_Load(object sender, EventArgs e)
        {
            // Index 0 changes no dates. The range then starts at one month back through today.
            periodComboBox.SelectedIndex = 0;
            fromDate.Value = DateTime.Today.AddMonths(-1);
            toDate.Value = DateTime.Today;
            // When DateLanguage is 1, both pickers drop the Persian format.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                fromDate.UsePersianFormat = toDate.UsePersianFormat = false;
            }
        }

        private void periodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (periodComboBox.SelectedIndex > 0)
            {
                DateTime? from = DateTime.Today;
                DateTime? to = DateTime.Today;
                // SetDates fills both bounds by ref. Editing a date afterwards does not reset the
                // period.
                Utils.SetDates(periodComboBox.SelectedIndex, ref from, ref to);
                fromDate.Value = from;
                toDate.Value = to;
            }
        }

        protected override string ReportTitle()
        {
            string title = Text;
            // Each bound enters the title only when it is set.
            if (fromDate.Value.HasValue)
                title += " | از تاریخ " + DateFormatter.FormatDateByLanguage(fromDate.Value.Value);
            if (toDate.Value.HasValue)
                title += " تا تاریخ " + DateFormatter.FormatDateByLanguage(toDate.Value.Value);
            return title;
        }

        protected override OleDbCommand CreateCommand(string orderBy)
        {
            return Utils.GetDateCmd("SELECT LogDate, Name, Type, [Desc] FROM [Log]" + orderBy, "LogDate", fromDate.Value, toDate.Value);
        }

        protected override string FormatCell(OleDbDataReader reader, string field)
        {
            if (field == "LogDate")
            {
                // The cast requires LogDate to be a DateTime; a null date throws here.
                return DateFormatter.FormatDateWithTime((DateTime)reader["LogDate"]);
            }
            // Only the Backup type gets a text. Other types show their stored number.
            if (field == "Type" && reader["Type"] is int && (int)reader["Type"] == (int)LogTypes.Backup)
            {
                return "پشتیبان گیری";
            }
            return base.FormatCell(reader, field);
        }
    }
}
