/*
 * Links the transfer form to a handheld stock-taking scanner over a serial port, and also prices
 * and saves the transfer lines. ConnectionTake sets up and opens the port, hooks
 * serialPort_DataReceived and sends the open command. Incoming bytes are collected in that handler
 * and classified in receivedata2, and scanned item codes with their quantities go to
 * SelectBindItem. CloseConnTake sends the close command, waits for the echo counted in m_nEndFlag,
 * then unhooks and closes the port; picWireless_Click and the form's closing event drive this
 * pair. The price-type combo sets strTransHPriceType, which getTransPriceExtend turns into each
 * line's transfer price, and Save copies ItemCommealList and that price type into
 * doStockFlowMgrMaster and writes it as a JSON file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using System.Collections;
using DrasaRia.TLog;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.ItemManage.BLL;
using DBAccess.EAI;
using System.Threading;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 调货Form页面
    /// </summary>
    public partial class FrmAllocating : BaseForm
    {
        /// <summary>
        /// 连接盘点机
        /// </summary>
        public void ConnectionTake()
        {
            // Settings are applied before Open because PortName cannot be set on an open port. If
            // the port were already open, this step would throw InvalidOperationException, so
            // callers close it first, as picWireless_Click does.
            InitializeSerialPort();

            if (serialPort1.IsOpen == false)
            {
                serialPort1.Open();
            }

            // Each call adds one subscription and CloseConnTake removes one, so the two calls must
            // stay paired or each batch reaches the handler more than once. SerialPort raises
            // DataReceived on a worker thread, not the UI thread.
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            // Mono's SerialPort never raises DataReceived: there a thread hands what arrives to the handler while this opening of the port lasts.
            if (Type.GetType("Mono.Runtime") != null)
                new Thread(() => { try { for (var stream = serialPort1.BaseStream; serialPort1.BaseStream == stream; Thread.Sleep(20)) if (serialPort1.BytesToRead > 0) serialPort_DataReceived(serialPort1, null); } catch (InvalidOperationException) { } }) { IsBackground = true }.Start();
            serialPort1.RtsEnable = false;
            // GetOpenCode fills a 5-byte buffer, but only its first 3 bytes are written below.
            byte[] sendCommand = new byte[5];
            clsRealTimeIntf.GetOpenCode(sendCommand);

            // The command is sent three times, 300 ms apart, and DoEvents keeps the form painting
            // during the waits. No reply is checked here, so the message asks the user to confirm
            // on the scanner that the link is up.
            for (int i = 0; i < 3; i++)
            {
                serialPort1.Write(sendCommand, 0, 3);
                Thread.Sleep(300);
                Application.DoEvents();
            }

            DrasaRiaMessageBox.ShowMsg("请查看盘点机是否有信号！", "温馨提示");
        }

        /// <summary>
        /// 关闭连接盘点机
        /// </summary>
        public void CloseConnTake()
        {
            // Nothing is sent or closed when the port is null or not open, so FormClosing can call
            // this whether or not a connection was ever made.
            if (serialPort1 != null && serialPort1.IsOpen)
            {
                serialPort1.RtsEnable = false;
                // Like the open command, the close command's buffer is larger than the 3 bytes
                // actually written.
                byte[] sendCommand = new byte[7];
                clsRealTimeIntf.GetCloseCode(sendCommand);

                // The counter is reset before sending; receivedata2 increments it on each ECHO
                // reply, and that ends the retry loop early.
                m_nEndFlag = 0;

                // Up to three sends, 100 ms apart. If an echo arrives after the first send, the
                // loop stops after one wait. If no echo ever arrives, the port is still closed
                // after about 300 ms.
                for (int i = 0; i < 3; i++)
                {
                    serialPort1.Write(sendCommand, 0, 3);

                    Thread.Sleep(100);
                    Application.DoEvents();
                    if (m_nEndFlag > 0)
                    {
                        break;
                    }
                }

                // Unhooking before Close stops late batches reaching the handler. Closing also
                // ends the Mono polling loop, because its BaseStream and BytesToRead checks throw
                // InvalidOperationException once the port is closed.
                serialPort1.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
                serialPort1.Close();
            }
        }

        /// <summary>
        /// 收到校验成功的命令,反馈的处理过程
        /// </summary>
        public void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // An exception from the open check is swallowed and reading is still attempted below;
            // only a port reported as closed makes the handler return at once.
            try
            {
                if (!serialPort1.IsOpen)
                {
                    return;
                }
            }
            catch (Exception ex)
            {

            }
            // The buffer holds at most ReadLength bytes; only batches shorter than that are passed
            // to receivedata2.
            byte[] bytRead = new byte[ReadLength];

            int nBytesCount = 0;
            // Waits until the buffered count stays the same across a 10 ms pause, so a frame still
            // arriving is read whole. Example: 12 bytes, then 20 after the pause, loops again; 20
            // and then 20 stops with nBytesCount = 20. Any port exception here drops the batch.
            while (true)
            {
                try
                {
                    nBytesCount = serialPort1.BytesToRead; //读取待接收的数据
                    Thread.Sleep(10);
                    if (nBytesCount == serialPort1.BytesToRead)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    return;
                }
            }

            try
            {
                // When ReadLength or more bytes are waiting, the batch is not parsed. One read
                // takes up to ReadLength bytes and the flush loop reads off the rest in ReadLength
                // chunks, emptying the input before returning. Example: with 2×ReadLength+3
                // waiting and a full first read, the loop reads ReadLength and then 3.
                if (ReadLength <= nBytesCount)
                {
                    int nOldBytesCount = nBytesCount;
                    nBytesCount = serialPort1.Read(bytRead, 0, ReadLength);
                    nOldBytesCount -= nBytesCount;
                    byte[] bytFlush = new byte[ReadLength];
                    while (nOldBytesCount > 0)
                    {
                        if (nOldBytesCount > ReadLength)
                        {
                            serialPort1.Read(bytFlush, 0, ReadLength);
                            nOldBytesCount -= ReadLength;
                        }
                        else
                        {
                            serialPort1.Read(bytFlush, 0, nOldBytesCount);
                            nOldBytesCount = 0;
                        }
                    }

                    return;
                }

                // Read returns how many bytes it actually copied, and that count, not the earlier
                // estimate, is what receivedata2 receives.
                nBytesCount = serialPort1.Read(bytRead, 0, nBytesCount);//读取数据                
            }
            catch (Exception ex)
            {
                return;
            }

            // This runs on the thread that raised DataReceived, or on the polling thread under
            // Mono, so SelectBindItem is reached off the UI thread.
            receivedata2(bytRead, nBytesCount);
        }

        private void receivedata2(byte[] data, int nBytesCount)
        {
            // CheckData classifies the frame. Control replies are counted or dropped in this
            // switch, and only frames left with isExecMyData true reach the parsing blocks below.
            int nCmdType = clsRealTimeIntf.CheckData(data, nBytesCount);
            bool isExecMyData = true;
            switch (nCmdType)
            {
                // ECHO acknowledges a command this form sent; CloseConnTake polls the counter
                // bumped here.
                case (int)CmdReceiveType.ECHO:
                    m_nEndFlag++;
                    isExecMyData = false;
                    break;
                // ECHO_NOSIGL and any unlisted type keep isExecMyData true and fall through to the
                // checks below, which parse only COM1_0X7 and USB1_0X7.
                case (int)CmdReceiveType.ECHO_NOSIGL:
                    {
                        break;
                    }
                case (int)CmdReceiveType.ERROR_DATA:
                case (int)CmdReceiveType.ERROR_NOSIGL:
                case (int)CmdReceiveType.ERROR_DATACRC:
                    isExecMyData = false;
                    break;
                // START frames are only counted in m_nStartFlag and are not parsed.
                case (int)CmdReceiveType.START:
                    m_nStartFlag++;
                    isExecMyData = false;
                    break;
                default:
                    break;
            }

            if (false == isExecMyData)
            {
                return;
            }

            // 执行正常的实时上传流程
            int nThisCmdType = nCmdType;
            // The two blocks below are exclusive, since nCmdType can match at most one of COM1_0X7
            // and USB1_0X7. At most one parse and one SelectBindItem call happen per frame.
            if ((int)CmdReceiveType.COM1_0X7 == nThisCmdType)
            {
                isExecMyData = true;
            }
            else
            {
                isExecMyData = false;
            }

            string strChangeCode = string.Empty, strChangeSN = string.Empty, strAmount = string.Empty, strHDVer = string.Empty, strDevice = string.Empty, strBattery = string.Empty;
            // recvInfo is shared by both blocks and filled by AnalyseDataX7 in whichever one runs.
            Entity.STK.ClsScanInfo recvInfo = new Entity.STK.ClsScanInfo();
            if (true == isExecMyData)
            {
                byte[] answer = new byte[4];

                // nPort records where the scan came from: the configured COM port here, "USB" in
                // the block below.
                recvInfo.nPort = ClsGlobal.defaultComPort;
                // The false flag selects serial-frame parsing, and AnalyseDataX7 also fills the
                // 4-byte answer that is sent back.
                clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, false, answer, recvInfo);
                try
                {
                    // The acknowledgement goes back over the same port. A failed write is ignored,
                    // so the scan is still bound.
                    serialPort1.Write(answer, 0, 4);
                }
                catch { }
                // Channel numbers above 99 fold to 1: 120 becomes 1, while 99 stays 99.
                if (recvInfo.nChannel > 99)
                {
                    recvInfo.nChannel = 1;
                }
                recvInfo.dtReceive = DateTime.Now;

                // A scan is bound when it has a self ID, or a barcode with an amount. itemCode
                // takes the self ID whenever its text is not exactly empty, otherwise the barcode.
                // The amount is passed on as text.
                if (recvInfo != null && ((!string.IsNullOrWhiteSpace(recvInfo.cSelfID.ToString())) || (!string.IsNullOrWhiteSpace(recvInfo.cBarcode.ToString()) && recvInfo.nAmount.ToString() != null)))
                {
                    string itemCode = recvInfo.cSelfID.ToString() != "" ? recvInfo.cSelfID.ToString() : recvInfo.cBarcode.ToString();
                    string count = recvInfo.nAmount.ToString();
                    SelectBindItem(itemCode, count);
                }
            }

            // 处理USB返回数据.
            isExecMyData = true;
            int nThisUSBType = nCmdType;
            if ((int)CmdReceiveType.USB1_0X7 == nThisUSBType)
            {
                isExecMyData = true;
            }
            else
            {
                isExecMyData = false;
            }

            if (true == isExecMyData)
            {
                byte[] answer = new byte[4];
                recvInfo.nPort = "USB";
                // USB frames are parsed with the flag true. The answer buffer is filled, but
                // unlike the serial branch it is not written back.
                clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, true, answer, recvInfo);
                recvInfo.dtReceive = DateTime.Now;

                // Same channel folding as the serial branch, applied here after the timestamp is
                // set.
                if (recvInfo.nChannel > 99)
                {
                    recvInfo.nChannel = 1;
                }
                if (recvInfo != null)
                {
                    if ((!string.IsNullOrWhiteSpace(recvInfo.cSelfID.ToString())) || (!string.IsNullOrWhiteSpace(recvInfo.cBarcode.ToString()) && recvInfo.nAmount.ToString() != null))
                    {
                        string itemCode = recvInfo.cSelfID.ToString() != "" ? recvInfo.cSelfID.ToString() : recvInfo.cBarcode.ToString();
                        string count = recvInfo.nAmount.ToString();
                        SelectBindItem(itemCode, count);
                    }
                }
            }
        }

        /// <summary>
        /// All values are applied while the port is closed. Name and speed are read again from
        /// configuration on every connect, so a changed InventoryComPort takes effect on the next
        /// ConnectionTake.
        /// </summary>
        private void InitializeSerialPort()
        {
            serialPort1.DataBits = 8;//设置字节的大小为8    
            // Mono's SerialPort implements neither DiscardNull nor ParityReplace (NotImplementedException); both keep their defaults, the values set here.
            try { serialPort1.DiscardNull = false; } catch (NotImplementedException) { }//接收时不丢弃空字符   
            serialPort1.DtrEnable = false;//DTR设置为无效    
            serialPort1.Handshake = Handshake.None;//接收和发送的握手协议为none 
            serialPort1.Parity = Parity.None; //无校验     
            try { serialPort1.ParityReplace = Convert.ToByte("63"); } catch (NotImplementedException) { }//设置一校验字符替换接受数据中的无效字节   
            serialPort1.RtsEnable = false;//设置私有RTS为无效    
            serialPort1.StopBits = StopBits.One;//设置1个停止位 
            serialPort1.PortName = SysConfig.GetInstance().SysINIData.InventoryComPort;
            serialPort1.BaudRate = ClsGlobal.defaultBaudRate;
        }

        /// <summary>
        /// Acts only while IsOpenConn is 0. The value selected in comInventory chooses between the
        /// serial link for 9800 and keyboard-style input into txtCode for 8800. comInventory must
        /// have a selection, because SelectedValue.ToString() is called unchecked.
        /// </summary>
        private void picWireless_Click(object sender, EventArgs e)
        {
            SetIsWireless();
            string strValue = this.comInventory.SelectedValue.ToString();
            if (IsOpenConn == 0 && strValue == "9800")
            {
                try
                {
                    // Connecting requires IsOpenInventory to be "1" in the INI data. An open port
                    // is first closed with the close command, so ConnectionTake starts from a
                    // closed port.
                    if (SysConfig.GetInstance().SysINIData.IsOpenInventory == "1")
                    {
                        if (serialPort1 != null && serialPort1.IsOpen == true)
                        {
                            CloseConnTake();
                        }
                        ConnectionTake();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请先配置盘点机通过测试！", "温馨提示");
                    }
                }
                catch (Exception ex)
                {
                    // Errors from opening or writing the port, such as a missing or busy COM port,
                    // are logged rather than shown.
                    TLog.Log.SaveLogByError("盘点机连接出错：" + ex);
                }
            }
            else if (IsOpenConn == 0 && strValue == "8800")
            {
                // The expected keyboard input is a barcode, a comma, a quantity and Enter, as in
                // the sample shown.
                DrasaRiaMessageBox.ShowMsg("目前暂时只支持商品条码逗号盘点数量回车格式(" + "6922711079073" + "," + "10" + ")" + "\r\n" + "并把电脑输入法设置成美式键盘");
                InputLanguageCollection ipc = InputLanguage.InstalledInputLanguages;
                InputLanguage ip = InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                // Picks the first installed layout whose LayoutName equals the literal. If none
                // matches, the current input language is left unchanged.
                foreach (InputLanguage inp in ipc)
                {
                    if (inp.LayoutName == "美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = inp;
                        break;
                    }
                }
                // Focus goes back to txtCode so typed or scanned input lands there.
                this.txtCode.Focus();
            }
        }


        /// <summary>
        /// 退出关闭盘点机连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAllocating_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Errors while sending the close command are logged instead of escaping the
                // closing handler.
                CloseConnTake();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("盘点机连接出错：" + ex);
            }
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The 3 passed here is the same group number SetColumn looks for in IsCloumnDisplay.
            // The dialog is modal and is disposed when it returns.
            using (MainMenu.FrmColumnDisplay f = new MainMenu.FrmColumnDisplay("进货", 3))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.TopMost = true;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// 根据配置设置列
        /// </summary>
        private void SetColumn()
        {
            // The batch column follows isBach whatever the saved column setting says.
            dgvItem.Columns["batchNo"].Visible = isBach;
            //设置显示列
            string IsCloumnDisplay = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
            // An empty setting leaves all other columns as designed.
            if (IsCloumnDisplay == "")
            {
                return;
            }
            string IsCloumnDisplayStr = "";
            // The setting is made of groups separated by ';', each "number:name,name,...,", and
            // both loops stop one short because of the trailing separators. Example: "3:商品条码,进价,;"
            // splits into ["3:商品条码,进价,", ""], and that group's names split into ["商品条码", "进价",
            // ""]. Each non-empty group needs a ':' or arrGroup[1] throws.
            string[] arr = IsCloumnDisplay.Split(';');
            string[] arrDetail = null;

            // Stops at the first group numbered 3. If none matches, IsCloumnDisplayStr keeps the
            // last group's number, the check below fails, and no column is hidden.
            for (int i = 0; i < arr.Length - 1; i++)
            {
                string[] arrGroup = arr[i].Split(':');
                if (arrGroup[0] != "")
                {
                    IsCloumnDisplayStr = arrGroup[0].ToString();
                    arrDetail = arrGroup[1].ToString().Split(',');
                    if (DataParse.GetInt(IsCloumnDisplayStr) == 3)
                    {
                        break;
                    }
                }
            }

            if (DataParse.GetInt(IsCloumnDisplayStr) == 3)
            {
                bool IsItemCodeColumn = false;
                bool IsItemNameColumn = false;
                bool IsSelfNumColumn = false;
                bool IsPurchasePriceColumn = false;
                bool IsRetailPriceColumn = false;
                bool IsUnitNameColumn = false;
                bool IsQtyColumn = false;
                bool IsBatchQtyColumn = false;
                bool IsRemarksColumn = false;
                bool IsSpecificationColumn = false;
                // Only listed names set a flag. Columns not listed are hidden below, while listed
                // ones are left as they are rather than forced visible.
                for (int i = 0; i < arrDetail.Length - 1; i++)
                {
                    if (arrDetail[i] == "商品条码")
                    {
                        IsItemCodeColumn = true;
                    }
                    else if (arrDetail[i] == "商品名称")
                    {
                        IsItemNameColumn = true;
                    }
                    else if (arrDetail[i] == "货号")
                    {
                        IsSelfNumColumn = true;
                    }
                    else if (arrDetail[i] == "进价")
                    {
                        IsPurchasePriceColumn = true;
                    }
                    else if (arrDetail[i] == "销售价")
                    {
                        IsRetailPriceColumn = true;
                    }
                    else if (arrDetail[i] == "单位")
                    {
                        IsUnitNameColumn = true;
                    }
                    else if (arrDetail[i] == "库存")
                    {
                        // Listing 库存 also sets IsShowStkQty; this method never sets it back to
                        // false.
                        IsQtyColumn = true;
                        IsShowStkQty = IsQtyColumn;
                    }
                    else if (arrDetail[i] == "出货数量")
                    {
                        IsBatchQtyColumn = true;
                    }
                    else if (arrDetail[i] == "备注")
                    {
                        IsRemarksColumn = true;
                    }
                    else if (arrDetail[i] == "规格")
                    {
                        IsSpecificationColumn = true;
                    }
                }
                if (IsItemCodeColumn == false)
                {
                    dgvItem.Columns["itemCodeDataGridViewTextBoxColumn"].Visible = false;
                }
                if (IsItemNameColumn == false)
                {
                    dgvItem.Columns["itemNameDataGridViewTextBoxColumn"].Visible = false;
                }
                if (IsSelfNumColumn == false)
                {
                    dgvItem.Columns["SelfNum"].Visible = false;
                }
                if (IsPurchasePriceColumn == false)
                {
                    dgvItem.Columns["PurchasePrice"].Visible = false;
                }
                if (IsRetailPriceColumn == false)
                {
                    dgvItem.Columns["RetailPrice"].Visible = false;
                }
                if (IsUnitNameColumn == false)
                {
                    dgvItem.Columns["unitNameDataGridViewTextBoxColumn"].Visible = false;
                }
                if (IsQtyColumn == false)
                {
                    dgvItem.Columns["Qty"].Visible = false;
                }
                if (IsBatchQtyColumn == false)
                {
                    dgvItem.Columns["ItemQty"].Visible = false;
                }
                if (IsRemarksColumn == false)
                {
                    dgvItem.Columns["Remarks"].Visible = false;
                }
                if (IsSpecificationColumn == false)
                {
                    dgvItem.Columns["Specification"].Visible = false;
                }
            }
        }

        /// <summary>
        /// 查询在线库存方法
        /// </summary>
        /// <param name="lstItemId">线上要求库存的商品</param>
        /// <param name="list">线下已有的商品</param>
        private void SearchOnlineStock(List<string> lstItemId, List<ItemMaster> list)
        {
            if (lstItemId != null && lstItemId.Count > 0)
            {
                // One call fetches online stock for all requested ids at the current store.
                // Results are matched back to items by comparing id text, ignoring case.
                List<StockOnlineMaster> lsStockOnline = DrasaRia.StockManage.BLL.StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);
                if ((lsStockOnline != null) && (lsStockOnline.Count > 0))
                {
                    for (int i = 0; (list != null) && (i < list.Count); i++)
                    {
                        if (list[i].Id != null)
                        {
                            string strId = list[i].Id.ToString();
                            StockOnlineMaster stockOnline = lsStockOnline.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (stockOnline != null)
                            {
                                // A match overwrites the item's Qty, and a null online quantity
                                // becomes 0. Items with no match keep their Qty, and an empty
                                // result leaves the whole list unchanged.
                                list[i].Qty = stockOnline.qty.GetValueOrDefault();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询在线库存方法
        /// </summary>
        /// <param name="lstItemId">线上要求库存的商品</param>
        /// <param name="list">线下已有的商品</param>
        private void SearchOnlineStockExcend(List<string> lstItemId, List<ItemCommealMaster> list)
        {
            if (lstItemId != null && lstItemId.Count > 0)
            {
                // Same lookup as SearchOnlineStock, but matched on each combination line's ItemId.
                List<StockOnlineMaster> lsStockOnline = DrasaRia.StockManage.BLL.StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);
                if ((lsStockOnline != null) && (lsStockOnline.Count > 0))
                {
                    for (int i = 0; (list != null) && (i < list.Count); i++)
                    {
                        if (list[i].ItemId != null)
                        {
                            string strId = list[i].ItemId.ToString();
                            StockOnlineMaster stockOnline = lsStockOnline.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (stockOnline != null)
                            {
                                list[i].Qty = stockOnline.qty.GetValueOrDefault();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询线上库存
        /// </summary>
        /// <param name="lsItem">基础资料信息</param>
        public void SelectYunStock(List<string> lstItemId, List<ItemMaster> lstItem)
        {
            // The lookup is handed to FrmWaiting as a delegate, shown modally over this form. It
            // writes Qty into the lstItem objects, so callers read the result from the list they
            // passed in.
            FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                SearchOnlineStock(lstItemId, lstItem);
            }, 5, "正在查询库存信息,请稍后...",false,true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A non-empty Message after the dialog closes is only logged; the caller gets no other
            // sign of failure.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                TLog.Log.SaveLogByError("商品调货查库存:" + frmWaiting.Message);
            }
        }

        /// <summary>
        /// 查询线上库存
        /// </summary>
        /// <param name="lsItem">基础资料信息</param>
        public void SelectYunStockExcend(List<string> lstItemId, List<ItemCommealMaster> lstItem)
        {
            // Same pattern as SelectYunStock, with combination lines in place of ItemMaster rows.
            FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                SearchOnlineStockExcend(lstItemId, lstItem);
            }, 5, "正在查询库存信息,请稍后...",false,true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                TLog.Log.SaveLogByError("商品调货查库存:" + frmWaiting.Message);
            }
        }

        /// <summary>
        /// 获取价格信息
        /// </summary>
        public void getAllocatingPrice()
        {
            // The keys are the price names that getTransPrice and getTransPriceExtend switch on.
            // The purchase price is offered only when bPurchase is set.
            List<DictionaryEntry> lstPriceType = new List<DictionaryEntry>();

            lstPriceType.Add(new DictionaryEntry("retailPrice", "商品销售价"));
            if (bPurchase)
            {
                lstPriceType.Add(new DictionaryEntry("purchasePrice", "商品进货价"));
            }
            lstPriceType.Add(new DictionaryEntry("vipPrice1", "会员价1"));
            lstPriceType.Add(new DictionaryEntry("vipPrice2", "会员价2"));
            lstPriceType.Add(new DictionaryEntry("vipPrice3", "会员价3"));
            lstPriceType.Add(new DictionaryEntry("vipPrice4", "会员价4"));
            lstPriceType.Add(new DictionaryEntry("vipPrice5", "会员价5"));
            lstPriceType.Add(new DictionaryEntry("wholePrice1", "批发价1"));
            lstPriceType.Add(new DictionaryEntry("wholePrice2", "批发价2"));
            lstPriceType.Add(new DictionaryEntry("wholePrice3", "批发价3"));
            lstPriceType.Add(new DictionaryEntry("wholePrice4", "批发价4"));
            lstPriceType.Add(new DictionaryEntry("wholePrice5", "批发价5"));

            cmbPrice.DataSource = lstPriceType;
            cmbPrice.ValueMember = "key";
            cmbPrice.DisplayMember = "value";
            // With no stored type, the first entry, retailPrice, becomes strTransHPriceType;
            // otherwise the stored key is reselected.
            cmbPrice.SelectedIndex = 0;

            if (strTransHPriceType != "" && !string.IsNullOrEmpty(strTransHPriceType))
            {
                cmbPrice.SelectedValue = strTransHPriceType;
            }
            else
            {
                strTransHPriceType = cmbPrice.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// 价格下拉选中改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a price type reprices every line. Example: a line whose new price is 12.50
            // with ItemQty 4 gets TotalAmt 50.00.
            strTransHPriceType = cmbPrice.SelectedValue.ToString();
            if (ItemCommealList != null && ItemCommealList.Count > 0)
            {
                ItemCommealList.ForEach(p =>
                {
                    p.transPrice = getTransPriceExtend(strTransHPriceType, p);
                    p.TotalAmt = p.transPrice * p.ItemQty;
                });
                // Clearing DataSource before Bind makes the grid rebuild from the repriced list,
                // and compute then gets that same list for the totals.
                dgvItem.DataSource = null;
                dgvItem.Refresh();
                Bind();
                compute(ItemCommealList);
            }
            this.txtCode.Focus();
        }

        /// <summary>
        /// 获取调货价价格信息
        /// </summary>
        public decimal getTransPrice(string strPriceType, ItemMaster item)
        {
            // Maps a price key to one ItemMaster price, rounded to PriceNumber decimals, with an
            // unknown key falling back to the retail price. Math.Round on decimal rounds halves to
            // even, so 2.345 with 2 places gives 2.34 while 2.355 gives 2.36.
            decimal transm = 0;
            switch (strPriceType)
            {
                case "purchasePrice":
                    transm = Math.Round(item.PurchasePrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "retailPrice":
                    transm = Math.Round(item.RetailPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice1":
                    transm = Math.Round(item.VipPrice1, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice2":
                    transm = Math.Round(item.VipPrice2, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice3":
                    transm = Math.Round(item.VipPrice3, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice4":
                    transm = Math.Round(item.VipPrice4, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice5":
                    transm = Math.Round(item.VipPrice5, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice1":
                    transm = Math.Round(item.WholePrice1, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice2":
                    // wholePrice2 to wholePrice5 pass through DataParse.GetDecimal with 4 before
                    // rounding, unlike the other fields here.
                    transm = Math.Round(DataParse.GetDecimal(item.WholePrice2, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice3":
                    transm = Math.Round(DataParse.GetDecimal(item.WholePrice3, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice4":
                    transm = Math.Round(DataParse.GetDecimal(item.WholePrice4, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice5":
                    transm = Math.Round(DataParse.GetDecimal(item.WholePrice5, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                default:
                    transm = Math.Round(item.RetailPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
            }
            return transm;
        }

        /// <summary>
        /// 获取调货价价格信息
        /// </summary>
        public decimal getTransPriceExtend(string strPriceType, ItemCommealMaster item)
        {
            // Same mapping for combination lines; the purchase, vip and wholesale cases differ
            // from getTransPrice as noted below.
            decimal transm = 0;
            switch (strPriceType)
            {
                case "purchasePrice":
                    // Batch-tracked lines use batchNoCostPrice as it is, without PriceNumber
                    // rounding; other lines round their PurchasePrice.
                    if (item.lstItemBatch != null && item.lstItemBatch.Count > 0)
                    {
                        transm = item.batchNoCostPrice;
                    }
                    else
                    {
                        transm = Math.Round(item.PurchasePrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    }
                    break;
                case "retailPrice":
                    transm = Math.Round(item.RetailPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice1":
                    // vipPrice1 reads the vipPrice field, and every vip price passes through
                    // DataParse.GetDecimal with 4 before rounding, while wholesale prices here are
                    // rounded directly.
                    transm = Math.Round(DataParse.GetDecimal(item.vipPrice, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice2":
                    transm = Math.Round(DataParse.GetDecimal(item.vipPrice2, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice3":
                    transm = Math.Round(DataParse.GetDecimal(item.vipPrice3, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice4":
                    transm = Math.Round(DataParse.GetDecimal(item.vipPrice4, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "vipPrice5":
                    transm = Math.Round(DataParse.GetDecimal(item.vipPrice5, 4), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice1":
                    transm = Math.Round(item.wholePrice1, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice2":
                    transm = Math.Round(item.wholePrice2, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice3":
                    transm = Math.Round(item.wholePrice3, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice4":
                    transm = Math.Round(item.wholePrice4, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                case "wholePrice5":
                    transm = Math.Round(item.wholePrice5, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
                default:
                    transm = Math.Round(item.RetailPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    break;
            }
            return transm;
        }

        public void Save()
        {
            // An empty or null list saves nothing and writes no file.
            if (ItemCommealList == null || ItemCommealList.Count <= 0)
                return;
            // One timestamp serves both expressCompany and the file name, so they match to the
            // second.
            DateTime dt = DateTime.Now;
            List<API.stockFlowDetails> lstStockFlowDetails = new List<API.stockFlowDetails>();
            List<API.batchStockInfoList> lstBatchStockInfoList = new List<API.batchStockInfoList>();
            // The header is written into the form's doStockFlowMgrMaster field, so every Save
            // replaces these header values and both lists.
            doStockFlowMgrMaster.optType = "C";
            doStockFlowMgrMaster.orderType = "CTrans";
            doStockFlowMgrMaster.transStatus = "1";
            // ttlQty comes from lblNumbr's text via Convert.ToDecimal, which throws
            // FormatException if the label does not hold a number in the current culture.
            doStockFlowMgrMaster.ttlQty = Convert.ToDecimal(lblNumbr.Text).ToString();
            // vendor is the receiving store and StoreId the sending one.
            doStockFlowMgrMaster.inStoreId = vendor;
            doStockFlowMgrMaster.outStoreId = StoreId;
            doStockFlowMgrMaster.transHPriceType = strTransHPriceType;
            doStockFlowMgrMaster.prepayAmt = "0";
            doStockFlowMgrMaster.remark = remark;
            doStockFlowMgrMaster.expressCompany = dt.ToString("yyyy-MM-dd HH:mm:ss");

            // sortNo numbers lines from 1 in list order.
            int i = 1;
            foreach (ItemCommealMaster item in ItemCommealList)
            {
                API.stockFlowDetails stockFlowDetails = new API.stockFlowDetails();
                stockFlowDetails.itemCode = item.ItemCode;
                stockFlowDetails.sortNo = i;
                i++;
                stockFlowDetails.transQty = item.ItemQty.ToString();
                stockFlowDetails.qty = item.Qty.ToString();
                stockFlowDetails.itemName = item.ItemName;
                stockFlowDetails.freeQty = "0";
                stockFlowDetails.salesPrice = item.RetailPrice.ToString();
                stockFlowDetails.transPrice = item.transPrice.ToString();
                stockFlowDetails.unitName = item.UnitName != null ? item.UnitName : string.Empty;
                // The line total multiplies transQty by transPrice, re-parsed from their strings,
                // and passes the product to DataParse.GetDecimal with PriceNumber. Example: 3 ×
                // 2.50 gives 7.50.
                stockFlowDetails.totalAmt = DataParse.GetDecimal((DataParse.GetDecimal(stockFlowDetails.transQty) * DataParse.GetDecimal(stockFlowDetails.transPrice)), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber).ToString();
                stockFlowDetails.vendorName = item.VendorName != null ? item.VendorName : string.Empty;
                stockFlowDetails.selfNum = item.SelfNum;
                stockFlowDetails.specification = item.Specification;
                stockFlowDetails.remark = item.remark;
                lstStockFlowDetails.Add(stockFlowDetails);

                // Batches from all lines go into one flat list, each batch's salesNum serving as
                // its transfer quantity.
                if (item.lstItemBatch != null && item.lstItemBatch.Count > 0)
                {
                    foreach (ItemBatchMaster batch in item.lstItemBatch)
                    {
                        API.batchStockInfoList batchStockInfoList = new API.batchStockInfoList();
                        batchStockInfoList.id = batch.id;
                        batchStockInfoList.itemCode = batch.itemCode;
                        batchStockInfoList.itemId = batch.itemId;
                        batchStockInfoList.itemName = batch.itemName;
                        batchStockInfoList.freeQty = "0";
                        batchStockInfoList.transQty = batch.salesNum.ToString();
                        batchStockInfoList.batchNo = batch.batchNo;
                        batchStockInfoList.curQty = batch.curQty.ToString();
                        batchStockInfoList.validityDays = batch.validityDays.ToString();
                        batchStockInfoList.productionDate = batch.productionDate;
                        lstBatchStockInfoList.Add(batchStockInfoList);
                    }
                }
            }
            // The order total multiplies each line's price and quantity again, with 3 as the
            // GetDecimal argument, instead of summing the line totals. Example: lines of 2 × 1.50
            // and 1 × 3 give 6.
            doStockFlowMgrMaster.ttlAmt = lstStockFlowDetails.Sum(p => DataParse.GetDecimal(p.transPrice, 3) * DataParse.GetDecimal(p.transQty, 3)).ToString();
            doStockFlowMgrMaster.stockFlowDetails = lstStockFlowDetails;
            doStockFlowMgrMaster.batchStockInfoList = lstBatchStockInfoList;

            // The file name carries the same timestamp; a save at 14:05:09 gives a name ending in
            // 140509.
            string filePath = Utils.GetGoodFilePath("Allocating" + dt.ToString("yyyyMMddHHmmss"));
            JsonFile<API.DoStockFlowMgrMaster> jsonFile = new JsonFile<API.DoStockFlowMgrMaster>();
            jsonFile.Save2Exists(doStockFlowMgrMaster, filePath);
        }
    }
}
