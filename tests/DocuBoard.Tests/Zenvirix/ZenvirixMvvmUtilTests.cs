using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Xunit;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.Tests.Zenvirix
{
    /// <summary>
    /// The Zenvirix.MVVM.Util rules that dialogs, trees, filters and documentation tables rest on.
    /// </summary>
    public class ZenvirixMvvmUtilTests
    {
        [Fact]
        public void WithSize_SetsWindowSizeAndMinimumOnlyWhenGiven()
        {
            var dialog = WindowSettings.WithSize(450, 90, 300, 90).MaxSize(450, 135);
            Assert.Equal(450d, dialog["Width"]);
            Assert.Equal(90d, dialog["Height"]);
            Assert.Equal(300d, dialog["MinWidth"]);
            Assert.Equal(135d, dialog["MaxHeight"]);

            var window = WindowSettings.WithSize(width: 600, height: 450);
            Assert.False(window.ContainsKey("MinWidth"));
            Assert.IsAssignableFrom<IDictionary<string, object>>(window);
        }

        [Fact]
        public void AddSorted_InsertsBehindEqualKeysAndSortsFirstWhenAsked()
        {
            var names = new List<string> { "Anna", "Carl" };
            names.AddSorted("Bert", x => x);
            names.AddSorted("Carl", x => x, sort: false);
            Assert.Equal(new[] { "Anna", "Bert", "Carl", "Carl" }, names);

            var unsorted = new List<int> { 5, 1, 3 };
            unsorted.AddSorted(2, x => x);
            Assert.Equal(new[] { 1, 2, 3, 5 }, unsorted);
        }

        [Fact]
        public void ObjectToList_And_Batch_BuildFiltersAndRequestChunks()
        {
            Assert.Equal(new List<int> { 7 }, 7.ObjectToList());

            var batches = Enumerable.Range(1, 5).Batch(2).ToList();
            Assert.Equal(3, batches.Count);
            Assert.Equal(new[] { 5 }, batches[2]);
            Assert.Throws<ArgumentOutOfRangeException>(() => new[] { 1 }.Batch(0).ToList());
        }

        [Fact]
        public void GetAllRecursive_ReturnsItemsAndAllDescendantsDepthFirst()
        {
            var tree = new Dictionary<string, string[]>
            {
                ["root"] = new[] { "a", "b" },
                ["a"] = new[] { "a1" }
            };

            var all = new[] { "root" }.GetAllRecursive(x => tree.TryGetValue(x, out var children) ? children : null).ToList();

            Assert.Equal(new[] { "root", "a", "a1", "b" }, all);
        }

        [Fact]
        public void ToDataTable_MakesOneColumnPerNameAndLeavesMissingValuesEmpty()
        {
            dynamic first = new ExpandoObject();
            first.Name = "PC-01";
            first.Ram = 8;
            var second = new { Name = "PC-02", Ram = "16 GB", Domain = "corp" };

            var table = new List<object> { first, second }.ToDataTable("[Computer]");

            Assert.Equal("[Computer]", table.TableName);
            Assert.Equal(new[] { "Name", "Ram", "Domain" }, table.Columns.Cast<System.Data.DataColumn>().Select(x => x.ColumnName));
            Assert.Equal(typeof(object), table.Columns["Ram"].DataType);
            Assert.Equal(DBNull.Value, table.Rows[0]["Domain"]);
            Assert.Equal("16 GB", table.Rows[1]["Ram"]);
        }

        [Fact]
        public void EnsureMinValue_RaisesDatesBelowTheDatabaseMinimum()
        {
            Assert.Equal(new DateTime(1753, 1, 1), default(DateTime).EnsureMinValue());
            Assert.Equal(new DateTime(2020, 5, 1), new DateTime(2020, 5, 1).EnsureMinValue());
        }
    }
}
