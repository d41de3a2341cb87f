using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Minio;
using Minio.DataModel;
using Minio.DataModel.Args;
using Minio.Exceptions;

namespace CometBackupApi.Services.Wasabi
{
    /// <summary>
    /// Works on Wasabi S3 storage through the Minio client. The endpoint is Wasabi's own host
    /// unless SetAlternativeWasabiUrl gave another one; an address given with http:// is used
    /// without TLS.
    /// </summary>
    public class WasabiService : IWasabiService
    {
        private const string WasabiEndpoint = "s3.wasabisys.com";

        private string _endpoint = WasabiEndpoint;
        private IMinioClient _client;

        public void SetAlternativeWasabiUrl(string alternativeEndpoint)
        {
            _endpoint = string.IsNullOrWhiteSpace(alternativeEndpoint) ? WasabiEndpoint : alternativeEndpoint.Trim();
        }

        public Result CreateConnection(string accessKey, string secretKey)
        {
            if (string.IsNullOrWhiteSpace(accessKey) || string.IsNullOrWhiteSpace(secretKey))
                return Result.AsError("Access key and secret key are required.");

            try
            {
                var useTls = !_endpoint.StartsWith("http://", StringComparison.OrdinalIgnoreCase);
                var address = new Uri(_endpoint.Contains("://") ? _endpoint : "https://" + _endpoint);
                var client = new MinioClient()
                    .WithEndpoint(address.Host, address.Port)
                    .WithCredentials(accessKey, secretKey)
                    .WithSSL(useTls);
                _client = client.Build();
                return Result.AsSuccess();
            }
            catch (Exception e) when (e is UriFormatException || e is MinioException || e is ArgumentException)
            {
                _client = null;
                return Result.FromException(e);
            }
        }

        /// <summary>
        /// The bucket name starts with the MSP's id and holds the customer's id, followed by a part
        /// that makes it new, e.g. "12-345-0f8fad5bd9cb469fa16570867728950e".
        /// </summary>
        public Task<Result<string>> CreateBucket(int mspId, int customerIdOfMsp)
        {
            var bucketName = $"{mspId}-{customerIdOfMsp}-{Guid.NewGuid():N}";
            return Run(async client =>
            {
                await client.MakeBucketAsync(new MakeBucketArgs().WithBucket(bucketName));
                return bucketName;
            });
        }

        public Task<Result<List<Bucket>>> ListBuckets()
        {
            return Run(async client => (await client.ListBucketsAsync()).Buckets.ToList());
        }

        /// <summary>
        /// The bucket's root: a directory item whose size is the sum of all objects in the bucket and
        /// whose LastModified is that of the newest object.
        /// </summary>
        public Task<Result<Item>> ListObjectsAsync(string bucketName)
        {
            return Run(async client =>
            {
                var root = new Item { Key = string.Empty, IsDir = true, Size = 0 };
                DateTime? newest = null;
                await foreach (var item in client.ListObjectsEnumAsync(new ListObjectsArgs().WithBucket(bucketName).WithRecursive(true)))
                {
                    root.Size += item.Size;
                    if (item.LastModifiedDateTime is DateTime modified && (newest == null || modified > newest))
                    {
                        newest = modified;
                        root.LastModified = item.LastModified;
                    }
                }
                return root;
            });
        }

        public Task<Result<ObjectStat>> GetObjectsAsync(string bucketName, string objectName)
        {
            return Run(client => client.StatObjectAsync(new StatObjectArgs().WithBucket(bucketName).WithObject(objectName)));
        }

        public Task<Result<ObjectStat>> ListStatsAsync(Item item, string bucket)
        {
            if (item == null || string.IsNullOrEmpty(item.Key) || item.IsDir)
                return Task.FromResult(Result<ObjectStat>.AsError("Only an object, not a directory, has metadata of its own."));
            return GetObjectsAsync(bucket, item.Key);
        }

        private async Task<Result<T>> Run<T>(Func<IMinioClient, Task<T>> action)
        {
            if (_client == null)
                return Result<T>.AsError("No connection to Wasabi; call CreateConnection first.");
            try
            {
                return Result<T>.AsSuccess(await action(_client));
            }
            catch (Exception e)
            {
                // Minio reports refused credentials, missing buckets and transport faults with
                // exceptions of several unrelated types; each becomes an error result.
                return Result<T>.FromException(e);
            }
        }
    }
}
