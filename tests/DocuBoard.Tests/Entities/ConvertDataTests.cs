using System.Linq;
using Bradefen.Data.WebServices.Monitoring;
using Newtonsoft.Json.Linq;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Xunit;

namespace DocuBoard.Tests.Entities
{
    /// <summary>
    /// Job 14 (inventoried Hyper-V hosts): the VM server service turns the web service's answer into
    /// host entities through ConvertData.
    /// </summary>
    public class ConvertDataTests
    {
        [Fact]
        public void HostsFromTheServiceAnswerKeepTheirValues()
        {
            var answer = JArray.Parse("[{\"I3D\":4,\"HostName\":\"hv01\"},{\"I3D\":9,\"HostName\":\"hv02\"}]");

            var hosts = ConvertData.ObjectArrayToObjectList<AssetManagementVMHostDTO>(answer);

            Assert.Equal(new[] { "hv01", "hv02" }, hosts.Select(x => x.HostName));
            Assert.Equal(9, hosts[1].I3D);
        }

        [Fact]
        public void NoAnswerGivesNoHosts()
        {
            Assert.Empty(ConvertData.ObjectArrayToObjectList<AssetManagementVMHostDTO>(null));
        }
    }
}
