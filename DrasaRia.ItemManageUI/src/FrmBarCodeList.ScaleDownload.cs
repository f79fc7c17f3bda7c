/*
 * Sends the items selected on this form to one kind of barcode scale, chosen from the active tab,
 * and stores that kind as the default in the POS section of the INI file. DownBarCode first calls
 * CreateConfig, which makes the export folder and file and rebuilds the shared BarIps list of
 * target scales from the checkbox, the combo box or SelectBarCodeList. It then filters and checks
 * the items, shows any option dialog for that scale type, produces the export through
 * GetBarCodeForTxt, and runs the transfer branch for that type. For Dahua, CreateConfig also
 * writes the ini files that CreateDhPluPath and CreateDhPluVersion produce in the startup folder.
 * SetBarDevice appends one line per scale to a daily log, GetRdPlus fills one PLU record from an
 * item, and SendHotKey pushes up to three pages of hot-key PLUs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.TData;
using System.IO;
using DrasaRia.SysManage;
using DrasaRia.BarCodeComm;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmBarCodeList : BaseForm
    {
        /// <summary>
        /// 下载条码秤及ABHotKey
        /// </summary>
        /// <param name="ItemCode"></param>
        private void DownBarCode(string ItemCode)
        {
            // Holds the scale label that is saved as DefaultBarCode at the end; branches that
            // return early leave it unwritten, so only completed paths change the stored default.
            string strDefaultBarCode = "";
            // CreateConfig fills BarIps for a download and has already shown its own message when
            // it returns false, such as when no scale is chosen or a Dahua ini could not be
            // written, so this just stops.
            if (!CreateConfig(ProcessType.Down))
            {
                return;
            }
            TabPage tb;
            // The scale type comes from the selected tab; tb is used later only to put the tab's
            // text into the DingJian initialisation failure message.
            BarCodesCaleType codesCaleType = GetBarCodeCaleType(out tb);
            // These are starting values: drasaRiaDataType is replaced for each entry in the
            // DrasaRia loop, and straiBaoDataType is only filled by FrmBarDown for the DrasaRia,
            // SemTai and RongD types.
            AclassDataType aclassDataType = AclassDataType.WExport;
            PackDef.PACKTYPE drasaRiaDataType = PackDef.PACKTYPE.AclasData;
            TldDataType tldDataType = TldDataType.Item;
            string straiBaoDataType = "";
            List<ItemMaster> itemMasters = GetExportBarList();
            // The code filter matches substrings, so "123" keeps "01234" and "1230"; a null or
            // empty ItemCode keeps the whole export list.
            if (!string.IsNullOrEmpty(ItemCode))
            {
                itemMasters = itemMasters.FindAll(p => p.ItemCode.Contains(ItemCode)).ToList();
            }
            if (itemMasters == null || itemMasters.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择要下载的条码商品");
                return;
            }
            else
            {
                // The whole batch is refused if any item's code is exactly "00000"; codes such as
                // "000001" pass, because this is an equality test and not a prefix test.
                ItemMaster errorItem = itemMasters.Find(p => p.ItemCode.Equals("00000"));
                if (errorItem != null)
                {
                    DrasaRiaMessageBox.ShowMsg("条码秤五位零=>00000条码,不符合条码规则,\r\n请重新选择正确商品下发!");
                    return;
                }
            }
            NewAndOldType newAndOldType = default(NewAndOldType);
            // For Semtai, every item must already have an ElecPLU; one item without it stops the
            // download before any dialog opens.
            if (codesCaleType == BarCodesCaleType.Semtai)
            {
                foreach (var item in itemMasters)
                {
                    if (string.IsNullOrEmpty(item.ElecPLU))
                    {
                        DrasaRiaMessageBox.ShowMsg("请先生成PLU码再进行下发数据!");
                        return;
                    }
                }
            }
            // FrmBarDown lets the user choose the data to send; Cancel aborts. Its
            // DrasaRiaDataType string is a comma-separated list: the DrasaRia loop reads every
            // entry, and RongD uses the second entry as its key.
            if (codesCaleType == BarCodesCaleType.DrasaRia || codesCaleType == BarCodesCaleType.SemTai ||
                codesCaleType == BarCodesCaleType.RongD)
            {
                using (FrmBarDown barDown = new FrmBarDown(codesCaleType))
                {
                    barDown.StartPosition = FormStartPosition.CenterScreen;
                    barDown.ShowDialog();
                    if (barDown.DialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        straiBaoDataType = barDown.DrasaRiaDataType;
                    }
                }
            }
            if (codesCaleType == BarCodesCaleType.Tld)
            {
                tldDataType = TldDataType.Item;
                // For Tld, this dialog picks the New or Old protocol, starting from the
                // TldDataType value under POS in the INI file; the chosen configuration files are
                // then copied into the fixed names the transfer reads.
                using (FrmBarTldDown down =
                    new FrmBarTldDown(INIFile.GetInstance().IniReadValue("POS", INIType.TldDataType.ToString())))
                {
                    down.StartPosition = FormStartPosition.CenterScreen;
                    down.ShowDialog();
                    newAndOldType = down.NewAndOld;
                }

                try
                {
                    string targetDir = "";
                    string sourcefile = "";
                    if (newAndOldType == NewAndOldType.New)
                    {
                        // New protocol: the device list ends up as strDicBarCode\DeviceList.xml,
                        // which the New transfer branch later copies into the task's Input folder.
                        targetDir = strDicBarCode + "\\DeviceList.xml";
                        if (ckbAll.Checked)
                        {
                            sourcefile = strDicBarCode + "\\TldDeviceList.xml";
                        }
                        else
                        {
                            sourcefile = strDicBarCode + "\\" + BarIps[0].IP + "_DeviceList.xml";
                        }
                        File.Copy(sourcefile, targetDir, true);
                    }
                    else if (newAndOldType == NewAndOldType.Old)
                    {
                        // Old protocol: two ini files are copied into the startup folder, and
                        // TransScale.ini is the name later passed to Transfer_Ethernet_EX.
                        targetDir = Application.StartupPath + "\\ScaleAddress.ini";
                        string toDir = Application.StartupPath + "\\TransScale.ini";
                        string toKDir = "";
                        if (ckbAll.Checked)
                        {
                            sourcefile = strDicBarCode + "\\TldScaleAddress.ini";
                            toKDir = strDicBarCode + "\\TldTransScale.ini";
                        }
                        else
                        {
                            sourcefile = strDicBarCode + "\\" + BarIps[0].IP + "_ScaleAddress.ini";
                            toKDir = strDicBarCode + "\\" + BarIps[0].IP + "_TransScale.ini";
                        }
                        File.Copy(sourcefile, targetDir, true);
                        File.Copy(toKDir, toDir, true);
                    }
                    else
                    {
                        // Any other result from the dialog means no protocol was chosen, so
                        // nothing is sent.
                        return;
                    }
                }
                catch
                {
                    // A failed copy, such as a missing per-IP source file, ends the download
                    // silently with no message.
                    return;
                }
            }
            // Only Tld uses the protocol choice; every other type passes New to GetBarCodeForTxt.
            NewAndOldType newOrOld = NewAndOldType.New;
            if (codesCaleType == BarCodesCaleType.Tld)
            {
                newOrOld = newAndOldType;
            }
            if (codesCaleType == BarCodesCaleType.DrasaRia)
            {
                // Each entry is handled in order, and the export plus the send are repeated for
                // each one, so "AclasData,TLDData" sends PLU data first and then hot keys. An
                // entry that matches neither pack type becomes PackEnd and ends the whole method,
                // which skips any later entries.
                string[] barStrings = straiBaoDataType.Split(',');
                for (int i = 0; i < barStrings.Length; i++)
                {
                    drasaRiaDataType = (barStrings[i] == PackDef.PACKTYPE.AclasData.ToString()) ? PackDef.PACKTYPE.AclasData : (barStrings[i] == PackDef.PACKTYPE.TLDData.ToString()) ? PackDef.PACKTYPE.TLDData : PackDef.PACKTYPE.PackEnd;
                    if (drasaRiaDataType == PackDef.PACKTYPE.PackEnd)
                    {
                        return;
                    }
                    // The export is regenerated for each entry because the current pack type is
                    // passed in.
                    if (!GetBarCodeForTxt(codesCaleType, newOrOld, ProcessType.Down, itemMasters, aclassDataType, drasaRiaDataType, 0))
                    {
                        DrasaRiaMessageBox.ShowMsg("导出文件下载失败！");
                        return;
                    }
                    strDefaultBarCode = "";
                    switch (codesCaleType)
                    {
                        case BarCodesCaleType.DrasaRia:
                            strDefaultBarCode = "4：爱宝条码秤";
                            object ObjectPlus = abPlus;
                            // TLDData sends the hot-key object from GetDrasaRiaHotKey in place of
                            // abPlus; with no abKeys the method returns, so later entries and the
                            // INI write for this entry are skipped.
                            if (drasaRiaDataType == PackDef.PACKTYPE.TLDData)
                            {
                                if (abKeys != null && abKeys.Count > 0)
                                {
                                    ObjectPlus = GetDrasaRiaHotKey();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            using (FrmABSendBarData frmSendScale = new FrmABSendBarData(drasaRiaDataType, ObjectPlus))
                            {
                                frmSendScale.BarCodes = BarIps;
                                frmSendScale.StartPosition = FormStartPosition.CenterScreen;
                                frmSendScale.ShowDialog();
                            }
                            break;
                    }
                    // The default scale is written once for each entry that completes.
                    if (!string.IsNullOrEmpty(strDefaultBarCode))
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.DefaultBarCode, strDefaultBarCode);
                    }
                }
                // DrasaRia always returns here, so the shared export and switch below only serve
                // the other types.
                return;
            }
            if (codesCaleType == BarCodesCaleType.SemTai)
            {
                // With at least one target scale, a modal waiting dialog runs; any message it
                // reports is shown afterwards. This branch returns without storing DefaultBarCode.
                if (BarIps != null && BarIps.Count > 0)
                {
                    FrmWaiting frm = new FrmWaiting(new EventHandler<EventArgs>((sender, e) =>
                    {
                    }), 180, "正在传输数据......", false, true)
                    { StartPosition = FormStartPosition.CenterScreen };
                    frm.ShowDialog(this);
                    string objMessage = frm.Message ?? "";
                    #region 释放窗体
                    // This release block, repeated after each FrmWaiting below, disposes the
                    // dialog's two timers and the form, then forces a garbage collection and waits
                    // for finalizers before a short sleep.
                    frm._Timer.Dispose();
                    frm._Timer = null;
                    frm.timer1.Dispose();
                    frm.timer1 = null;
                    frm.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);
                    #endregion
                    if (!string.IsNullOrEmpty(objMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(objMessage);
                    }
                }
                return;
            }
            // Dahua, DingJian, Tld and RongD get the shared export here; Semtai skips it because
            // its branch hands itemMasters directly to SendBarCode.
            if (codesCaleType != BarCodesCaleType.Semtai)
            {
                if (!GetBarCodeForTxt(codesCaleType, newOrOld, ProcessType.Down, itemMasters, aclassDataType, drasaRiaDataType, 0))
                {
                    DrasaRiaMessageBox.ShowMsg("导出文件下载失败！");
                    return;
                }
            }
            strDefaultBarCode = "";
            switch (codesCaleType)
            {
                case BarCodesCaleType.Dahua:
                    // Dahua: after StartDhDown, each scale is logged through SetBarDevice; errors
                    // while logging are swallowed so that the default scale is still saved.
                    StartDhDown();
                    strDefaultBarCode = "0：大华条码秤";
                    try
                    {
                        if(BarIps!=null && BarIps.Count>0)
                        {
                            BarIps.ForEach(p =>
                            {
                                SetBarDevice(p);
                            });
                        }
                    }
                    catch
                    {
                    }
                    break;
                case BarCodesCaleType.DingJian:
                    // DingJian: the label decimal setting from cbLabel is stored as DecimalDigit
                    // under POS before InitCaleType sets the connection parameters.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.DecimalDigit, cbLabel.Value.ToString());
                    #region 初始化连线参数
                    InitCaleType(codesCaleType);
                    #endregion
                    #region 显示界面
                    strDefaultBarCode = "1：顶尖条码秤";
                    // The progress dialog runs only while aclasIsInit is false; when it is true,
                    // the failure message names the tab and the method returns without saving the
                    // default scale.
                    if (!aclasIsInit)
                    {
                        if (BarIps != null && BarIps.Count > 0)
                        {
                            using (var frm = new FrmProgressDown(BarIps))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(tb.Text + "条码秤初始化失败！");
                        return;
                    }
                    #endregion
                    break;
                case BarCodesCaleType.DrasaRia:   //爱宝条码秤
                    strDefaultBarCode = "4：爱宝条码秤";
                    object Objt = abPlus;
                    if (drasaRiaDataType == PackDef.PACKTYPE.TLDData)
                    {
                        if (abKeys != null && abKeys.Count > 0)
                        {
                            Objt = GetDrasaRiaHotKey();
                        }
                        else
                        {
                            return;
                        }
                    }
                    using (FrmABSendBarData frmSendScale = new FrmABSendBarData(drasaRiaDataType, Objt))
                    {
                        frmSendScale.BarCodes = BarIps;
                        frmSendScale.StartPosition = FormStartPosition.CenterScreen;
                        frmSendScale.ShowDialog();
                    }
                    break;
                case BarCodesCaleType.Semtai:   //寺冈条码秤
                    strDefaultBarCode = "7：寺冈条码秤";
                    string result = "";
                    try
                    {
                        // The send runs inside the waiting dialog's handler and its text result is
                        // captured by the closure; a result containing "ERROR" is reported and
                        // logged as a failure, and anything else as success.
                        FrmWaiting frm = new FrmWaiting(new EventHandler<EventArgs>((sender, e) =>
                        {
                            result = SemTai.wmScaleInterface.SendBarCode(itemMasters);
                        }), 180, "正在传输数据......", false, true)
                        { StartPosition = FormStartPosition.CenterScreen };
                        frm.ShowDialog(this);
                        string objMessage = frm.Message;
                        #region 释放窗体
                        frm._Timer.Dispose();
                        frm._Timer = null;
                        frm.timer1.Dispose();
                        frm.timer1 = null;
                        frm.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        #endregion
                        if (result.Contains("ERROR"))
                        {
                            DrasaRiaMessageBox.ShowMsg("下传失败！");
                            Log.SaveLogByError("寺冈条码秤下传错误：" + result);
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("下传成功！");
                            Log.SaveLogByBusiness("寺冈条码秤：" + result);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByError("寺冈条码秤下发错误：" + ex);
                    }
                    return;
                case BarCodesCaleType.Tld:
                    strDefaultBarCode = "3：托利多条码秤";
                    // New Tld protocol: the scale files are cleared, a task folder named by a new
                    // GUID is made under Data, and Command1.xml, Task.xml, DeviceList.xml and
                    // Data1.xml are written to its Input folder; ExecuteTask writes its result to
                    // Output\TaskResult.xml.
                    if (newAndOldType == NewAndOldType.New)
                    {
                        MTScale.strDllPath = strNewTldDllPath;
                        MTScale.DeleteScale(strNewTldDllPath, false);
                        // A fresh GUID gives each download its own Data\<id> folder, so the copy
                        // that does not overwrite at DeviceList.xml meets no earlier file there.
                        string strTaskID = Guid.NewGuid().ToString();
                        MTScale.CreateDirectory(strTaskID);
                        string strScaleInputPath = Application.StartupPath + "\\Data\\" + strTaskID + "\\Input";
                        string strScaleOutputPath = Application.StartupPath + "\\Data\\" + strTaskID + "\\Output";
                        MTTask task = new MTTask()
                        {
                            TaskID = strTaskID,
                            DataFile = "DeviceList.xml"
                        };
                        Commands commands = new Commands()
                        {
                            Command = new Command()
                        {
                            CommandID = Guid.NewGuid().ToString(),
                            CommandText = tldDataType == TldDataType.Item ? "Item" : "PresetDefinition",
                            DataFile = "Data1.xml"
                        }
                        };
                        XmlUtils xml = new XmlUtils();
                        string filePath = strScaleInputPath + "\\Command1.xml";
                        xml.Save(commands, filePath, Encoding.UTF8);
                        string strTaskPath = strScaleInputPath + "\\Task.xml";
                        xml.Save(task, strTaskPath, Encoding.UTF8);
                        File.Copy(strDicBarCode + "\\DeviceList.xml", strScaleInputPath + "\\DeviceList.xml");
                        DataItem dataItems = new DataItem();

                        dataItems.Item = new List<GoodItem>();
                        // Each item is mapped field by field into the task data; plusMaterial goes
                        // to ItemAdjunct, component to IngrCode and Specification to ItemSpec.
                        itemMasters.ForEach(p =>
                        {
                            GoodItem item = new GoodItem()
                            {
                                ItemCode = p.ItemCode,
                                ItemName = p.ItemName,
                                ItemAdjunct = p.plusMaterial,
                                MeasureFlag = p.MeasureFlag,
                                RetailPrice = p.RetailPrice ,
                                IngrCode = p.component,
                                ItemSpec = p.Specification,
                                ElecPLU = p.ElecPLU,
                                ValidityDays = p.ValidityDays,
                                Remark = p.Remark,
                                PlaceOrigin = p.PlaceOrigin

                            };
                            dataItems.Item.Add(item);
                        });
                        string strDataPath = strScaleInputPath + "\\Data1.xml";
                        xml.Save(dataItems, strDataPath, Encoding.UTF8);

                        // The status text of every target scale is set before the transfer starts.
                        if (BarIps != null && BarIps.Count > 0)
                        {
                            BarIps.ForEach(p =>
                            {
                                p.Completion = "正在导出商品资料到电子秤,请稍后...";
                            });
                        }
                        if (BarIps != null && BarIps.Count > 0)
                        {
                            // The scale files are copied in before the task runs inside a waiting
                            // dialog; a non-empty task result is shown as it is, and an empty one
                            // is reported as a failed download.
                            MTScale.ScaleCopyFile();
                            string taskResult = "";
                            FrmWaiting frm = new FrmWaiting(new EventHandler<EventArgs>((sender, e) =>
                            {
                                taskResult = MTScale.ExecuteTask(task.TaskID, strTaskPath, strScaleOutputPath + "\\TaskResult.xml", true);
                            }), 30, "正在下载条码信息,请稍后...", false, true)
                            { StartPosition = FormStartPosition.CenterScreen };
                            frm.ShowDialog(this);
                            string objMessage = frm.Message;
                            #region 释放窗体
                            frm._Timer.Dispose();
                            frm._Timer = null;
                            frm.timer1.Dispose();
                            frm.timer1 = null;
                            frm.Dispose();
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            System.Threading.Thread.Sleep(10);
                            #endregion
                            if (!string.IsNullOrEmpty(taskResult))
                            {
                                DrasaRiaMessageBox.ShowMsg(taskResult);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("下载失败,请仔细检查条码秤配置！");
                            }
                        }
                    }
                    else if (newAndOldType == NewAndOldType.Old)
                    {
                        // Old Tld protocol: each scale is logged and given a status, the old
                        // library path is selected, and Transfer_Ethernet_EX reads the
                        // TransScale.ini copied earlier. Only a zero result shows a message; any
                        // other result passes silently.
                        if (BarIps != null && BarIps.Count > 0)
                        {
                            BarIps.ForEach(p =>
                            {
                                SetBarDevice(p);
                                p.Completion = "正在导出商品资料到电子秤,请稍后...";
                            });
                            MTScale.strDllPath = strOldTldDllPath;
                            MTScale.DeleteScale(strOldTldDllPath, false);
                            MTScale.ScaleCopyFile();
                            int nResult = 0;
                            FrmWaiting frm = new FrmWaiting(new EventHandler<EventArgs>((sender, e) =>
                            {
                                nResult = MTScale.Transfer_Ethernet_EX("TransScale.ini", 0);
                            }), 60, "正在下载条码信息,请稍后...", false, true)
                            { StartPosition = FormStartPosition.CenterScreen };
                            frm.ShowDialog(this);
                            string objMessage = frm.Message;
                            #region 释放窗体
                            frm._Timer.Dispose();
                            frm._Timer = null;
                            frm.timer1.Dispose();
                            frm.timer1 = null;
                            frm.Dispose();
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            System.Threading.Thread.Sleep(10);
                            #endregion
                            if (nResult == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("下载完成！");
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                    break;
                case BarCodesCaleType.RongD:
                    // RongD: the export file is copied to strDicBarCode\BarCode.txp, replacing any
                    // earlier copy. If the export file does not exist, newFile stays empty and
                    // that empty path is what FormationFile receives.
                    strDefaultBarCode = "5：容大条码秤";
                    string newFile = "";
                    if (File.Exists(strBarCodeFileName))
                    {
                        newFile = strDicBarCode + "\\BarCode.txp";
                        if (File.Exists(newFile))
                        {
                            File.Delete(newFile);
                        }
                        File.Copy(strBarCodeFileName, newFile);
                    }
                    string[] barStrings = straiBaoDataType.Split(',');
                    string key = "";
                    // The key is the second entry of the dialog string: "A,K1" gives "K1", and a
                    // single entry leaves the key empty.
                    if (barStrings != null && barStrings.Count() > 0 && barStrings.Count() > 1)
                    {
                        key = barStrings[1];
                    }

                    ScaleCategory.GetInstance().CopyBarDll();
                    // Items are laid out four per row with the row count rounded up: 10 items give
                    // 2 full rows plus remainder 2, so 3 rows; 8 items give 2 rows; 0 items give 0
                    // rows.
                    int nCol = 4;
                    int nRow = 0;
                    int nItemsNum = itemMasters.Count;
                    if ((nItemsNum % nCol) == 0)
                    {
                        nRow = nItemsNum / nCol;
                    }
                    else
                    {
                        nRow = (nItemsNum / nCol) + 1;
                    }

                    if (BarIps != null && BarIps.Count > 0)
                    {
                        string strMsg = "";
                        string strReturn = "";
                        // Each scale is logged, then goes through Start(key), FormationFile,
                        // SendFile(IP) and Stop; Stop runs only after a successful Start. Types
                        // "3" to "6" are worded as sorting scales in the messages and all others
                        // as barcode scales, but the steps are the same. Failures are joined with
                        // "\r".
                        BarIps.ForEach(p =>
                        {
                            if (p.Type == "3" || p.Type == "4" || p.Type == "5" || p.Type == "6")
                            {
                                SetBarDevice(p);
                                if (ScaleCategory.GetInstance().Start(key) == 0)
                                {

                                    if (ScaleCategory.GetInstance().FormationFile(nRow, nCol, nItemsNum, newFile) == 0)
                                    {
                                        int nResult = 0;
                                        if ((nResult = ScaleCategory.GetInstance().SendFile(p.IP)) != 0)
                                        {
                                            strMsg += string.Format("分拣称 [{0}]发送数据失败{1}", p.Name, nResult) + "\r";
                                        }
                                        else
                                        {
                                            strReturn += string.Format("分拣称 [{0}]发送数据成功", p.Name) + "\r";
                                        }
                                    }
                                    else
                                    {
                                        strMsg += string.Format("分拣称 [{0}]生成数据失败", p.Name) + "\r";
                                    }
                                    ScaleCategory.GetInstance().Stop();
                                }
                                else
                                {
                                    strMsg += string.Format("分拣称 [{0}]设备未连接", p.Name) + "\r";
                                }
                            }
                            else 
                            {
                                SetBarDevice(p);
                                if (ScaleCategory.GetInstance().Start(key) == 0)
                                {

                                    if (ScaleCategory.GetInstance().FormationFile(nRow, nCol, nItemsNum, newFile) == 0)
                                    {
                                        int nResult = 0;
                                        if ((nResult = ScaleCategory.GetInstance().SendFile(p.IP)) != 0)
                                        {
                                            strMsg += string.Format("条码秤 [{0}]发送数据失败{1}", p.Name, nResult) + "\r";
                                        }
                                        else
                                        {
                                            strReturn += string.Format("条码秤 [{0}]发送数据成功", p.Name) + "\r";
                                        }
                                    }
                                    else
                                    {
                                        strMsg += string.Format("条码秤 [{0}]生成数据失败", p.Name) + "\r";
                                    }
                                    ScaleCategory.GetInstance().Stop();
                                }
                                else
                                {
                                    strMsg += string.Format("条码秤 [{0}]设备未连接", p.Name) + "\r";
                                }
                            }
                        });
                        // Success is reported only when no scale added a failure; the success
                        // lines in strReturn are never shown.
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            DrasaRiaMessageBox.ShowMsg("下载成功！");
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(strMsg);
                        }
                    }
                    break;
            }
            // Reached by Dahua, DingJian, Tld (New or Old) and RongD once their branch completes.
            if (!string.IsNullOrEmpty(strDefaultBarCode))
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.DefaultBarCode, strDefaultBarCode);
            }
        }

        private void GetRdPlus(List<ItemMaster> itemMasters, RdScale.RdPlu[] plu, int i, int nIndex)
        {
            // Fills slot i of the plu array from the item at nIndex; both indexes must be in range
            // for their lists. The LFCode comes from ElecPLU when present, otherwise from
            // ItemCode, converted through ConvertData.GetIntValue.
            ItemMaster p = itemMasters[nIndex];
            plu[i].Name = p.ItemName;
            string strPLU = p.ItemCode;
            if (!string.IsNullOrEmpty(p.ElecPLU))
            {
                strPLU = p.ElecPLU;
            }
            plu[i].LFCode = ConvertData.GetIntValue(strPLU);
            plu[i].Code = p.ItemCode;
            plu[i].BarCode = 2;
            // new decimal(100, 0, 0, false, 2) is 100 scaled by 10^2, that is 1.00. For a non-"Z"
            // item, a price of 12.345 gives 1234.5, which Math.Round with its default banker's
            // rounding turns into 1234; "Z" items use RatioData instead.
            decimal decRatio = p.MeasureFlag.Equals("Z") ? RatioData : new decimal(100, 0, 0, false, 2);
            plu[i].UnitPrice = ConvertData.GetIntValue(Math.Round(p.RetailPrice * 100 * decRatio, 0));//价格
            plu[i].WeightUnit = p.MeasureFlag.Equals("Z") ? 4 : 10;//10是重量，4是个数
            plu[i].Deptment = ConvertData.GetIntValue(SysConfig.ElecPrefixItem); //部门
            plu[i].Tare = 0;//皮重
            // The validity days are formatted with no decimals before the integer conversion; "N0"
            // adds group separators, so 1000 becomes "1,000" under a culture that uses commas.
            plu[i].ShlefTime = ConvertData.GetIntValue(p.ValidityDays.ToString("N0"));//有效期
            plu[i].PackageType = 0;
            plu[i].PackageWeight = 0.0;
            plu[i].Tolerance = 0;//公差
            int nPlaceOrigin = 0;
            // PlaceOrigin must parse as an int no greater than 10000: "86" gives 86, while "20000"
            // or "abc" give 0 because TryParse leaves 0 on failure.
            if (!string.IsNullOrEmpty(p.PlaceOrigin))
            {
                if (int.TryParse(p.PlaceOrigin, out nPlaceOrigin))
                {
                    if (nPlaceOrigin > 10000)
                    {
                        nPlaceOrigin = 0;
                    }
                }
            }
            plu[i].Message1 = nPlaceOrigin;
            plu[i].Reserved = 0;
            plu[i].Reserved1 = 0;
            byte remark = 0;
            if (!string.IsNullOrEmpty(p.Remark))
            {
                // Remark must parse as a byte: "12" gives 12, while "300" or "-1" fail to parse
                // and leave 0.
                if (byte.TryParse(p.Remark, out remark))
                {
                    if (remark > 255)
                    {
                        remark = 0;
                    }
                }
            }
            plu[i].Message2 = remark;
            plu[i].Reserved2 = 0;
            // Convert.ToByte throws if cbLabel's value is outside 0 to 255 or has a fraction that
            // cannot round into that range.
            plu[i].MultiLabel = Convert.ToByte(cbLabel.Value);//小数位
            plu[i].Rebate = 0;
            plu[i].Account = 0;
        }

        /// <summary>
        /// 发送ABHotKey
        /// </summary>
        /// <param name="itemMasters"></param>
        /// <returns></returns>
        private bool SendHotKey(List<ItemMaster> itemMasters)
        {
            // Only items with an ElecPLU are sent, in three pages of 84 slots numbered 0, 1 and 2;
            // empty slots hold 0. After each page, the items it sent are removed by code. With 100
            // such items, page 0 takes the first 84, page 1 takes 16 plus 68 zeros, and page 2 is
            // all zeros. The method returns false at the first non-zero transfer result, or when
            // no item has an ElecPLU.
            bool isSendFinish = false;
            List<ItemMaster> spuItems = itemMasters.FindAll(p => !string.IsNullOrEmpty(p.ElecPLU)).ToList();
            if (spuItems != null && spuItems.Count > 0)
            {
                int n = spuItems.Count;
                int[] p1 = new int[84];
                int nPlu = 0;
                List<string> ItemCode = new List<string>();
                for (int i = 0; i < 84; i++)
                {
                    if (i >= n)
                    {
                        nPlu = 0;
                    }
                    else
                    {
                        nPlu = ConvertData.GetIntValue(spuItems[i].ElecPLU);
                        ItemCode.Add(spuItems[i].ItemCode);
                    }
                    p1[i] = nPlu;
                }
                if (RdScale.rtscaleTransferHotkey(p1, 0) != 0)
                {
                    return isSendFinish;
                }
                ItemCode.ForEach(p =>
                {
                    // RemoveAll matches by ItemCode, so every item that shares a code with one
                    // just sent is also dropped from the later pages.
                    spuItems.RemoveAll(item => item.ItemCode.Equals(p));
                });
                ItemCode.Clear();
                p1 = new int[84];
                n = spuItems.Count;
                for (int i = 0; i < 84; i++)
                {
                    if (i >= n)
                    {
                        nPlu = 0;
                    }
                    else
                    {
                        nPlu = ConvertData.GetIntValue(spuItems[i].ElecPLU);
                        ItemCode.Add(spuItems[i].ItemCode);
                    }
                    p1[i] = nPlu;
                }
                if (RdScale.rtscaleTransferHotkey(p1, 1) != 0)
                {
                    return isSendFinish;
                }
                ItemCode.ForEach(p =>
                {
                    spuItems.RemoveAll(item => item.ItemCode.Equals(p));
                });
                ItemCode.Clear();
                p1 = new int[84];
                n = spuItems.Count;
                for (int i = 0; i < 84; i++)
                {
                    if (i >= n)
                    {
                        nPlu = 0;
                    }
                    else
                    {
                        nPlu = ConvertData.GetIntValue(spuItems[i].ElecPLU);
                    }
                    p1[i] = nPlu;
                }
                if (RdScale.rtscaleTransferHotkey(p1, 2) != 0)
                {
                    return isSendFinish;
                }
                ItemCode.Clear();
                isSendFinish = true;
            }
            return isSendFinish;
        }

        /// <summary>
        /// 下载条码秤提示
        /// </summary>
        /// <param name="objCode"></param>
        /// <param name="strReturnMsg"></param>
        /// <param name="bar"></param>
        private void ProgressMessage(object objCode, string strReturnMsg, BarList bar)
        {
            // Convert.ToUInt32 turns a null code into 0 and throws for text that is not numeric or
            // is negative. The message is shown through BeginInvoke on the form's thread, so a
            // worker thread can call this; a code of 1 shows nothing.
            UInt32 nCode = Convert.ToUInt32(objCode);
            BeginInvoke(new Action(() =>
            {
                if (nCode != 1)
                {
                    DrasaRiaMessageBox.ShowMsg(strReturnMsg);
                    return;
                }
            }));
        }

        /// <summary>
        /// 记下本次下发的条码秤：按日在下载日志目录写一行（时间、IP、名称、秤型）
        /// </summary>
        private void SetBarDevice(BarList bar)
        {
            // The line is tab-separated with time, IP, name and type, and goes into a file named
            // yyyyMMdd.txt under DicDownLog. AppendAllText throws if that folder is missing; only
            // the Dahua caller catches that.
            string strLog = string.Format("{0}\t{1}\t{2}\t{3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), bar.IP, bar.Name, bar.Type) + Environment.NewLine;
            File.AppendAllText(Path.Combine(DicDownLog, DateTime.Now.ToString("yyyyMMdd") + ".txt"), strLog, Encoding.UTF8);
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <returns></returns>
        private bool CreateConfig(ProcessType processType)
        {
            // The Dahua starting value is replaced straight away by the type of the selected tab.
            BarCodesCaleType codesCaleType = BarCodesCaleType.Dahua;
            TabPage tb;
            codesCaleType = GetBarCodeCaleType(out tb);
            // Every type except Semtai gets the export folder and file created if they are
            // missing; disposing the stream from File.Create closes the new empty file so later
            // writers can open it.
            if (codesCaleType != BarCodesCaleType.Semtai)
            {
                #region 创建文件存放目录
                if (!Directory.Exists(strDicBarCode))
                {
                    Directory.CreateDirectory(strDicBarCode);
                }
                if (!File.Exists(strBarCodeFileName))
                {
                    File.Create(strBarCodeFileName).Dispose();
                }
                #endregion
            }
            switch (codesCaleType)
            {
                // Dahua writes its three terminal ini files in order and stops at the first
                // failure with that step's message; it returns true without touching BarIps.
                case BarCodesCaleType.Dahua:
                    #region 终端程序配置路径及版本
                    string strPlupathname;
                    if (!CreateDhPluPath(out strPlupathname))
                    {
                        DrasaRiaMessageBox.ShowMsg(strPlupathname);
                        return false;
                    }

                    string strMsg;
                    if (!CreateDhPluVersion(out strMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(strMsg);
                        return false;
                    }
                    #endregion
                    #region 配置IP
                    string strErrMsg;
                    if (!CreateDhPluIp(out strErrMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(strErrMsg);
                        return false;
                    }
                    #endregion
                    return true;
                case BarCodesCaleType.DingJian:
                case BarCodesCaleType.DrasaRia:
                case BarCodesCaleType.Semtai:
                case BarCodesCaleType.Tld:
                case BarCodesCaleType.SemTai:
                case BarCodesCaleType.RongD:
                    // For a download, BarIps is cleared and rebuilt from one source: every combo
                    // entry when all scales are checked, SelectBarCodeList when IsSelectAllPLU is
                    // set, or else the selected combo item.
                    if (processType == ProcessType.Down)
                    {
                        #region 设备
                        int sortNo = 0;
                        BarIps.Clear();
                        if (ckbAll.Checked)
                        {
                            List<BarCodeSetData> source = comboElecBar.DataSource as List<BarCodeSetData>;
                            if (source != null && source.Count > 0)
                            {
                                source.ForEach(p =>
                                {
                                    // The placeholder entry "请选择条码秤" is skipped, and SortNo counts
                                    // only the scales actually added: 0, 1, 2 and so on.
                                    if (!p.IP.Equals("请选择条码秤"))
                                    {
                                        BarIps.Add(new BarList()
                                        {
                                            SortNo = sortNo,
                                            IP = p.IP,
                                            Name = p.IPName,
                                            Completion = string.Format("设备{0}检查中,请稍后...", p.IPName),
                                            Type = p.PLUType
                                        });
                                        sortNo += 1;
                                    }
                                });
                            }
                        }
                        else
                        {
                            if (IsSelectAllPLU)
                            {
                                if (SelectBarCodeList != null && SelectBarCodeList.Count > 0)
                                {
                                    SelectBarCodeList.ForEach(p =>
                                    {
                                        if (!p.IP.Equals("请选择条码秤"))
                                        {
                                            BarIps.Add(new BarList()
                                            {
                                                SortNo = sortNo,
                                                IP = p.IP,
                                                Name = p.IPName,
                                                Completion = string.Format("设备{0}检查中,请稍后...", p.IPName),
                                                Type = p.PLUType
                                            });
                                            sortNo += 1;
                                        }
                                    });
                                }
                            }
                            else
                            {
                                BarCodeSetData dyna = (BarCodeSetData)comboElecBar.SelectedItem;
                                if (dyna != null && !dyna.IP.Equals("请选择条码秤"))
                                {
                                    BarIps.Add(new BarList()
                                    {
                                        SortNo = sortNo,
                                        IP = dyna.IP,
                                        Name = dyna.IPName,
                                        Completion = string.Format("设备{0}检查中,请稍后...", dyna.IPName),
                                        Type = dyna.PLUType
                                    });
                                }
                            }
                        }
                        // An empty list shows a message and gives false, which stops DownBarCode
                        // before any items are read.
                        if (BarIps.Count <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("请先选择条码秤");
                        }
                        return BarIps.Count > 0;
                        #endregion
                    }
                    else if (processType == ProcessType.Up)
                    {
                        // An upload needs no target list, so BarIps is left as it is.
                        return true;
                    }
                    // Any other process type for these scales shows this message and falls through
                    // to false.
                    DrasaRiaMessageBox.ShowMsg("请选择商品直接下载到条码秤");
                    break;
            }
            return false;
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the header checkbox state into the dgvCheckBox cell of every grid row;
            // nothing happens when the grid has no data source or no rows.
            if (dgvBarCodeList.DataSource != null && dgvBarCodeList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvBarCodeList.Rows.Count; i++)
                {
                    dgvBarCodeList.Rows[i].Cells["dgvCheckBox"].Value = chkAll.Checked;
                }
            }
        }

        /// <summary>
        /// 创建大华终端程序PLU文件路径
        /// </summary>
        /// <returns></returns>
        private bool CreateDhPluPath(out string strPlupathname)
        {
            // The ini is deleted and rewritten in the startup folder using the system default ANSI
            // encoding; the _PLU_PATH_ line points at the export file. A failure to delete the old
            // file throws, because the deletion is outside the try, while a failure to write
            // returns false with a message naming the file.
            strPlupathname = "";
            string dhplupathPath = Application.StartupPath + "\\dhplupathname.ini";
            if (File.Exists(dhplupathPath))
            {
                File.Delete(dhplupathPath);
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(dhplupathPath, false, Encoding.Default))
                {
                    string[] Strings = new string[]
                       {
                            "PLU路径说明:\t在下面的_PLU_PATH_后写入要下载的PLU路径名和文件名",
                            "",
                            "_PLU_PATH_\t"+strBarCodeFileName
                       };
                    foreach (string item in Strings)
                    {
                        writer.WriteLine(item);
                    }
                    writer.Close();
                }
            }
            catch
            {
                strPlupathname = "请先配置下载终端程序：dhplupathname.ini";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建大华终端程序PLU版本文件
        /// </summary>
        /// <returns></returns>
        private bool CreateDhPluVersion(out string strMsg)
        {
            strMsg = "";
            string dhpluversionPath = Application.StartupPath + "\\dhpluversion.ini";
            if (File.Exists(dhpluversionPath))
            {
                File.Delete(dhpluversionPath);
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(dhpluversionPath, false, Encoding.Default))
                {
                    // The PLU version is read from the selected combo scale's PLUType and is "3"
                    // when nothing or the placeholder is selected; the version written follows the
                    // combo selection even when all scales are checked.
                    BarCodeSetData dyna = (BarCodeSetData)comboElecBar.SelectedItem;
                    string strPLUType = "3";
                    if (dyna != null && !dyna.IP.Equals("请选择条码秤"))
                    {
                        strPLUType = dyna.PLUType;
                    }
                    string[] Strings = new string[]
                       {                          
                           "PLU版本说明:\t1 代表\tTMBZ_5位单价条码秤PLU",
                           "\t\t2 代表\tTMBZ_6位单价条码秤PLU",
                           "\t\t3 代表\tTMA_07年新版条码秤PLU",
                           "\t在下面的PLU_VERSION后修改调用的PLU版本\t",
                           "",
                           "PLU_VERSION\t"+strPLUType
                       };

                    foreach (string item in Strings)
                    {
                        writer.WriteLine(item);
                    }
                    writer.Close();
                }
            }
            catch
            {
                // A failure to write returns false with a message naming the file, which
                // CreateConfig shows before stopping the Dahua setup.
                strMsg = "请先配置下载终端程序：dhpluversion.ini";
                return false;
            }
            return true;
        }
    }
}
