using System;

namespace ValdaLor.MdiTabStrip
{
    public class MdiTabStripTabEventArgs : EventArgs
    {
        public MdiTabStripTabEventArgs(MdiTab tab)
        {
            MdiTab = tab;
        }

        /// <summary>
        /// The tab that was added or removed.
        /// </summary>
        public MdiTab MdiTab { get; }
    }
}
