/*
 * Tests two pieces of the search on their own: the content filter, which counts matches and
 * collects the lines around them, and the comparer that sorts list rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using H3.GUI;
using IXNOVIA.Search.Filter;
using IXNOVIA.Search.Filter.Result;
using Xunit;

namespace IXNOVIA.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ContentFilterCountsEachOccurrenceAndKeepsTheLinesAroundEachFoundLine()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "needle, needle\nNeedle\nmiddle\nlast needle");

            var filter = new FileContainsStringFilter("needle", false);
            Assert.True(filter.FilePassesFilter(new FileInfo(path)));
            var result = (FileContainsStringResult)filter.GetFilterResult();
            Assert.Equal(4, result.TimesFoundInWholeFile);
            Assert.Equal(new[] { "needle, needle|Needle", "needle, needle|Needle|middle", "middle|last needle" }, result.Select(lines => string.Join("|", lines)));

            Assert.False(new FileContainsStringFilter("absent", false).FilePassesFilter(new FileInfo(path)));
            File.Delete(path);
        }

        [Fact]
        public void ComparerOrdersDatesAsDatesAndOtherTextAsText()
        {
            var comparer = new ListViewItemComparer(0, SortOrder.Ascending);

            // The dates compare by value across the year boundary.
            Assert.True(comparer.Compare(new ListViewItem(new DateTime(2025, 12, 1).ToString()), new ListViewItem(new DateTime(2026, 1, 1).ToString())) < 0);
            // Sizes are compared as text here, and '1' sorts before '9'.
            Assert.True(comparer.Compare(new ListViewItem("10 B"), new ListViewItem("9 B")) < 0);
        }
    }
}
