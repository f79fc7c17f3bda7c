/*
 * Drives handheld inventory scanners for the stock-flow form and fills its item grid from what
 * they upload. Over USB, the code tries to connect and sends an upload command, then a listener
 * loop passes every frame to a decoder. Decoded codes and amounts go through SelectBindItem, which
 * looks the item up and binds it to the grid; they are also collected in the shared sb builder,
 * which is written to a text file under an STKTake folder when the loop ends. Over a serial port,
 * ConnectionTake opens the port and sends an open code, serialPort_DataReceived gathers each burst
 * for receivedata2, and CloseConnTake sends a close code until an end frame arrives. The remaining
 * methods set grid column visibility from configuration and copy online stock quantities into item
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DrasaRia.Common;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.TLog;
using Entity.STK;
using System.Threading;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DBAccess.EAI;
using Boundary.EAI;
using DrasaRia.TData;
using System.IO.Ports;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmDoStockFlowMgr : DrasaRia.BaseForm
    {
        #region 9800库盘
        /// <summary>
        /// 无线上传盘点数据
        /// </summary>
        private void ReturnMsg()
        {
            // Threadloop being false is taken as a completed upload. This branch reports the
            // counters, stops the timer, closes the HID device, writes both builders to files, and
            // resets all three counters so the next upload starts from zero.
            if (false == Threadloop)
            {
                DrasaRiaMessageBox.ShowMsg("上传成功!盘点机上传共" + Counts + "条!查询所得共" + ReturnCounst + "条数据!");
                timer.Stop();
                dialogsult = DialogResult.No;
                hid.CloseDevice(hidPtr);
                string csvfilepath = System.IO.Directory.GetCurrentDirectory(); //获取当前应用程序的完整路径
                // Every "bin" in the working directory becomes "STKTake", so ...\App\bin gives
                // ...\App\STKTake. A path without "bin" is used unchanged, and the files then land
                // in the working directory itself.
                csvfilepath = csvfilepath.Replace("bin", "STKTake");
                if (!Directory.Exists(csvfilepath))
                {
                    Directory.CreateDirectory(csvfilepath);
                }
                // The file for Invalid sits beside the file built from sb, which holds one
                // "code,amount," line per accepted scan.
                string filename = csvfilepath + "\\UploadCMDInvalidAB-890.txt";
                csvfilepath += "\\UploadCMDAB-890.txt";
                // Any earlier file is removed first, so the file holds only this upload.
                if (File.Exists(Path.GetFullPath(csvfilepath)))
                {
                    File.Delete(Path.GetFullPath(csvfilepath));
                }
                File.WriteAllText(csvfilepath, sb.ToString(), Encoding.Default);
                // Both builders are replaced after writing, so a later upload does not append to
                // rows that were already saved.
                sb = new StringBuilder();

                if (File.Exists(Path.GetFullPath(filename)))
                {
                    File.Delete(Path.GetFullPath(filename));
                }
                File.WriteAllText(filename, Invalid.ToString(), Encoding.Default);
                Invalid = new StringBuilder();
                Counts = 0;
                QCount = 0;
                ReturnCounst = 0;
            }
            else
            {
                // The failure branch leaves sb, Invalid and the counters as they are.
                DrasaRiaMessageBox.ShowMsg("未接收到上传数据！");
                hid.CloseDevice(hidPtr);
                timer.Stop();
            }
        }
        /// <summary>
        /// 9800盘点机
        /// </summary>
        public void GetReadData9800()
        {
            // The whole USB exchange runs as the action of a FrmWaiting dialog that is shown
            // modally below. The 5400 and the message text are handed to that form unchanged.
            Form frmWaiting = new FrmWaiting((obj, args) =>
            {
                int nResult = 0;
                try
                {
                    // An exception here is swallowed and leaves nResult at 0, so the code carries
                    // on to the upload command.
                    nResult = clsRealTimeIntf.AttemptConnection(); 
                }
                catch (Exception)
                {
                }
                // Any non-zero result stops the run. Only -1 and -2 get their own log entries;
                // other non-zero values just show the prompt.
                if (nResult != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                    if(nResult==(-1))
                        Log.SaveLogByError("9800盘点机：连接失败");
                    else if(nResult==(-2)) 
                        Log.SaveLogByError("9800盘点机：未找到设备");
                    return;
                }
                Application.DoEvents();
                // The device must accept the upload command before listening starts. A non-zero
                // reply stops here without touching sb or the files.
                if (clsRealTimeIntf.ItemUploadCMD() != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("UploadCMD失败！");
                    return;
                }
                // sb is cleared first, so the file written afterwards holds only rows decoded in
                // this run.
                sb = new StringBuilder();
                // Returns once the listener reports a negative count or throws. By then every
                // decoded row has already gone through SelectBindItem.
                ReceiveUSB9800();
                string csvfilepath = System.IO.Directory.GetCurrentDirectory(); //获取当前应用程序的完整路径
                csvfilepath = csvfilepath.Replace("bin", "STKTake");
                if (!Directory.Exists(csvfilepath))
                {
                    Directory.CreateDirectory(csvfilepath);
                }

                // Same file layout as ReturnMsg, with 9800 in the file names.
                string filename = csvfilepath + "\\UploadCMDInvalid9800.txt";
                csvfilepath += "\\UploadCMD9800.txt";
                if (File.Exists(Path.GetFullPath(csvfilepath)))
                {
                    File.Delete(Path.GetFullPath(csvfilepath));
                }
                File.WriteAllText(csvfilepath, sb.ToString(), Encoding.Default);
                sb = new StringBuilder();

                if (File.Exists(Path.GetFullPath(filename)))
                {
                    File.Delete(Path.GetFullPath(filename));
                }
                File.WriteAllText(filename, Invalid.ToString(), Encoding.Default);
                Invalid = new StringBuilder();
            }, 5400, "正在传输数据......", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog();
        }
        /// <summary>
        /// 9800无线获取信息
        /// </summary>
        public void ReceiveUSB9800()
        {
            // nRetryCount counts every frame the listener returned with a non-negative byte count,
            // whether or not it decoded into a row, and it decides the closing message.
            // nReceiveCount only paces the message pumping.
            int nRetryCount = 0;
            int nReceiveCount = 0;
            Application.DoEvents();
            int nBytesCount=0;
            byte[] data = new byte[ReadLength];
            DateTime thisdate = System.DateTime.Now;
            bool bol=true;
            while (bol)
            {
                // The counter is tested before it is incremented, so messages are pumped once
                // every 201 frames.
                if (nReceiveCount > 200)
                {
                    nReceiveCount = 0;
                    Application.DoEvents();
                }

                try
                {
                    // The same data buffer is reused for every frame, so decoding relies on
                    // nBytesCount and not on the buffer length. 14 is passed straight to
                    // ListenerPOS.
                    nBytesCount = clsRealTimeIntf.ListenerPOS(data, 14);
                }
                catch (Exception)
                {
                    // An exception ends the loop the same way a negative count does.
                    break;
                }

                // A count of zero is still decoded and still counted as a frame.
                if (nBytesCount >= 0)
                {
                    thisdate = System.DateTime.Now;
                    receivedata9800(data, nBytesCount);
                }
                if (nBytesCount < 0)
                {
                    bol = false;
                }
                else
                {
                    nReceiveCount++;
                    nRetryCount++;
                }
            }
            // With no frames the connection-failure prompt is shown. Otherwise the frame count is
            // shown beside ReturnCounst, the number of scans SelectBindItem matched to items, and
            // ReturnCounst is then reset.
            if(nRetryCount>0){
            DrasaRiaMessageBox.ShowMsg("上传成功!盘点机上传共" + nRetryCount + "条!查询所得共" + ReturnCounst + "条数据!");
            ReturnCounst = 0;
            }else{
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
            }
        }



        /// <summary>
        /// 9800接收盘点机数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nBytesCount"></param>
        private void receivedata9800(byte[] data, int nBytesCount)
        {
            //解析信息类型及状态  
            int errorcode = clsRealTimeIntf.CheckData(data, nBytesCount);
            byte status = (byte)errorcode;
            status ^= 0x40;
            status = (byte)errorcode;
            status ^= 0x80;
          
            // The value tested is the low byte of the CheckData result with bit 0x80 flipped. A
            // result of 0x83 gives 3 and 0x13 gives 147, and only those two are decoded.
            if (status == 3 || status == 147)
            {
                // AnalyseDataX7 fills scaninfo in place and writes the device number into
                // chDevNo4. The true argument is the USB form also used in receivedata2; the
                // serial path passes false.
                byte[] chDevNo4 = new byte[4];
                ClsScanInfo scaninfo = new ClsScanInfo();
                scaninfo.nPort = "USB";
                clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, true, chDevNo4, scaninfo);
                scaninfo.dtReceive = System.DateTime.Now;
                // Channels above 99 fold to 1, so 150 becomes 1 and 99 stays 99.
                if (scaninfo.nChannel > 99)
                {
                    scaninfo.nChannel = 1;
                }
                string strBarcode = "";
                string strAmount = "";
                // A row is taken when either the self ID or the barcode is not blank.
                if (!string.IsNullOrWhiteSpace(scaninfo.cSelfID.ToString())
                    || !string.IsNullOrWhiteSpace(scaninfo.cBarcode.ToString()) && scaninfo.nAmount.ToString() != null)
                {

                    // The self ID wins whenever its text is non-empty. The barcode is used only
                    // when the self ID is exactly "".
                    strBarcode = scaninfo.cSelfID.ToString() != "" ? scaninfo.cSelfID.ToString() : scaninfo.cBarcode.ToString();
                    strAmount = scaninfo.nAmount.ToString();
                    SelectBindItem(strBarcode, strAmount);
                    // The row is added to sb whether or not SelectBindItem found the item, so the
                    // saved file can list codes the grid never received.
                    sb.AppendLine(strBarcode + "," + scaninfo.nAmount + ",");
                }
            }
           
        }
        #endregion 9800盘点机
        /// <summary>
        /// 无线上传盘点数据
        /// </summary>
        public void GetReadData()
        {
            // Same sequence as the 9800 path but for the 8800 device. Connecting and listening
            // happen inside ReceiveUSB, and the files are named with 8800.
            sb = new StringBuilder();
            ReceiveUSB();
            string csvfilepath = System.IO.Directory.GetCurrentDirectory(); //获取当前应用程序的完整路径
            csvfilepath = csvfilepath.Replace("bin", "STKTake");
            if (!Directory.Exists(csvfilepath))
            {
                Directory.CreateDirectory(csvfilepath);
            }

            string filename = csvfilepath + "\\UploadCMDInvalid8800.txt";
            csvfilepath += "\\UploadCMD8800.txt";
            if (File.Exists(Path.GetFullPath(csvfilepath)))
            {
                File.Delete(Path.GetFullPath(csvfilepath));
            }
            File.WriteAllText(csvfilepath, sb.ToString(), Encoding.Default);
            sb = new StringBuilder();

            if (File.Exists(Path.GetFullPath(filename)))
            {
                File.Delete(Path.GetFullPath(filename));
            }
            File.WriteAllText(filename, Invalid.ToString(), Encoding.Default);
            Invalid = new StringBuilder();
        }
        /// <summary>
        /// 无线获取信息
        /// </summary>
        public void ReceiveUSB()
        {
            int nRetryCount = 0;
            int nReceiveCount = 0;
            Application.DoEvents();
            int nBytesCount = 0;
            byte[] data = new byte[ReadLength];
            DateTime thisdate = System.DateTime.Now;
            bool bol = true;
            // The locals above are captured by this lambda and updated while it runs. nRetryCount
            // is read again after ShowDialog returns, to choose the closing message.
            Form frmWaiting = new FrmWaiting((obj, args) =>
            {
                //判断USB连接情况
                int nResult = 0;
                try
                {
                    // Unlike the 9800 path, an exception here is logged and then rethrown out of
                    // the wait form's action.
                    nResult = clsRealTimeIntf.AttemptConnection();
                }
                catch (Exception ex)
                {
                    ClsFormInfo.LogError(ex);
                    throw;
                }
                if (nResult != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                    if(nResult==(-1))
                        Log.SaveLogByError("8800盘点机：连接失败");
                    else if(nResult==(-2)) 
                        Log.SaveLogByError("8800盘点机：未找到设备");
                    return;
                }
                Application.DoEvents();

                // 147 is the command code sent to the device. A non-zero reply stops the action
                // before listening.
                if (clsRealTimeIntf.UploadCMD(147) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("UploadCMD失败！");
                    return;
                }
                while (bol)
                {
                    if (nReceiveCount > 200)
                    {
                        nReceiveCount = 0;
                        Application.DoEvents();
                    }

                    try
                    {
                        // listener2 fills data and returns its byte count. A negative count ends
                        // the loop; an exception is logged and leaves the action at once.
                        nBytesCount = clsRealTimeIntf.listener2(data);
                    }
                    catch (Exception ex)
                    {
                        ClsFormInfo.LogError(ex);
                        return;
                    }

                    if (nBytesCount >= 0)
                    {
                        thisdate = System.DateTime.Now;
                        receivedata(data, nBytesCount);
                    }
                    if (nBytesCount < 0)
                    {
                        bol = false;
                    }
                    else
                    {
                        nReceiveCount++;
                        nRetryCount++;
                    }
                }
            }, 5400, "正在传输数据......", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog();
            // A run with no frames shows the connection-failure prompt here. That includes runs
            // stopped by a failed connection or upload command, which have already shown a prompt
            // inside the wait form.
            if (nRetryCount > 0)
            {
                DrasaRiaMessageBox.ShowMsg("上传成功!盘点机上传共" + nRetryCount + "条!查询所得共" + ReturnCounst + "条数据!");
                ReturnCounst = 0;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
            }
        }
        /// <summary>
        /// 接收盘点机数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nBytesCount"></param>
        private void receivedata(byte[] data, int nBytesCount)
        {
            //解析信息类型及状态  
            int errorcode = clsRealTimeIntf.CheckData(data, nBytesCount);
            byte status = (byte)errorcode;
            status ^= 0x40;
            status = (byte)errorcode;
            status ^= 0x80;

            // As in receivedata9800, the status is the low byte with bit 0x80 flipped. Results of
            // 0x83 and 0x13 give 3 and 147 and are the only ones decoded.
            if (status == 3 || status == 147)
            {
                byte[] chDevNo4 = new byte[4];
                ClsScanInfo scaninfo = new ClsScanInfo();
                scaninfo.nPort = "USB";
                // AnalyseData2 hands each field back through ref arguments straight into
                // scaninfo's fields, rather than taking the object as AnalyseDataX7 does.
                clsRealTimeIntf.AnalyseData2(data, nBytesCount, true, chDevNo4, ref scaninfo.cBarcode, ref scaninfo.cBatch,
                    ref scaninfo.cProductDate, ref scaninfo.cExpireDate, ref scaninfo.cSelfID, ref scaninfo.cBill,
                    ref scaninfo.nAmount, ref scaninfo.nPrice, ref scaninfo.nOrginType, ref scaninfo.nChannel,
                    ref scaninfo.nSerial, ref scaninfo.cOPTime, ref scaninfo.cMachineNo);
                scaninfo.dtReceive = System.DateTime.Now;
                if (scaninfo.nChannel > 99)
                {
                    scaninfo.nChannel = 1;
                }
                string strBarcode = "";
                string strAmount = "";
                if (!string.IsNullOrWhiteSpace(scaninfo.cSelfID.ToString())
                    || !string.IsNullOrWhiteSpace(scaninfo.cBarcode.ToString()) && scaninfo.nAmount.ToString() != null)
                {

                    strBarcode = scaninfo.cSelfID.ToString() != "" ? scaninfo.cSelfID.ToString() : scaninfo.cBarcode.ToString();
                    strAmount = scaninfo.nAmount.ToString();
                    SelectBindItem(strBarcode, strAmount);
                    // As in receivedata9800, the row goes into sb even when no item matched.
                    sb.AppendLine(strBarcode + "," + scaninfo.nAmount + ",");
                }
            }
        }

        /// <summary>
        /// 根据编号查询并绑定商品（无线接收）
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="stkQty"></param>
        public List<ItemMaster> SelectBindItem(string itemCode, string stkQty)
        {
            // The listener loops and serial events can call this off the UI thread. In that case
            // the call is replayed through Invoke, so the lookup and grid updates run on the
            // form's thread.
            if (this.InvokeRequired)
            {
                return (List<ItemMaster>)this.Invoke(new Func<List<ItemMaster>>(() => SelectBindItem(itemCode, stkQty)));
            }
            //根据id查询商品
            ItemMaster item = ItemBLL.getInstance().GetModelByMultiCode(itemCode, currVendorId);
            // GetModelByMultiCode is given the code and currVendorId. A null result leaves lstItem
            // empty, so nothing is bound and the count stays the same.
            List<ItemMaster> lstItem = new List<ItemMaster>();

            if (item != null)
            {

                // Status "3" or "4" rejects the item. Focus returns to txtCode, a prompt is shown,
                // and the method returns before ReturnCounst is incremented.
                if (!string.IsNullOrEmpty(item.Status))
                {
                    //判断商品状态，如果状态是已经淘汰|停购商品，提示！
                    if (item.Status.Equals("3") || item.Status.Equals("4"))
                    {
                        txtCode.Focus();
                        DrasaRiaMessageBox.ShowMsg(
                                        "已停购|淘汰商品,请确保商品资料已经同步更新");
                        return null;
                    }
                }
                //表格绑定商品
                item.Qty = Convert.ToDecimal(stkQty);
                // The quantity set just above comes from Convert.ToDecimal, so "10" gives 10 and
                // text that is not a number throws.
                lstItem.Add(item);
            }

            // ReturnCounst grows by one for each scan that matched an item. It is the "查询所得"
            // figure shown after an upload.
            ReturnCounst += lstItem.Count;
            if (lstItem != null && lstItem.Count > 0)
            {
                // With the merge box checked, lstItem is also passed to Add with ItemCommealList
                // before the grid bind.
                if (MergeSameBarCodeCheck.Checked)
                {
                    Add(lstItem, ItemCommealList); 
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ChioseBind(lstItem, true);
                    }));
                }
                else
                {
                    ChioseBind(lstItem, true);
                }
                // txtCode is emptied only after a successful bind.
                txtCode.Text = "";
            }
            // Every path returns null, the Invoke path included, so callers never get a list back.
            return null;
        }

        private void chb02_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is written as "1" or "0" under the POS section of the INI file
            // and copied into the loaded SysINIData.
            string ConntinuousSweep = this.SkipFocusCheck.Checked ? "1" : "0";

            INIFile.GetInstance().IniWriteValue("POS", INIType.ConntinuousSweep, ConntinuousSweep);
            SysConfig.GetInstance().SysINIData.ConntinuousSweep = ConntinuousSweep;
        }

        /// <summary>
        /// 设置是否打开连接
        /// </summary>
        private void SetIsWireless()
        {
            string path;
            string wirelessImg = "";

            //收银连接按钮
            btnInventory.Visible = true;
            // The icon and button follow IsOpenConn before it is flipped below. A value of 1 hides
            // btnInventory and shows the checked icon; any other value shows the button and the
            // unchecked icon.
            wirelessImg = "uncheck_blue_wm";
            if (IsOpenConn == 1)
            {
                btnInventory.Visible = false;
                wirelessImg = "check_blue_wm";
            }
            // The icon is loaded only when Utils.GetFilePath returns a non-empty path; otherwise
            // the old background image stays.
            path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", wirelessImg));
            if (!string.IsNullOrEmpty(path))
            {
                this.picWireless.BackgroundImageLayout = ImageLayout.Stretch;
                this.picWireless.BackgroundImage = Image.FromFile(path);
            }

            // Flips 0 and 1; any other value is left as it is. picWireless_Click tests the flipped
            // value, so its IsOpenConn == 0 branches run when the flag was 1 before the click.
            if (IsOpenConn == 0)
            {
                IsOpenConn = 1;
            }
            else if (IsOpenConn == 1)
            {
                IsOpenConn = 0;
            }
        }

        #region 8800库存盘点
        /// <summary>
        /// Opens the configured serial port, subscribes serialPort_DataReceived and sends the open
        /// code three times. The handler is added on every call, and CloseConnTake removes one
        /// subscription.
        /// </summary>
        public void ConnectionTake()
        {
            InitializeSerialPort();
            //串口被占用的话此方法会返回异常,如果已经打开则继续，未打开则抛异常
            if (!serialPort1.IsOpen)
                serialPort1.Open();

            //绑定附加事件处理程序（可绑定多个，绑定的事件响应时间为未反映串口可用）
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            // Mono's SerialPort never raises DataReceived: there a thread hands what arrives to the handler while this opening of the port lasts.
            if (Type.GetType("Mono.Runtime") != null)
                new Thread(() => { try { for (var stream = serialPort1.BaseStream; serialPort1.BaseStream == stream; Thread.Sleep(20)) if (serialPort1.BytesToRead > 0) serialPort_DataReceived(serialPort1, null); } catch (InvalidOperationException) { } }) { IsBackground = true }.Start();

            serialPort1.RtsEnable = false;
            //打开连接
            byte[] chOutput = new byte[5];
            // GetOpenCode fills a 5-byte buffer, but only its first 3 bytes are written to the
            // port.
            clsRealTimeIntf.GetOpenCode(chOutput);
            for (int i = 0; i < 3; i++)
            {
                //向串口写入数据表示软件连接盘点机成功,一共写3次
                serialPort1.Write(chOutput, 0, 3);
                // Each pass sleeps 300 ms and pumps messages, so the three sends take about 0.9 s
                // and the form keeps responding in between.
                System.Threading.Thread.Sleep(300);
                Application.DoEvents();
            }
            DrasaRiaMessageBox.ShowMsg("请查看盘点机是否有信号！", "温馨提示");
        }
        /// <summary>
        /// 关闭无线盘点机
        /// </summary>
        public void CloseConnTake()
        {
            // Does nothing when the port is null or closed, so it can be called on form close even
            // if no connection was ever made.
            if (serialPort1 != null && serialPort1.IsOpen)
            {
                serialPort1.RtsEnable = false;
                //关闭连接
                byte[] chOutput = new byte[7];
                clsRealTimeIntf.GetCloseCode(chOutput);
                // m_nEndFlag is reset before sending. receivedata2 increments it when a code-0
                // frame arrives, and that ends the send loop early.
                m_nEndFlag = 0;
                for (int i = 0; i < 3; i++)
                {
                    // Only the first 3 bytes of the 7-byte close code are sent, at most three
                    // times, with a 100 ms sleep after each.
                    serialPort1.Write(chOutput, 0, 3);
                    if (ClsGlobal.isDevelop)
                        Thread.Sleep(100);
                    else
                        Thread.Sleep(100);
                    Application.DoEvents();
                    if (m_nEndFlag > 0)//如果结束标志不是0跳出循环
                        break;
                }
                // The handler is detached before Close. A new delegate for the same method on this
                // form removes the existing subscription.
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                serialPort1.Close();
            }
        }
        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {


            // A closed port ends the handler. An exception from this check is ignored and reading
            // carries on.
            try
            {
                if (!this.serialPort1.IsOpen)
                {
                    return;
                }
            }
            catch (Exception)
            {
            }
            byte[] data = new byte[ReadLength];
           
            int nBytesCount = ReadLength;
            // Waits until BytesToRead stays the same across a 10 ms pause, so a frame still
            // arriving is read in one piece. For example, 12 then 20 loops again, while 20 then 20
            // stops with 20.
            while (true)
            {
              
                try
                {
                    //当前可接收的数据个数阈值
                    nBytesCount = serialPort1.BytesToRead;
                    System.Threading.Thread.Sleep(10);   //这句将导致下一行代码执行前延迟10ms
                    if (nBytesCount == serialPort1.BytesToRead)
                        break;
                    else
                        continue;
                }
                catch (Exception)
                {
                    return;
                }
            }

            try
            {
                // A burst of ReadLength bytes or more is drained and dropped. The first ReadLength
                // bytes go into data, the rest into tData in chunks, and the method returns
                // without decoding. If ReadLength were 64 and 150 bytes were waiting, the reads
                // would take 64, 64 and 22 bytes.
                if (nBytesCount >= ReadLength)
                {
                    int nTemp = nBytesCount;
                    nBytesCount = serialPort1.Read(data, 0, ReadLength);
                    nTemp -= nBytesCount;
                    byte[] tData = new byte[ReadLength];
                    while (nTemp > 0)
                    {
                        if (nTemp > ReadLength)
                        {
                            serialPort1.Read(tData, 0, ReadLength);
                            nTemp -= ReadLength;
                        }
                        else
                        {
                            serialPort1.Read(tData, 0, nTemp);
                            nTemp = 0;
                        }
                    }
                    return;
                }
                else
                {
                    // A smaller burst is read whole and passed on with the byte count that Read
                    // reports.
                    nBytesCount = serialPort1.Read(data, 0, nBytesCount);
                }
            }
            catch (Exception)
            {
                return;
               
            }
            receivedata2(data, nBytesCount);
        }
        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nBytesCount"></param>
        private void receivedata2(byte[] data, int nBytesCount)
        {
            //如果当前是读取完成标志的时候
            int nTemp = clsRealTimeIntf.CheckData(data, nBytesCount);
            bool handled = true;

            // Cases marked handled = true return before any decoding. A code of 0 counts an end frame
            // for CloseConnTake, and 255 counts a start frame. Only code 2 and unlisted codes go
            // on to the status checks.
            switch ((byte)nTemp)
            {
                case 0:
                    m_nEndFlag++;
                    break;
                case 254:
                    break;

                case 2:
                    handled = false;
                    break;
                case 1:
                case 3:
                case 4:
                    break;
                case 255:
                    m_nStartFlag++;
                    break;
                default:
                    handled = false;
                    break;
            }
            if (handled)
            {
                return;
            };
          
            // For the serial path the status is the low byte with bit 0x40 flipped, so a result of
            // 0x41 gives 1.
            byte status = (byte)nTemp;
            status ^= 0x40;
            handled = true;
        
            string strBarcode = string.Empty;
            string strAmount = string.Empty;
            ClsScanInfo scaninfo = new ClsScanInfo();
            if (status == 1)
            {
                // AnalyseDataX7 with false decodes a serial frame and fills chDevNo4. Those 4
                // bytes are written back to the device as its reply before the row is bound.
                byte[] chDevNo4 = new byte[4];
                // nPort records the default COM port setting for this row, where the USB paths
                // write "USB".
                scaninfo.nPort = ClsGlobal.defaultComPort;
                clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, false, chDevNo4, scaninfo);
                try
                {
                    //向串口输出应答信号
                    serialPort1.Write(chDevNo4, 0, 4);
                }
                catch
                {
                    //任何异常不复本界面处理
                }
                if (scaninfo.nChannel > 99)
                {
                    scaninfo.nChannel = 1;
                }
                scaninfo.dtReceive = System.DateTime.Now;
                // Unlike the USB paths, serial rows go only to SelectBindItem and are never added
                // to sb.
                if (scaninfo != null && (!string.IsNullOrWhiteSpace(scaninfo.cSelfID.ToString()) || (!string.IsNullOrWhiteSpace(scaninfo.cBarcode.ToString()) && scaninfo.nAmount.ToString() != null)))
                {
                    strBarcode = scaninfo.cSelfID.ToString() != "" ? scaninfo.cSelfID.ToString() : scaninfo.cBarcode.ToString();
                    strAmount = scaninfo.nAmount.ToString();
                    //根据解析数据中的商品编号、数量查询并绑定数据
                    SelectBindItem(strBarcode, strAmount);
                }
            }
            else
            {
                handled = false;
            }
            // A frame handled as 0x41 stops here. Other frames are tested again with bit 0x80
            // flipped; a result of 0x83 gives 3 and is decoded the USB way, with the true flag.
            if (handled)
            {
                return;
            }
            status = (byte)nTemp;
            status ^= 0x80;
            handled = true;
            if (status == 3)
            {
                byte[] chDevNo4 = new byte[4];
                scaninfo.nPort = "USB";
                clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, true, chDevNo4, scaninfo);
                scaninfo.dtReceive = System.DateTime.Now;
                if (scaninfo.nChannel > 99)
                {
                    scaninfo.nChannel = 1;
                }
                if (scaninfo != null )
                {
                    if (!string.IsNullOrWhiteSpace(scaninfo.cSelfID.ToString()) || (!string.IsNullOrWhiteSpace(scaninfo.cBarcode.ToString()) && scaninfo.nAmount.ToString() != null))
                    {
                        strBarcode = scaninfo.cSelfID.ToString() != "" ? scaninfo.cSelfID.ToString() : scaninfo.cBarcode.ToString();
                        strAmount = scaninfo.nAmount.ToString();
                        SelectBindItem(strBarcode, strAmount);
                    }
                }

            }
        }

        #endregion 8800
        /// <summary>
        /// 初始化串口
        /// </summary>
        private void InitializeSerialPort()
        {
            //初始化参数
            serialPort1.DataBits = 8;//设置8位数据位
            // Mono's SerialPort implements neither DiscardNull nor ParityReplace (NotImplementedException); both keep their defaults, the values set here.
            try { serialPort1.DiscardNull = false; } catch (NotImplementedException) { }//是否丢弃Null
            serialPort1.DtrEnable = false;//不是用Dtr引脚
            serialPort1.Handshake = System.IO.Ports.Handshake.None;//握手协议位
            serialPort1.Parity = System.IO.Ports.Parity.None;//无奇偶检位
            try { serialPort1.ParityReplace = Convert.ToByte("63"); } catch (NotImplementedException) { }
            serialPort1.RtsEnable = false;//不是用Rts引脚
            // With the lines above, the port is set to 8 data bits, no parity, one stop bit and no
            // handshake, with DTR and RTS off.
            serialPort1.StopBits = System.IO.Ports.StopBits.One;//设置一个停止位

            // The port name comes from the InventoryComPort INI setting and the baud rate from
            // ClsGlobal.defaultBaudRate. Both must be set before ConnectionTake opens the port.
            serialPort1.PortName = SysConfig.GetInstance().SysINIData.InventoryComPort;//设置串口号
            serialPort1.BaudRate = ClsGlobal.defaultBaudRate;//设置串口波特率

        }

        /// <summary>
        /// 点击盘点界面按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picWireless_Click(object sender, EventArgs e)
        {
            // SetIsWireless flips IsOpenConn first, so the branches below act only when the flag
            // has just turned to 0.
            SetIsWireless();
            // SelectedValue must be set. Its text picks the branch: "9800" opens the serial
            // scanner and "8800" prepares keyboard entry.
            string type = comInventory.SelectedValue.ToString();
            //9800盘点机
            if (IsOpenConn == 0 && type == "9800")
            {
                try
                {
                    // Requires IsOpenInventory to be "1" in the configuration. A port that is
                    // already open is closed first, so ConnectionTake always opens it afresh.
                    if (SysConfig.GetInstance().SysINIData.IsOpenInventory == "1")
                    {
                        if (serialPort1 != null && serialPort1.IsOpen)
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
                    // Any exception from closing or opening is logged but not shown.
                    DrasaRia.TLog.Log.SaveLogByError("盘点机连接出错：" + ex);
                }
            }
            else if (IsOpenConn == 0 && type == "8800")
            {
                // The 8800 branch opens no port. It shows the expected "code,amount" entry format
                // and relies on input typed into txtCode.
                DrasaRiaMessageBox.ShowMsg("目前暂时只支持商品条码逗号盘点数量回车格式(6922711079073,10)\r\n并把电脑输入法设置成美式键盘");
                //将当前键盘修改为英文美式键盘
                InputLanguageCollection ic = InputLanguage.InstalledInputLanguages;
                InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                // The first installed input language whose layout name is "美式键盘" becomes current.
                // If none matches, the input language is left unchanged.
                foreach (InputLanguage ilang in ic)
                {
                    if (ilang.LayoutName == "美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = ilang;
                        break;
                    }
                }
                txtCode.Focus();
            }
        }

        /// <summary>
        /// 关闭程序断开无线连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDoStockFlowMgr_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseConnTake does nothing when no port is open. Errors are caught and logged, so
            // the form still closes.
            try
            {
                //关闭无线盘点机连接
                CloseConnTake();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("盘点机连接出错：" + ex);
            }
        }


        /// <summary>
        /// 根据字段是否显示进行设置界面
        /// </summary>
        private void SetColumn()
        {
            // The batch and purchase-unit columns follow their flags before any configuration is
            // read. An empty IsCloumnDisplay stops here and leaves all other columns as they were.
            dgvItem.Columns["batchNo"].Visible = isBach;
            dgvItem.Columns["purStsQty"].Visible = isopenPurStsUnit;
            dgvItem.Columns["purStsUnitName"].Visible = isopenPurStsUnit;
            string columnstr = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
            if (columnstr == "")
            {
                return;
            }
            string module = "";
            // The setting is a list of "module:name,name,...;" segments, split on ';' and then on
            // ':'.
            string[] sArray = columnstr.Split(';');
            string[] sArray1 = null;
            // The last piece after the trailing ';' is skipped. For example, "1:商品条码,;2:商品名称,;"
            // gives three pieces; the empty tail is skipped and the loop stops at module 2. Every
            // nonempty segment needs a ':', or reading sArray2[1] throws.
            for (int i = 0; i < sArray.Length - 1; i++)
            {
                string[] sArray2 = sArray[i].Split(':');
                if (sArray2[0] != "")
                {
                    module = sArray2[0].ToString();
                    sArray1 = sArray2[1].ToString().Split(',');
                    //进货的模块中的配置项
                    if (DataParse.GetInt(module) == 2) { break; }
                }
            }

            // If no segment names module 2, module holds the last module read and no further
            // columns are changed.
            if (DataParse.GetInt(module) == 2)
            {
                bool barCode = false;
                bool commName = false;
                bool number = false;
                bool freeQty = false;
                bool PurchasePrice = false;
                bool salePrice = false;
                bool ProductNumber = false;
                bool StandardDesc = false;
                bool Unit = false;
                bool Store = false;
                bool vipPrice = false;
                bool validityDays = false;
                bool productionDate = false;
                // The last element, left by the trailing comma, is skipped. So ["商品条码","商品名称",""]
                // checks only the first two names.
                for (int i = 0; i < sArray1.Length - 1; i++)
                {
                    // Each listed name sets its flag. 销售价 and 会员价 also set isRetailPriceP and
                    // isVipPriceP, and 库存 sets IsShowStkQty.
                    if (sArray1[i] == "商品条码")
                    {
                        barCode = true;
                    }
                    else if (sArray1[i] == "商品名称")
                    {
                        commName = true;
                    }
                    else if (sArray1[i] == "进货数量")
                    {
                        number = true;
                    }
                    else if (sArray1[i] == "赠送数量")
                    {
                        freeQty = true;
                    }
                    else if (sArray1[i] == "进货价")
                    {
                        PurchasePrice = true;
                    }
                    else if (sArray1[i] == "销售价")
                    {
                        salePrice = true;
                        isRetailPriceP = true;
                    }
                    else if (sArray1[i] == "货号")
                    {
                        ProductNumber = true;
                    }
                    else if (sArray1[i] == "规格")
                    {
                        StandardDesc = true;
                    }
                    else if (sArray1[i] == "单位")
                    {
                        Unit = true;
                    }
                    else if (sArray1[i] == "库存")
                    {
                        Store = true;
                        this.IsShowStkQty = Store;
                    }
                    else if (sArray1[i] == "会员价")
                    {
                        vipPrice = true;
                        isVipPriceP = true;
                    }
                    else if (sArray1[i] == "有效天数")
                    {
                        validityDays = true;
                    }
                    else if (sArray1[i] == "生产日期")
                    {
                        productionDate = true;
                    }
                }
                // Columns that are not listed are hidden. Listed columns keep whatever visibility
                // they already had, since nothing here turns them on.
                if (barCode == false)
                {
                    dgvItem.Columns["ItemCode"].Visible = false;
                }
                if (commName == false)
                {
                    dgvItem.Columns["ItemName"].Visible = false;
                }
                if (number == false)
                {
                    dgvItem.Columns["ItemQty"].Visible = false;
                }
                if (freeQty == false)
                {
                    dgvItem.Columns["freeQty"].Visible = false;
                }
                if (PurchasePrice == false)
                {
                    dgvItem.Columns["PurchasePrice"].Visible = false;
                }
                if (salePrice == false)
                {
                    dgvItem.Columns["RetailPrice"].Visible = false;
                }
                if (ProductNumber == false)
                {
                    dgvItem.Columns["SelfNum"].Visible = false;
                }
                if (StandardDesc == false)
                {
                    dgvItem.Columns["Specification"].Visible = false;
                }
                if (Unit == false)
                {
                    dgvItem.Columns["UnitName"].Visible = false;
                }
                if (Store == false)
                {
                    dgvItem.Columns["qty"].Visible = false;
                    this.IsShowStkQty = false;
                }
                if (vipPrice == false)
                {
                    dgvItem.Columns["vipPrice"].Visible = false;
                }
                // With batches on, productionDate and validityDays are shown whatever the
                // configuration lists.
                if (isBach == true)
                {
                    dgvItem.Columns["productionDate"].Visible = true;
                    dgvItem.Columns["validityDays"].Visible = true;
                }
                else
                {
                    if (validityDays == false)
                    {
                        dgvItem.Columns["validityDays"].Visible = false;
                    }
                    if (productionDate == false)
                    {
                        dgvItem.Columns["productionDate"].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 列配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // Opens the column setup dialog for module 2, the same module SetColumn reads.
            // SetColumn is not called here.
            using (DrasaRia.MainMenu.FrmColumnDisplay form = new DrasaRia.MainMenu.FrmColumnDisplay("进货", 2))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.TopMost = true;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 查询商品库存，根据商品ID查询库存
        /// </summary>        
        public void SelectYunStock(List<string> lstItemId, List<ItemMaster> lstItem)
        {
            // SearchOnlineStock runs as the wait form's action. A non-empty frm.Message after the
            // dialog closes is logged, not shown.
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                SearchOnlineStock(lstItemId, lstItem);
            }, 5, "正在查询库存信息,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                Log.SaveLogByError("商品进货查库存:" + frm.Message);
            }
        }

        private void SearchOnlineStock(List<string> lstItemId, List<ItemMaster> list)
        {
            // A null or empty id list skips the lookup and leaves list untouched.
            if (lstItemId != null && lstItemId.Count > 0)
            {
                // Stock is fetched for the current store from G_StoreInfo; the true argument is
                // passed through to GetOnlineStockByIds.
                List<StockOnlineMaster> lstStockInfo = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);

                if (lstStockInfo != null && lstStockInfo.Count > 0)
                {
                    for (int i = 0; list != null && i < list.Count; i++)
                    {
                        if (list[i].Id != null)
                        {
                            string strId = list[i].Id.ToString();
                            // Ids are compared without case, so an itemId of "ab12" matches an Id
                            // whose text is "AB12". Items with no match keep their Qty and lyRate.
                            StockOnlineMaster items = lstStockInfo.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (items != null)
                            {
                                // A null online quantity becomes 0, and Qty and lyRate both get
                                // that same value.
                                list[i].Qty = items.qty ?? 0;
                                list[i].lyRate = items.qty ?? 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询商品近一年毛利率库存
        /// </summary>        
        public void SelectYunStockExcend(List<string> lstItemId, List<ItemMaster> lstItem)
        {
            // Same flow as SelectYunStock, but the action is SearchOnlineStockExcend.
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                SearchOnlineStockExcend(lstItemId, lstItem);
            }, 5, "正在查询库存信息,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                Log.SaveLogByError("商品进货查库存:" + frm.Message);
            }
        }

        private void SearchOnlineStockExcend(List<string> lstItemId, List<ItemMaster> list)
        {
            if (lstItemId != null && lstItemId.Count > 0)
            {
                List<StockOnlineMaster> lstStockInfo = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);

                if (lstStockInfo != null && lstStockInfo.Count > 0)
                {
                    for (int i = 0; list != null && i < list.Count; i++)
                    {
                        if (list[i].Id != null)
                        {
                            string strId = list[i].Id.ToString();
                            StockOnlineMaster items = lstStockInfo.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (items != null)
                            {
                                // Only lyRate takes the online quantity here; Qty keeps its value.
                                list[i].lyRate = items.qty ?? 0;
                            }
                        }
                    }
                }
            }
        }
    }
}
