using System.Windows.Forms;
using PersianDateWords;
using ValdaLor.Code;
using Xunit;

namespace DalroTor.Tests
{
    public class RulesTests
    {
        [Fact]
        public void ListViewItemComparerSortsNumbersWithTrailingMinusAndFlipsDirection()
        {
            var a = new ListViewItem(new[] { "x", "150-" });
            var b = new ListViewItem(new[] { "y", "20" });
            var comparer = new ListViewItemComparer(1);
            Assert.True(comparer.Compare(a, b) < 0);
            comparer.UpdateComparer(1);
            Assert.True(comparer.Compare(a, b) > 0);
        }
    }
}
