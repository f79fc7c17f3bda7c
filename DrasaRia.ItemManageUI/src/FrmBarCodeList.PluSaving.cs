/*
 * Saves the PLU codes shown in the barcode grid, first locally and then to the cloud, either from
 * a button or when the form closes. SavePlu checks the store code and the network, turns the grid
 * rows into PluData entries, stores them through ItemCommealBLL and serializes them as TransData
 * JSON for ExecutePlu. ExecutePlu posts that JSON inside a modal waiting form and reports the
 * outcome. The isSave flag gates both entry points and is cleared only when the cloud answers with
 * code "0", which also disables the save button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmBarCodeList : BaseForm
    {
        /// <summary>
        /// Does nothing once a cloud save has succeeded, because that clears isSave.
        /// </summary>
        private void btnSavePlu_Click(object sender, EventArgs e)
        {
            if (isSave)
            {
                SavePlu();
            }
        }
        private void SavePlu()
        {
            // Without a store system code the save ends silently, with no message.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg("网络环境不可用，请先检查网络！");
                return;
            }
            // A grid source that is not a BindingCollection<ItemMaster>, or an empty one, ends the
            // save without a message.
            BindingCollection<ItemMaster> bindingLst = this.dgvBarCodeList.DataSource as BindingCollection<ItemMaster>;
            if (bindingLst != null && bindingLst.Count > 0)
            {
                try
                {
                    // Builds one PluData per group keyed on item Id and ElecPLU; whether identical
                    // rows merge depends on how PluData compares keys.
                    var lst = bindingLst.GroupBy(p=> new PluData(){itemId=p.Id,elecPLU=p.ElecPLU}).Select(p => new PluData() { itemId = p.Key.itemId, elecPLU = p.Key.elecPLU}).ToList();
                    if (lst != null && lst.Count > 0)
                    {
                        // The local save comes before the upload, so local data keeps the new PLUs
                        // even if the cloud call fails.
                        ItemCommealBLL.GetInstance().SaveLstElecPlu(lst);
                        TransData data = new TransData();
                        
                        data.updateData = JsonFile<PluData>.ToDataTable(lst);
                        string strData = new JsonFile<TransData>().GetJsonString(data);
                        ExecutePlu(strData);
                    }

                }
                catch
                {
                    
                }
            }
        }
      
        /// <summary>
        /// 执行plu更新
        /// </summary>
        /// <param name="strData"></param>
        private void ExecutePlu(string strData)
        {
            if (!string.IsNullOrEmpty(strData))
            {
                
                ResultModel<ReturnUpdateItemsInfo> returnModel = null;
                // The post runs inside FrmWaiting, and the closure assigns returnModel when it
                // returns; 120 and the text are handed to the waiting form.
                FrmWaiting frmWaitingOptionTime = new FrmWaiting((sender, args) =>
                {
                    returnModel = HttpPostBLL.UpdateItemsInfo(strData);
                }, 120, "正在更新PLU码,请稍后......", false, true);
                frmWaitingOptionTime.StartPosition = FormStartPosition.CenterScreen;
                frmWaitingOptionTime.ShowDialog(this);
                // The waiting form's Message is read before the form is disposed; when it is set,
                // it is shown instead of the post result.
                string strMessage = frmWaitingOptionTime.Message??"";
                frmWaitingOptionTime._Timer.Dispose();
                frmWaitingOptionTime._Timer = null;
                frmWaitingOptionTime.timer1.Dispose();
                frmWaitingOptionTime.timer1 = null;                
                //无法强制释放，使用GC
                frmWaitingOptionTime.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(strMessage);
                    return;
                }
                if (!returnModel.IsSuccess)
                {
                    string strMsg = "更新PLU码失败";
                    // A server error message replaces the default text, and only then is the
                    // failure logged.
                    if (!string.IsNullOrEmpty(returnModel.ErrorMessage))
                    {
                        strMsg = returnModel.ErrorMessage;
                        Log.SaveLogByAPI("云端更新商品PLU码失败，原因是：" + strMsg);
                    }
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    return;
                }
                if (returnModel.Data != null)
                {
                    // Only code "0" counts as success; clearing isSave here stops FormClosing from
                    // saving again.
                    if (returnModel.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("云端更新商品PLU码成功");
                        Log.SaveLogByAPI("云端更新商品PLU码成功" + returnModel.Data.ToString());
                        isSave = false;
                        this.btnSavePlu.Enabled = false;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("云端更新商品PLU码失败");
                        Log.SaveLogByAPI("云端更新商品PLU码失败" + returnModel.Data.msg);
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("云端更新商品PLU码失败");
                    Log.SaveLogByAPI("云端更新商品PLU码失败" + returnModel.Data);
                }
            }
        }

        private void FrmBarCodeList_FormClosing(object sender, FormClosingEventArgs e)
        {
            
          
            // On close, pending PLUs are saved first, then the barcode save is triggered, then the
            // scale library files are deleted.
            if (isSave)
            {
                SavePlu();
            }
            this.btnSaveTm.PerformClick();
            BarCodeScale.GetInstance().DeleteFile(strAclasDestLibFileName);
            MTScale.DeleteScale(strNewTldDllPath, true);
            MTScale.DeleteScale(strOldTldDllPath, true);
            DisposeMemory();
            this.DialogResult = DialogResult.OK;
        }

        
    }
}
