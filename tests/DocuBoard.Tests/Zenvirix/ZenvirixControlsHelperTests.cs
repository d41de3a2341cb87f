using System;
using System.Linq;
using Xunit;
using Zenvirix.Controls.Helper;

namespace DocuBoard.Tests.Zenvirix
{
    /// <summary>
    /// The Zenvirix.Controls.Helper rules behind IP ranges.
    /// </summary>
    public class ZenvirixControlsHelperTests
    {
        [Fact]
        public void IPv4AddressRange_RunsFromStartUpToButExcludingTheEnd()
        {
            var range = new IPv4Address("10.0.0.254").GetRangeTo(new IPv4Address("10.0.1.1")).Select(x => x.ToString()).ToList();

            Assert.Equal(new[] { "10.0.0.254", "10.0.0.255", "10.0.1.0" }, range);
            Assert.Throws<ArgumentException>(() => new IPv4Address("10.0.0.2").GetRangeTo(new IPv4Address("10.0.0.1")).ToList());
        }
    }
}
