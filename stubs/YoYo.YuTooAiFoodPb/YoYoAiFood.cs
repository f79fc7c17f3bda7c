// Stands in for the YuTou AI food-recognition SDK's gRPC client library (YoYo.YuTooAiFoodPb: the
// messages and the YoYoAiFood client of the local recognition process yutooaisdk.exe; not served by
// NuGet here). That process is a Windows program that cannot run here, so every call of the client
// fails as a gRPC call to an absent server does (RpcException, status Unavailable); no
// recognition, activation or learning result is ever reported.
using System.Collections.Generic;
using Google.Protobuf;
using Grpc.Core;

namespace YoYo.YuTooAiFoodPb
{
    public enum StatusCode { Success = 0, ErrUnknown = 1, ErrParams = 2, NotActivated = 3 }

    public enum AiMatchControlMode { Start = 0, Stop = 1 }

    public class PublicReply
    {
        public StatusCode Code { get; set; }
        public string Msg { get; set; } = "";
    }

    public class EmptyParams { }

    public class ShopBaseInfo
    {
        public string Name { get; set; } = "";
        public string Contact { get; set; } = "";
        public string Phone { get; set; } = "";
    }

    public class ActivateParams
    {
        public string CdKey { get; set; } = "";
        public ShopBaseInfo ShopInfo { get; set; }
    }

    public class GetVersionReply
    {
        public PublicReply Status { get; set; }
    }

    public class GetCameraListReply
    {
        public PublicReply Status { get; set; }
    }

    public class OpenCameraParams { }

    public class AiMatchControlParams
    {
        public AiMatchControlMode Mode { get; set; }
        public bool DisableForceMatch { get; set; }
    }

    public class PluBaseInfo
    {
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";
    }

    public class AiMarkParams
    {
        public long AiMatchID { get; set; }
        public long TargetID { get; set; }
        public PluBaseInfo Plu { get; set; }
    }

    public class TargetInfo
    {
        public long Id { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public List<PluBaseInfo> PluList { get; } = new List<PluBaseInfo>();
    }

    public class ListenAiMatchResultReply
    {
        public PublicReply Status { get; set; }
        public long Id { get; set; }
        /// <summary>
        /// TargetList and PluList are plain Lists here, where generated protobuf messages expose
        /// repeated fields as RepeatedField.
        /// </summary>
        public List<TargetInfo> TargetList { get; } = new List<TargetInfo>();
        public ByteString Image { get; set; } = ByteString.Empty;
    }

    public class LearnDataExportParams { }

    public class LearnDataExportReply
    {
        public PublicReply Status { get; set; }
    }

    public class LearnDataImportParams { }

    public class PluDataDeleteParams { }

    public static class YoYoAiFood
    {
        public class YoYoAiFoodClient
        {
            readonly ChannelBase channel;

            /// <summary>
            /// Each method here takes only the request, with no overload for headers, deadline,
            /// cancellation token or CallOptions and no Async variant, unlike a generated gRPC
            /// client.
            /// </summary>
            public YoYoAiFoodClient(ChannelBase channel) { this.channel = channel; }

            public PublicReply Activate(ActivateParams request) => throw Unavailable();
            public PublicReply GetActivateState(EmptyParams request) => throw Unavailable();
            public GetVersionReply GetVersion(EmptyParams request) => throw Unavailable();
            public GetCameraListReply GetCameraList(EmptyParams request) => throw Unavailable();
            public PublicReply OpenCamera(OpenCameraParams request) => throw Unavailable();
            public PublicReply AiMatchControl(AiMatchControlParams request) => throw Unavailable();
            public PublicReply AiMark(AiMarkParams request) => throw Unavailable();
            /// <summary>
            /// This throws at once, while a real server-streaming call returns its call object and
            /// the RpcException surfaces when its ResponseStream is read.
            /// </summary>
            public AsyncServerStreamingCall<ListenAiMatchResultReply> ListenAiMatchResult(EmptyParams request) => throw Unavailable();
            public PublicReply LearnDataFlush(EmptyParams request) => throw Unavailable();
            public LearnDataExportReply LearnDataExport(LearnDataExportParams request) => throw Unavailable();
            public PublicReply LearnDataImport(LearnDataImportParams request) => throw Unavailable();
            public PublicReply LearnDataClear(EmptyParams request) => throw Unavailable();
            public PublicReply PluDataDelete(PluDataDeleteParams request) => throw Unavailable();

            RpcException Unavailable() =>
                new RpcException(new Status(Grpc.Core.StatusCode.Unavailable, "The AI recognition service at " + channel?.Target + " is not available"));
        }
    }
}
