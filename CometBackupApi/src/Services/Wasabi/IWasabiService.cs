using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Minio.DataModel;

namespace CometBackupApi.Services.Wasabi
{
    /// <summary>
    /// Wraps a Minio client for Wasabi S3; call CreateConnection before any bucket or object
    /// operation.
    /// </summary>
    public interface IWasabiService
    {
        /// <summary>
        /// Creates a connection to Wasabi S3 using the provided credentials to perform I/O operations
        /// </summary>
        Result CreateConnection(string accessKey, string secretKey);

        /// <summary>
        /// Creates a new bucket where non-sharable backups can be stored later
        /// </summary>
        Task<Result<string>> CreateBucket(int mspId, int customerIdOfMsp);

        /// <summary>
        /// Returns a list of all S3 buckets visible to the current access key pair 
        /// </summary>
        Task<Result<List<Bucket>>> ListBuckets();

        /// <summary>
        /// Returns a hierarchical representation of a S3 bucket. (Beside the bucket root object)
        /// </summary>
        Task<Result<Item>> ListObjectsAsync(string bucketName);

        /// <summary>
        /// Returns metadata of a S3 bucket or object
        /// </summary>
        Task<Result<ObjectStat>> GetObjectsAsync(string bucketName, string objectName);

        /// <summary>
        /// Retrieves metadata of s3 objects within a bucket and adds them to the respective object
        /// </summary>
        Task<Result<ObjectStat>> ListStatsAsync(Item item, string bucket);

        /// <summary>
        /// The "official" minio library expects the secretly contained host for establishing a proper API connection.
        /// But wasabi users might choose their own endpoint/hostname to circumvent blocking the entire wasabi endpoint on IDS/IPS instances
        /// </summary>
        void SetAlternativeWasabiUrl(
            string alternativeEndpoint);
    }
}
