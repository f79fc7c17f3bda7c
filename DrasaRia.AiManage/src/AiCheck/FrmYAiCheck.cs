/*
 * Runs the check on the engine reached through YoTooAi, whose client answers AiMatching directly.
 * No events or camera are used, so the result is shown from Recognize itself.
 */
using System.Linq;
using DrasaRia.API;
using DrasaRia.MainMenu;

namespace DrasaRia.AiManage.AiCheck
{
    /// <summary>
    /// AI校验 of the 由由 engine (AiBrandType "4"): the SDK takes its own picture, AiMatching answers at once.
    /// </summary>
    public class FrmYAiCheck : FrmAiCheck
    {
        public FrmYAiCheck(OtherType otherType) : base(otherType)
        {
            LblTitl.Text = "AI校验(由由)";
        }

        /// <summary>
        /// Nothing to subscribe: the reply comes back from the call in Recognize.
        /// </summary>
        protected override void OpenAi(bool open)
        {
        }

        protected override void RefreshCamera()
        {
        }

        protected override void Recognize()
        {
            AiMatchingRequest matchRequest = new AiMatchingRequest();
            matchRequest.MaxNum = 5;
            matchRequest.MatchType = MatchingType.Adjust;
            matchRequest.Stable = WeightStatusType.Stable;
            AiMatchingReply reply = YoTooAi.GetInstance().YtSDK.AiClient.AiMatching(matchRequest);
            // Both failure paths only set the message; the list stays empty because btnRegz_Click
            // cleared it beforehand.
            if (reply == null || reply.Status == null)
            {
                ShowMsg("AiMatching返回空结果");
                return;
            }
            if (reply.Status.Code != ReplyCodeType.Success)
            {
                ShowMsg("识别异常:" + reply.Status.Msg);
                return;
            }
            // A null PluList is passed on as null, so ShowResult reports no match; otherwise the
            // codes keep the reply's order.
            ShowResult(reply.PluList == null ? null : reply.PluList.Select(p => p.Code).ToList());
        }
    }
}
