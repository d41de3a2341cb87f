using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Xunit;

namespace DocuBoard.Tests.Interfaces {
	public class CoreExtensionsTests {
		class Node {
			public string Name { get; set; }
			public int? Count { get; set; }
			public List<Node> Children { get; set; } = new List<Node>();
		}

		enum Rating {
			[Description("gut")]
			Good,
			Bad
		}

		[Fact]
		public void SelfOrNext_counts_the_nth_weekday_from_the_start_date() {
			// 2026-12-01 is a Tuesday.
			var first = DateTimeExtensions.FirstDayOfMonth(new DateTime(2026, 12, 17));
			Assert.Equal(new DateTime(2026, 12, 1), first);
			Assert.Equal(new DateTime(2026, 12, 1), DateTimeExtensions.SelfOrNext(first, DayOfWeek.Tuesday, 1));
			Assert.Equal(new DateTime(2026, 12, 16), DateTimeExtensions.SelfOrNext(first, DayOfWeek.Wednesday, 3));
		}

		[Fact]
		public void LastDayOfWeekInMonth_and_previous_weekday_stay_on_the_right_side() {
			Assert.Equal(new DateTime(2026, 12, 31), DateTimeExtensions.LastDayOfWeekInMonth(new DateTime(2026, 12, 5), DayOfWeek.Thursday));
			Assert.Equal(new DateTime(2026, 11, 30), new DateTime(2026, 12, 1).GetPreviousDayOfWeek(DayOfWeek.Monday));
			Assert.Equal(new DateTime(2026, 11, 30), new DateTime(2026, 12, 7).GetPreviousDayOfWeek(DayOfWeek.Monday));
		}

		[Fact]
		public void Flatten_walks_the_tree_depth_first_and_takes_null_children() {
			var tree = new List<Node> {
				new Node { Name = "a", Children = new List<Node> { new Node { Name = "a1", Children = null } } },
				new Node { Name = "b" }
			};
			Assert.Equal(new[] { "a", "a1", "b" }, tree.Flatten(n => n.Children).Select(n => n.Name));
		}

		[Fact]
		public void OrderByMiddleHighest_puts_the_highest_key_in_the_middle() {
			var ordered = new[] { 1, 5, 3, 4, 2 }.OrderByMiddleHighest(x => x);
			Assert.Equal(new[] { 2, 4, 5, 3, 1 }, ordered);
			var list = new List<int> { 1, 2, 3 };
			Assert.Equal(new[] { 1, 2 }, list.Half());
			Assert.Equal(new[] { 3 }, list.SecondHalf());
		}

		[Fact]
		public void Subnet_helpers_use_the_mask() {
			var mask = IPAddress.Parse("255.255.255.0");
			var broadcast = IPAddress.Parse("192.168.10.7").GetBroadcastAddress(mask);
			Assert.Equal(IPAddress.Parse("192.168.10.255"), broadcast);
			Assert.True(IPAddress.Parse("192.168.10.200").IsInSameSubnet(broadcast, mask));
			Assert.False(IPAddress.Parse("192.168.11.1").IsInSameSubnet(broadcast, mask));
		}

		[Fact]
		public void Text_helpers_clean_file_names_cut_and_read_descriptions() {
			Assert.Equal("ab.txt", "a<b>?.txt".TrimInvalidPathCharacters());
			Assert.Equal("Mey", "Meyer".Truncate(3));
			Assert.True(@"{\rtf1\ansi x}".IsRtf());
			Assert.False("plain".IsRtf());
			Assert.Equal("gut", Rating.Good.GetDescription());
			Assert.Equal("Bad", Rating.Bad.GetDescription());
		}

		[Fact]
		public void BradefenObservableCollection_AddRange_raises_one_reset() {
			var collection = new BradefenObservableCollection<int>(new[] { 1 });
			var actions = new List<NotifyCollectionChangedAction>();
			collection.CollectionChanged += (s, e) => actions.Add(e.Action);
			collection.AddRange(new[] { 2, 3 });
			collection.AddRange(new int[0]);
			Assert.Equal(new[] { 1, 2, 3 }, collection);
			Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(actions));
		}
	
		class Item : INotifyPropertyChanged {
			public event PropertyChangedEventHandler PropertyChanged;

			public void Touch() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
		}

		[Fact]
		public void BradefenObservableCollection_moves_the_selection_and_reports_item_changes() {
			var collection = new BradefenObservableCollection<string>(new[] { "a", "b", "c" });
			Assert.Equal("c", collection.RemoveAndGetNextSelectedItem("b"));
			Assert.Equal("a", collection.RemoveAndGetNextSelectedItem("c"));
			Assert.Null(collection.RemoveAndGetNextSelectedItem("a"));

			var item = new Item();
			var items = new BradefenObservableCollection<Item>();
			var changed = new List<string>();
			items.ItemAdded += (s, e) => changed.Add("added");
			items.ItemPropertyChanged += (s, e) => changed.Add(e.PropertyName);
			items.ItemRemoved += (s, e) => changed.Add("removed");
			items.Add(item);
			item.Touch();
			items.ReplaceAllWith(new Item[0]);
			item.Touch();
			Assert.Equal(new List<string> { "added", "Name", "removed" }, changed);
		}
	}
}
