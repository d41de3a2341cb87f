using System.Collections.Generic;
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
    }
}
