using System;
using System.Collections.Generic;
using System.Threading;
using TaldaLia.Bradefen.Core.Events;
using Xunit;

namespace DocuBoard.Tests.Events
{
    public class EventAggregatorTests
    {
        [Fact]
        public void Publish_ReachesSubscribersOfTheTypeUntilTheTokenIsDisposed()
        {
            using (var aggregator = new EventAggregator())
            {
                var received = new List<string>();
                var token = aggregator.Subscribe<string>(received.Add);

                aggregator.Publish("first");
                aggregator.Publish(42);
                token.Dispose();
                aggregator.Publish("second");

                Assert.Equal(new[] { "first" }, received);
            }
        }

        [Fact]
        public void PublishFireAndForget_DeliversLaterMessagesAfterAHandlerThrew()
        {
            using (var aggregator = new EventAggregator())
            {
                var received = new List<string>();
                var empty = new List<int>();
                aggregator.Subscribe<string>(received.Add);
                // RemoveAt on an empty list throws.
                aggregator.Subscribe<int>(empty.RemoveAt);

                aggregator.PublishFireAndForget(0);
                aggregator.PublishFireAndForget("after");

                Assert.True(SpinWait.SpinUntil(() => received.Count > 0, TimeSpan.FromSeconds(5)));
                Assert.Equal(new[] { "after" }, received);
                GC.KeepAlive(empty);
            }
        }
    }
}
