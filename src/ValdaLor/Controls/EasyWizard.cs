using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A wizard: the pages of Pages, one shown at a time over a bar with the Back, Next and Cancel
    /// buttons. Next goes to the following page and Back to the one before (or, when BackClick
    /// has handlers, only raises BackClick, so the owner decides where Back leads). Cancel closes
    /// the form the wizard sits on. A page switch with events raises BeforeSwitchPages, which can
    /// cancel it, and then AfterSwitchPages.
    /// </summary>
    public class EasyWizard : UserControl
    {
        private const int BarHeight = 48;

        private readonly Button btnBack = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnCancel = new Button();
        private readonly List<EasyWizardPage> pages = new List<EasyWizardPage>();
        /// <summary>
        /// -1 until the first page is shown.
        /// </summary>
        private int index = -1;
        private Font headerFont;
        private Font headerTitleFont;
        private Font welcomeTitleFont;
        private Image headerImage;

        public class BeforeSwitchPagesEventArgs : CancelEventArgs
        {
            public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex)
            {
                OldIndex = oldIndex;
                NewIndex = newIndex;
            }

            public int OldIndex { get; private set; }

            public int NewIndex { get; private set; }
        }

        public class AfterSwitchPagesEventArgs : EventArgs
        {
            public AfterSwitchPagesEventArgs(int oldIndex, int newIndex)
            {
                OldIndex = oldIndex;
                NewIndex = newIndex;
            }

            public int OldIndex { get; private set; }

            public int NewIndex { get; private set; }
        }

        public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);

        public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);

        public event BeforeSwitchPagesEventHandler BeforeSwitchPages;

        public event AfterSwitchPagesEventHandler AfterSwitchPages;

        public event EventHandler BackClick;

        public EasyWizard()
        {
            btnBack.Text = "< Back";
            btnNext.Text = "Next >";
            btnCancel.Text = "Cancel";
            foreach (Button button in new[] { btnBack, btnNext, btnCancel })
            {
                button.Size = new Size(90, 28);
                button.UseVisualStyleBackColor = true;
                Controls.Add(button);
            }
            btnBack.Click += (sender, e) => OnBackClick();
            btnNext.Click += (sender, e) =>
            {
                // Next on the last page does nothing.
                if (index + 1 < pages.Count)
                {
                    SwitchPage(index + 1, true);
                }
            };
            // Does nothing when the wizard is not on a form.
            btnCancel.Click += (sender, e) => FindForm()?.Close();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<EasyWizardPage> Pages
        {
            get { return pages; }
        }

        public bool BackEnabled
        {
            get { return btnBack.Enabled; }
            set { btnBack.Enabled = value; }
        }

        public bool BackVisible
        {
            get { return btnBack.Visible; }
            set { btnBack.Visible = value; }
        }

        public bool NextEnabled
        {
            get { return btnNext.Enabled; }
            set { btnNext.Enabled = value; }
        }

        public bool NextVisible
        {
            get { return btnNext.Visible; }
            set { btnNext.Visible = value; }
        }

        public bool CancelVisible
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }

        public string NextText
        {
            get { return btnNext.Text; }
            set { btnNext.Text = value; }
        }

        public string CancelText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        /// <summary>Font of the page descriptions.</summary>
        public Font HeaderFont
        {
            get { return headerFont; }
            set { headerFont = value; RepaintPage(); }
        }

        /// <summary>Font of the page titles.</summary>
        public Font HeaderTitleFont
        {
            get { return headerTitleFont; }
            set { headerTitleFont = value; RepaintPage(); }
        }

        /// <summary>Font of the first (welcome) page's title.</summary>
        public Font WelcomeTitleFont
        {
            get { return welcomeTitleFont; }
            set { welcomeTitleFont = value; RepaintPage(); }
        }

        /// <summary>Drawn at the far end of each page's header.</summary>
        public Image HeaderImage
        {
            get { return headerImage; }
            set { headerImage = value; RepaintPage(); }
        }

        /// <summary>
        /// Shows page newIndex. With raiseEvents, BeforeSwitchPages comes first and may cancel the
        /// switch; AfterSwitchPages follows it.
        /// </summary>
        public void SwitchPage(int newIndex, bool raiseEvents)
        {
            if (newIndex < 0 || newIndex >= pages.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(newIndex));
            }
            // oldIndex is -1 on the first switch, when no page has been shown yet.
            int oldIndex = index;
            if (raiseEvents && BeforeSwitchPages != null)
            {
                BeforeSwitchPagesEventArgs before = new BeforeSwitchPagesEventArgs(oldIndex, newIndex);
                BeforeSwitchPages(this, before);
                if (before.Cancel)
                {
                    return;
                }
            }
            ShowPage(newIndex);
            if (raiseEvents && AfterSwitchPages != null)
            {
                AfterSwitchPages(this, new AfterSwitchPagesEventArgs(oldIndex, newIndex));
            }
        }

        protected virtual void OnBackClick()
        {
            // With handlers, Back does not change the page by itself.
            if (BackClick != null)
            {
                BackClick(this, EventArgs.Empty);
            }
            else if (index > 0)
            {
                SwitchPage(index - 1, true);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first page is shown on load unless a SwitchPage call has already shown a page.
            if (index < 0 && pages.Count > 0)
            {
                ShowPage(0);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Example, width 400 left to right: Cancel spans 300-390, the gap ends at 286, Next
            // spans 196-286 and Back spans 102-192. Right to left, the same row is mirrored from x
            // = 10.
            int x = RightToLeft == RightToLeft.Yes ? 10 : ClientSize.Width - 10;
            int step = RightToLeft == RightToLeft.Yes ? 1 : -1;
            // Centers the buttons in the bar. Example: height 300, button 28 gives y = 252 + 10 =
            // 262.
            int y = ClientSize.Height - BarHeight + (BarHeight - btnNext.Height) / 2;
            // From the far end inwards: Cancel, a gap, then Next and Back side by side.
            foreach (Button button in new[] { btnCancel, null, btnNext, btnBack })
            {
                if (button == null)
                {
                    x += step * 10;
                    continue;
                }
                button.Location = new Point(step > 0 ? x : x - button.Width, y);
                x += step * (button.Width + 4);
            }
            if (index >= 0)
            {
                // The shown page follows the wizard's size and never covers the button bar.
                pages[index].Bounds = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height - BarHeight);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = ClientSize.Height - BarHeight;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, ClientSize.Width, y);
        }

        private void ShowPage(int newIndex)
        {
            index = newIndex;
            EasyWizardPage page = pages[newIndex];
            // A page joins Controls the first time it is shown.
            if (page.Parent != this)
            {
                Controls.Add(page);
            }
            page.Bounds = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height - BarHeight);
            page.Visible = true;
            page.BringToFront();
            foreach (EasyWizardPage other in pages)
            {
                if (other != page)
                {
                    // Only the current page stays visible.
                    other.Visible = false;
                }
            }
        }

        private void RepaintPage()
        {
            if (index >= 0)
            {
                // The page draws the header with these fonts and this image, so the page is
                // repainted rather than the wizard.
                pages[index].Invalidate();
            }
        }
    }
}
