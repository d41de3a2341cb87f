using System;
using System.Threading;
using Bradefen.Core;
using Bradefen.Core.IO;
using Bradefen.Core.Utils;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Xunit;

namespace DocuBoard.Tests.Interfaces {
	public class CoreUtilsTests {
		enum Kind {
			First = 1
		}

		[Fact]
		public void LRUCache_reuses_values_and_drops_the_least_recently_used() {
			int calls = 0;
			var cache = new LRUCache<string, int>(2);
			Func<string, int> factory = k => { calls++; return k.Length; };
			cache.GetOrAdd("a", factory);
			cache.GetOrAdd("bb", factory);
			cache.GetOrAdd("a", factory);
			cache.GetOrAdd("ccc", factory);
			Assert.Equal(3, calls);
			Assert.Equal(1, cache.GetOrAdd("a", factory));
			Assert.Equal(3, calls);
			Assert.Equal(2, cache.GetOrAdd("bb", factory));
			Assert.Equal(4, calls);
		}

		[Fact]
		public void Guard_throws_on_the_broken_rule_only() {
			Guard.Not(false, "fine");
			Assert.Throws<ArgumentException>(() => Guard.Not(true, "broken"));
			Assert.Throws<ArgumentNullException>(() => Guard.NotNull(null, "value"));
			Assert.Throws<ArgumentException>(() => Guard.NotNullOrWhiteSpace(" ", "text"));
			Guard.NotInvalidEnum(Kind.First, "kind");
			Assert.Throws<ArgumentOutOfRangeException>(() => Guard.NotInvalidEnum((Kind)0, "kind"));
			Guard.NotNegative(0, "i3D");
			Assert.Throws<ArgumentOutOfRangeException>(() => Guard.NotNegativeOrZero(0, "i3D"));
		}

		[Fact]
		public void DelayedAction_runs_once_after_the_last_delay() {
			int runs = 0;
			var action = new DelayedAction(() => Interlocked.Increment(ref runs));
			SynchronizationContext.SetSynchronizationContext(null);
			action.Delay(TimeSpan.FromMilliseconds(100));
			action.Delay(TimeSpan.FromMilliseconds(100));
			action.Delay(TimeSpan.FromMilliseconds(100));
			var waited = System.Diagnostics.Stopwatch.StartNew();
			while (Volatile.Read(ref runs) == 0 && waited.Elapsed < TimeSpan.FromSeconds(10))
				Thread.Sleep(20);
			Thread.Sleep(300);
			Assert.Equal(1, runs);
		}

		[Fact]
		public void TempFileStream_returns_its_whole_content_and_keeps_the_position() {
			using (var stream = new TempFileStream()) {
				stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
				Assert.Equal(new byte[] { 1, 2, 3 }, stream.ToArray());
				Assert.Equal(3, stream.Position);
			}
		}
	}
}
