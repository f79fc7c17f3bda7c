/*
 * Saves a new customer from the add form. It gathers the entered name, code, phone, card ID and
 * optional face image into a card entity and sends it to the customer business layer. On success
 * the returned data goes to add-event subscribers and the window closes; otherwise an error shows
 * and the form stays open.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace DrasaRia.CustManageUI
{
    public partial class FrmCustAdd : BaseForm
    {
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // FaceImageBase64 is only overwritten when a picture is present, so with no image the
            // entity carries whatever the field already held.
            if (PicHeadFace.Image != null)
                FaceImageBase64 = PicHeadFace.Image.ToLossLessBase64();

            CustICCardMaster custICCardMaster = new CustICCardMaster
            {
                CustName = txtCustName.Value==null?"": txtCustName.Value.ToString(),
                sCode = txtsCode.Value == null ? "" : txtsCode.Value.ToString(),
                HandPhone = txtHandPhone.Value == null ? "" : txtHandPhone.Value.ToString(),
                IDNumber = _attendanceinfo.CardId,
                HeadFaceImg = FaceImageBase64,
                EffectDateBegin = DateTime.Now,
                EffectDateEnd = DateTime.Now.AddYears(1),
                DBBeginDate = DateTime.Now,
                DBEndDate = DateTime.Now.AddYears(1),
                CopyToStores = "1",
                EntryGetBCWay = emEntryGetBCWay.未知,
                IsSys = "0",
                CustType = emCustType.个人,
                custJsonData = custDataInfo,
                custCardData = null,
                iccardDevInfo = iccardDevInfo,
                FType = "0"
            };
            ResultModel<DrasaRia.CustManage.Entity.CustReturnData> rm = null;
            BaseBusinessLogic.ProcessNoLoading((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().DoCustomerICAdd(custICCardMaster);
            }, "保存中请稍后...", this);

            switch (rm.Result)
            {
                case enumResultStatus.ActionSuccess:
                    Tools.ShowSuccess($"客户资料保存成功");
                    break;
                // Any status other than success shows the returned message and returns early, so
                // no event is raised and the form stays open for correction.
                default:
                    Tools.ShowErrorMessage(rm.Message);
                    return;
            }
            // Subscribers get the saved data before CloseWin runs.
            OnCustAddHandle(this, new CustEventArgs { CustReturnData = rm.Data });
            CloseWin(false);
        }       
    }
}
