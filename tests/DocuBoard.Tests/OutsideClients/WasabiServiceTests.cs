using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CometBackupApi.Services.Wasabi;
using Minio.Exceptions;
using WasabiServer;
using Xunit;

namespace DocuBoard.Tests.OutsideClients
{
    /// <summary>
    /// The Comet backup, storage side: the backup module creates a customer's bucket and lists the
    /// buckets through WasabiService, pointed at the S3 stand-in by the alternative URL setting.
    /// </summary>
    public class WasabiServiceTests : IDisposable
    {
        private readonly S3StandIn _server;

        public WasabiServiceTests()
        {
            _server = new S3StandIn(FreePort.Next(), new Dictionary<string, string> { ["ACCESS4711"] = "secret-4711" });
            _server.Start();
        }

        public void Dispose() => _server.Dispose();

        private WasabiService Connect(string secretKey)
        {
            var wasabiService = new WasabiService();
            wasabiService.SetAlternativeWasabiUrl("http://127.0.0.1:" + _server.Port);
            Assert.True(wasabiService.CreateConnection("ACCESS4711", secretKey).IsSuccess);
            return wasabiService;
        }

        [Fact]
        public async Task CreatesACustomerBucketAndListsIt()
        {
            var wasabiService = Connect("secret-4711");

            var created = await wasabiService.CreateBucket(12, 345);
            Assert.True(created.IsSuccess, created.Message);
            Assert.StartsWith("12-345-", created.Data);

            var buckets = await wasabiService.ListBuckets();
            Assert.True(buckets.IsSuccess, buckets.Message);
            Assert.Equal(new[] { created.Data }, buckets.Data.Select(bucket => bucket.Name));

            var missing = await wasabiService.ListObjectsAsync("12-345-missing");
            Assert.IsType<BucketNotFoundException>(missing.Exception);
            Assert.Contains("12-345-missing", missing.Message);
        }

        [Fact]
        public async Task AWrongSecretKeyIsRefused()
        {
            var wasabiService = Connect("wrong-secret");

            var buckets = await wasabiService.ListBuckets();

            Assert.True(buckets.IsError);
        }
    }
}
