/*
 * Restyles WinForms forms with the shared software font and with toolbar icons picked by item
 * name. It also checks the main window menu for disabled entries. Font choice everywhere follows
 * DisplayData.SoftwareFontIndex: GetSoftwareFont and GetSoftwareFontSmall map indexes 0 to 7 to a
 * face and size, and SetFormFont sizes ListView text from its own table on the same index. The
 * font setters walk only the control types they test for, one level below each.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ValdaLor.Code.Utils;

namespace ValdaLor.Classes
{
    /// <summary>
    /// ابزارهای تغییر ظاهری فرم
    /// </summary>
    public class ControlTools
    {
        /// <summary>
        /// دریافت تصویر آیکون با توجه به نام نوار ابزار
        /// </summary>
        /// <param name="toolname">نام نوار ابزار</param>
        /// <returns></returns>
        private static Image GetToolImage(string toolname)
        {
            // strs and images are parallel arrays of 53 entries each, paired by index. Adding or
            // reordering an entry in one must be mirrored in the other, or names get the wrong
            // icon.
            var toolname0 = toolname.ToLower();
            var strs = new[]
            {
                StringTable.StringTable.GetText(402230),
                StringTable.StringTable.GetText(402246),
                StringTable.StringTable.GetText(402260),
                StringTable.StringTable.GetText(402278),
                StringTable.StringTable.GetText(402296),
                StringTable.StringTable.GetText(402310),
                StringTable.StringTable.GetText(402326),
                StringTable.StringTable.GetText(402336),
                StringTable.StringTable.GetText(402348),
                StringTable.StringTable.GetText(402360),
                StringTable.StringTable.GetText(402376),
                StringTable.StringTable.GetText(402392),
                StringTable.StringTable.GetText(402408),
                StringTable.StringTable.GetText(402426),
                StringTable.StringTable.GetText(402440),
                StringTable.StringTable.GetText(402452),
                StringTable.StringTable.GetText(402470),
                StringTable.StringTable.GetText(402484),
                StringTable.StringTable.GetText(402500),
                StringTable.StringTable.GetText(402518),
                StringTable.StringTable.GetText(402542),
                StringTable.StringTable.GetText(402554),
                StringTable.StringTable.GetText(402566),
                StringTable.StringTable.GetText(402576),
                StringTable.StringTable.GetText(402594),
                StringTable.StringTable.GetText(402608),
                StringTable.StringTable.GetText(402626),
                StringTable.StringTable.GetText(402646),
                StringTable.StringTable.GetText(402670),
                StringTable.StringTable.GetText(402692),
                StringTable.StringTable.GetText(402716),
                StringTable.StringTable.GetText(402734),
                StringTable.StringTable.GetText(402744),
                StringTable.StringTable.GetText(402766),
                StringTable.StringTable.GetText(402794),
                StringTable.StringTable.GetText(402814),
                StringTable.StringTable.GetText(402838),
                StringTable.StringTable.GetText(402852),
                StringTable.StringTable.GetText(402868),
                StringTable.StringTable.GetText(402880),
                StringTable.StringTable.GetText(402892),
                StringTable.StringTable.GetText(212454),
                StringTable.StringTable.GetText(402906),
                StringTable.StringTable.GetText(402918),
                StringTable.StringTable.GetText(402928),
                StringTable.StringTable.GetText(402948),
                StringTable.StringTable.GetText(402956),
                StringTable.StringTable.GetText(402968),
                StringTable.StringTable.GetText(402978),
                StringTable.StringTable.GetText(402990),
                StringTable.StringTable.GetText(403002),
                StringTable.StringTable.GetText(403016),
                StringTable.StringTable.GetText(403030)
            };
            var images = new Image[]
            {
                Properties.ImageResources.LoadImage34(),
                Properties.ImageResources.LoadImage35(),
                Properties.ImageResources.LoadImage36(),
                Properties.ImageResources.LoadImage31(),
                Properties.ImageResources.LoadImage32(),
                Properties.ImageResources.LoadImage33(),
                Properties.ImageResources.LoadImage01(),
                Properties.ImageResources.LoadImage06(),
                Properties.ImageResources.LoadImage06(),
                Properties.ImageResources.LoadImage04(),
                Properties.ImageResources.LoadImage02(),
                Properties.ImageResources.LoadImage02(),
                Properties.ImageResources.LoadImage02(),
                Properties.ImageResources.LoadImage07(),
                Properties.ImageResources.LoadImage25(),
                Properties.ImageResources.LoadImage25(),
                Properties.ImageResources.LoadImage14(),
                Properties.ImageResources.LoadImage14(),
                Properties.ImageResources.LoadImage13(),
                Properties.ImageResources.LoadImage13(),
                Properties.ImageResources.LoadImage05(),
                Properties.ImageResources.LoadImage05(),
                Properties.ImageResources.LoadImage05(),
                Properties.ImageResources.LoadImage05(),
                Properties.ImageResources.LoadImage05(),
                Properties.ImageResources.LoadImage27(),
                Properties.ImageResources.LoadImage09(),
                Properties.ImageResources.LoadImage11(),
                Properties.ImageResources.LoadImage10(),
                Properties.ImageResources.LoadImage12(),
                Properties.ImageResources.LoadImage23(),
                Properties.ImageResources.LoadImage24(),
                Properties.ImageResources.LoadImage22(),
                Properties.ImageResources.LoadImage22(),
                Properties.ImageResources.LoadImage19(),
                Properties.ImageResources.LoadImage21(),
                Properties.ImageResources.LoadImage17(),
                Properties.ImageResources.LoadImage17(),
                Properties.ImageResources.LoadImage03(),
                Properties.ImageResources.LoadImage28(),
                Properties.ImageResources.LoadImage15(),
                Properties.ImageResources.LoadImage15(),
                Properties.ImageResources.LoadImage08(),
                Properties.ImageResources.LoadImage16(),
                Properties.ImageResources.LoadImage18(),
                Properties.ImageResources.LoadImage26(),
                Properties.ImageResources.LoadImage26(),
                Properties.ImageResources.LoadImage26(),
                Properties.ImageResources.LoadImage26(),
                Properties.ImageResources.LoadImage30(),
                Properties.ImageResources.LoadImage37(),
                Properties.ImageResources.LoadImage38(),
                Properties.ImageResources.LoadImage39()
            };
            // The first entry whose text occurs anywhere in the lowercased name wins, so a shorter
            // text placed earlier shadows a longer one that also matches. Contains here is ordinal
            // and case-sensitive, so entries only match against the lowercased name.
            for (var i = 0; i < strs.Length; i++)
            {
                if (toolname0.Contains(strs[i])) return images[i];
            }
            // No match returns null, and SetToolStripImage then assigns that null, which clears
            // any image the item already had.
            return null;
        }

        /// <summary>
        /// تغییر اندازه و قرار دادن تصویر مورد نظر تحت toolstrip
        /// </summary>
        /// <param name="tool">نوار ابزار مورد نظر</param>
        public static void SetToolStripImage(ToolStrip tool)
        {
            // Every item gets its icon from its Name rather than its Text, so renaming an item in
            // the designer can change or drop its icon.
            foreach (ToolStripItem item in tool.Items)
            {
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                item.Image = GetToolImage(item.Name);
            }
        }

        /// <summary>
        /// تغییر فونت فرم
        /// </summary>
        /// <param name="form">فرم مورد نظر</param>
        public static void SetFormFont(Form form)
        {
            // Only direct children of the form are visited. Recursion goes one level into
            // ToolStrip, Panel and SplitContainer.Panel2 only. Panel1 is not visited. Because the
            // type tests compare exact types, subclasses such as MenuStrip or FlowLayoutPanel only
            // get the plain font.
            foreach (Control item in form.Controls)
            {
                item.Font = DisplayData.SoftwareFont;
                if (item.GetType() == typeof (ListView))
                {
                    // ListView size per font index, same order as GetSoftwareFont. For example,
                    // index 2 gives 10.75pt in the Yekan English family. An index outside 0 to 7
                    // throws here.
                    var f = new[] {9.25f, 10.75f, 10.75f, 12.25f, 9.75f, 11.25f, 8.5f, 10f};
                    item.Font = new Font(DisplayData.SoftwareFont.FontFamily,
                        f[DisplayData.SoftwareFontIndex],
                        DisplayData.SoftwareFont.Style);
                }
                if (item.GetType() == typeof (ToolStrip))
                {
                    SetToolStripFont((ToolStrip) item);
                }
                if (item.GetType() == typeof (SplitContainer))
                {
                    SetSplitterPanelFont(((SplitContainer) item).Panel2);
                }
                if (item.GetType() == typeof (Panel)) SetPanelFont((Panel) item);
            }
        }

        /// <summary>
        /// تغییر فونت پنل جداشونده
        /// </summary>
        /// <param name="splitter">پنل مورد نظر</param>
        public static void SetSplitterPanelFont(SplitterPanel splitter)
        {
            // Sets the font on direct children only; only a ToolStrip among them has its items
            // restyled as well.
            foreach (Control item in splitter.Controls)
            {
                item.Font = DisplayData.SoftwareFont;
                if (item.GetType() == typeof (ToolStrip))
                {
                    SetToolStripFont((ToolStrip) item);
                }
            }
        }

        /// <summary>
        /// تغییر فونت منوهای نرم افزا
        /// </summary>
        /// <param name="tool">نوار منوی فعال</param>
        public static void SetToolStripFont(ToolStrip tool)
        {
            foreach (ToolStripItem item in tool.Items)
            {
                item.Font = DisplayData.SoftwareFont;
            }
        }

        /// <summary>
        /// Same one-level walk as SetSplitterPanelFont, but for a Panel.
        /// </summary>
        public static void SetPanelFont(Panel panel)
        {
            foreach (Control item in panel.Controls)
            {
                item.Font = DisplayData.SoftwareFont;
                if (item.GetType() == typeof (ToolStrip))
                {
                    SetToolStripFont((ToolStrip) item);
                }
            }
        }

        /// <summary>
        /// تغییر اندازه ستون لیست ها به اندازه محتوا
        /// </summary>
        /// <param name="listview">لسیت مورد نظر</param>
        public static void ListAutoSizeColumns(ListView listview)
        {
            // The list stays hidden while a temporary column is added, the columns are resized and
            // the temporary column is removed, and is shown again at the end.
            listview.Visible = false;
            // With HeaderSize, WinForms stretches the last column to fill the remaining width. The
            // throwaway empty column takes that stretch, so the real columns are sized by
            // HeaderSize alone.
            listview.Columns.Add(string.Empty);
            listview.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            listview.Columns.RemoveAt(listview.Columns.Count - 1);
            listview.Visible = true;
        }

        /// <summary>
        /// دریافت فونت نرم افزار
        /// </summary>
        /// <returns></returns>
        public static Font GetSoftwareFont()
        {
            // Indexes come in pairs, each pair using one family at a normal and a larger size: 0
            // and 1 Yekan, 2 and 3 Yekan English, 4 and 5 Koodak bold, 6 and 7 Tahoma. For
            // example, index 3 gives Yekan English at 16pt. An index outside 0 to 7 matches no
            // case and returns null.
            Font ret = null;
            try
            {
                switch (DisplayData.SoftwareFontIndex)
                {
                    case 0:
                        ret = new Font(DisplayData.PfcYekan.Families[0], 12.5F, FontStyle.Regular);
                        break;
                    case 1:
                        ret = new Font(DisplayData.PfcYekan.Families[0], 14.5F, FontStyle.Regular);
                        break;
                    case 2:
                        ret = new Font(DisplayData.PfcYekanEn.Families[0], 14F, FontStyle.Regular);
                        break;
                    case 3:
                        ret = new Font(DisplayData.PfcYekanEn.Families[0], 16F, FontStyle.Regular);
                        break;
                    case 4:
                        ret = new Font(DisplayData.PfcKoodak.Families[0], 13F, FontStyle.Bold);
                        break;
                    case 5:
                        ret = new Font(DisplayData.PfcKoodak.Families[0], 15F, FontStyle.Bold);
                        break;
                    case 6:
                        ret = new Font("Tahoma", 12F, FontStyle.Regular);
                        break;
                    case 7:
                        ret = new Font("Tahoma", 14F, FontStyle.Regular);
                        break;
                }
            }
            catch
            {
                ret = new Font("Tahoma", 12F, FontStyle.Regular);
            }
            return ret;
        }

        /// <summary>
        /// دریافت فونت نرم افزار کوچک تر
        /// </summary>
        /// <returns></returns>
        public static Font GetSoftwareFontSmall()
        {
            Font ret = null;
            try
            {
                // Each pair of indexes collapses to the smaller size of that pair in
                // GetSoftwareFont. Even indexes therefore get the same font as there, and odd
                // indexes a smaller one, for example index 5 gives Koodak 13pt bold instead of
                // 15pt.
                switch (DisplayData.SoftwareFontIndex)
                {
                    case 0:
                    case 1:
                        ret = new Font(DisplayData.PfcYekan.Families[0], 12.5F, FontStyle.Regular);
                        break;
                    case 2:
                    case 3:
                        ret = new Font(DisplayData.PfcYekanEn.Families[0], 14F, FontStyle.Regular);
                        break;
                    case 4:
                    case 5:
                        ret = new Font(DisplayData.PfcKoodak.Families[0], 13F, FontStyle.Bold);
                        break;
                    case 6:
                    case 7:
                        ret = new Font("Tahoma", 12F, FontStyle.Regular);
                        break;
                }
            }
            catch
            {
                ret = new Font("Tahoma", 12F, FontStyle.Regular);
            }
            return ret;
        }

        /// <summary>
        /// مسدود شدن نوار منوهای نرم افزارها
        /// </summary>
        public static bool BlockMenu(string menuName)
        {
            // The user with ID 1 is never blocked.
            if (User.CurrentUser.ID == 1) return false;
            // The last six top-level items of the main menu are skipped; with six or fewer items
            // the loop does not run and the result is false. Each inspected item, and each of its
            // direct dropdown items, must be a ToolStripMenuItem, since the direct casts throw
            // otherwise.
            for (var i = 0; i < Identity.AppBootstrap.MainWindow.menuStrip1.Items.Count - 6; i++)
            {
                var tsmi = (ToolStripMenuItem) Identity.AppBootstrap.MainWindow.menuStrip1.Items[i];
                for (var j = 0; j < tsmi.DropDownItems.Count; j++)
                {
                    var mi = (ToolStripMenuItem) tsmi.DropDownItems[j];
                    // Blocked means an item with exactly this text exists one level down and is
                    // disabled. Enabled items and deeper submenus are passed over.
                    if (mi.Text != menuName || mi.Enabled) continue;
                    return true;
                }
            }
            return false;
        }
    }
}
