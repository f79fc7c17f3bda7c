/*
 * Shows a manual recognition check for the engine reached through ASAiCommon. Recognize first
 * shows the service's capture picture, then starts a recognition. The result arrives later through
 * the subscribed event and goes to ShowResult.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.MainMenu;

namespace DrasaRia.AiManage.AiCheck
{
    /// <summary>
    /// AI校验 of the 傲视 engine (AiBrandType "9"): the service's capture picture and Recognition.
    /// </summary>
    public class FrmASAiCheck : FrmAiCheck
    {
        public FrmASAiCheck(OtherType otherType) : base(otherType)
        {
            LblTitl.Text = "AI校验(傲视)";
        }

        protected override void OpenAi(bool open)
        {
            if (open)
            {
                // Only the result event is subscribed; unlike the base form, no camera is opened,
                // because pictures come from the service.
                ASAiCommon.ASRefreshAiRecognizeByPromEvent += ASRefreshAiRecognize;
            }
            else
            {
                ASAiCommon.ASRefreshAiRecognizeByPromEvent -= ASRefreshAiRecognize;
            }
        }

        /// <summary>
        /// The service's picture is fetched with each recognition, not on the timer.
        /// </summary>
        protected override void RefreshCamera()
        {
        }

        protected override void Recognize()
        {
            byte[] capture = ASAiCommon.GetInstance().GetCapture();
            if (capture != null)
            {
                // GDI+ needs the source stream to stay open for a Bitmap's whole life, so a
                // detached copy is handed to ShowImage, which takes ownership, and the
                // stream-backed bitmap is disposed here.
                using (MemoryStream ms = new MemoryStream(capture))
                using (Bitmap bitmap = new Bitmap(ms))
                {
                    ShowImage(new Bitmap(bitmap));
                }
            }
            // This runs even when no capture came back, so a missing picture does not block
            // recognition.
            ASAiCommon.GetInstance().Recognition(true);
        }

        private void ASRefreshAiRecognize(List<string> lstItem, string strTop, bool aiIsManualRegz)
        {
            ShowResult(lstItem);
        }
    }
}
