using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// A strip with one tab per MDI child of the form it sits on. It follows the form by itself:
    /// a child gets its tab when it is first activated, the tab of the active child is shown
    /// checked in ActiveTabFont, and the tab goes when its child closes. The form never adds tabs.
    /// </summary>
    public class MdiTabStrip : ToolStrip, ISupportInitialize
    {
        public delegate void MdiTabAddedEventHandler(object sender, MdiTabStripTabEventArgs e);

        public delegate void MdiTabRemovedEventHandler(object sender, MdiTabStripTabEventArgs e);

        public event MdiTabAddedEventHandler MdiTabAdded;

        public event MdiTabRemovedEventHandler MdiTabRemoved;

        private readonly List<MdiTab> tabs = new List<MdiTab>();
        private Form owner;
        private Font activeTabFont;
        private Font inactiveTabFont;

        public MdiTabStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Tabs = new ReadOnlyCollection<MdiTab>(tabs);
        }

        /// <summary>
        /// The tabs in the order their children were first activated.
        /// </summary>
        [Browsable(false)]
        public ReadOnlyCollection<MdiTab> Tabs { get; }

        public Font ActiveTabFont
        {
            get { return activeTabFont ?? Font; }
            set { activeTabFont = value; UpdateTabs(); }
        }

        public Font InactiveTabFont
        {
            get { return inactiveTabFont ?? Font; }
            set { inactiveTabFont = value; UpdateTabs(); }
        }

        /// <summary>
        /// The font of an inactive tab while the mouse is over it.
        /// </summary>
        public Font MouseOverTabFont { get; set; }

        /// <summary>
        /// The state a child is put in when its tab is added.
        /// </summary>
        public MdiChildWindowState MdiWindowState { get; set; } = MdiChildWindowState.Maximized;

        /// <summary>
        /// Image and tooltip of a "new tab" button; kept for the designer, the strip shows no such
        /// button.
        /// </summary>
        public Image MdiNewTabImage { get; set; }

        public string NewTabToolTipText { get; set; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (owner != null)
            {
                owner.MdiChildActivate -= OnMdiChildActivate;
            }
            owner = Parent as Form;
            if (owner != null)
            {
                owner.MdiChildActivate += OnMdiChildActivate;
            }
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = owner.ActiveMdiChild;
            if (child != null && !child.IsDisposed && FindTab(child) == null)
            {
                AddTab(child);
            }
            UpdateTabs();
        }

        private MdiTab FindTab(Form child)
        {
            return tabs.Find(t => t.Form == child);
        }

        private void AddTab(Form child)
        {
            var tab = new MdiTab(child);
            tab.MouseEnter += (s, e) => { if (!tab.Checked && MouseOverTabFont != null) tab.Font = MouseOverTabFont; };
            tab.MouseLeave += (s, e) => UpdateTab(tab);
            child.TextChanged += OnChildTextChanged;
            child.FormClosed += OnChildClosed;
            if (MdiWindowState == MdiChildWindowState.Maximized)
            {
                child.WindowState = FormWindowState.Maximized;
            }
            tabs.Add(tab);
            Items.Add(tab);
            MdiTabAdded?.Invoke(this, new MdiTabStripTabEventArgs(tab));
        }

        private void OnChildTextChanged(object sender, EventArgs e)
        {
            MdiTab tab = FindTab((Form)sender);
            if (tab != null)
            {
                tab.Text = tab.ToolTipText = tab.Form.Text;
            }
        }

        private void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            var child = (Form)sender;
            child.TextChanged -= OnChildTextChanged;
            child.FormClosed -= OnChildClosed;
            MdiTab tab = FindTab(child);
            if (tab == null)
            {
                return;
            }
            // The tab leaves the list before the event, so handlers see the count without it.
            tabs.Remove(tab);
            Items.Remove(tab);
            MdiTabRemoved?.Invoke(this, new MdiTabStripTabEventArgs(tab));
            tab.Dispose();
        }

        private void UpdateTabs()
        {
            foreach (MdiTab tab in tabs)
            {
                UpdateTab(tab);
            }
        }

        private void UpdateTab(MdiTab tab)
        {
            tab.Checked = owner != null && tab.Form == owner.ActiveMdiChild;
            tab.Font = tab.Checked ? ActiveTabFont : InactiveTabFont;
        }
    }
}
