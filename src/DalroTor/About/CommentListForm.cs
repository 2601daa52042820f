/*
 * Shows a list of root comments fetched from a remote web service, and renders the selected
 * comment's whole reply thread as HTML in the browser pane, with search, refresh and load-more
 * actions. Loads and searches run on a background thread. FRefreshServer or SearchServer parse the
 * response rows, AddComment groups them into threads in ACmmntList and buffers list rows in Items,
 * and FillListView moves to the UI thread to add those rows. Each request tries the first service
 * and falls back to the second on any exception. DisableButtons and EnableTimer_Tick keep search,
 * refresh and more switched off while worker is alive.
 */
using ValdaLor.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Controls;
using System.Linq;
using System.Text;
using PersianDateUtilities;

namespace DalroTor.About
{
    public partial class CommentListForm : LocalForm
    {
        #region Define Variables...
        /// <summary>
        /// Rows built by AddComment on the worker thread, waiting to be added to the list view by
        /// FillListView. It is cleared before each new request, so each fill adds only that
        /// request's rows.
        /// </summary>
        private List<ListViewItem> Items;

        /// <summary>
        /// One parsed response row. Fields are filled in the order the server sends its columns:
        /// Id, Text, Date, ParentId, Author, Link, Status.
        /// </summary>
        private struct CommentRecord
        {
            public int Id;
            public string Text;
            public string Date;
            /// <summary>
            /// Zero marks a root comment; any other value is the Id of the root that this reply
            /// belongs to.
            /// </summary>
            public int ParentId;
            public string Author;
            public string Link;
            /// <summary>
            /// Expected to be between -1 and 3: AddComment maps it to a list icon, and
            /// ShowCommentThread uses Status + 1 as an index into a five-entry picture array.
            /// </summary>
            public int Status;
        }

        /// <summary>
        /// One list per thread, with the root comment at index 0 and its replies after it. The
        /// worker adds to it under a lock, and the UI thread reads it under the same lock.
        /// </summary>
        private List<List<CommentRecord>> ACmmntList;

        /// <summary>
        /// Number of rows in the list view after the last fill. Paging asks the server for comments
        /// starting at CmmntCount + 1, so 20 shown rows lead to a request for "21".
        /// </summary>
        private int CmmntCount;
        // The thread that is loading or searching; the buttons stay off until it has ended.
        private System.Threading.Thread worker;
        /// <summary>
        /// Lets FillListView re-invoke itself on the UI thread when it is called from the worker.
        /// </summary>
        private delegate void ListViewFillDelegate(ListView ctrl);
        /// <summary>
        /// Delimiter between the three templates in the format string returned by the service.
        /// </summary>
        private string[] sep = { "&_&" };

        /// <summary>
        /// Page shell that opens every rendered thread. ShowCommentThread appends one filled
        /// template per comment after it.
        /// </summary>
        private string HomePageText;
        /// <summary>
        /// Template for a root comment. Its tag-like placeholders are replaced with the comment's
        /// values in ShowCommentThread.
        /// </summary>
        private string RowText;
        /// <summary>
        /// Template for a reply. It uses the same kind of placeholders as RowText.
        /// </summary>
        private string ChildText;

        #endregion

        public CommentListForm()
        {
            InitializeComponent();
            Items = new List<ListViewItem>();
            ACmmntList = new List<List<CommentRecord>>();
            // Collections are created before any handler can run, so RefreshComments and
            // AddComment never see null lists.
            ValdaLor.Classes.ControlTools.SetFormFont(this);

            this.HomePageText = "<html>" +
                                 "<head>" +
                                 "<link href='https://maxcdn.bootstrapcdn.com/font-awesome/4.7.0/css/font-awesome.min.css' rel='stylesheet' integrity='sha384-wvfXpqpZZVQGK6TAh5PVlGOfQNHSoD2xbE+QkPxCAFlNEevoEH3Sl0sibVcOQVnN' crossorigin='anonymous'>" +
                                 "<style>" +
                                 " html {direction: rtl; font-family: 'Lato', sans-serif; direction: rtl;text-align: justify;"
                                 + "font-size: 15px;}" +
                                 "</style>" +
                                 "</head>" + "<body dir='rtl'></body>" + "</html>";

            this.RowText = "<div>" +
                           "<table style='width: 100%; border: 1px dashed rgb(94, 180, 255);" +
                           "border-collapse: collapse;' align='center'>" +
                           "<tr><td bgcolor='rgb(94, 180, 255)' style='height: 25px;' align='right'>" +
                           "<table style='width: 100%;'><tr>" +
                           "<td width='70%'>نام: <nname></nname> <subname></subname></td>" +
                           "<td align='center'>تاریخ: <date></date></td>" +
                           "</tr></table></td></tr>" +
                           "<tr><td align='right'><title></title></td> </tr>" +
                           "<tr><td align='right'><value></value></td></tr></table></div>" +
                           "<br/>" +
                           "<div dir='rtl'>" +
                           "<div style='overflow-x:auto;'>" +
                           "<table border='0px' rules='none' cellpadding='0' cellspacing='10px' dir='rtl'><tr>" +
                           "<picture></picture>" +
                           "</tbody>" +
                           "</table></div>";

            this.ChildText = "<ul>" +
                             "<li><h6><i class='fa fa-mail-reply fa-rotate-180' aria-hidden='false'></i>" +
                             "<nname></nname> <date></date></h5>" +
                             "<p align='right'><value></value></p>" +
                             "</li>" +
                             "</ul>";

            // Shows the empty shell until a comment is selected.
            this.webBrowser.DocumentText = HomePageText + "</body></html>";
        }

        private void CommentListForm_Load(Object sender, EventArgs e)
        {
            // Sends an End key press to whichever control has focus when the form loads.
            System.Windows.Forms.SendKeys.Send("{END}");

            // The order of these additions fixes ImageIndex 0 to 3, and the status switch in
            // AddComment depends on that order.
            imageList.Images.Add("dxterm", Properties.Resources.xterm);
            imageList.Images.Add("dmale", Properties.Resources.male);
            imageList.Images.Add("dfemale", Properties.Resources.female);
            imageList.Images.Add("dmgmail", Properties.Resources.mgmail);

            // Without a connection, no request is started and the list stays empty.
            if (Utils.IsConnectedtoInternet())
            {
                RefreshComments();
            }
            else
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(19072), StringTable.StringTable.GetText(2208),
                                  MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        /// <summary>
        /// Resets the search box, the paging count, the threads and the rows before loading the
        /// first page again.
        /// </summary>
        private void RefreshComments()
        {
            FSearchTxt.Text = "";
            CmmntCount = 0;
            ACmmntList.Clear();
            LWCmmntList.Items.Clear();

            // Runs on the UI thread and blocks it until the format call returns or fails.
            LoadFormatFromServer();

            // CmmntCount is 0 here, so the first page is requested from position 1.
            LoadComments(CmmntCount + 1);
        }

        /// <summary>
        /// Fetches the three HTML templates from service 1 or 2. A Wsn other than 1 or 2 leaves
        /// line empty, and the templates unchanged.
        /// </summary>
        private bool LoadFormat(int Wsn)
        {
            string line = "";

            if (Wsn == 1)
                line = new EasyWS.ir.valdalor.product.WebService().GetFormat("8");
            else if (Wsn == 2)
                line = new EasyWS.ir.obvetec.WebService().GetFormat("8");

            // Empty pieces are dropped, so a response like "a&_&&_&b" gives only two parts.
            var parts = line.Split(sep, StringSplitOptions.RemoveEmptyEntries);

            // The templates are replaced only when at least three parts arrive; otherwise the
            // current templates stay. Any extra parts are ignored.
            if (parts.Length > 2)
            {
                HomePageText = parts[0];
                RowText = parts[1];
                ChildText = parts[2];
            }

            return true;
        }

        /// <summary>
        /// If both services throw, the exception is swallowed, and rendering uses whatever
        /// templates were already set.
        /// </summary>
        private void LoadFormatFromServer()
        {
            try
            {
                LoadFormat(1);
            }
            catch
            {
                try
                {
                    LoadFormat(2);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. It fetches one page of comments starting at CommentCount,
        /// parses it into records, and hands the new rows to the UI.
        /// </summary>
        private bool FRefreshServer(int Wsn, int CommentCount)
        {
            string text = "";

            if (Wsn == 1)
                text = new EasyWS.ir.valdalor.product.WebService().GetComments("8", SwaeoA7x5FVaEiLqbf.AppSession.ApiKeyPrefix, CommentCount.ToString());
            else if (Wsn == 2)
                text = new EasyWS.ir.obvetec.WebService().GetComments("8", SwaeoA7x5FVaEiLqbf.AppSession.ApiKeyPrefix, CommentCount.ToString());

            // Rows are split on Utils.SepRows, and then each row is split on Utils.SepCols.
            var lines = text.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);

            // An empty response shows a message and returns before FillListView, so nothing new is
            // added to the list.
            if (lines.Length == 0)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(673850), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK,
                                  MessageBoxFaIcon.Information);
                return true;
            }
            // Rows with fewer than seven columns are skipped without notice.
            foreach (var line in lines.Select(a => a.Split(Utils.SepCols, StringSplitOptions.None)).
                Where(a => a.Length > 6))
            {
                try
                {
                    // Text, Date and Link have their digits converted by
                    // DateFormatter.ConvertDigitsByLanguage; Author is kept as it came.
                    var Items = new CommentRecord
                        {
                            Id = int.Parse(line[0]),
                            Text = DateFormatter.ConvertDigitsByLanguage(line[1]),
                            Date = DateFormatter.ConvertDigitsByLanguage(line[2]),
                            ParentId = int.Parse(line[3]),
                            Author = line[4],
                            Link = DateFormatter.ConvertDigitsByLanguage(line[5]),
                            Status = int.Parse(line[6])
                        };

                    // Locked so that SelectedIndexChanged on the UI thread cannot read ACmmntList
                    // while it is being changed.
                    lock (ACmmntList)
                        AddComment(Items);
                }
                catch
                {
                    // ignored
                }
            }
            // Invoked from the worker thread; FillListView itself moves the work onto the UI
            // thread.
            FillListView(LWCmmntList);
            return true;
        }

        private void LoadComments(int CommentCount)
        {
            // Shown again because a search hides it.
            btnMore.Visible = true;

            DisableButtons();
            Items.Clear();

            // If service 1 throws at any point, the whole page is requested again from service 2.
            var t = new System.Threading.Thread(() =>
            {
                try
                {
                    FRefreshServer(1, CommentCount);
                }
                catch
                {
                    try
                    {
                        FRefreshServer(2, CommentCount);
                    }
                    catch
                    {
                        MessageBoxFa.Show(Utils.IsConnectedtoInternet() ? StringTable.StringTable.GetText(19138) : StringTable.StringTable.GetText(19072),
                                     StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    }
                }
            });
            // Kept so that EnableTimer_Tick can tell whether this request is still running.
            worker = t;
            t.Start();
        }

        private void FillListView(ListView listView)
        {
            // Called from the worker thread, it re-invokes itself synchronously through Invoke, so
            // the worker waits until the rows are added.
            if (InvokeRequired)
            {
                var d = new ListViewFillDelegate(FillListView);
                Invoke(d, new object[] { listView });
            }
            else
            {
                foreach (var item in Items)
                    listView.Items.Add(item);

                // Counts root rows only, because replies never become rows. This is the base for
                // the next page request.
                CmmntCount = listView.Items.Count;
                StatusElem.Text = listView.Items.Count.ToString();
                // Adding rows can leave no valid selection for a reply, so Reply is switched off
                // until a row is selected again.
                btnReply.Enabled = false;
            }
        }

        /// <summary>
        /// Caller must hold the lock on ACmmntList. Root comments start a new thread and a list
        /// row; replies are filed under their root.
        /// </summary>
        private void AddComment(CommentRecord comment)
        {
            if (comment.ParentId == 0)
            {
                var item2 = new List<CommentRecord> { comment };
                var item1 = item2;
                ACmmntList.Add(item1);

                // Columns follow the list view: icon (empty text), author, date, and a preview of
                // the text.
                string[] arr =
                    {"",
                     comment.Author,
                     comment.Date,
                     comment.Text.Replace(StringTable.StringTable.GetText(29696), StringTable.StringTable.GetText(3554))
                    };
                // Long previews are shortened: a 40-character text keeps its first 27 characters,
                // followed by a string-table suffix.
                if (arr[3].Length >= 30)
                    arr[3] = arr[3].Substring(0, 27) + StringTable.StringTable.GetText(20208);

                // The Tag holds the comment Id, which selection and reply use to find the thread.
                var item = new ListViewItem(arr) { Tag = comment.Id };

                // Statuses 1 and 2 share an icon. A status outside -1 to 3 leaves ImageIndex at
                // its default, so the row has no icon.
                switch (comment.Status)
                {
                    case -1:
                        item.ImageIndex = 0;
                        break;
                    case 0:
                        item.ImageIndex = 1;
                        break;
                    case 1:
                        item.ImageIndex = 2;
                        break;
                    case 2:
                        item.ImageIndex = 2;
                        break;
                    case 3:
                        item.ImageIndex = 3;
                        break;
                }

                item.UseItemStyleForSubItems = false;

                Items.Add(item);
            }
            else
            {
                // Each reply is inserted at index 1, directly after the root. Replies that arrive
                // in the order r1, r2 end up as [root, r2, r1]. A reply whose root has not been
                // loaded is dropped.
                foreach (var id in ACmmntList)
                {
                    if (id[0].Id != comment.ParentId) continue;
                    id.Insert(1, comment);
                    break;
                }
            }
        }

        /// <summary>
        /// Builds the whole thread at position id in ACmmntList into one HTML page and loads it
        /// into the browser.
        /// </summary>
        private void ShowCommentThread(int id)
        {
            StringBuilder str = new StringBuilder();
            str.Append(HomePageText);

            foreach (var item in ACmmntList[id])
            {
                string[] imgs = { StringTable.StringTable.GetText(673924), StringTable.StringTable.GetText(673982), StringTable.StringTable.GetText(674038),
                    StringTable.StringTable.GetText(674038), StringTable.StringTable.GetText(674208) };

                // Status -1 picks the first entry and 3 the last; statuses 1 and 2 use the same
                // picture.
                var Picture = imgs[item.Status + 1];

                var text = item.ParentId == 0 ? RowText : ChildText;

                // Author, date, link and text are HTML-encoded before they are put into the
                // template. The picture markup is put before the author name.
                text = text.Replace(StringTable.StringTable.GetText(674264), Picture + System.Net.WebUtility.HtmlEncode(item.Author));
                text = text.Replace(StringTable.StringTable.GetText(674274), System.Net.WebUtility.HtmlEncode(item.Date));
                // A blank link removes its placeholder; otherwise a string-table prefix is put
                // before the encoded link.
                if (item.Link.Trim() != "")
                    text = text.Replace(StringTable.StringTable.GetText(674284), StringTable.StringTable.GetText(674294) + System.Net.WebUtility.HtmlEncode(item.Link));
                else
                    text = text.Replace(StringTable.StringTable.GetText(674284), "");

                text = text.Replace(StringTable.StringTable.GetText(674358), System.Net.WebUtility.HtmlEncode(item.Text));

                str.Append(text);
            }

            str.Append(StringTable.StringTable.GetText(24616));

            webBrowser.DocumentText = str.ToString();
        }

        /// <summary>
        /// Runs on the UI thread.
        /// </summary>
        private void LWCmmntList_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (LWCmmntList.SelectedItems.Count > 0)
            {
                btnReply.Enabled = true;
                int id = (int)LWCmmntList.SelectedItems[0].Tag;
                // The row Tag holds the comment Id. The thread is found by Id rather than by row
                // position because column sorting reorders the rows but not ACmmntList.
                // The lock keeps a worker from adding to the threads while one is read.
                lock (ACmmntList)
                {
                    int index = ACmmntList.FindIndex(a => a[0].Id == id);
                    if (index >= 0)
                        ShowCommentThread(index);
                }
            }
            else
            {
                btnReply.Enabled = false;
            }
        }

        /// <summary>
        /// The first click creates the sorter; later clicks pass the clicked column to the existing
        /// one. Only the rows are reordered, not ACmmntList.
        /// </summary>
        private void listView3_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            if (LWCmmntList.ListViewItemSorter == null)
            {
                LWCmmntList.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)LWCmmntList.ListViewItemSorter).UpdateComparer(e.Column);
            }

            LWCmmntList.Sort();
        }

        private void NewComment_Click(Object sender, EventArgs e)
        {
            // Passes 0, the same value that AddComment treats as a root comment.
            CommentForm c = new CommentForm(0);
            c.ShowDialog();
        }

        private void ReplyComment_Click(Object sender, EventArgs e)
        {
            // The Tag is the selected root comment's Id, set in AddComment. Callers must make sure
            // a row is selected.
            int index = (int)LWCmmntList.SelectedItems[0].Tag;

            CommentForm c = new CommentForm(index);
            c.ShowDialog();
        }

        private void Refresh_Click(Object sender, EventArgs e)
        {
            RefreshComments();
        }

        private void More_Click(Object sender, EventArgs e)
        {
            // Asks for the comments that follow the rows already shown, and appends them to the
            // list.
            LoadComments(CmmntCount + 1);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control.
        /// </summary>
        private void CommentListForm_KeyDown(Object sender, KeyEventArgs e)
        {
            // F5 and Ctrl+L refresh only while the Refresh button is enabled, so they cannot start
            // a second request while one is running.
            if (e.KeyCode == Keys.F5 && btnRefresh.Enabled)
            {
                RefreshComments();
            }

            else if (e.Control && e.KeyCode == Keys.N)
            {
                NewComment_Click(sender, e);
            }

            else if (e.Control && e.KeyCode == Keys.L && btnRefresh.Enabled)
            {
                RefreshComments();
            }

            else if (e.Control && e.KeyCode == Keys.F)
            {
                FSearchTxt.Focus();
            }

            // Checked apart from the chain above, so Ctrl+A opens a reply only when a row is
            // selected.
            if (LWCmmntList.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.A)
                    ReplyComment_Click(sender, e);
            }
        }

        private void Search_Click(Object sender, EventArgs e)
        {
            // The trimmed query must have at least two characters before any request is sent.
            if (FSearchTxt.Text.Trim().Length < 2)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(674368), StringTable.StringTable.GetText(2208),
                                  MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                // Search results are not paged, so More is hidden until the next refresh.
                btnMore.Visible = false;
                DisableButtons();
                ACmmntList.Clear();
                LWCmmntList.Items.Clear();
                // Also runs on the UI thread before the search thread starts.
                LoadFormatFromServer();

                StartSearch();

            }
        }

        /// <summary>
        /// The buttons come back after the timer interval of 5000 ms, or at a later tick if the
        /// request is still running then, so no search or refresh starts while it fills the lists.
        /// </summary>
        private void DisableButtons()
        {
            btnSearch.Enabled = false;
            btnRefresh.Enabled = false;
            btnMore.Enabled = false;
            enableTimer.Start();
        }

        /// <summary>
        /// Same parsing as FRefreshServer, but the rows come from a search for the trimmed query,
        /// not from a page offset.
        /// </summary>
        private bool SearchServer(int wsn)
        {
            string text = "";

            if (wsn == 1)
                text = new EasyWS.ir.valdalor.product.WebService().GetCommentsSearch("8", SwaeoA7x5FVaEiLqbf.AppSession.ApiKeyPrefix, FSearchTxt.Text.Trim());
            else if (wsn == 2)
                text = new EasyWS.ir.obvetec.WebService().GetCommentsSearch("8", SwaeoA7x5FVaEiLqbf.AppSession.ApiKeyPrefix, FSearchTxt.Text.Trim());

            var lines = text.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            // When there are no matches, a message is shown and the list stays cleared.
            if (lines.Length == 0)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(673850), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK,
                                  MessageBoxFaIcon.Information);
                return true;
            }

            foreach (var line in lines.Select(a => a.Split(Utils.SepCols, StringSplitOptions.None)).
                Where(a => a.Length > 6))
            {
                try
                {
                    var Items = new CommentRecord
                        {
                            Id = int.Parse(line[0]),
                            Text = DateFormatter.ConvertDigitsByLanguage(line[1]),
                            Date = DateFormatter.ConvertDigitsByLanguage(line[2]),
                            ParentId = int.Parse(line[3]),
                            Author = line[4],
                            Link = DateFormatter.ConvertDigitsByLanguage(line[5]),
                            Status = int.Parse(line[6])
                        };

                    // Locked for the same reason as in FRefreshServer.
                    lock (ACmmntList)
                        AddComment(Items);
                }
                catch
                {
                    // ignored
                }
            }

            FillListView(LWCmmntList);
            return true;
        }

        private void StartSearch()
        {
            // Cleared before the thread starts, so AddComment fills an empty buffer.
            Items.Clear();

            System.Threading.Thread t = new System.Threading.Thread(RunSearch);
            worker = t;
            t.Start();
        }

        /// <summary>
        /// worker is null before any request; in that case the buttons come back at the first tick.
        /// </summary>
        private void EnableTimer_Tick(Object sender, EventArgs e)
        {
            if (worker != null && worker.IsAlive)
                return;
            btnSearch.Enabled = true;
            btnRefresh.Enabled = true;
            btnMore.Enabled = true;
            enableTimer.Stop();
        }

        private void Panel_Show_Hide(Object sender, EventArgs e)
        {
            // Sets both the collapsed state and the visibility, and swaps the icon so that it
            // shows the next action.
            if (splitContainer.Panel1Collapsed == true)
            {
                splitContainer.Panel1Collapsed = false;
                splitContainer.Panel1.Show();
                btnTogglePanel.Image = Properties.Resources.panel_hide;
            }
            else
            {
                splitContainer.Panel1Collapsed = true;
                splitContainer.Panel1.Hide();
                btnTogglePanel.Image = Properties.Resources.panel_show;
            }
        }

        #region Search
        /// <summary>
        /// Runs on the worker thread. If service 1 throws, the whole search is repeated on service
        /// 2; if that also fails, the message depends on whether a connection is present.
        /// </summary>
        private void RunSearch()
        {
            try
            {
                SearchServer(1);
            }
            catch
            {
                try
                {
                    SearchServer(2);
                }
                catch
                {
                    MessageBoxFa.Show(Utils.IsConnectedtoInternet() ? StringTable.StringTable.GetText(19138) : StringTable.StringTable.GetText(19072),
                                 StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                }
            }
        }

        #endregion

    }
}
