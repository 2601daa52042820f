/*
 * Tests for the ValdaLor controls. EasyDateTime's static Format and TryParse are checked, and so
 * is the way its inner TextBox and Value keep each other in step. The tests also cover how
 * StringMatcher builds a pattern and splits a matched item, how EasyListCheckedBox's search keeps
 * check marks, EasyMultiColumnComboBox's drop-down width (reached by reflection), and EasyWizard's
 * cancellable page switch. Each control is made inside a using block so it is disposed when its
 * test ends.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Controls;
using Xunit;

namespace DalroTor.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void EasyDateTimeFormatsAndParsesPersianDatesAndTheEmptyValue()
        {
            // Persian 1403/01/01 is 20 March 2024 and the first six months have 31 days, so Mordad
            // 1 is 22 July and 30 July is 1403/05/09.
            Assert.Equal("1403/05/09", EasyDateTime.Format(new DateTime(2024, 7, 30), true));
            // With the Persian flag off, the same date comes out Gregorian with zero-padded month
            // and day.
            Assert.Equal("2024/07/30", EasyDateTime.Format(new DateTime(2024, 7, 30), false));
            // A null date formats to an empty string.
            Assert.Equal("", EasyDateTime.Format(null, true));

            DateTime? date;
            // Persian digits are accepted and read like ASCII digits.
            Assert.True(EasyDateTime.TryParse("۱۴۰۳/۰۵/۰۹", true, out date));
            Assert.Equal(new DateTime(2024, 7, 30), date);
            // Text that is only whitespace parses successfully, to the empty (null) value rather
            // than a failure.
            Assert.True(EasyDateTime.TryParse("  ", true, out date));
            Assert.Null(date);
            // 1403 is a Persian leap year, 1402 is not: Esfand 30 exists only in the first.
            Assert.True(EasyDateTime.TryParse("1403/12/30", true, out date));
            Assert.False(EasyDateTime.TryParse("1402/12/30", true, out date));
            // Month 13 is rejected.
            Assert.False(EasyDateTime.TryParse("1403/13/01", true, out date));
        }

        [Fact]
        public void EasyDateTimeKeepsItsDateWhileTheTextIsNoDateAndEmptiesOnEmptyText()
        {
            // Value is set by the initializer before the body runs, so the text box already shows
            // it, in Persian form by default.
            using (var field = new EasyDateTime { Value = new DateTime(2024, 7, 30) })
            {
                // Single fails unless the control holds exactly one TextBox child.
                TextBox box = field.Controls.OfType<TextBox>().Single();
                Assert.Equal("1403/05/09", box.Text);
                // Each text change updates Value; a one-digit day still parses, and Mordad 1 gives
                // 22 July.
                box.Text = "1403/05/1";
                Assert.Equal(new DateTime(2024, 7, 22), field.Value);
                // The unfinished text does not parse, so Value keeps the last good date instead of
                // turning null.
                box.Text = "1403/05/";
                Assert.Equal(new DateTime(2024, 7, 22), field.Value);
                box.Text = "";
                Assert.Null(field.Value);
                // After the flag is cleared, the next Value written to the box is in Gregorian
                // form.
                field.UsePersianFormat = false;
                field.Value = new DateTime(2024, 7, 30);
                Assert.Equal("2024/07/30", box.Text);
            }
        }

        [Fact]
        public void CompletionRegexMatchesCutItemsIntoSegmentsAndHalfTypedRegexesReadAsText()
        {
            // "bit" finds "Bit", so matching ignores case; "c" hits both the c of "Bitcoin" and
            // the C of "Cash".
            StringMatch match = StringMatcher.Match("Bitcoin Cash", StringMatcher.CreateRegex("^bit|c", StringMatchingMethod.UseRegexs));
            // The first segment is a matched one.
            Assert.True(match.StartsOnMatch);
            // Matches that touch ("Bit" and "c") make one matched segment, so the segments keep
            // alternating between matched and unmatched text.
            Assert.Equal(new[] { "Bitc", "oin ", "C", "ash" }, match.Segments);
            // An item with no match gives null rather than a match with no segments.
            Assert.Null(StringMatcher.Match("Ethereum", StringMatcher.CreateRegex("^bit", StringMatchingMethod.UseRegexs)));

            // "a(" is no regular expression yet: it is looked for as it stands.
            Assert.NotNull(StringMatcher.Match("Sa(ke", StringMatcher.CreateRegex("a(", StringMatchingMethod.UseRegexs)));
            // Without wildcards the dot is taken literally, so "b.t" is not found in "Bitcoin".
            Assert.Null(StringMatcher.Match("Bitcoin", StringMatcher.CreateRegex("b.t", StringMatchingMethod.NoWildcards)));
            // With wildcards, "b?t*n" covers "Bitcoin" from its B to its final n.
            Assert.NotNull(StringMatcher.Match("Bitcoin", StringMatcher.CreateRegex("b?t*n", StringMatchingMethod.UseWildcards)));
            // An empty pattern gives no regex at all.
            Assert.Null(StringMatcher.CreateRegex("", StringMatchingMethod.UseRegexs));
        }

        [Fact]
        public void EasyListCheckedBoxKeepsCheckMarksOfItemsTheSearchHides()
        {
            using (var box = new EasyListCheckedBox())
            {
                box.SetData(new[] { "علی", "رضا", "مریم", "رضوان" });
                // The search keeps only the two items that contain the typed text.
                box.TxtSearch.Text = "رض";
                Assert.Equal(2, box.CheckedList.Items.Count);
                // Index 1 of the filtered list is the fourth item of the full list.
                box.CheckedList.SetItemChecked(1, true);
                box.TxtSearch.Text = "";
                Assert.Equal(4, box.CheckedList.Items.Count);
                // Once the search is cleared, the check made while filtering sits on index 3 of
                // the full list.
                Assert.Equal(CheckState.Checked, box.CheckedList.GetItemCheckState(3));
                Assert.Single(box.CheckedList.CheckedItems);
                // Loading new data drops every earlier check mark.
                box.SetData(new[] { "علی" });
                Assert.Empty(box.CheckedList.CheckedItems);
            }
        }

        [Fact]
        public void EasyMultiColumnComboBoxWithoutColumnWidthsDropsDownAtTheDefaultWidth()
        {
            using (var form = new Form())
            using (var table = new DataTable())
            {
                table.Columns.Add("Code");
                table.Columns.Add("Name");
                table.Rows.Add("1", "دلار");
                // SourceDataString names the columns to show; no column widths are set.
                var box = new EasyMultiColumnComboBox { SourceDataString = new[] { "Code", "Name" } };
                form.Controls.Add(box);
                // The form is shown before DataSource is assigned, so the combo has a handle when
                // the data arrives.
                form.Show();
                box.DataSource = table;
                // CallDropDown is non-public, so reflection calls it, with no arguments.
                typeof(EasyMultiColumnComboBox).GetMethod("CallDropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, null);
                // The drop-down is read from the private _myDropDown field after it opens.
                var dropDown = (ToolStripDropDown)typeof(EasyMultiColumnComboBox).GetField("_myDropDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                // The default of 200 pixels plus 20 for the scroll bar.
                Assert.Equal(220, dropDown.Width);
            }
        }

        [Fact]
        public void EasyWizardSwitchCanBeCancelledAndReportsBothPages()
        {
            using (var wizard = new EasyWizard())
            {
                // Each page is added both as a child control and to Pages, the list SwitchPage
                // indexes into.
                var pages = new[] { new EasyWizardPage(), new EasyWizardPage(), new EasyWizardPage() };
                wizard.Controls.AddRange(pages);
                wizard.Pages.AddRange(pages);
                string seen = "";
                // Every switch whose target is page 2 is cancelled.
                wizard.BeforeSwitchPages += (s, e) => e.Cancel = e.NewIndex == 2;
                // Each completed switch appends "old>new " to seen.
                wizard.AfterSwitchPages += (s, e) => seen += e.OldIndex + ">" + e.NewIndex + " ";
                // The starting switch, made with false, adds nothing to seen.
                wizard.SwitchPage(0, false);
                wizard.SwitchPage(1, true);
                wizard.SwitchPage(2, true);
                // Only the 0 to 1 switch is recorded, so the cancelled switch to 2 raised no
                // AfterSwitchPages.
                Assert.Equal("0>1 ", seen);
                // After the cancel, page 1 stays the only visible page.
                Assert.True(pages[1].Visible);
                Assert.False(pages[0].Visible || pages[2].Visible);
            }
        }
    }
}
