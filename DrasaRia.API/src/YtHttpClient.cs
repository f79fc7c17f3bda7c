/*
 * Turns each endpoint of an HTTP service whose paths sit under /grpc/ into one synchronous C#
 * method with typed request and reply objects. Each public method picks a verb, a path and the
 * request and reply types, then hands them to CreateRequest. CreateRequest builds an
 * HttpWebRequest, writes any JSON body, reads the whole reply through ReadStream and deserialises
 * it into the reply type. The only shared state is baseURL, set once in a constructor and read by
 * every call, so one instance always targets one server. Calls that send no body use object as the
 * request type and pass null.
 */
using System;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Grpc.Core;

namespace DrasaRia.API
{
    /// <summary>
    /// REST client for the AI food service. Every public call catches its exception and returns a
    /// reply whose code is ErrUnknown, with the full exception text as the message, so callers must
    /// check the code instead of relying on exceptions.
    /// </summary>
    public class YtHttpClient
    {
        private readonly string baseURL = "";
        public YtHttpClient(string host, string port)
        {
            // Paths passed to CreateRequest start with '/', so the base URL must not end with one.
            baseURL = string.Format("http://{0}:{1}", host, port);
        }
        public YtHttpClient(string baseURL)
        {
            this.baseURL = baseURL;
        }

        /// <summary>
        /// Reads the whole stream in chunks of at most 1000 bytes, until Read returns 0.
        /// </summary>
        private byte[] ReadStream(Stream stream)
        {
            // The bytes collect in a list and are copied to an array only once, at the end, so for
            // a moment the body is held twice in memory.
            List<byte> remoteSource = new List<byte>();
            Byte[] readBuff = new Byte[1024];
            // Read may return fewer bytes than asked for. Only the first readBytes entries are
            // copied, so a short read after a full one never picks up stale bytes: 1000 then 300
            // adds 1300 bytes.
            int readBytes = stream.Read(readBuff, 0, 1000);
            while (readBytes > 0)
            {
                for (int i = 0; i < readBytes; i++)
                {
                    remoteSource.Add(readBuff[i]);
                }
                readBytes = stream.Read(readBuff, 0, 1000);
            };
            // A stream that ends at once gives an empty array, which decodes to an empty string.
            return remoteSource.ToArray();
        }
        private F CreateRequest<T, F>(string method, string url, T body)
        {
            // The cast relies on the full URL having an http or https scheme, because only then
            // does WebRequest.Create return an HttpWebRequest.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}{1}", baseURL, url));
            request.Method = method;
            // The content type is set even for GET calls, and it must be set before the request
            // stream is opened, since the headers are fixed from then on.
            request.ContentType = "application/json";
            // A null body means no request stream is opened, which is what GET calls need.
            if (body != null)
            {
                // Disposing the stream ends the body, so the write must be complete before
                // GetResponse is called below.
                using (Stream stream = request.GetRequestStream())
                {
                    // The body is serialised as indented JSON in UTF-8.
                    byte[] bodyBuf = System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body, Newtonsoft.Json.Formatting.Indented));
                    stream.Write(bodyBuf, 0, bodyBuf.Length);
                }
            }

            // A non-success HTTP status makes GetResponse throw a WebException, which the calling
            // wrapper turns into ErrUnknown.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // The whole reply is buffered before decoding, so large replies such as the camera
            // image are held in memory at full size.
            byte[] responseBuf = ReadStream(response.GetResponseStream());
            
            // The response is decoded as UTF-8 and deserialised with ConverterJSON.Settings. An
            // empty body yields null rather than a reply.
            return JsonConvert.DeserializeObject<F>(System.Text.Encoding.UTF8.GetString(responseBuf), ConverterJSON.Settings);
        }

        /// <summary>
        /// Init POSTs with no body. A success reply is whatever the server sends, so a null return
        /// is possible when the body is empty.
        /// </summary>
        public PublicReply Init()
        {
            try {
                return CreateRequest<object, PublicReply>("POST", "/grpc/init", null);
            } catch (Exception e) {
                // e.ToString() carries the exception type, message, stack trace and any inner
                // exceptions. For an HTTP error status it does not include the server's response
                // body, which is never read.
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply SetPerformanceMode(SetPerformanceModeRequest body)
        {
            try {
                return CreateRequest<SetPerformanceModeRequest, PublicReply>("POST", "/grpc/performance/mode", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// Same path as SetPerformanceMode; only the HTTP method differs.
        /// </summary>
        public GetPerformanceModeReply GetPerformanceMode()
        {
            try {
                return CreateRequest<object, GetPerformanceModeReply>("GET", "/grpc/performance/mode", null);
            } catch (Exception e) {
                // Replies that carry data wrap their error in Status, so callers test Status.Code.
                return new GetPerformanceModeReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// This is a POST without a body that still returns data, so it follows the Status pattern
        /// of the GET readers rather than returning a bare PublicReply.
        /// </summary>
        public StudyModeMatchingReply StudyModeMatching()
        {
            try {
                return CreateRequest<object, StudyModeMatchingReply>("POST", "/grpc/study/mode/matching", null);
            } catch (Exception e) {
                return new StudyModeMatchingReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// UnInit uses the same bodiless POST form as Init, only with the /grpc/uninit path.
        /// </summary>
        public PublicReply UnInit()
        {
            try {
                return CreateRequest<object, PublicReply>("POST", "/grpc/uninit", null);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public GetVersionReply GetVersion()
        {
            try {
                return CreateRequest<object, GetVersionReply>("GET", "/grpc/version", null);
            } catch (Exception e) {
                return new GetVersionReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// The image comes back inside the JSON reply, so the whole image is decoded from text into
        /// the reply object before it returns.
        /// </summary>
        public GetCameraStreamReply GetCameraImage()
        {
            try {
                return CreateRequest<object, GetCameraStreamReply>("GET", "/grpc/camera/image", null);
            } catch (Exception e) {
                return new GetCameraStreamReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        public PublicReply OpenCamera(OpenCameraRequest body)
        {
            try {
                return CreateRequest<OpenCameraRequest, PublicReply>("POST", "/grpc/camera/open", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public GetDeviceInfoReply GetDeviceInfo()
        {
            try {
                return CreateRequest<object, GetDeviceInfoReply>("GET", "/grpc/device/info", null);
            } catch (Exception e) {
                return new GetDeviceInfoReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// The PluSyncRequest is sent as the indented JSON body; an HTTP error or network failure
        /// comes back as ErrUnknown, not as an exception.
        /// </summary>
        public PublicReply PluSync(PluSyncRequest body)
        {
            try {
                return CreateRequest<PluSyncRequest, PublicReply>("POST", "/grpc/plu/sync", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply Activate(ActivateRequest body)
        {
            try {
                return CreateRequest<ActivateRequest, PublicReply>("POST", "/grpc/activate", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// This path, /grpc/delete/plu/study/data, differs from DeletePluData's
        /// /grpc/delete/plu/data, so the two calls reach different endpoints.
        /// </summary>
        public PublicReply RemovePluStudyData(RemovePluStudyDataRequest body)
        {
            try {
                return CreateRequest<RemovePluStudyDataRequest, PublicReply>("POST", "/grpc/delete/plu/study/data", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// GET reads the study data; SetStudyData POSTs to the same path.
        /// </summary>
        public GetStudyDataReply GetStudyData()
        {
            try {
                return CreateRequest<object, GetStudyDataReply>("GET", "/grpc/study/data", null);
            } catch (Exception e) {
                return new GetStudyDataReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// POSTs to the path GetStudyData reads, so a successful set should be visible to a later
        /// GetStudyData on the same server.
        /// </summary>
        public PublicReply SetStudyData(SetStudyDataRequest body)
        {
            try {
                return CreateRequest<SetStudyDataRequest, PublicReply>("POST", "/grpc/study/data", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply StudyModeMark(StudyModeMarkRequest body)
        {
            try {
                return CreateRequest<StudyModeMarkRequest, PublicReply>("POST", "/grpc/study/mode/mark", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply SwitchOutputOpt(SwitchOutputOptRequest body)
        {
            try {
                return CreateRequest<SwitchOutputOptRequest, PublicReply>("POST", "/grpc/switch/output/optimization", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply AiMark(AiMarkRequest body)
        {
            try {
                return CreateRequest<AiMarkRequest, PublicReply>("POST", "/grpc/ai/mark", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply CorrectStudyData(CorrectStudyDataRequest body)
        {
            try {
                return CreateRequest<CorrectStudyDataRequest, PublicReply>("POST", "/grpc/correct/study/data", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// A GET with no body; failures are reported through Status, as with the other
        /// data-returning readers.
        /// </summary>
        public GetCameraListReply GetCameraList()
        {
            try {
                return CreateRequest<object, GetCameraListReply>("GET", "/grpc/camera/list", null);
            } catch (Exception e) {
                return new GetCameraListReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        public PublicReply DeletePluData(DeletePluDataRequest body)
        {
            try {
                return CreateRequest<DeletePluDataRequest, PublicReply>("POST", "/grpc/delete/plu/data", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply EditShopInfo(EditShopInfoRequest body)
        {
            try {
                return CreateRequest<EditShopInfoRequest, PublicReply>("POST", "/grpc/edit/shop/info", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// POST with a body and a data-bearing reply, so on failure the caller gets a PluMatchReply
        /// whose only set member is Status.
        /// </summary>
        public PluMatchReply PluMatch(PluMatchRequest body)
        {
            try {
                return CreateRequest<PluMatchRequest, PluMatchReply>("POST", "/grpc/plu/match", body);
            } catch (Exception e) {
                return new PluMatchReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// Although it only returns a status, this call uses GET, unlike the other status-only
        /// calls, which POST.
        /// </summary>
        public PublicReply ShowCameraAreaView()
        {
            try {
                return CreateRequest<object, PublicReply>("GET", "/grpc/show/camera/area", null);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        public PublicReply UpdatePluStatus(UpdatePluStatusRequest body)
        {
            try {
                return CreateRequest<UpdatePluStatusRequest, PublicReply>("POST", "/grpc/update/plu/status", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// On failure, only Status is filled in; the matching data in AiMatchingReply stays at its
        /// default values.
        /// </summary>
        public AiMatchingReply AiMatching(AiMatchingRequest body)
        {
            try {
                return CreateRequest<AiMatchingRequest, AiMatchingReply>("POST", "/grpc/ai/matching", body);
            } catch (Exception e) {
                return new AiMatchingReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// GET reads the area; SetCameraArea POSTs to the same path.
        /// </summary>
        public GetCameraAreaReply GetCameraArea()
        {
            try {
                return CreateRequest<object, GetCameraAreaReply>("GET", "/grpc/camera/area", null);
            } catch (Exception e) {
                return new GetCameraAreaReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
        /// <summary>
        /// Writes the area that GetCameraArea reads; the two methods differ only in verb, body and
        /// reply type.
        /// </summary>
        public PublicReply SetCameraArea(SetCameraAreaRequest body)
        {
            try {
                return CreateRequest<SetCameraAreaRequest, PublicReply>("POST", "/grpc/camera/area", body);
            } catch (Exception e) {
                return new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()};
            }
        }
        /// <summary>
        /// The request body type is AiWeightJudge itself, and it is serialised as indented JSON
        /// like every other body.
        /// </summary>
        public AiWeightJudgeReply AiWeightJudge(AiWeightJudge body)
        {
            try {
                // The verb is POST, and an error status or network fault is reported in Status
                // with ErrUnknown.
                return CreateRequest<AiWeightJudge, AiWeightJudgeReply>("POST", "/grpc/ai/weight/judge", body);
            } catch (Exception e) {
                return new AiWeightJudgeReply() {Status = new PublicReply() {Code=ReplyCodeType.ErrUnknown, Msg=e.ToString()}};
            }
        }
    }
}
