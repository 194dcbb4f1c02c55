// Stand-in for the Aliyun OSS client: the storage server is not rebuilt and nothing is sent over
// the network. PutObject stores the object under <temp>/oss/<bucket>/<key>, with its metadata
// headers beside it in <key>.headers, and answers 200 with an empty callback body.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Aliyun.OSS
{
    public class OssClient
    {
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
        }

        private static readonly string StorageRoot = Path.Combine(Path.GetTempPath(), "oss");

        public PutObjectResult PutObject(PutObjectRequest request)
        {
            string path = Path.Combine(StorageRoot, request.BucketName ?? "", request.Key.Replace('\\', '/'));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
            {
                request.Content.CopyTo(file);
            }
            File.WriteAllLines(path + ".headers", request.Metadata.Headers.Select(h => h.Key + ": " + h.Value));
            return new PutObjectResult { HttpStatusCode = HttpStatusCode.OK, ResponseStream = new MemoryStream() };
        }
    }

    public class ObjectMetadata
    {
        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public void AddHeader(string key, string value)
        {
            Headers[key] = value;
        }
    }

    public class PutObjectRequest
    {
        public PutObjectRequest(string bucketName, string key, Stream content, ObjectMetadata metadata)
        {
            BucketName = bucketName;
            Key = key;
            Content = content;
            Metadata = metadata ?? new ObjectMetadata();
        }

        public string BucketName { get; }
        public string Key { get; }
        public Stream Content { get; }
        public ObjectMetadata Metadata { get; }
    }

    public class PutObjectResult
    {
        public HttpStatusCode HttpStatusCode { get; set; }
        public Stream ResponseStream { get; set; }
    }
}
