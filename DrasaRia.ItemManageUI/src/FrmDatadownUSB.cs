/*
 * Sends item data from the item list to one of three handheld stocktaking terminals over USB,
 * optionally after pulling stock quantities from the cloud. The confirm button stores the
 * check-box choice in the All and Dan fields, then dispatches on the combo box key to one of three
 * Post methods. Each Post method runs its worker inside a modal FrmWaiting dialog, reads back the
 * worker's int result and shows one of three messages: zero or less for a connection failure,
 * int.MaxValue for a user cancel, anything else as the count sent. The AB-890 worker packs items
 * into fixed-layout structs and streams them through the Hid class in report-sized packs. The 8800
 * and 9800 workers write a comma-separated text file and pass its path to clsRealTimeIntf.
 */
using System;
using System.Windows.Forms;
using DrasaRia.ItemManage;
using DrasaRia.TControl;
using DrasaRia.Common;
using System.Collections;
using System.Data;
using System.Threading;
using System.IO;
using System.Text;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DrasaRia.ItemManage.BLL;
using System.Linq;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.API;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDatadownUSB : BaseForm
    {
        #region field

        public bool IsMerge = false;
        private Dictionary<string, PLUS> pluDic;

        bool isGet;
        List<byte> rxBuffer;

        /// <summary>
        /// Handle returned by hid.OpenDevice; a value of -1 means no matching device was opened.
        /// </summary>
        IntPtr hidPtr;

        /// <summary>
        /// Set together with Dan in button1_Click from the two check boxes, and read by all three
        /// workers. True sends every item the item query returns. If neither box is checked, the
        /// click leaves both fields at their earlier values, which start as false.
        /// </summary>
        private Boolean All;

        /// <summary>
        /// True sends only the grid rows whose dgvCheckBox cell is ticked. If that yields nothing,
        /// the user is asked to confirm falling back to all items.
        /// </summary>
        private Boolean Dan;

        #endregion
        /// <summary>
        /// Holds null rather than an empty table when the constructor receives null or a table with
        /// no rows.
        /// </summary>
        DataTable exportDate = new DataTable();
        /// <summary>
        /// The caller's grid. The selected-rows paths read its cells by column name, so the grid
        /// passed in must have those columns. The AB-890 path reads the most: code, name,
        /// specification, unit, prices, quantity and production date.
        /// </summary>
        DataGridView dgvDataGridView = new DataGridView();
        /// <summary>
        /// One Hid instance serves the form's whole lifetime. DrasariaXiafa closes any handle still
        /// open on it before opening a new one, so repeated transfers from the same dialog reuse
        /// this object.
        /// </summary>
        Hid hid = new Hid();
        /// <summary>
        /// Only builds the controls. The combo box is not bound here, so its template list is
        /// filled only by the two-argument constructor.
        /// </summary>
        public FrmDatadownUSB()
        {
            InitializeComponent();
        }
        public FrmDatadownUSB(DataTable dataTable, DataGridView dgvDate)
        {
            InitializeComponent();
            // Binds the three terminal types before any check box is set. With the DropDownList
            // style, the first entry is selected once the list is bound.
            TemplateTypeBind();
            this.exportDate = dataTable == null || dataTable.Rows.Count <= 0 ? null : dataTable;
            this.dgvDataGridView = dgvDate;

            // Setting this fires checkBox2_CheckedChanged, which clears checkBox1, so the dialog
            // opens in all-items mode.
            this.checkBox2.Checked = true;
            // Single-version stores get no cloud stock option. LoadStock tests the same condition
            // and returns early, so hiding the box is not the only guard.
            if(SysConfig.GetInstance().G_StoreInfo.StoreVersion.Equals(StoreVersionInfo.Single))
            {
                chkStkQty.Visible = false;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The stock download runs to completion in its own modal dialog before the device
            // transfer starts.
            if (chkStkQty.Checked)
            {
                //下载库存
                LoadStock();
            }
            // checkBox1 is tested first. The CheckedChanged handlers keep the two boxes from both
            // being checked.
            if (this.checkBox1.Checked)
            {
                All = false; Dan = true;
            }
            else if (this.checkBox2.Checked)
            {
                All = true; Dan = false;
            }
            // SelectedValue is the DictionaryEntry key bound in TemplateTypeBind, so the strings
            // compared below must match those keys exactly. A value matching none of them sends
            // nothing and shows no message.
            object sT = this.cmbTemplateType.SelectedValue;
            string stringTemplateType = sT.ToString();
            if (stringTemplateType == "AB-890")
            {
                PostDownloadDataZiC();
            }
            else if (stringTemplateType == "8800")
            {
                PostDownloadData8800();
            }
            else if (stringTemplateType == "9800")
            {
                PostDownloadData9800();
            }
        }
        /// <summary>
        /// 下载库存
        /// </summary>
        public void LoadStock()
        {
            // Returns before any dialog opens for single-version stores, the same condition that
            // hides chkStkQty.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion.Equals(StoreVersionInfo.Single))
            {
                return;
            }
            //loading窗口
            Form form = new FrmWaiting((object sender, EventArgs args) =>
            {
                // DownRequestType "1" selects ImageDownDataOther; any other value uses
                // ImageDownData. Both receive the store id, the store system code, the literal
                // "POS_Stock" and an empty final argument.
                if (API.APICommonData.DownRequestType == "1")
                {
                    CloudExportDown.ImageDownDataOther(SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, "POS_Stock", string.Empty);
                }
                else
                {
                    CloudExportDown.ImageDownData(SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, "POS_Stock", string.Empty);
                }


            }, 365, "正在下载商品库存......");
            form.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the waiting form closes, so LoadStock does not return while
            // that form is open.
            form.ShowDialog();
        }
        /// <summary>
        /// 绑定选择的机种
        /// </summary>
        public void TemplateTypeBind()
        {
            // The keys are what button1_Click compares against, and the values are the captions
            // shown in the list.
            List<DictionaryEntry> dic = new List<DictionaryEntry>() {
                 new DictionaryEntry("8800","8800盘点机"),
                  new DictionaryEntry("9800","9800盘点机"),
                   new DictionaryEntry("AB-890","AB-890盘点机")
            };

            this.cmbTemplateType.DataSource = dic;
            // ValueMember and DisplayMember name the Key and Value properties of DictionaryEntry,
            // so SelectedValue yields the key string.
            this.cmbTemplateType.ValueMember = "key";
            this.cmbTemplateType.DisplayMember = "value";

        }
        /// <summary>
        /// 数据下载
        /// </summary>
        public void PostDownloadDataZiC()
        {
            // m is assigned inside the callback and read after ShowDialog returns. If the callback
            // never assigns it, m stays 0, which the check below reports as a connection failure.
            int m = 0;
            Form form = new FrmWaiting((object sender, EventArgs args) =>
            {
                m = DrasariaXiafa();
            }, 365, "正在传输数据......");
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            // Both the -1 from a failed device open or file write and a 0 end up here.
            // int.MaxValue is positive, so it skips this branch and reaches the cancel message.
            if (m <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
            }
            else if (m == int.MaxValue)
            {
                DrasaRiaMessageBox.ShowMsg("取消成功！");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("传输成功，共" + m + "条数据!");
            }
        }
        /// <summary>
        /// 传输自己盘点机
        /// </summary>
        /// <returns>返回传输成功的商品总数</returns>
        public int DrasariaXiafa()
        {
            // Closes a handle left from an earlier call so each transfer starts from a freshly
            // opened device.
            if (hid.Opened == true)
            {
                hid.CloseDevice(hidPtr);
            }
            hidPtr = hid.OpenDevice(HIDConstant.VENDOR_ID, HIDConstant.PRODUCT_ID);

            //没有带锁的库存盘点机
            if (hidPtr == (IntPtr)(-1))
            {
                // -1 makes PostDownloadDataZiC show its USB connection failure message.
                return -1;
            }
            int _FileSize = 0;
            int dwTransferPack;
            int packSize;
            byte[] fileBuffer = null;
            FileStream _FileStream = null;
            BinaryWriter _Binary = null;

            // itemCount counts the structs added to pLU_INFOs and later sizes the byte buffer, so
            // it must rise exactly once per Add.
            int itemCount = 0;
            // rowIndex advances alongside the foreach, so Rows[rowIndex] is the same row as
            // dgvrows.
            int rowIndex = 0;
            List<PLUS.PLU_INFO> pLU_INFOs = new List<PLUS.PLU_INFO>();
            //下发选择的数据
            if (Dan == true)
            {
                foreach (DataGridViewRow dgvrows in dgvDataGridView.Rows)
                {

                    // Convert.ToBoolean turns a null cell value into false, so rows that were
                    // never ticked are skipped.
                    bool isCheck = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvDataGridView.Rows[rowIndex].Cells["dgvCheckBox"]).Value);
                    if (isCheck)
                    {
                        try
                        {
                            PLUS plus = new PLUS();
                            // No and Code both carry the item code. For grid rows, Cost is fixed
                            // at "0" and BatchNo and Validity are empty.
                            plus.No = dgvrows.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString();
                            plus.Code = dgvrows.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString();
                            // TradeType "3" takes the combined name, colour and size column as the
                            // name; every other trade type uses the plain item name.
                            if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                            {
                                plus.Name = dgvrows.Cells["ItemNameColorSize"].Value.ToString();
                            }
                            else
                            {

                                plus.Name = dgvrows.Cells["itemNameDataGridViewTextBoxColumn"].Value.ToString();
                            }
                            // Null cells become empty strings. The code and name cells above are
                            // read without that check.
                            plus.Specification = dgvrows.Cells["specificationDataGridViewTextBoxColumn"].Value == null ? "" : dgvrows.Cells["specificationDataGridViewTextBoxColumn"].Value.ToString();
                            plus.Unit = dgvrows.Cells["unitNameDataGridViewTextBoxColumn"].Value == null ? "" : dgvrows.Cells["unitNameDataGridViewTextBoxColumn"].Value.ToString();
                            plus.BatchNo = "";
                            plus.Cost = "0";
                            plus.Price = dgvrows.Cells["RetailPriceShow"].Value == null ? "" : dgvrows.Cells["RetailPriceShow"].Value.ToString();
                            plus.Discounts = dgvrows.Cells["VipPrice1Show"].Value == null ? "" : dgvrows.Cells["VipPrice1Show"].Value.ToString();
                            plus.Inventory = dgvrows.Cells["Qty"].Value == null ? "" : dgvrows.Cells["Qty"].Value.ToString();
                            plus.Production = dgvrows.Cells["ProductionDate"].Value == null ? "" : dgvrows.Cells["ProductionDate"].Value.ToString();
                            plus.Validity = "";
                            // Each PLUS becomes its fixed-layout PLU_INFO struct here; the bytes
                            // are produced later, when the buffer is filled.
                            pLU_INFOs.Add(plus.ConvertStruct());
                        }
                        catch (Exception)
                        {
                            // The catch rethrows unchanged, so a failed row ends the whole method
                            // instead of being skipped.
                            throw;
                        }
                        itemCount++;
                    }
                    rowIndex++;
                }
                //默认下发全部
                if (itemCount == 0)
                {
                    // The fallback applies only when no row was ticked. Answering no returns
                    // before any file is written or any data sent.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("没有选取任何下发数据，默认下发全部数据") == DialogResult.Yes)
                    {
                        string quickKey = string.Empty;
                        string itemCode = string.Empty;
                        string itemName = string.Empty;
                        string creationTime = string.Empty;

                        // Reads the sync type from the POS section of the INI file and queries all
                        // items with no code, name, quick key or creation time filter.
                        string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());

                        var requestObject = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, syncType, string.Empty);
                        // A null Data leaves pLU_INFOs empty and itemCount at 0, so an empty file
                        // is written and no data pack is sent.
                        if (requestObject.Data != null)
                        {
                            foreach (var node in requestObject.Data)
                            {
                                itemCount++;
                                PLUS plus = new PLUS();
                                plus.No = node.ItemCode != null ? node.ItemCode : "";
                                plus.Code = node.ItemCode != null ? node.ItemCode : "";
                                if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                                {
                                    plus.Name = node.ItemNameColorSize != null ? node.ItemNameColorSize : "";
                                }
                                else
                                {
                                    plus.Name = node.ItemName != null ? node.ItemName : "";
                                }
                                plus.Specification = node.Specification != null ? node.Specification : "";
                                plus.Unit = node.UnitName != null ? node.UnitName : "";
                                plus.BatchNo = "";
                                // This fallback sends PurchasePrice as Cost, while ticked rows and
                                // the all-items branch send "0".
                                plus.Cost = node.PurchasePrice.ToString() == null ? "" : node.PurchasePrice.ToString();
                                plus.Price = node.RetailPrice.ToString() == null ? "" : node.RetailPrice.ToString();
                                plus.Discounts = node.VipPrice1.ToString() == null ? "" : node.VipPrice1.ToString();
                                plus.Inventory = node.Qty.ToString();
                                plus.Production = node.ProductionDate != null ? node.ProductionDate : "";
                                plus.Validity = "";
                                pLU_INFOs.Add(plus.ConvertStruct());
                            }
                        }
                    }
                    else
                    {
                        // int.MaxValue, which no item count reaches, is the cancel code. All three Post
                        // methods show the cancel message for it instead of a count.
                        return int.MaxValue;

                    }
                }
            }
            //全部下发
            else if (All == true)
            {
                string quickKey = string.Empty;
                string itemCode = string.Empty;
                string itemName = string.Empty;
                string creationTime = string.Empty;
                string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());
                // Same unfiltered query as the fallback above, using the configured sync type.
                var requestObject = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, syncType, string.Empty);
                if (requestObject.Data != null)
                {
                    foreach (var node in requestObject.Data)
                    {
                        itemCount++;
                        PLUS plus = new PLUS();
                        plus.No = node.ItemCode != null ? node.ItemCode : "";
                        plus.Code = node.ItemCode != null ? node.ItemCode : "";
                        if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                        {
                            plus.Name = node.ItemNameColorSize != null ? node.ItemNameColorSize : "";
                        }
                        else
                        {
                            plus.Name = node.ItemName != null ? node.ItemName : "";
                        }
                        plus.Specification = node.Specification != null ? node.Specification : "";
                        plus.Unit = node.UnitName != null ? node.UnitName : "";
                        plus.BatchNo = "";
                        // Cost is "0" here, unlike the fallback in the selected-rows branch.
                        plus.Cost = "0";
                        plus.Price = node.RetailPrice.ToString() == null ? "" : node.RetailPrice.ToString();
                        plus.Discounts = node.VipPrice1.ToString() == null ? "" : node.VipPrice1.ToString();
                        plus.Inventory = node.Qty.ToString();
                        plus.Production = node.ProductionDate != null ? node.ProductionDate : "";
                        plus.Validity = "";
                        pLU_INFOs.Add(plus.ConvertStruct());
                    }
                }
            }
            try
            {
                int _pos = 0;
                // The buffer size is the marshalled struct size times the item count; a 200-byte
                // struct and 3 items would give 600 bytes. The copy loop below relies on every
                // StructToBytes result having exactly that size.
                _FileSize = itemCount * Marshal.SizeOf(default(PLUS.PLU_INFO));
                fileBuffer = new byte[_FileSize];
                foreach (PLUS.PLU_INFO pLU_INFO in pLU_INFOs)
                {
                    byte[] _temp = BytesStructUtils.StructToBytes(pLU_INFO);
                    Array.Copy(_temp, 0, fileBuffer, _pos, _temp.Length);
                    _pos += _temp.Length;
                }

                //将(_FileSize大小的数据)FileBuffer写入文件
                string _StorageBoxPath = Directory.GetCurrentDirectory();
                // Replace changes every "bin" in the working directory path, so C:\App\bin becomes
                // C:\App\STKTake.
                _StorageBoxPath = _StorageBoxPath.Replace("bin", "STKTake");
                if (!Directory.Exists(_StorageBoxPath))
                {
                    Directory.CreateDirectory(_StorageBoxPath);
                }
                _StorageBoxPath = _StorageBoxPath + @"\drasariaAB-890.bin";
                // Any earlier file is deleted and a new one created. The file is only a copy of
                // what is sent: the device transfer below reads fileBuffer, not the file.
                if (File.Exists(Path.GetFullPath(_StorageBoxPath)))
                {
                    File.Delete(Path.GetFullPath(_StorageBoxPath));
                }
                _FileStream = new FileStream(_StorageBoxPath, FileMode.Create, FileAccess.Write);
                _Binary = new BinaryWriter(_FileStream);
                _Binary.Write(fileBuffer);
                _Binary.Flush();
            }
            catch
            {
                // Any failure while building the buffer or writing the file returns -1, which is
                // shown as a USB connection failure, and nothing is sent to the device.
                return -1;
            }
            finally
            {
                // The writer is closed before its stream. Both are null-checked because an
                // exception can occur before either constructor has run.
                if (_Binary != null)
                {
                    _Binary.Close();
                }
                if (_FileStream != null)
                {
                    _FileStream.Close();
                }
            }
            byte[] reportBuff;
            // A single buffer, two bytes longer than a pack, is shared by the header report and
            // every data report. It is cleared before each refill.
            reportBuff = new byte[HIDConstant.REPORTLIST_PACK_SIZE + 2];
            // The report with ID 0x02 carries the data packs, and the one with ID 0x04 carries the
            // leading command report.
            report rx = new report(0x02, reportBuff);
            // Ceiling division: 150 bytes in packs of 64 gives 2 full packs plus 1 for the
            // remainder, 3 in all.
            dwTransferPack = _FileSize / HIDConstant.REPORTLIST_PACK_SIZE;
            if ((_FileSize % HIDConstant.REPORTLIST_PACK_SIZE) != 0)
            {
                dwTransferPack += 1;
            }
            report tx = new report(0x04, reportBuff);
            Array.Clear(reportBuff, 0, reportBuff.Length);
            // The command byte comes from a constant. The size bytes are filled only when that
            // constant equals the start or end command.
            reportBuff[0] = HIDConstant.CUSTOM_CMD_DN_ARCHIVE;
            if (reportBuff[0] == HIDConstant.REPORTLIST_CMD_START || reportBuff[0] == HIDConstant.REPORTLIST_CMD_END)
            {
                // Writes the size as a big-endian 32-bit value in bytes 1 to 4: 0x00012345 becomes
                // 00 01 23 45.
                reportBuff[1] = (byte)((_FileSize & 0xff000000) >> 24);
                reportBuff[2] = (byte)((_FileSize & 0x00ff0000) >> 16);
                reportBuff[3] = (byte)((_FileSize & 0x0000ff00) >> 8);
                reportBuff[4] = (byte)(_FileSize & 0x000000ff);
            }

            tx.reportID = 0x04;
            tx.reportBuff = reportBuff;
            // The header goes out first, followed by a 50 ms pause before the first data pack;
            // data packs are then spaced 3 ms apart.
            hid.Write(tx);
            Thread.Sleep(50);
            for (int i = 0; i < dwTransferPack; i++)
            {
                Array.Clear(reportBuff, 0, reportBuff.Length);
                // Only the last pack can be short. With 150 bytes and packs of 64, pack index 2
                // gets 150 - 2*64 = 22 bytes, and the cleared buffer leaves the rest as zeros.
                if ((i + 1) * HIDConstant.REPORTLIST_PACK_SIZE > _FileSize)
                {
                    packSize = _FileSize - i * HIDConstant.REPORTLIST_PACK_SIZE;
                }
                else
                {
                    packSize = HIDConstant.REPORTLIST_PACK_SIZE;
                }
                for (int j = 0; j < packSize; j++)
                {
                    reportBuff[j] = fileBuffer[i * HIDConstant.REPORTLIST_PACK_SIZE + j];
                }
                rx.reportID = 0x02;
                rx.reportBuff = reportBuff;
                hid.Write(rx);           //发送数据
                Thread.Sleep(3);
            }
            // Returns the number of structs packed, which the caller shows as the count sent.
            hid.CloseDevice(hidPtr);
            return itemCount;

        }

        /// <summary>
        /// 传输8800盘点机
        /// </summary>
        public void PostDownloadData8800()
        {
            // Same result handling as PostDownloadDataZiC; ImportTextCMD returns 0 for a failed
            // connection and int.MaxValue for a cancel.
            int m = 0;
            Form form = new FrmWaiting((object sender, EventArgs args) =>
            {
                m =ImportTextCMD();
            }, 120, "正在传输数据......");
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            if (m <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
            }
            else if (m == int.MaxValue)
            { 
                DrasaRiaMessageBox.ShowMsg("取消成功！");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("传输成功，共" + m + "条数据!");
            }
        }
        /// <summary>
        /// AHTeLink导入函数
        /// </summary>
        public int ImportTextCMD()
        {
            // Builds the STKTake path the same way as the AB-890 path and deletes the previous
            // 8800 text file before writing a new one.
            string _StorageBoxPath = Directory.GetCurrentDirectory();
            _StorageBoxPath = _StorageBoxPath.Replace("bin", "STKTake");
            if (!Directory.Exists(_StorageBoxPath))
            {
                Directory.CreateDirectory(_StorageBoxPath);
            }
            _StorageBoxPath = _StorageBoxPath + @"\ImportTextCMD8800.txt";
            if (File.Exists(Path.GetFullPath(_StorageBoxPath)))
            {
                File.Delete(Path.GetFullPath(_StorageBoxPath));
            }
            StringBuilder items = new StringBuilder();

            //获取单品信息
            int rowIndex = 0;
            try
            {
                //下发选择的数据
                if (Dan == true)
                {

                    foreach (DataGridViewRow dgvrows in dgvDataGridView.Rows)
                    {

                        // A null check-box value counts as unticked; rowIndex keeps Rows[rowIndex]
                        // in step with dgvrows.
                        bool isCheck = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvDataGridView.Rows[rowIndex].Cells["dgvCheckBox"]).Value);
                        string item = null;
                        if (isCheck)
                        {
                            string quickKey = string.Empty;//快捷码
                            string itemCode = string.Empty;//商品编码
                            string itemName = string.Empty;//品名
                            string creationTime = string.Empty;//创建时间
                            // Each ticked row runs its own item query filtered by that row's code.
                            // It passes "1" in the sync type position, while the all-items queries
                            // pass the INI value.
                            string code = dgvrows.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString();
                            string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());
                            var requestObject = ItemBLL.getInstance().GetResultNewMoudle(code, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, "1", string.Empty);
                            if (requestObject.Data != null)
                            {
                                // Sorts results by item code length, shortest first. OrderBy is
                                // stable, so "12" comes before "1234" and codes of equal length
                                // keep query order.
                                foreach (var node in requestObject.Data.OrderBy((p) => { return p.ItemCode.Length; }).ToList())
                                {
                                    if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                                    {
                                        // Each line is twelve comma-separated fields plus a
                                        // trailing comma, with null values appended as empty text.
                                        // For example: 6901,6901,Cola,500ml,btl,12,0,3.50,,,,3.20,
                                        // where the production date is empty.
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemNameColorSize + "," + node.Specification + "," + node.UnitName + ","
                                    + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";
                                    }
                                    else
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemName + "," + node.Specification + "," + node.UnitName + ","
                                   + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";

                                    }
                                    if (item != null)
                                    {
                                        items.AppendLine(item);
                                    }
                                }
                            }
                        }
                        rowIndex++;

                    }
                    //默认下发全部
                    if (string.IsNullOrWhiteSpace(items.ToString()))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("没有选取任何下发数据，默认下发全部数据") == DialogResult.Yes)
                        {
                            string quickKey = string.Empty;//快捷码
                            string itemCode = string.Empty;//商品编码
                            string itemName = string.Empty;//品名
                            string creationTime = string.Empty;//创建时间
                            string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());
                            var requestObject = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, syncType, string.Empty);
                            string item = null;
                            if (requestObject.Data != null)
                            {
                                foreach (var node in requestObject.Data.OrderBy((p) => { return p.ItemCode.Length; }).ToList())
                                {
                                    if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemNameColorSize + "," + node.Specification + "," + node.UnitName + ","
                                    + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";
                                    }
                                    else
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemName + "," + node.Specification + "," + node.UnitName + ","
                                   + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";

                                    }
                                    if (item != null)
                                    {
                                        items.AppendLine(item);
                                    }
                                }
                            }


                        }
                        else
                        {
                            // Cancel returns before the file is written, so no stale file remains,
                            // since it was deleted above.
                            return int.MaxValue;
                        }

                    }
                }
                //全部下发
                else if (this.All == true)
                {
                    string quickKey = string.Empty;//快捷码
                    string itemCode = string.Empty;//商品编码
                    string itemName = string.Empty;//品名
                    string creationTime = string.Empty;//创建时间
                    string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());

                    var requestObject = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, syncType, string.Empty);
                    string item = null;
                    if (requestObject.Data != null)
                    {
                        // Same line format and ordering as the selected-rows path.
                        foreach (var node in requestObject.Data.OrderBy((p) => { return p.ItemCode.Length; }).ToList())
                        {
                            if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                            {
                                item = node.ItemCode + "," + node.ItemCode + "," + node.ItemNameColorSize + "," + node.Specification + "," + node.UnitName + ","
                            + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";
                            }
                            else
                            {
                                item = node.ItemCode + "," + node.ItemCode + "," + node.ItemName + "," + node.Specification + "," + node.UnitName + ","
                           + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";

                            }
                            if (item != null)
                            {
                                items.AppendLine(item);
                            }
                        }
                    }

                }
                // Encoding.Default is the platform default encoding, which is the system ANSI code
                // page on .NET Framework.
                File.WriteAllText(_StorageBoxPath, items.ToString(), Encoding.Default);

                //判断盘点机是否有连接
                if (clsRealTimeIntf.AttemptConnection() != 0)
                {
                    MessageBox.Show("连接USB失败！");
                    return 0;
                }
                // The device call's return value becomes the count shown to the user; zero or less
                // is reported as a failure.
                return clsRealTimeIntf.ImportTextCMD(_StorageBoxPath, 0, ",", 0x91, 0x94, 0x95);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so any exception leaves the method into the callback run by
                // FrmWaiting.
                throw;
            }
        }
        /// <summary>
        /// 传输9800盘点机
        /// </summary>
        public void PostDownloadData9800()
        {
            // Same result handling as the other two Post methods.
            int m = 0;
            Form form = new FrmWaiting((object sender, EventArgs args) =>
            {
                m = ImportTextCMD9800();
            }, 120, "正在传输数据......");
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            if (m <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
            }
            else if (m == int.MaxValue)
            {
                DrasaRiaMessageBox.ShowMsg("取消成功！");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("传输成功，共" + m + "条数据!");
            }
        }
        /// <summary>
        /// 传输9800盘点机
        /// </summary>
        public int ImportTextCMD9800()
        {
            //判断盘点机是否有连接
            if (clsRealTimeIntf.AttemptConnection() != 0)
            {
                // Unlike the 8800 path, this one checks the connection before building or writing
                // any file, so a failed connection leaves the previous text file in place.
                MessageBox.Show("连接USB失败！");
                return 0;
            }
            string _StorageBoxPath = Directory.GetCurrentDirectory();
            _StorageBoxPath = _StorageBoxPath.Replace("bin", "STKTake");
            if (!Directory.Exists(_StorageBoxPath))
            {
                Directory.CreateDirectory(_StorageBoxPath);
            }
            _StorageBoxPath = _StorageBoxPath + @"\ImportTextCMD9800.txt";
            if (File.Exists(Path.GetFullPath(_StorageBoxPath)))
            {
                File.Delete(Path.GetFullPath(_StorageBoxPath));
            }
            StringBuilder items = new StringBuilder();

            //获取单品信息
            int rowIndex = 0;
            try
            {
                //下发选择的数据
                if (Dan == true)
                {

                    foreach (DataGridViewRow dgvrows in dgvDataGridView.Rows)
                    {

                        bool isCheck = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvDataGridView.Rows[rowIndex].Cells["dgvCheckBox"]).Value);
                        string item = null;
                        if (isCheck)
                        {
                            string quickKey = string.Empty;//快捷码
                            string itemCode = string.Empty;//商品编码
                            string itemName = string.Empty;//品名
                            string creationTime = string.Empty;//创建时间
                            string code = dgvrows.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString();
                            string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());
                            // As in the 8800 path, each ticked row runs its own query by code with
                            // "1" as the sync type.
                            var requestObject = ItemBLL.getInstance().GetResultNewMoudle(code, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, "1", string.Empty);
                            if (requestObject.Data != null)
                            {
                                // Shortest item codes first, with equal lengths in query order.
                                foreach (var node in requestObject.Data.OrderBy((p) => { return p.ItemCode.Length; }).ToList())
                                {
                                    if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemNameColorSize + "," + node.Specification + "," + node.UnitName + ","
                                    + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";
                                    }
                                    else
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemName + "," + node.Specification + "," + node.UnitName + ","
                                   + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";

                                    }
                                    if (item != null)
                                    {
                                        items.AppendLine(item);
                                    }
                                }
                            }
                        }
                        rowIndex++;

                    }
                    //默认下发全部
                    if (string.IsNullOrWhiteSpace(items.ToString()))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("没有选取任何下发数据，默认下发全部数据") == DialogResult.Yes)
                        {
                            string quickKey = string.Empty;//快捷码
                            string itemCode = string.Empty;//商品编码
                            string itemName = string.Empty;//品名
                            string creationTime = string.Empty;//创建时间
                            string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());
                            var requestObject = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, syncType, string.Empty);
                            string item = null;
                            if (requestObject.Data != null)
                            {
                                foreach (var node in requestObject.Data.OrderBy((p) => { return p.ItemCode.Length; }).ToList())
                                {
                                    if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemNameColorSize + "," + node.Specification + "," + node.UnitName + ","
                                    + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";
                                    }
                                    else
                                    {
                                        item = node.ItemCode + "," + node.ItemCode + "," + node.ItemName + "," + node.Specification + "," + node.UnitName + ","
                                   + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";

                                    }
                                    if (item != null)
                                    {
                                        items.AppendLine(item);
                                    }
                                }
                            }


                        }
                        else
                        {
                            // The cancel code is returned before the previous file is deleted, so
                            // that file stays on disk.
                            return int.MaxValue;
                        }

                    }
                }
                //全部下发
                else if (this.All == true)
                {
                    string quickKey = string.Empty;//快捷码
                    string itemCode = string.Empty;//商品编码
                    string itemName = string.Empty;//品名
                    string creationTime = string.Empty;//创建时间
                    string syncType = INIFile.GetInstance().IniReadValue("POS", INIFile.KEY_SYNO_TYPE.ToString());

                    var requestObject = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, quickKey, itemCode, itemName, creationTime, null, 99999, 0, syncType, string.Empty);
                    string item = null;
                    if (requestObject.Data != null)
                    {
                        foreach (var node in requestObject.Data.OrderBy((p) => { return p.ItemCode.Length; }).ToList())
                        {
                            if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("3"))
                            {
                                item = node.ItemCode + "," + node.ItemCode + "," + node.ItemNameColorSize + "," + node.Specification + "," + node.UnitName + ","
                            + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";
                            }
                            else
                            {
                                item = node.ItemCode + "," + node.ItemCode + "," + node.ItemName + "," + node.Specification + "," + node.UnitName + ","
                           + node.Qty + "," + "0" + "," + node.RetailPrice + "," + "" + "," + node.ProductionDate + "," + "" + "," + node.VipPrice1 + ",";

                            }
                            if (item != null)
                            {
                                items.AppendLine(item);
                            }
                        }
                    }

                }
                // Written in the platform default encoding, like the 8800 file.
                File.WriteAllText(_StorageBoxPath, items.ToString(), Encoding.Default);

                // Calls ImportTextCMDX7 with the same path, start value and separator as the 8800
                // call but different trailing arguments. Its return value is shown as the count.
                return clsRealTimeIntf.ImportTextCMDX7(_StorageBoxPath, 0, ",", 0x01, 0x04);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checking one box clears the other. Unchecking does not check the other one, so both can
        /// end up clear.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked == true)
                this.checkBox2.Checked = false;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked == true)
                this.checkBox1.Checked = false;
        }

        /// <summary>
        /// Closes the dialog without sending anything or downloading stock.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
