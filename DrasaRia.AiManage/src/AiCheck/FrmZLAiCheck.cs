using System.Collections.Generic;
using System.Drawing;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.MainMenu;

namespace DrasaRia.AiManage.AiCheck
{
    /// <summary>
    /// AI校验 of the 小鲸 engine (AiBrandType "5"): the engine's camera picture and RegzProduct.
    /// </summary>
    public class FrmZLAiCheck : FrmAiCheck
    {
        public FrmZLAiCheck(OtherType otherType) : base(otherType)
        {
            LblTitl.Text = "AI校验(小鲸)";
        }

        protected override void OpenAi(bool open)
        {
            if (open)
            {
                AiZLCommon.ZLRefreshAiRecognizeByPromEvent += ZLRefreshAiRecognize;
                AiZLCommon.RefreshAiCameraImgByPromEvent += ZLCameraImg;
            }
            else
            {
                AiZLCommon.ZLRefreshAiRecognizeByPromEvent -= ZLRefreshAiRecognize;
                AiZLCommon.RefreshAiCameraImgByPromEvent -= ZLCameraImg;
            }
        }

        /// <summary>
        /// The engine's picture is fetched with each recognition, not on the timer.
        /// </summary>
        protected override void RefreshCamera()
        {
        }

        protected override void Recognize()
        {
            AiZLCommon.GetInstance().CameraImages();
            AiZLCommon.GetInstance().RegzProduct(true);
        }

        /// <summary>
        /// The engine's bitmap lives only while the event runs, so a copy is shown.
        /// </summary>
        private void ZLCameraImg(Bitmap bitmap)
        {
            ShowImage(new Bitmap(bitmap));
        }

        private void ZLRefreshAiRecognize(List<string> lstItem, string strTop, bool aiIsManualRegz)
        {
            ShowResult(lstItem);
        }
    }
}
