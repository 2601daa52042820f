/*
 * Provides thread-marshalling setters for WinForms controls, tool strips, list views, progress
 * bars and forms, so that worker threads can change the UI. Every method follows one pattern: when
 * the target reports InvokeRequired, it wraps itself in the matching private delegate, calls
 * Invoke with its own arguments and returns. Invoke then runs the same method on the UI thread,
 * where InvokeRequired is false and the change is made directly. Because Invoke is synchronous,
 * the calling thread waits until the UI thread has applied the change, and it waits indefinitely
 * if the UI thread is itself blocked waiting on that caller.
 */
using System.Runtime.CompilerServices;

namespace XXeDvm30cSyS2HoDFQ
{
    static class UiHelper
    {
        /// <summary>
        /// Each delegate mirrors the parameter list of the method that uses it, because Invoke
        /// passes the object array positionally and a mismatch in count or type fails only at run
        /// time.
        /// </summary>
        private delegate void SetTextHandler(System.Windows.Forms.Control ctrl, string text);
        private delegate void SetEnabledHandler(System.Windows.Forms.Control ctrl, bool en);
        private delegate void SetVisibleHandler(System.Windows.Forms.Control ctrl, bool en);
        private delegate void SetToolStripVisibleHandler(System.Windows.Forms.ToolStrip tool, bool en);
        private delegate void SetToolStripEnabledHandler(System.Windows.Forms.ToolStrip tool, bool en);
        private delegate void SetToolItemEnabledHandler(System.Windows.Forms.ToolStripItem tool, bool en);
        private delegate void SetToolItemTextHandler(System.Windows.Forms.ToolStripItem tool, string text);
        private delegate void FocusHandler(System.Windows.Forms.Control ctrl);
        private delegate void SetBackColorHandler(System.Windows.Forms.Control ctrl, System.Drawing.Color color);
        private delegate void SetForeColorHandler(System.Windows.Forms.Control ctrl, System.Drawing.Color color);
        private delegate void FormResultHandler(System.Windows.Forms.Form frm, System.Windows.Forms.DialogResult res);
        private delegate void CloseFormHandler(System.Windows.Forms.Form frm);
        private delegate void NavigateHandler(System.Windows.Forms.Form frm, System.Windows.Forms.WebBrowser ctrl, string link);
        private delegate void AddListItemHandler(System.Windows.Forms.ListView list, string[] data, object tag);
        private delegate void AddListItemWithColorHandler(System.Windows.Forms.ListView list, string[] data, object tag, System.Drawing.Color backColor);
        private delegate void AddListItemWithImageHandler(System.Windows.Forms.ListView list, string[] data, object tag, System.Drawing.Color backColor, int imageIndex);
        private delegate void ClearItemsHandler(System.Windows.Forms.ListView list);
        private delegate void ExpandProfileHandler(DalroTor.About.ProfileForm frm);
        private delegate void SetProgressValueHandler(System.Windows.Forms.ProgressBar progress, int value);
        private delegate void SetProgressMaximumHandler(System.Windows.Forms.ProgressBar progress, int max);
        private delegate void IncrementProgressHandler(System.Windows.Forms.ProgressBar progress);
        private delegate void ShowToolTipHandler(System.Windows.Forms.Form frm, ValdaLor.Controls.EasyToolTip tool, string text, System.Windows.Forms.Control ctrl);

        /// <summary>
        /// Extension method, callable as control.SetControlText(text) from any thread; the first
        /// three setters are extensions, and the rest are plain static calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlText(this System.Windows.Forms.Control control, string text)
        {
            if (control.InvokeRequired)
            {
                // Re-enters this same method on the UI thread; the return below keeps the calling
                // thread from also setting Text.
                UiHelper.SetTextHandler handler = new UiHelper.SetTextHandler(SetControlText);
                control.Invoke(handler, new object[]
                {
                    control,
                    text
                });
                return;
            }
            // Reached on the thread that owns the handle, or on any thread while InvokeRequired is
            // false because no handle exists yet.
            control.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlEnabled(this System.Windows.Forms.Control control, bool enabled)
        {
            if (control.InvokeRequired)
            {
                // The bool is boxed into the argument array, and Invoke unboxes it to match the
                // delegate's parameter.
                UiHelper.SetEnabledHandler handler = new UiHelper.SetEnabledHandler(SetControlEnabled);
                control.Invoke(handler, new object[]
                {
                    control,
                    enabled
                });
                return;
            }
            control.Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlVisible(this System.Windows.Forms.Control control, bool visible)
        {
            if (control.InvokeRequired)
            {
                UiHelper.SetVisibleHandler handler = new UiHelper.SetVisibleHandler(SetControlVisible);
                control.Invoke(handler, new object[]
                {
                    control,
                    visible
                });
                return;
            }
            control.Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolStripVisible(System.Windows.Forms.ToolStrip toolStrip, bool visible)
        {
            // ToolStrip is a Control, so it marshals through its own InvokeRequired like the
            // setters above.
            if (toolStrip.InvokeRequired)
            {
                UiHelper.SetToolStripVisibleHandler handler = new UiHelper.SetToolStripVisibleHandler(SetToolStripVisible);
                toolStrip.Invoke(handler, new object[]
                {
                    toolStrip,
                    visible
                });
                return;
            }
            toolStrip.Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolStripEnabled(System.Windows.Forms.ToolStrip toolStrip, bool enabled)
        {
            if (toolStrip.InvokeRequired)
            {
                UiHelper.SetToolStripEnabledHandler handler = new UiHelper.SetToolStripEnabledHandler(SetToolStripEnabled);
                toolStrip.Invoke(handler, new object[]
                {
                    toolStrip,
                    enabled
                });
                return;
            }
            toolStrip.Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolItemEnabled(System.Windows.Forms.ToolStripItem item, bool enabled)
        {
            // ToolStripItem is not a Control and has no InvokeRequired, so its owning strip
            // decides the thread; the item must already belong to a strip, or Owner is null and
            // this line throws.
            if (item.Owner.InvokeRequired)
            {
                UiHelper.SetToolItemEnabledHandler handler = new UiHelper.SetToolItemEnabledHandler(SetToolItemEnabled);
                item.Owner.Invoke(handler, new object[]
                {
                    item,
                    enabled
                });
                return;
            }
            item.Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolItemText(System.Windows.Forms.ToolStripItem item, string text)
        {
            // Marshals through the owning strip for the same reason as SetToolItemEnabled, with
            // the same requirement that Owner is set.
            if (item.Owner.InvokeRequired)
            {
                UiHelper.SetToolItemTextHandler handler = new UiHelper.SetToolItemTextHandler(SetToolItemText);
                item.Owner.Invoke(handler, new object[]
                {
                    item,
                    text
                });
                return;
            }
            item.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FocusControl(System.Windows.Forms.Control control)
        {
            if (control.InvokeRequired)
            {
                UiHelper.FocusHandler handler = new UiHelper.FocusHandler(FocusControl);
                control.Invoke(handler, new object[]
                {
                    control
                });
                return;
            }
            // Focus returns false without moving focus when the control cannot take it; that
            // result is ignored on both paths.
            control.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlBackColor(System.Windows.Forms.Control control, System.Drawing.Color color)
        {
            if (control.InvokeRequired)
            {
                // Color is a struct, boxed into the array and unboxed again when the delegate
                // runs.
                UiHelper.SetBackColorHandler handler = new UiHelper.SetBackColorHandler(SetControlBackColor);
                control.Invoke(handler, new object[]
                {
                    control,
                    color
                });
                return;
            }
            control.BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlForeColor(System.Windows.Forms.Control control, System.Drawing.Color color)
        {
            if (control.InvokeRequired)
            {
                UiHelper.SetForeColorHandler handler = new UiHelper.SetForeColorHandler(SetControlForeColor);
                control.Invoke(handler, new object[]
                {
                    control,
                    color
                });
                return;
            }
            control.ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NavigateBrowser(System.Windows.Forms.Form form, System.Windows.Forms.WebBrowser browser, string link)
        {
            // The form, not the browser, decides the thread, so the browser is expected to belong
            // to the form's UI thread.
            if (form.InvokeRequired)
            {
                UiHelper.NavigateHandler handler = new UiHelper.NavigateHandler(NavigateBrowser);
                form.Invoke(handler, new object[]
                {
                    form,
                    browser,
                    link
                });
                return;
            }
            // Navigate only starts loading; the page finishes later on the UI thread.
            browser.Navigate(link);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddListItem(System.Windows.Forms.ListView listView, string[] data, object tag)
        {
            if (listView.InvokeRequired)
            {
                UiHelper.AddListItemHandler handler = new UiHelper.AddListItemHandler(AddListItem);
                listView.Invoke(handler, new object[]
                {
                    listView,
                    data,
                    tag
                });
                return;
            }
            // Each string becomes one column: data[0] is the item text and later entries are
            // subitems, so {"a","b"} gives text "a" and one subitem "b". The tag is stored as
            // given for the caller to read back.
            System.Windows.Forms.ListViewItem value = new System.Windows.Forms.ListViewItem(data)
            {
                Tag = tag
            };
            listView.Items.Add(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddListItemWithColor(System.Windows.Forms.ListView listView, string[] data, object tag, System.Drawing.Color backColor)
        {
            if (listView.InvokeRequired)
            {
                UiHelper.AddListItemWithColorHandler handler = new UiHelper.AddListItemWithColorHandler(AddListItemWithColor);
                listView.Invoke(handler, new object[]
                {
                    listView,
                    data,
                    tag,
                    backColor
                });
                return;
            }
            // Same as AddListItem, plus a background colour for the whole row.
            System.Windows.Forms.ListViewItem value = new System.Windows.Forms.ListViewItem(data)
            {
                Tag = tag,
                BackColor = backColor
            };
            listView.Items.Add(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddListItemWithImage(System.Windows.Forms.ListView listView, string[] data, object tag, System.Drawing.Color backColor, int imageIndex)
        {
            if (listView.InvokeRequired)
            {
                UiHelper.AddListItemWithImageHandler handler = new UiHelper.AddListItemWithImageHandler(AddListItemWithImage);
                listView.Invoke(handler, new object[]
                {
                    listView,
                    data,
                    tag,
                    backColor,
                    imageIndex
                });
                return;
            }
            System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem(data)
            {
                Tag = tag,
                BackColor = backColor
            };
            // A negative index such as -1 leaves ImageIndex at its default, so no image is
            // assigned; 0 and above select from the list view's image list.
            if (imageIndex > -1)
            {
                listViewItem.ImageIndex = imageIndex;
            }
            listView.Items.Add(listViewItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearListItems(System.Windows.Forms.ListView listView)
        {
            if (listView.InvokeRequired)
            {
                UiHelper.ClearItemsHandler handler = new UiHelper.ClearItemsHandler(ClearListItems);
                listView.Invoke(handler, new object[]
                {
                    listView
                });
                return;
            }
            // Removes every item; columns are kept.
            listView.Items.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetProgressMaximum(System.Windows.Forms.ProgressBar progressBar, int maximum)
        {
            if (progressBar.InvokeRequired)
            {
                UiHelper.SetProgressMaximumHandler handler = new UiHelper.SetProgressMaximumHandler(SetProgressMaximum);
                progressBar.Invoke(handler, new object[]
                {
                    progressBar,
                    maximum
                });
                return;
            }
            // No range check is done here; the ProgressBar setter applies its own rules.
            progressBar.Maximum = maximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetProgressValue(System.Windows.Forms.ProgressBar progressBar, int value)
        {
            if (progressBar.InvokeRequired)
            {
                UiHelper.SetProgressValueHandler handler = new UiHelper.SetProgressValueHandler(SetProgressValue);
                progressBar.Invoke(handler, new object[]
                {
                    progressBar,
                    value
                });
                return;
            }
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, and
            // through Invoke that exception reaches the worker that made the call.
            progressBar.Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IncrementProgress(System.Windows.Forms.ProgressBar progressBar)
        {
            if (progressBar.InvokeRequired)
            {
                UiHelper.IncrementProgressHandler handler = new UiHelper.IncrementProgressHandler(IncrementProgress);
                progressBar.Invoke(handler, new object[]
                {
                    progressBar
                });
                return;
            }
            // The read and write of Value both happen on the UI thread, so calls from different
            // workers are applied one after another. Once Value equals Maximum, the next call
            // throws.
            progressBar.Value++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseForm(System.Windows.Forms.Form form)
        {
            if (form.InvokeRequired)
            {
                UiHelper.CloseFormHandler handler = new UiHelper.CloseFormHandler(CloseForm);
                form.Invoke(handler, new object[]
                {
                    form
                });
                return;
            }
            // Close raises the form's closing events on the UI thread, where a handler may cancel
            // it.
            form.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseFormWithResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result)
        {
            if (form.InvokeRequired)
            {
                UiHelper.FormResultHandler handler = new UiHelper.FormResultHandler(CloseFormWithResult);
                form.Invoke(handler, new object[]
                {
                    form,
                    result
                });
                return;
            }
            // DialogResult is set before Close so that it is the value a ShowDialog caller
            // receives.
            form.DialogResult = result;
            form.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExpandProfile(DalroTor.About.ProfileForm form)
        {
            if (form.InvokeRequired)
            {
                UiHelper.ExpandProfileHandler handler = new UiHelper.ExpandProfileHandler(ExpandProfile);
                form.Invoke(handler, new object[]
                {
                    form
                });
                return;
            }
            // Shows the agent label and text box together, then sets the form to a fixed height of
            // 236 while keeping its width; repeating the call changes nothing further.
            form.txtAgent.Visible = (form.lblAgent.Visible = true);
            form.Size = new System.Drawing.Size(form.Size.Width, 236);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowToolTip(System.Windows.Forms.Form form, ValdaLor.Controls.EasyToolTip toolTip, string text, System.Windows.Forms.Control control)
        {
            if (form.InvokeRequired)
            {
                UiHelper.ShowToolTipHandler handler = new UiHelper.ShowToolTipHandler(ShowToolTip);
                form.Invoke(handler, new object[]
                {
                    form,
                    toolTip,
                    text,
                    control
                });
                return;
            }
            // Anchors the tip at the control's centre in its own coordinates: a 120 × 30 control
            // gives (60, 15), and integer division drops odd halves, so 121 × 31 also gives (60,
            // 15).
            System.Drawing.Point location = new System.Drawing.Point(control.Width / 2, control.Height / 2);
            // The tip is placed relative to control, not to form; 5000 is passed as the last
            // argument.
            toolTip.Show(text, control, location, 5000);
        }
    }
}
