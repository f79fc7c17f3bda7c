// Stands in for the Aliyun OSS SDK (Aliyun.OSS, cloud object storage; not served by NuGet here).
// No OSS endpoint can be reached from here, so every call fails with the ClientException the SDK
// throws when it cannot connect; nothing is uploaded, listed or downloaded.
using System;
using System.Collections.Generic;
using System.IO;
using Aliyun.OSS.Common;

namespace Aliyun.OSS
{
    public class OssClient
    {
        readonly string endpoint;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret) : this(endpoint, accessKeyId, accessKeySecret, null) { }

        /// <summary>
        /// The keys and security token are ignored and only the endpoint is kept, for the error
        /// text; the real client signs its requests with them.
        /// </summary>
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken) { this.endpoint = endpoint; }

        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload) => throw NotConnected();

        public PutObjectResult PutObject(string bucketName, string key, Stream content) => throw NotConnected();

        public OssObject GetObject(GetObjectRequest getObjectRequest) => throw NotConnected();

        public ObjectListing ListObjects(ListObjectsRequest listObjectsRequest) => throw NotConnected();

        ClientException NotConnected() => new ClientException("Unable to connect to the OSS endpoint " + endpoint);
    }

    public class PutObjectResult { }

    public class GetObjectRequest
    {
        public GetObjectRequest(string bucketName, string key) { BucketName = bucketName; Key = key; }
        public string BucketName { get; }
        public string Key { get; }
    }

    public class OssObject : IDisposable
    {
        public Stream Content { get; }
        public void Dispose() => Content?.Dispose();
    }

    public class ListObjectsRequest
    {
        public ListObjectsRequest(string bucketName) { BucketName = bucketName; }
        public string BucketName { get; }
        public string Prefix { get; set; }
        public string Marker { get; set; }
        public int? MaxKeys { get; set; }
    }

    public class ObjectListing
    {
        public IEnumerable<OssObjectSummary> ObjectSummaries { get; }
        public bool IsTruncated { get; }
        public string NextMarker { get; }
    }

    public class OssObjectSummary
    {
        public string Key { get; }
    }
}

namespace Aliyun.OSS.Common
{
    public class ClientException : Exception
    {
        public ClientException(string message) : base(message) { }
    }
}
