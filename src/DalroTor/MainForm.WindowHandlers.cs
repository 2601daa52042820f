/*
 * Event handlers and cleanup for the main MDI window. The menu strip is re-laid out by content
 * width, with four trailing items reordered to suit the layout. Menu handlers open chart windows
 * as MDI children and tool forms as modal dialogs. Ctrl+W closes the active child, a label toggles
 * the clock's visibility, and the closing handler runs backups and can cancel the exit.
 */
#pragma warning disable 1591

namespace DalroTor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DalroTor.Backup;
    using DalroTor.Tools;
    using ValdaLor.Forms;

    public partial class MainForm : LocalForm
    {
        #region 构造/销毁

        private void ArrangeMenuLayout(object sender, EventArgs e)
        {
            // Sums the current widths of all menu items to decide whether they fit on one row of
            // the client area.
            int width = 0;
            foreach (ToolStripItem item in menuStrip1.Items)
            {
                width += item.Width;
            }

            var oldLayout = menuStrip1.LayoutStyle;
            // Both branches assign LayoutStyle at once, so oldLayout had to be saved first.
            // Example: items totalling 600 px in an 800 px client give StackWithOverflow; 900 px
            // gives Flow.
            var toolStripLayoutStyle = (width < ClientSize.Width) ? (menuStrip1.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow) : (menuStrip1.LayoutStyle = ToolStripLayoutStyle.Flow);
            if (oldLayout != toolStripLayoutStyle)
            {
                menuStrip1.LayoutStyle = toolStripLayoutStyle;
                // When the layout changes, the last item moves one slot earlier, which needs at
                // least two items on the strip.
                var itemIndex = menuStrip1.Items.Count - 1;
                var tsmi = menuStrip1.Items[itemIndex];
                menuStrip1.Items.RemoveAt(itemIndex);
                menuStrip1.Items.Insert(itemIndex - 1, tsmi);
            }

            // The four items are taken off and re-appended so they always sit at the end. Flow
            // appends them log-first, and StackWithOverflow appends them in reverse.
            menuStrip1.Items.Remove(this.factorChartItem);
            menuStrip1.Items.Remove(this.financeChartItem);
            menuStrip1.Items.Remove(this.profileToolItem);
            menuStrip1.Items.Remove(this.logMenuItem);
            if (menuStrip1.LayoutStyle == ToolStripLayoutStyle.Flow)
            {
                menuStrip1.Items.Add(this.logMenuItem);
                menuStrip1.Items.Add(this.profileToolItem);
                menuStrip1.Items.Add(this.financeChartItem);
                menuStrip1.Items.Add(this.factorChartItem);
            }
            else
            {
                menuStrip1.Items.Add(this.factorChartItem);
                menuStrip1.Items.Add(this.financeChartItem);
                menuStrip1.Items.Add(this.profileToolItem);
                menuStrip1.Items.Add(this.logMenuItem);
            }
        }

        private void OpenFactorChart(object sender, EventArgs e)
        {
            // Each click creates a new chart window, so several can be open side by side inside
            // this MDI parent.
            var f = new DalroTor.Charting.FactorECChartForm();
            f.MdiParent = this;
            f.Show();
        }

        private void OpenFinanceChart(object sender, EventArgs e)
        {
            var f = new DalroTor.Charting.FinanceECChartForm();
            f.MdiParent = this;
            f.Show();
        }

        private void CloseActiveChildOnCtrlW(object sender, KeyEventArgs e)
        {
            // e.Control is also true when Shift or Alt is held, so those combinations with W close
            // the child too.
            if (e.Control && e.KeyCode == Keys.W)
            {
                if (ActiveMdiChild != null)
                {
                    ActiveMdiChild.Close();
                }
            }
        }

        private void ToggleClockVisibility(object sender, EventArgs e)
        {
            if (this.analogClock.Visible)
            {
                this.analogClock.Visible = false;
                // The label image reflects the new state, with one image for hidden and another
                // for shown.
                this.clockToggleLabel.Image = global::DalroTor.Properties.Resources.book_close_24;
            }
            else
            {
                this.analogClock.Visible = true;
                this.clockToggleLabel.Image = global::DalroTor.Properties.Resources.time_24;
            }
        }

        private void ConfirmExit(object sender, FormClosingEventArgs e)
        {
            if (!ValdaLor.Code.Utils.AutoExit)
            {
                // In local mode the window closes without any backup or prompt.
                if (Common.AccessDatabase.isLocalMode)
                {
                    return;
                }

                // If the local backup returns false, the user is asked whether to exit without
                // saving. Answering No cancels the close.
                if (!Common.AccessDatabase.RunAutoBackup())
                {
                    if (ValdaLor.Controls.MessageBoxFa.Show("檔案有異動, 未存檔, 離開會不儲存檔案, 是否要離開 ?", "詢問", ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
                // The web backup runs even after the first prompt set Cancel. Cancel is only ever
                // set here, never cleared, so a No on either prompt keeps the window open.
                if (!Common.AccessDatabase.RunWebAutoBackup())
                {
                    if (ValdaLor.Controls.MessageBoxFa.Show("機台資料有異動, 未存檔, 離開會不儲存檔案, 是否要離開 ?", "詢問", ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void OpenWebBackup(object sender, EventArgs e)
        {
            var form = new WebBackupForm();
            // ShowDialog is modal and blocks this window until the backup form closes.
            form.ShowDialog();
        }

        private void OpenTimeTool(object sender, EventArgs e)
        {
            var form = new ZamanForm();
            form.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed designer components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 建構/解構
    }
}
#pragma warning restore 1591
