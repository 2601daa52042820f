using System.Windows.Forms;

namespace DalroTor
{
    public partial class MainForm
    {
        // Controls InitializeComponent creates that no other part declares.
        // springLabel shows today's reminder; listContextMenu is the MDI background menu;
        // profileToolItem is the profile icon at the right of the menu strip.
        private ToolStripStatusLabel springLabel;
        private ToolStripMenuItem sellListMenuItem;
        private ToolStripMenuItem websiteMenuItem;
        private ToolStripMenuItem profileToolItem;
        private ContextMenuStrip listContextMenu;
    }
}
