// Stands in for the YOP open-platform payment SDK (SDK.yop.client, SDK.error: RSA-signed requests to
// the payment gateway; not served by NuGet here). The gateway cannot be reached from here, so every
// request fails with the WebException of a refused connection; no payment result is ever reported.
using System.Collections.Generic;
using System.Net;
using SDK.error;

namespace SDK.yop.client
{
    public class YopRequest
    {
        public YopRequest(string appKey, string secretKey, string serverRoot, string yopPublicKey) { ServerRoot = serverRoot; }

        public string ServerRoot { get; }

        public Dictionary<string, string> Params { get; } = new Dictionary<string, string>();

        public void addParam(string paramName, string paramValue) => Params[paramName] = paramValue;
    }

    public class YopResponse
    {
        public object result { get; set; }
        public YopError error { get; set; }
    }

    public static class YopRsaClient
    {
        public static YopResponse postRsa(string methodOrUri, YopRequest request) => throw Refused(request, methodOrUri);

        public static YopResponse getRsa(string methodOrUri, YopRequest request) => throw Refused(request, methodOrUri);

        static WebException Refused(YopRequest request, string uri) =>
            new WebException("Unable to connect to the remote server " + request.ServerRoot + uri, WebExceptionStatus.ConnectFailure);
    }
}

namespace SDK.error
{
    public class YopError
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
