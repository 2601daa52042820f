/*
 * Builds a profit report from the Access database and shows it as HTML in the embedded browser. On
 * load it fills the filter combos and sort combos, then restores the saved sort and hidden
 * columns. When a report is requested, cmbGrouping picks one of two paths. Final builds one table
 * row per database row, with optional footers, a summary block or a pie chart. Konkooli builds a
 * two-column block of totals. Both paths assemble a filter clause from the selected combos, run
 * the row query and the ReadSum queries over the shared AccessDatabase connection, and store the
 * shown columns and rows in ChartTitle_1 and ChartData_1, which the Excel export reads later.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using App.Receipts;
using Common;
using ValdaLor.Classes;
using static ValdaLor.Classes.Chart;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ReceiptPrinting;

namespace DalroTor.Report
{
    using StringTable = global::StringTable.StringTable;
    public partial class ProfitECReportForm : LocalForm
    {
        /// <summary>
        /// Column titles of the last rendered report. They stay null until Final or Konkooli runs,
        /// and each run builds a new list.
        /// </summary>
        private List<string> ChartTitle_1;
        /// <summary>
        /// Rows of the last rendered report. In Final each array has one entry per ChartTitle_1
        /// title; in Konkooli each row has two cells.
        /// </summary>
        private List<string[]> ChartData_1;

        /// <summary>
        /// Entries read in the load handler. The same values are also added to the matching combos.
        /// BookData is kept so a cbBook choice can be mapped back to its DisplayText.
        /// </summary>
        private List<ReportEntry> BookData;
        private List<ReportEntry> CardData;
        private List<ReportEntry> PersonData;
        /// <summary>
        /// Backing fields of the two sort directions. The constructor sets them directly because
        /// the properties touch btnAsc1 and btnAsc2, which do not exist until InitializeComponent
        /// has run.
        /// </summary>
        private bool b_Asc1;
        private bool b_Asc2;
        /// <summary>
        /// Eleven string-table entries, in the same order as the values GetFiled can return.
        /// </summary>
        private string[] _additionUnit;

        /// <summary>
        /// The setter keeps btnAsc1's arrow image and tooltip in step with the stored direction.
        /// GetOrderBy reads the getter, so a change takes effect on the next report.
        /// </summary>
        protected bool Level1Ascending
        {
            get => b_Asc1;
            set
            {
                b_Asc1 = value;
                btnAsc1.Image = value ? Properties.Resources.ArrowUp : Properties.Resources.ArrowDown;
                toolTip.SetToolTip(btnAsc1, value ? StringTable.GetText(33378) : StringTable.GetText(33392));
            }
        }

        /// <summary>
        /// Same as Level1Ascending, but for the second sort level and btnAsc2.
        /// </summary>
        protected bool Level2Ascending
        {
            get => b_Asc2;
            set
            {
                b_Asc2 = value;
                btnAsc2.Image = value ? Properties.Resources.ArrowUp : Properties.Resources.ArrowDown;
                toolTip.SetToolTip(btnAsc2, value ? StringTable.GetText(33378) : StringTable.GetText(33392));
            }
        }

        /// <summary>
        /// Fields are set first and the controls are built after, then the font calls replace the
        /// fonts the designer assigned. chkList is passed by ref, so that call may swap or adjust
        /// the list before any handler reads it.
        /// </summary>
        public ProfitECReportForm()
        {
            CardData = new List<ReportEntry>();
            BookData = new List<ReportEntry>();
            PersonData = new List<ReportEntry>();
            b_Asc1 = true;
            b_Asc2 = true;
            _additionUnit = new[]
            {
                StringTable.GetText(469804), StringTable.GetText(469836), StringTable.GetText(443404),
                StringTable.GetText(469872), StringTable.GetText(469942), StringTable.GetText(469994),
                StringTable.GetText(470052), StringTable.GetText(547608), StringTable.GetText(547826),
                StringTable.GetText(547866), StringTable.GetText(470084)
            };
            InitializeComponent();
            ControlTools.SetFormFont(this);
            Utils.EditCheckedListCurrency(ref chkList);
            btnShowReport.Font = ControlTools.GetSoftwareFont();
            tableLayoutPanel1.Font = Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// Runs once when the form loads and prepares every control that a report depends on. It
        /// opens the connection itself and closes it before returning.
        /// </summary>
        private void ProfitECReportFormLoad(object sender, EventArgs e)
        {
            // PaperSize 1 selects item 1 and PaperSize 2 selects item 0. Any other value leaves
            // cmbSize with no selection, and the report then keeps its default layout flag, since
            // only index 1 clears it.
            if (Utils.DisplayData.PaperSize == 1)
            {
                cmbSize.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                cmbSize.SelectedIndex = 0;
            }
            // This raises SelectedIndexChanged, which runs ComboLevel1SelectedProjection and
            // enables the person filter, the sum filter and the left panel.
            cmbGrouping.SelectedIndex = 0;

            // Every column starts checked. Items 0, 7 and 9 are left out of the sort combos, so
            // combo indices are shifted from chkList indices. For example, chkList item 8 becomes
            // combo item 6. The eleven items that remain are exactly the captions GetFiled can
            // map.
            for (var i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, true);
                switch (i)
                {
                    case 0:
                    case 7:
                    case 9: continue;
                }
                cboLevel1.Items.Add(chkList.Items[i]);
                cboLevel2.Items.Add(chkList.Items[i]);
            }

            // The first item of each filter combo means "no filter". Final and Konkooli treat only
            // SelectedIndex > 0 as an active filter. cbFilter_sum gets three fixed choices that
            // match the switch cases 0, 1 and 2 in Final.
            cbBook.Items.Add(StringTable.GetText(433640));
            cbCard.Items.Add(StringTable.GetText(433706));
            cbPerson.Items.Add(StringTable.GetText(443498));
            cbFilter_sum.Items.Add(StringTable.GetText(547908));
            cbFilter_sum.Items.Add(StringTable.GetText(547938));
            cbFilter_sum.Items.Add(StringTable.GetText(547964));
            cboBook.Items.Add(StringTable.GetText(433734));
            // cboBook's third entry uses the same string-table entry that Final and Konkooli
            // compare a row's column against before they rescale its amounts.
            cboBook.Items.Add(StringTable.GetText(69108));
            cboBook.Items.Add(StringTable.GetText(69120));

            // Three readers run one after another on the same connection. Each reader is closed
            // before the next command is executed.
            Utils.OpenConnection();
            string q = StringTable.GetText(153108);
            OleDbCommand cmd = new OleDbCommand(q, AccessDatabase.Connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ReportEntry c = new ReportEntry();
                c.Id = (int) dr[StringTable.GetText(78590)];
                c.Name = dr[StringTable.GetText(153076)].ToString();
                // When ShowMobile is 2 and the extra column is not empty, it is appended to Name
                // after a separator. Because ReportEntry.ToString returns Name, this is the text
                // cbCard shows.
                if (Utils.DisplayData.ShowMobile == 2 && dr[StringTable.GetText(120442)].ToString() != "")
                {
                    c.Name += StringTable.GetText(95334) + dr[StringTable.GetText(120442)];
                }
                CardData.Add(c);
                cbCard.Items.Add(c);
            }

            dr.Close();
            q = StringTable.GetText(434146);
            cmd = new OleDbCommand(q, AccessDatabase.Connection);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ReportEntry c = new ReportEntry();
                c.Id = (int) dr[StringTable.GetText(72614)];
                c.Name = dr[StringTable.GetText(153556)].ToString();
                // Only book entries get a DisplayText. ComboSumBookSelectedIndexChanged copies it
                // into cboBook.
                c.DisplayText = dr[StringTable.GetText(441538)].ToString();
                BookData.Add(c);
                cbBook.Items.Add(c);
            }

            dr.Close();
            q = StringTable.GetText(443528);
            cmd = new OleDbCommand(q, AccessDatabase.Connection);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ReportEntry c = new ReportEntry();
                c.Id = (int) dr[StringTable.GetText(80670)];
                c.Name = dr[StringTable.GetText(443880)].ToString();
                PersonData.Add(c);
                cbPerson.Items.Add(c);
            }

            dr.Close();

            // The saved sort and hidden-column list are looked up by the form's Text before the
            // connection is closed.
            CustomSort cs = CustomSort.Get(Text);
            List<CustomShow> cshow = CustomShow.GetList(Text);

            AccessDatabase.Connection.Close();

            // Setting cbBook to 0 fires ComboSumBookSelectedIndexChanged, which again resets
            // cboBook to 0 and enables it.
            cboBook.SelectedIndex = 0;
            cbBook.SelectedIndex = 0;
            cbCard.SelectedIndex = 0;
            cbPerson.SelectedIndex = 0;
            cbFilter_sum.SelectedIndex = 0;
            // This runs last, so a saved sort and saved hidden columns override the all-checked,
            // index-1/index-2 defaults.
            SetCustomSort(cs, cshow);
        }

        /// <summary>
        /// Without saved settings, level 1 uses combo item 1 and level 2 uses item 2, both
        /// ascending, and all columns stay checked. A saved name that is no longer in a combo keeps
        /// that level's default index but still applies the saved direction. Hidden columns are
        /// applied only when UseCustomShow is set.
        /// </summary>
        private void SetCustomSort(CustomSort cs, List<CustomShow> show)
        {
            int l1 = 1, l2 = 2;
            bool l1Ask = true, l2Ask = true;
            if (cs != null)
            {
                int l = cboLevel1.Items.IndexOf(cs.Level1Name);
                if (l >= 0)
                {
                    l1 = l;
                }

                l1Ask = cs.Level1Asc;
                l = cboLevel2.Items.IndexOf(cs.Level2Name);
                if (l >= 0)
                {
                    l2 = l;
                }

                l2Ask = cs.Level2Asc;
                if (cs.UseCustomShow)
                {
                    // Each saved entry unchecks the chkList item with the same caption. Captions
                    // not found in the list are ignored.
                    foreach (var c in show)
                    {
                        l = chkList.Items.IndexOf(c.ColumnNameFa);
                        if (l >= 0)
                        {
                            chkList.SetItemChecked(l, false);
                        }
                    }
                }
            }

            cboLevel1.SelectedIndex = l1;
            Level1Ascending = l1Ask;
            cboLevel2.SelectedIndex = l2;
            Level2Ascending = l2Ask;
        }

        /// <summary>
        /// Joins a string-table prefix, the level-1 field from GetFiled, a suffix added only when
        /// that level is descending, a separator, and the same pieces for level 2. A combo text
        /// GetFiled cannot map adds an empty field name.
        /// </summary>
        private string GetOrderBy()
        {
            var order = StringTable.GetText(403180);
            order += GetFiled(cboLevel1.Text);
            if (!Level1Ascending)
            {
                order += StringTable.GetText(403204);
            }
            order += StringTable.GetText(207712);
            order += GetFiled(cboLevel2.Text);
            if (!Level2Ascending)
            {
                order += StringTable.GetText(403204);
            }
            return order;
        }

        /// <summary>
        /// Maps a column caption to its field text. The eleven captions handled are chkList items 1
        /// to 6, 8 and 10 to 13, the same items placed in the sort combos. Any other caption,
        /// including an empty one, returns an empty string.
        /// </summary>
        public string GetFiled(string name)
        {
            var localName = "";
            if (name == StringTable.GetText(151348))
                localName = StringTable.GetText(469804);
            else if (name == StringTable.GetText(427910))
                localName = StringTable.GetText(469836);
            else if (name == StringTable.GetText(11572))
                localName = StringTable.GetText(443404);
            else if (name == StringTable.GetText(489398))
                localName = StringTable.GetText(469872);
            else if (name == StringTable.GetText(151522))
                localName = StringTable.GetText(469942);
            else if (name == StringTable.GetText(469202))
                localName = StringTable.GetText(469994);
            else if (name == StringTable.GetText(206840))
                localName = StringTable.GetText(470052);
            else if (name == StringTable.GetText(489526))
                localName = StringTable.GetText(547608);
            else if (name == StringTable.GetText(489550))
                localName = StringTable.GetText(547826);
            else if (name == StringTable.GetText(555892))
                localName = StringTable.GetText(547866);
            else if (name == StringTable.GetText(151406))
                localName = StringTable.GetText(470084);
            return localName;
        }

        /// <summary>
        /// Print, preview and page setup all act on whatever HTML the browser currently holds, so
        /// they reflect the last report that was built.
        /// </summary>
        private void PrintClick(object sender, EventArgs e)
        {
            wbc.ShowPrintDialog();
        }

        private void PreviewClick(object sender, EventArgs e)
        {
            wbc.ShowPrintPreviewDialog();
        }

        private void PageSetupClick(object sender, EventArgs e)
        {
            wbc.ShowPageSetupDialog();
        }

        /// <summary>
        /// btnShow and btnShowReport both use this handler. With no grouping selected (index -1),
        /// neither report runs.
        /// </summary>
        private void ShowFormClick(object sender, EventArgs e)
        {
            if (cmbGrouping.SelectedIndex == 0)
            {
                Final();
            }
            else if (cmbGrouping.SelectedIndex == 1)
            {
                Konkooli();
            }
        }

        /// <summary>
        /// Runs one query and returns the value of a fixed column from the first row. With no rows,
        /// or with a value whose text is empty (a DBNull prints as empty), it returns 0. The caller
        /// must have the connection open.
        /// </summary>
        private double ReadSum(string q)
        {
            var result = 0.0;
            OleDbCommand cmd = new OleDbCommand(q, AccessDatabase.Connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                if (dr[StringTable.GetText(119684)].ToString() != "")
                    result = double.Parse(dr[StringTable.GetText(119684)].ToString());
            }
            dr.Close();
            return result;
        }

        /// <summary>
        /// Builds the detailed report: one row per kept database row, optional footer totals, and
        /// either a summary footer or a pie chart.
        /// </summary>
        private void Final()
        {
            // In summary mode column 1 is forced off. Its cell is also filled with fixed text
            // further down.
            if (chkSummary.Checked)
            {
                chkList.SetItemChecked(1, false);
            }

            // This count is taken after column 1 may have been unchecked. So in summary mode, with
            // only column 1 checked, the message still appears.
            int countCheckList = chkList.CheckedItems.Count;
            if (countCheckList == 0)
            {
                MessageBoxFa.Show(StringTable.GetText(434326), StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            ChartTitle_1 = new List<string>();
            ChartData_1 = new List<string[]>();
            var chart = true;
            // The summary footer needs columns 11, 12 and 13 all checked. A person filter or a sum
            // filter later also clears this flag. The flag gates only footerSum; the pie chart is
            // controlled by chkShowChart.
            if (!(chkList.GetItemChecked(11) && chkList.GetItemChecked(12)) || !chkList.GetItemChecked(13))
            {
                chart = false;
            }
            var header = StringTable.GetText(151370);
            // Slot 0 of footer is a label. Slots 1 to 4 are filled from the last four columns. In
            // footerSum the first five slots are labels and the last five start as the same
            // placeholder entry, to be overwritten by the totals.
            string[] footer = { StringTable.GetText(445706), "", "", "", "" };
            string[] footerSum =
            {
                StringTable.GetText(547988), StringTable.GetText(548050), StringTable.GetText(548116),
                StringTable.GetText(548186), StringTable.GetText(548298), StringTable.GetText(2362),
                StringTable.GetText(2362), StringTable.GetText(2362), StringTable.GetText(2362),
                StringTable.GetText(2362)
            };
            bool han = true;
            if (cmbSize.SelectedIndex == 1)
            {
                han = false;
            }

            // Checked items are listed in index order. The per-row copy into chr walks the indices
            // in that same order, so titles and cells line up.
            foreach (var s in chkList.CheckedItems)
            {
                ChartTitle_1.Add(s.ToString());
            }

            Utils.OpenConnection();

            // Each filter fragment is built from string-table pieces. The book name has its
            // apostrophes doubled. If anything throws while building a fragment, the fragment
            // stays empty and that filter is dropped.
            var quer1 = "";
            if (cboBook.SelectedIndex > 0)
            {
                try
                {
                    quer1 = StringTable.GetText(472092) + cboBook.SelectedItem?.ToString().Replace("'", "''") + StringTable.GetText(434456);
                }
                catch { }
            }

            var quer2 = "";
            // The cbBook filter is skipped in summary mode.
            if (cbBook.SelectedIndex > 0 && !chkSummary.Checked)
            {
                try
                {
                    var b = (ReportEntry) cbBook.SelectedItem;
                    quer2 = StringTable.GetText(472134) + b.Id + StringTable.GetText(72864);
                }
                catch { }
            }

            var quer3 = "";
            if (cbCard.SelectedIndex > 0)
            {
                try
                {
                    var b = (ReportEntry) cbCard.SelectedItem;
                    quer3 = StringTable.GetText(472170) + b.Id + StringTable.GetText(72864);
                }
                catch { }
            }

            var quer4 = "";
            if (cbPerson.SelectedIndex > 0)
            {
                try
                {
                    var b = (ReportEntry) cbPerson.SelectedItem;
                    quer4 = StringTable.GetText(444136) + b.Id + StringTable.GetText(72864);
                    // Filtering by person turns off the summary footer.
                    chart = false;
                }
                catch { }
            }

            var quer5 = "";
            // Index 0 adds no filter. Indices 1 and 2 each add a fragment and turn off the summary
            // footer.
            switch (cbFilter_sum.SelectedIndex)
            {
                case 1:
                    quer5 = StringTable.GetText(472210);
                    chart = false;
                    break;
                case 2:
                    quer5 = StringTable.GetText(548388);
                    chart = false;
                    break;
            }

            var quer = "";
            var querFactor = "";
            // Fragments are joined after a prefix, and the last four characters of the result are
            // cut off. The last fragment appended must therefore end with four characters that are
            // meant to be dropped. querFactor gets only the first three fragments, with one piece
            // removed or substituted. If no filter is active, both strings stay empty.
            if (quer1 != ""
                || quer2 != ""
                || quer3 != ""
                || quer4 != ""
                || quer5 != "")
            {
                quer += StringTable.GetText(472300);
                querFactor = StringTable.GetText(472318);
                if (quer1 != "")
                {
                    quer += quer1;
                    querFactor += quer1.Replace(StringTable.GetText(472334), "");
                }
                if (quer2 != "")
                {
                    quer += quer2;
                    querFactor += quer2.Replace(StringTable.GetText(472334), StringTable.GetText(472350));
                }
                if (quer3 != "")
                {
                    quer += quer3;
                    querFactor += quer3.Replace(StringTable.GetText(472334), "");
                }
                if (quer4 != "")
                {
                    quer += quer4;
                }
                if (quer5 != "")
                {
                    quer += quer5;
                }
                quer = quer.Remove(quer.Length - 4);
                querFactor = querFactor.Remove(querFactor.Length - 4);
            }

            var sumAll = 0.0;
            // sumAll is read first. It only rescales rows of the category handled below. With no
            // rows it stays 0, and those rows are then zeroed.
            var q = StringTable.GetText(462846);
            OleDbCommand cmd = new OleDbCommand(q, AccessDatabase.Connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                sumAll = double.Parse(dr[StringTable.GetText(462818)].ToString());
            }

            dr.Close();
            // The row query, ordered by the two sort levels.
            q = TotalToRemaining(quer);
            cmd = new OleDbCommand(q, AccessDatabase.Connection);
            dr = cmd.ExecuteReader();
            double all = 0.0, rowi = 0.0;
            List<ChartData> chartList = new List<ChartData>();
            bool chartLast = true, chartOne = true;
            string chartStr = "";
            int convID = 0;
            while (dr.Read())
            {
                // Rows in which these two columns hold the same text are skipped and are not
                // counted or numbered.
                if (dr[StringTable.GetText(472372)].ToString() == dr[StringTable.GetText(443880)].ToString())
                {
                    continue;
                }

                // chartStr keeps the first kept row's value in this column. chartLast stays true
                // only if every kept row has that same value. For example, values A, A, B clear
                // it. The footer totals and the pie chart both need it.
                if (chartOne)
                {
                    chartStr = dr[StringTable.GetText(472372)].ToString();
                    chartOne = false;
                }

                if (chartStr != dr[StringTable.GetText(472372)].ToString())
                {
                    chartLast = false;
                }

                var zNadehkar = double.Parse(dr[StringTable.GetText(462818)].ToString());
                var zNbstaknar = double.Parse(dr[StringTable.GetText(472394)].ToString());
                var zNmandeh = double.Parse(dr[StringTable.GetText(548478)].ToString());
                // If the percent column cannot be parsed, brp is false and column 9 shows fixed
                // text instead of a number.
                bool brp = true;
                double per = 0.0;
                try
                {
                    per = double.Parse(dr[StringTable.GetText(548500)].ToString());
                }
                catch
                {
                    brp = false;
                }
                // For rows in this category the amount columns are divided by sumAll. zNmandeh
                // becomes zNbstaknar minus the first extra column plus the second, and the percent
                // becomes zNmandeh over the first extra column times 100. For example, 500/100
                // gives 5; with extras 3 and 1 that gives 5−3+1 = 3, and the percent is 3/3×100 =
                // 100. When sumAll is 0 the three amounts become 0, but the parsed percent is
                // kept.
                if (dr[StringTable.GetText(472372)].ToString() == StringTable.GetText(69120))
                {
                    if (sumAll != 0)
                    {
                        zNadehkar = zNadehkar / sumAll;
                        zNbstaknar = zNbstaknar / sumAll;
                        zNmandeh = zNbstaknar - double.Parse(dr[StringTable.GetText(548530)].ToString()) + double.Parse(dr[StringTable.GetText(548556)].ToString());
                        if (brp)
                        {
                            per = zNmandeh / double.Parse(dr[StringTable.GetText(548530)].ToString()) * 100;
                        }
                    }
                    else
                    {
                        zNadehkar = 0.0;
                        zNbstaknar = 0.0;
                        zNmandeh = 0.0;
                    }
                }

                // A 1-based running number that counts only kept rows.
                convID++;

                // Slot i holds the value for chkList item i. The slot order here must match the
                // order of the items in the designer's list.
                var row = new string[chkList.Items.Count];
                row[0] = convID.ToString();
                if (!chkSummary.Checked)
                    row[1] = dr[StringTable.GetText(472422)].ToString();
                else
                    row[1] = StringTable.GetText(20208);
                row[2] = dr[StringTable.GetText(472444)].ToString();
                row[3] = dr[StringTable.GetText(443880)].ToString();
                row[4] = Utils.ToNumberString(double.Parse(dr[StringTable.GetText(462670)].ToString()), false);
                row[5] = Utils.ToNumberString(zNadehkar, true);
                try
                {
                    row[6] = double.Parse(dr[StringTable.GetText(466710)].ToString()).ToString(StringTable.GetText(469098));
                }
                catch { row[6] = ""; }
                row[7] = "";
                // Column 7 is filled only when column 4 differs from the placeholder entry. It
                // holds the difference of the two extra columns divided by column 4. For example,
                // (1200 − 200) / 4 = 250.
                if (row[4] != StringTable.GetText(2362))
                    row[7] = Utils.ToNumberStringList((double.Parse(dr[StringTable.GetText(548530)].ToString()) - double.Parse(dr[StringTable.GetText(548556)].ToString())) / double.Parse(dr[StringTable.GetText(462670)].ToString()), true);

                row[8] = dr[StringTable.GetText(472372)].ToString();
                if (brp)
                {
                    row[9] = per.ToString(StringTable.GetText(469098));
                }
                else
                {
                    row[9] = StringTable.GetText(445696);
                }

                row[10] = Utils.ToNumberStringList(zNmandeh, true);
                row[11] = Utils.ToNumberStringList(double.Parse(dr[StringTable.GetText(548530)].ToString()), true);
                row[12] = Utils.ToNumberStringList(double.Parse(dr[StringTable.GetText(548556)].ToString()), true);
                row[13] = Utils.ToNumberStringList(zNbstaknar, true);

                // Only checked columns are copied, in order, so each stored row has exactly
                // ChartTitle_1.Count cells.
                var chN = 0;
                var chr = new string[ChartTitle_1.Count];
                for (var i = 0; i < chkList.Items.Count; i++)
                {
                    if (!chkList.GetItemChecked(i)) continue;
                    chr[chN] = row[i];
                    chN++;
                }

                ChartData_1.Add(chr);

                // all sums zNbstaknar and rowi sums zNmandeh, both after rescaling. A pie slice is
                // added only for a positive zNbstaknar, labelled with the row's name column.
                all = all + zNbstaknar;
                rowi = rowi + zNmandeh;
                if (zNbstaknar > 0)
                {
                    ChartData chart1 = new ChartData();
                    chart1.text = dr[StringTable.GetText(443880)].ToString();
                    chart1.amount = zNbstaknar;
                    chartList.Add(chart1);
                }
            }

            dr.Close();

            // The nine sums are read only when a cboBook choice is set, no person is chosen and
            // cbFilter_sum is at 0. Otherwise they stay 0, and so do every profit figure and Fxmd.
            // The last five sums use factorFilter, a copy of querFactor with one piece replaced.
            double fpr = 0.0, tpr = 0.0, tppf = 0.0, tppc = 0.0, fpf = 0.0;
            double fpc = 0.0, xmdF = 0.0, xmdR = 0.0, xmd = 0.0, Fxmd = 0.0;
            if (cboBook.SelectedIndex != 0 && cbPerson.SelectedIndex == 0 && cbFilter_sum.SelectedIndex == 0)
            {
                var factorFilter = querFactor.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
                fpr = ReadSum(StringTable.GetText(548584) + querFactor);
                tpr = ReadSum(StringTable.GetText(548816) + querFactor);
                tppf = ReadSum(StringTable.GetText(472510) + querFactor);
                tppc = ReadSum(StringTable.GetText(549024) + querFactor);
                fpf = ReadSum(StringTable.GetText(549238) + factorFilter);
                fpc = ReadSum(StringTable.GetText(472718) + factorFilter);
                xmdF = ReadSum(StringTable.GetText(549770) + factorFilter);
                xmdR = ReadSum(StringTable.GetText(550282) + factorFilter);
                xmd = ReadSum(StringTable.GetText(550800) + factorFilter);
            }

            // The connection is closed here, once every read is done. Rendering below uses only
            // data already held in memory.
            AccessDatabase.Connection.Close();
            Fxmd = xmdF + xmdR + xmd;
            // rowi is reduced by the three extra sums before it is shown in the footer.
            rowi = rowi - Fxmd;
            // The footer is shown only when all kept rows share one group value and at least one
            // row was kept. The last four chkList items feed footer slots 1 to 4. If none of them
            // is checked, there is no footer.
            if (chartLast && chartStr != "")
            {
                bool noFooter = true;
                if (chkList.GetItemChecked(chkList.Items.Count - 4))
                {
                    footer[1] = Utils.ToNumberString(rowi, true);
                    noFooter = false;
                }
                if (chkList.GetItemChecked(chkList.Items.Count - 3))
                {
                    footer[2] = Utils.ToNumberString(tppf, true);
                    noFooter = false;
                }
                if (chkList.GetItemChecked(chkList.Items.Count - 2))
                {
                    footer[3] = Utils.ToNumberString(tppc, true);
                    noFooter = false;
                }
                if (chkList.GetItemChecked(chkList.Items.Count - 1))
                {
                    footer[4] = Utils.ToNumberString(all, true);
                    noFooter = false;
                }
                if (noFooter)
                {
                    footer = null;
                }
            }
            else footer = null;

            // For example, with fpr 1000, tpr 600, fpc 200 and fpf 100, profit is 500. With tppc
            // 50, tppf 30 and Fxmd 20, netProfit is 500. With all at 300, total is 800.
            var profit = fpr - tpr + fpc - fpf;
            var netProfit = profit + tppc - tppf - Fxmd;
            var total = netProfit + all;
            // These are the same conditions under which the sums were read, plus the flag that
            // needs columns 11 to 13 checked and no person or sum filter.
            if (chart && cboBook.SelectedIndex != 0 && cbPerson.SelectedIndex == 0 && cbFilter_sum.SelectedIndex == 0)
            {
                footerSum[5] = Utils.ToNumberString(fpr + fpc, true);
                footerSum[6] = Utils.ToNumberString(tpr + fpf, true);
                footerSum[7] = Utils.ToNumberString(profit, true);
                footerSum[8] = Utils.ToNumberString(netProfit, true);
                footerSum[9] = Utils.ToNumberString(total, true);
            }
            else footerSum = null;

            // The pie chart is drawn only for a single group with chkShowChart on. That path does
            // not pass footerSum. Otherwise the printable table is built, with footerSum, which
            // may be null.
            if (chartLast && chkShowChart.Checked)
            {
                wbc.Refresh();
                wbc.DocumentText = ReceiptBuilder.BuildTableReport(header, ChartTitle_1, ChartData_1, footer, han, chartList, ChartModel.Pie, 5);
            }
            else
            {
                wbc.Refresh();
                wbc.DocumentText = ReceiptBuilder.BuildPrintableReport(header, ChartTitle_1, ChartData_1, footer, han, null, footerSum);
            }
        }

        /// <summary>
        /// In summary mode a different query template is used. Both templates get the fixed account
        /// text, then the filter, then the ordering from GetOrderBy. An empty filter adds nothing
        /// between them.
        /// </summary>
        private string TotalToRemaining(string filter)
        {
            var q = StringTable.GetText(551344) + DefaultAccountCheckBox() + StringTable.GetText(474340) + filter + GetOrderBy();
            if (chkSummary.Checked)
                q = StringTable.GetText(553272) + DefaultAccountCheckBox() + StringTable.GetText(475990) + filter + GetOrderBy();
            return q;
        }

        /// <summary>
        /// Returns the same string-table entry every time; it depends on no form state.
        /// </summary>
        private string DefaultAccountCheckBox()
        {
            var quer = StringTable.GetText(476502);
            return quer;
        }

        /// <summary>
        /// Builds the two-column totals report for one selected cboBook value, or shows a message
        /// and stops if none is chosen. The person and sum filters are not used here, which is why
        /// ComboLevel1SelectedProjection disables them in this mode.
        /// </summary>
        private void Konkooli()
        {
            if (cboBook.SelectedIndex < 1)
            {
                MessageBoxFa.Show(StringTable.GetText(555278), StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            ChartTitle_1 = new List<string>();
            ChartData_1 = new List<string[]>();
            var header = StringTable.GetText(555342);
            bool h1 = true;
            if (cmbSize.SelectedIndex == 1)
            {
                h1 = false;
            }

            Utils.OpenConnection();
            var q1 = "";
            if (cboBook.SelectedIndex > 0)
            {
                try
                {
                    q1 = StringTable.GetText(472092) + cboBook.SelectedItem?.ToString().Replace("'", "''") + StringTable.GetText(434456);
                }
                catch
                {
                }
            }

            var q2 = "";
            if (cbBook.SelectedIndex > 0 && !chkSummary.Checked)
            {
                try
                {
                    var b = (ReportEntry) cbBook.SelectedItem;
                    q2 = StringTable.GetText(472134) + b.Id + StringTable.GetText(72864);
                }
                catch
                {
                }
            }

            var q3 = "";
            if (cbCard.SelectedIndex > 0)
            {
                try
                {
                    var b = (ReportEntry) cbCard.SelectedItem;
                    q3 = StringTable.GetText(472170) + b.Id + StringTable.GetText(72864);
                }
                catch
                {
                }
            }

            var q = "";
            var querFactor = "";
            // The fragments are joined and the final four characters trimmed the same way Final
            // does it.
            if (q1 != ""
                || q2 != ""
                || q3 != "")
            {
                q += StringTable.GetText(472300);
                querFactor = StringTable.GetText(472318);
                if (q1 != "")
                {
                    q += q1;
                    querFactor += q1.Replace(StringTable.GetText(472334), "");
                }
                if (q2 != "")
                {
                    q += q2;
                    querFactor += q2.Replace(StringTable.GetText(472334), StringTable.GetText(472350));
                }
                if (q3 != "")
                {
                    q += q3;
                    querFactor += q3.Replace(StringTable.GetText(472334), "");
                }
                q = q.Remove(q.Length - 4);
                querFactor = querFactor.Remove(querFactor.Length - 4);
            }

            // mj plays the role of sumAll in Final. vv and yy add up the same two amounts with the
            // same category rescaling, but no percent is computed.
            var vv = 0.0;
            var yy = 0.0;
            var mj = 0.0;
            var quer = StringTable.GetText(462846);
            OleDbCommand cmd = new OleDbCommand(quer, AccessDatabase.Connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                mj = double.Parse(dr[StringTable.GetText(462818)].ToString());
            }

            dr.Close();
            quer = TotalToRemaining(q);
            cmd = new OleDbCommand(quer, AccessDatabase.Connection);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                if (dr[StringTable.GetText(472372)].ToString() == dr[StringTable.GetText(443880)].ToString())
                {
                    continue;
                }

                var zNbstaknar = double.Parse(dr[StringTable.GetText(472394)].ToString());
                var zNmandeh = double.Parse(dr[StringTable.GetText(548478)].ToString());

                if (dr[StringTable.GetText(472372)].ToString() == StringTable.GetText(69120))
                {
                    if (mj != 0)
                    {
                        zNbstaknar = zNbstaknar / mj;
                        zNmandeh = zNbstaknar - double.Parse(dr[StringTable.GetText(548530)].ToString()) + double.Parse(dr[StringTable.GetText(548556)].ToString());
                    }
                    else
                    {
                        zNbstaknar = 0.0;
                        zNmandeh = 0.0;
                    }
                }

                vv = vv + zNbstaknar;
                yy = yy + zNmandeh;
            }

            dr.Close();

            // Unlike in Final, all nine sums are always read here, because the guard above makes
            // sure a cboBook choice exists.
            var factorFilter = querFactor.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
            var tppf = ReadSum(StringTable.GetText(472510) + querFactor);
            var tppc = ReadSum(StringTable.GetText(549024) + querFactor);
            var xmdF = ReadSum(StringTable.GetText(549770) + factorFilter);
            var xmdR = ReadSum(StringTable.GetText(550282) + factorFilter);
            var xmd = ReadSum(StringTable.GetText(550800) + factorFilter);
            var fpr = ReadSum(StringTable.GetText(548584) + querFactor);
            var tpr = ReadSum(StringTable.GetText(548816) + querFactor);
            var fpf = ReadSum(StringTable.GetText(549238) + factorFilter);
            var fpc = ReadSum(StringTable.GetText(472718) + factorFilter);
            AccessDatabase.Connection.Close();

            // fz, izr, zfz and ars are computed the same way as Fxmd, profit, netProfit and total
            // in Final. yy is reduced by fz just as rowi is.
            var fz = xmdF + xmdR + xmd;
            yy = yy - fz;
            var izr = fpr - tpr + fpc - fpf;
            var zfz = izr + tppc - tppf - fz;
            var ars = zfz + vv;
            // Two column titles: the second wraps the selected cboBook text between two
            // string-table entries.
            ChartTitle_1.Add(StringTable.GetText(151150));
            ChartTitle_1.Add(StringTable.GetText(27996) + cboBook.Text + StringTable.GetText(7514));
            AddSummaryRow(StringTable.GetText(547988), fpr + fpc);
            AddSummaryRow(StringTable.GetText(548050), tpr + fpf);
            AddSummaryRow(StringTable.GetText(548116), izr);
            AddSummaryRow(StringTable.GetText(555486), tppf);
            AddSummaryRow(StringTable.GetText(555510), tppc);
            AddSummaryRow(StringTable.GetText(555536), fz);
            AddSummaryRow(StringTable.GetText(555566), vv);
            AddSummaryRow(StringTable.GetText(555598), yy);
            AddSummaryRow(StringTable.GetText(555702), zfz);
            AddSummaryRow(StringTable.GetText(555816), ars);
            wbc.Refresh();
            // Rendered with no footer. The Excel export reuses these two titles and the ten rows.
            wbc.DocumentText = PrintTemplates.RenderReportWithFooter(header, ChartTitle_1, ChartData_1, null, h1, null);
        }

        /// <summary>
        /// Adds one two-cell row to ChartData_1: the label and the amount formatted with
        /// ToNumberString.
        /// </summary>
        private void AddSummaryRow(string title, double amount)
        {
            string[] row1 = new string[2];
            row1[0] = title;
            row1[1] = Utils.ToNumberString(amount, true);
            ChartData_1.Add(row1);
        }

        /// <summary>
        /// The export writes ChartTitle_1 and ChartData_1, not the HTML. So it always matches the
        /// last report that was built, and it refuses to run if nothing has been rendered yet.
        /// </summary>
        private void ExcelExportClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(wbc.DocumentText) || ChartTitle_1.Count == 0)
            {
                MessageBoxFa.Show(StringTable.GetText(441558), StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (DialogExcel.ShowDialog() == DialogResult.OK)
                Utils.ExportExcel(DialogExcel.FileName, ChartTitle_1, ChartData_1);
        }

        /// <summary>
        /// The PDF is produced from the browser's current content.
        /// </summary>
        private void PdfExportClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(wbc.DocumentText))
            {
                MessageBoxFa.Show(StringTable.GetText(441616), StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(wbc);
        }

        /// <summary>
        /// With grouping 1 (Konkooli), the person filter, the sum filter and the whole left panel
        /// (columns, sort and the show button) are disabled, because that path does not read them.
        /// Index 0 enables them again.
        /// </summary>
        private void ComboLevel1SelectedProjection(object sender, EventArgs e)
        {
            if (cmbGrouping.SelectedIndex == 0)
            {
                cbPerson.Enabled = true;
                cbFilter_sum.Enabled = true;
                splitContainer1.Panel1.Enabled = true;
            }
            else if (cmbGrouping.SelectedIndex == 1)
            {
                cbPerson.Enabled = false;
                cbFilter_sum.Enabled = false;
                splitContainer1.Panel1.Enabled = false;
            }
        }

        /// <summary>
        /// When a book is picked in cbBook, cboBook shows the DisplayText of the first BookData
        /// entry whose Name equals cbBook's text, and cboBook is locked. Going back to index 0
        /// resets cboBook and unlocks it.
        /// </summary>
        private void ComboSumBookSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBook.SelectedIndex == 0)
            {
                cboBook.SelectedIndex = 0;
                cboBook.Enabled = true;
            }
            else if (cbBook.SelectedIndex > 0)
            {
                cboBook.Text = BookData.Find(f => f.Name == cbBook.Text).DisplayText;
                cboBook.Enabled = false;
            }
        }

        /// <summary>
        /// Collapses or restores the left panel and swaps the button icon to match.
        /// </summary>
        private void OpenExplorerClick(object sender, EventArgs e)
        {
            if (splitContainer1.Panel1Collapsed)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
                subpane.Image = Properties.Resources.HidePanel;
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
                subpane.Image = Properties.Resources.ShowPanel;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form first. Ctrl+R
        /// always runs Final, whatever cmbGrouping holds.
        /// </summary>
        private void ProfitFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                Final();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                wbc.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                wbc.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                ExcelExportClick(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                PdfExportClick(sender, e);
            }
        }

        /// <summary>
        /// Shows or hides the filter toolstrip and flips the arrow icon.
        /// </summary>
        private void ToolbarHideClick(object sender, EventArgs e)
        {
            if (toolstrip.Visible)
            {
                toolstrip.Visible = false;
                tbhide.Image = Properties.Resources.ArrowDown;
            }
            else
            {
                toolstrip.Visible = true;
                tbhide.Image = Properties.Resources.ArrowUp;
            }
        }

        /// <summary>
        /// Only the column checks change; the sort combos keep their items.
        /// </summary>
        private void CheckAllClick(object sender, EventArgs e)
        {
            for (var i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, true);
            }
        }

        private void UncheckAllClick(object sender, EventArgs e)
        {
            for (var i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Starts from all columns checked, then unchecks every saved hidden column. Unlike
        /// SetCustomSort, this does not check UseCustomShow, and it leaves the sort untouched.
        /// </summary>
        private void DefaultClick(object sender, EventArgs e)
        {
            List<CustomShow> cshow = CustomShow.GetList(Text);
            for (var i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, true);
            }

            foreach (var c in cshow)
            {
                int l = chkList.Items.IndexOf(c.ColumnNameFa);
                if (l >= 0)
                {
                    chkList.SetItemChecked(l, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort under the form's Text. A new record is inserted when none exists;
        /// otherwise the existing ID is kept and the record is updated. UseCustomShow is always
        /// saved as true, so the next load applies the hidden-column list written just below.
        /// </summary>
        private void ApplyClick(object sender, EventArgs e)
        {
            CustomSort OldCs = CustomSort.Get(Text);
            CustomSort newSort = new CustomSort(0, Text);
            newSort.Level1Name = cboLevel1.Text;
            newSort.Level1Asc = Level1Ascending;
            newSort.Level2Name = cboLevel2.Text;
            newSort.Level2Asc = Level2Ascending;
            newSort.UseCustomShow = true;
            if (OldCs == null)
            {
                newSort.ID = CustomSort.Insert(newSort);
            }
            else
            {
                newSort.ID = OldCs.ID;
                CustomSort.Update(newSort);
            }

            // Only unchecked items are saved, each stored by its caption. That is how
            // SetCustomSort and DefaultClick find them again.
            List<CustomShow> show = new List<CustomShow>();
            for (var i = 0; i < chkList.Items.Count; i++)
            {
                if (chkList.GetItemChecked(i))
                {
                    continue;
                }

                CustomShow th = new CustomShow()
                {
                    FormName = Text,
                    ColumnNameFa = (string) chkList.Items[i]
                };
                show.Add(th);
            }

            CustomShow.InsertGroup(Text, show);
            MessageBoxFa.Show(StringTable.GetText(441672), StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Each click flips the direction. The property setter updates the arrow and tooltip, and
        /// the new order applies on the next report.
        /// </summary>
        private void Checkbox2CheckedChanged(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        private void Checkbox4CheckedChanged(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip, before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One database entry shown in a combo. ToString returns Name, which is the text the combo
        /// displays and the text ComboSumBookSelectedIndexChanged matches on. Id is appended to the
        /// filter fragments. DisplayText is filled only for books.
        /// </summary>
        private struct ReportEntry
        {
            public int Id;
            public string Name;
            public string DisplayText;

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
