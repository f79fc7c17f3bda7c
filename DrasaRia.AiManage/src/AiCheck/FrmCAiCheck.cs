/*
 * Runs the check on the engine reached through CAiCommon. The picture comes from the shared OpenCV
 * camera via GetCameraBytes, so the base timer keeps refreshing it, and results return through the
 * CAiCommon event.
 */
using System.Collections.Generic;
using DrasaRia.MainMenu;

namespace DrasaRia.AiManage.AiCheck
{
    /// <summary>
    /// AI校验 of the C++ engine (AiBrandType "1" and "2"): OpenCV camera, CAiRecognize.
    /// </summary>
    public class FrmCAiCheck : FrmAiCheck
    {
        public FrmCAiCheck(OtherType otherType) : base(otherType)
        {
            LblTitl.Text = "AI校验(C++)";
        }

        protected override void OpenAi(bool open)
        {
            if (open)
            {
                // Opening the camera before subscribing gives Recognize a frame to send.
                OpenCamera();
                CAiCommon.CRefreshAiRecognizeByPromEvent += CRefreshAiRecognize;
            }
            else
            {
                CAiCommon.CRefreshAiRecognizeByPromEvent -= CRefreshAiRecognize;
            }
        }

        protected override void Recognize()
        {
            byte[] imgBytes = GetCameraBytes();
            if (imgBytes == null)
            {
                // Without a frame the method returns before any engine call, so no result event
                // follows.
                ShowMsg("获取照片失败!");
                return;
            }
            // The IsAiLog setting is passed through unchanged on each request.
            CAiCommon.GetInstance().CAiRecognize(imgBytes, true, SysConfig.GetInstance().IsAiLog);
        }

        private void CRefreshAiRecognize(List<string> lstItem, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            ShowResult(lstItem);
        }
    }
}
