// Stand-in for the Aliyun OSS client: a plain HTTP PUT of the object to <endpoint>/<bucket>/<key>,
// with the metadata headers and the STS token. The storage server itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string _endpoint;
        private readonly string _accessKeyId;
        private readonly string _securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            _endpoint = endpoint.TrimEnd('/');
            _accessKeyId = accessKeyId;
            _securityToken = securityToken;
        }

        public PutObjectResult PutObject(PutObjectRequest request)
        {
            using (var http = new HttpClient())
            {
                var msg = new HttpRequestMessage(HttpMethod.Put, _endpoint + "/" + request.BucketName + "/" + request.Key.Replace('\\', '/'));
                msg.Content = new StreamContent(request.Content);
                foreach (var h in request.Metadata.Headers)
                {
                    msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                if (!string.IsNullOrEmpty(_securityToken))
                {
                    msg.Headers.TryAddWithoutValidation("x-oss-security-token", _securityToken);
                }
                var rsp = http.Send(msg);
                var body = new MemoryStream();
                rsp.Content.ReadAsStream().CopyTo(body);
                body.Position = 0;
                return new PutObjectResult { HttpStatusCode = rsp.StatusCode, ResponseStream = body };
            }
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
