using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The layout the settings pages share: group boxes holding a table of captions (right) and
    /// fields (left), and the save button at the foot of the page. A page adds its filling group
    /// first and the save button last, since docking takes the controls from the last added on.
    /// </summary>
    internal static class PageLayout
    {
        /// <summary>
        /// What each of the five print fonts of a paper prints, in slot order.
        /// </summary>
        public static readonly string[] FontNames = { "نام", "تلفن", "آدرس", "سرستون‌ها", "متن جدول" };

        public static TableLayoutPanel Group(Control parent, string title, DockStyle dock, int width)
        {
            GroupBox box = new GroupBox();
            box.Dock = dock;
            box.Text = title;
            box.Width = width;
            box.Padding = new Padding(6);
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoScroll = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Dock = DockStyle.Fill;
            box.Controls.Add(table);
            parent.Controls.Add(box);
            return table;
        }

        public static void AddRow(TableLayoutPanel table, string caption, Control field)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Margin = new Padding(3, 7, 3, 3);
            label.Text = caption;
            field.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            table.Controls.Add(label, 0, table.RowCount);
            table.Controls.Add(field, 1, table.RowCount);
            table.RowCount++;
        }

        public static Button SaveButton(Control parent, System.EventHandler click)
        {
            Panel foot = new Panel();
            foot.Dock = DockStyle.Bottom;
            foot.Height = 40;
            Button button = new Button();
            button.Location = new Point(8, 6);
            button.Name = "btnSave";
            button.Size = new Size(110, 28);
            button.Text = "ذخیره تنظیمات";
            button.Click += click;
            foot.Controls.Add(button);
            parent.Controls.Add(foot);
            return button;
        }

        public static ComboBox List(params string[] items)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            return combo;
        }
    }
}
