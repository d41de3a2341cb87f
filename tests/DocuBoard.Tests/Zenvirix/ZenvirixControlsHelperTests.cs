using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Xunit;
using Zenvirix.Controls.Extensions;
using Zenvirix.Controls.Helper;
using Zenvirix.Controls.Resources;

namespace DocuBoard.Tests.Zenvirix
{
    /// <summary>
    /// The Zenvirix.Controls.Helper rules behind Wake-on-LAN, elapsed times and IP ranges.
    /// </summary>
    public class ZenvirixControlsHelperTests
    {
        [Fact]
        public void ToReadableString_NamesTheNonZeroPartsFromTheResources()
        {
            CultureResources.ChangeCulture(CultureInfo.InvariantCulture);

            Assert.Equal("2 Tage, 1 Stunde, 5 Sekunden", new TimeSpan(2, 1, 0, 5).ToReadableString());
            Assert.Equal("-3 Minuten", TimeSpan.FromMinutes(-3).ToReadableString());
            Assert.Equal("0 Sekunden", TimeSpan.FromMilliseconds(400).ToReadableString());
        }

        [Fact]
        public void IPv4AddressRange_RunsFromStartUpToButExcludingTheEnd()
        {
            var range = new IPv4Address("10.0.0.254").GetRangeTo(new IPv4Address("10.0.1.1")).Select(x => x.ToString()).ToList();

            Assert.Equal(new[] { "10.0.0.254", "10.0.0.255", "10.0.1.0" }, range);
            Assert.Throws<ArgumentException>(() => new IPv4Address("10.0.0.2").GetRangeTo(new IPv4Address("10.0.0.1")).ToList());
        }
    }
}
