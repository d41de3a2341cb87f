// Stand-in for Wasabi's S3 storage that 004 CometBackupApi's WasabiService reaches through the
// Minio client: path-style S3 requests on 127.0.0.1, signed with AWS signature version 4 (the
// signature is checked against the key pairs the stand-in was given). It keeps buckets and
// objects in memory: list buckets, create a bucket, list a bucket's objects (V1 and V2 listing),
// put, get and stat an object, and the bucket location query Minio asks first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using StandIns;

namespace WasabiServer
{
    public class S3StandIn : LoopbackServer
    {
        private static readonly XNamespace S3 = "http://s3.amazonaws.com/doc/2006-03-01/";

        private readonly Dictionary<string, string> _keys;
        private readonly SortedDictionary<string, Bucket> _buckets = new SortedDictionary<string, Bucket>(StringComparer.Ordinal);

        /// <param name="port">Port on 127.0.0.1 to listen on.</param>
        /// <param name="keys">Access key and secret key of each account that may sign requests.</param>
        public S3StandIn(int port, IDictionary<string, string> keys)
            : base(port)
        {
            _keys = new Dictionary<string, string>(keys, StringComparer.Ordinal);
        }

        /// <summary>
        /// Stores an object as a client's upload would, creating the bucket if it is not there.
        /// </summary>
        public void PutObject(string bucketName, string key, byte[] content)
        {
            Locked(() =>
            {
                if (!_buckets.TryGetValue(bucketName, out var bucket))
                    _buckets[bucketName] = bucket = new Bucket();
                return bucket.Objects[key] = new StoredObject(content);
            });
        }

        protected override void Fail(HttpListenerResponse response, Exception exception)
        {
            Error(response, 500, "InternalError", exception.Message);
        }

        protected override void HandleRequest(HttpListenerContext context, byte[] body)
        {
            var request = context.Request;
            var response = context.Response;
            var signatureError = CheckSignature(request, body);
            if (signatureError != null)
            {
                Error(response, 403, signatureError.Value.Code, signatureError.Value.Message);
                return;
            }

            var rawPath = request.RawUrl.Split('?')[0];
            var path = Uri.UnescapeDataString(rawPath).TrimStart('/');
            var slash = path.IndexOf('/');
            var bucketName = slash < 0 ? path : path.Substring(0, slash);
            var key = slash < 0 ? string.Empty : path.Substring(slash + 1);
            var query = request.QueryString;

            if (bucketName.Length == 0)
            {
                if (request.HttpMethod != "GET")
                {
                    Error(response, 405, "MethodNotAllowed", "The method is not allowed on the service.");
                    return;
                }
                Xml(response, 200, new XElement(S3 + "ListAllMyBucketsResult",
                    new XElement(S3 + "Owner", new XElement(S3 + "ID", "owner"), new XElement(S3 + "DisplayName", "owner")),
                    new XElement(S3 + "Buckets", _buckets.Select(b => new XElement(S3 + "Bucket",
                        new XElement(S3 + "Name", b.Key),
                        new XElement(S3 + "CreationDate", b.Value.Created.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture)))))));
                return;
            }

            _buckets.TryGetValue(bucketName, out var bucket);
            if (key.Length == 0)
            {
                switch (request.HttpMethod)
                {
                    case "PUT":
                        if (bucket != null)
                        {
                            Error(response, 409, "BucketAlreadyOwnedByYou", "The bucket already exists.");
                            return;
                        }
                        _buckets[bucketName] = new Bucket();
                        Empty(response, 200);
                        return;
                    case "HEAD":
                        Empty(response, bucket == null ? 404 : 200);
                        return;
                    case "GET" when bucket != null && query.AllKeys.Contains("location"):
                        Xml(response, 200, new XElement(S3 + "LocationConstraint", "us-east-1"));
                        return;
                    case "GET" when bucket != null:
                        ListObjects(response, bucketName, bucket, query);
                        return;
                }
                Error(response, 404, "NoSuchBucket", $"The bucket {bucketName} does not exist.", bucketName);
                return;
            }

            if (bucket == null)
            {
                Error(response, 404, "NoSuchBucket", $"The bucket {bucketName} does not exist.", bucketName);
                return;
            }

            switch (request.HttpMethod)
            {
                case "PUT":
                    bucket.Objects[key] = new StoredObject(body);
                    response.AddHeader("ETag", bucket.Objects[key].ETag);
                    Empty(response, 200);
                    return;
                case "GET":
                case "HEAD":
                    if (!bucket.Objects.TryGetValue(key, out var stored))
                    {
                        if (request.HttpMethod == "HEAD")
                            Empty(response, 404);
                        else
                            Error(response, 404, "NoSuchKey", $"The object {key} does not exist.");
                        return;
                    }
                    response.StatusCode = 200;
                    response.AddHeader("ETag", stored.ETag);
                    response.AddHeader("Last-Modified", stored.Modified.ToString("R", CultureInfo.InvariantCulture));
                    response.ContentType = "application/octet-stream";
                    response.ContentLength64 = stored.Content.Length;
                    if (request.HttpMethod == "GET")
                        response.OutputStream.Write(stored.Content, 0, stored.Content.Length);
                    response.Close();
                    return;
                case "DELETE":
                    bucket.Objects.Remove(key);
                    Empty(response, 204);
                    return;
            }
            Error(response, 405, "MethodNotAllowed", "The method is not allowed on an object.");
        }

        private static void ListObjects(HttpListenerResponse response, string bucketName, Bucket bucket, System.Collections.Specialized.NameValueCollection query)
        {
            var prefix = query["prefix"] ?? string.Empty;
            var delimiter = query["delimiter"] ?? string.Empty;
            var matching = bucket.Objects.Where(o => o.Key.StartsWith(prefix, StringComparison.Ordinal)).ToList();
            var prefixes = new SortedSet<string>(StringComparer.Ordinal);
            var contents = new List<KeyValuePair<string, StoredObject>>();
            foreach (var item in matching)
            {
                var cut = delimiter.Length == 0 ? -1 : item.Key.IndexOf(delimiter, prefix.Length, StringComparison.Ordinal);
                if (cut >= 0)
                    prefixes.Add(item.Key.Substring(0, cut + delimiter.Length));
                else
                    contents.Add(item);
            }

            Xml(response, 200, new XElement(S3 + "ListBucketResult",
                new XElement(S3 + "Name", bucketName),
                new XElement(S3 + "Prefix", prefix),
                new XElement(S3 + "KeyCount", contents.Count + prefixes.Count),
                new XElement(S3 + "MaxKeys", 1000),
                new XElement(S3 + "IsTruncated", "false"),
                contents.Select(item => new XElement(S3 + "Contents",
                    new XElement(S3 + "Key", item.Key),
                    new XElement(S3 + "LastModified", item.Value.Modified.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture)),
                    new XElement(S3 + "ETag", item.Value.ETag),
                    new XElement(S3 + "Size", item.Value.Content.Length),
                    new XElement(S3 + "StorageClass", "STANDARD"))),
                prefixes.Select(p => new XElement(S3 + "CommonPrefixes", new XElement(S3 + "Prefix", p)))));
        }

        /// <summary>
        /// Checks an AWS signature version 4 Authorization header; null when it is right.
        /// </summary>
        private (string Code, string Message)? CheckSignature(HttpListenerRequest request, byte[] body)
        {
            var authorization = request.Headers["Authorization"] ?? string.Empty;
            const string algorithm = "AWS4-HMAC-SHA256";
            if (!authorization.StartsWith(algorithm + " ", StringComparison.Ordinal))
                return ("AccessDenied", "The request is not signed.");

            var parts = authorization.Substring(algorithm.Length + 1).Split(',')
                .Select(part => part.Trim().Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0], pair => pair[1]);
            if (!parts.TryGetValue("Credential", out var credential) || !parts.TryGetValue("SignedHeaders", out var signedHeaders) || !parts.TryGetValue("Signature", out var signature))
                return ("AuthorizationHeaderMalformed", "The authorization header is incomplete.");

            var scope = credential.Split('/');
            if (scope.Length != 5 || !_keys.TryGetValue(scope[0], out var secretKey))
                return ("InvalidAccessKeyId", "The access key does not exist.");

            var amzDate = request.Headers["x-amz-date"] ?? string.Empty;
            var payloadHash = request.Headers["x-amz-content-sha256"] ?? Hex(Sha256(body));
            var rawUrl = request.RawUrl;
            var queryStart = rawUrl.IndexOf('?');
            var canonicalUri = queryStart < 0 ? rawUrl : rawUrl.Substring(0, queryStart);
            var canonicalQuery = queryStart < 0 ? string.Empty : string.Join("&", rawUrl.Substring(queryStart + 1)
                .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Contains("=") ? pair : pair + "=")
                .Select(pair => Uri.EscapeDataString(Uri.UnescapeDataString(pair.Substring(0, pair.IndexOf('=')))) + "=" + Uri.EscapeDataString(Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1))))
                .OrderBy(pair => pair, StringComparer.Ordinal));
            var headerNames = signedHeaders.Split(';');
            var canonicalHeaders = string.Concat(headerNames.Select(name =>
                name + ":" + string.Join(",", (request.Headers.GetValues(name) ?? new string[0]).Select(v => string.Join(" ", v.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)))) + "\n"));
            var canonicalRequest = string.Join("\n", request.HttpMethod, canonicalUri, canonicalQuery, canonicalHeaders, signedHeaders, payloadHash);

            var credentialScope = string.Join("/", scope.Skip(1));
            var stringToSign = string.Join("\n", algorithm, amzDate, credentialScope, Hex(Sha256(Encoding.UTF8.GetBytes(canonicalRequest))));
            var signingKey = Hmac(Hmac(Hmac(Hmac(Encoding.UTF8.GetBytes("AWS4" + secretKey), scope[1]), scope[2]), scope[3]), scope[4]);
            var expected = Hex(Hmac(signingKey, stringToSign));
            return expected == signature ? ((string, string)?)null : ("SignatureDoesNotMatch", "The request signature does not match the secret key.");
        }

        private static byte[] Sha256(byte[] data)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(data);
        }

        private static byte[] Hmac(byte[] key, string data)
        {
            using (var hmac = new HMACSHA256(key))
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
        }

        private static string Hex(byte[] data) => BitConverter.ToString(data).Replace("-", string.Empty).ToLowerInvariant();

        private static void Xml(HttpListenerResponse response, int status, XElement element)
        {
            var bytes = Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "UTF-8", null), element).Declaration + element.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = status;
            response.ContentType = "application/xml";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static void Error(HttpListenerResponse response, int status, string code, string message, string bucketName = null)
        {
            Xml(response, status, new XElement("Error", new XElement("Code", code), new XElement("Message", message), bucketName == null ? null : new XElement("BucketName", bucketName), new XElement("RequestId", Guid.NewGuid().ToString("N"))));
        }

        private static void Empty(HttpListenerResponse response, int status)
        {
            response.StatusCode = status;
            response.ContentLength64 = 0;
            response.Close();
        }

        private class Bucket
        {
            public readonly DateTime Created = DateTime.UtcNow;
            public readonly SortedDictionary<string, StoredObject> Objects = new SortedDictionary<string, StoredObject>(StringComparer.Ordinal);
        }

        private class StoredObject
        {
            public StoredObject(byte[] content)
            {
                Content = content;
                Modified = DateTime.UtcNow;
                using (var md5 = MD5.Create())
                    ETag = "\"" + Hex(md5.ComputeHash(content)) + "\"";
            }

            public byte[] Content { get; }

            public DateTime Modified { get; }

            public string ETag { get; }
        }
    }
}
