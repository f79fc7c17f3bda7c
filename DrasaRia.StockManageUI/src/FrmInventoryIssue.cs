/*
 * Lists items from the item service one page at a time in a checkable grid and sends either the
 * checked rows or the whole item list to a USB device. A search, an Enter key in the search box or
 * a page change calls LoadData, which fills display copies of the prices and line numbers and
 * binds the page to the grid. The send button turns the "all data" checkbox into the All and Dan
 * flags, and the key chosen in cmbTemplateType picks one of three paths. AB-890 packs PLU structs
 * into bytes and writes them over a HID handle; 8800 and 9800 write a comma-separated text file
 * and hand its path to clsRealTimeIntf. Each path runs inside a FrmWaiting dialog, stores its
 * record count in a field, and a matching ReturnMsg method reports that count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.ItemManageUI;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.StockManageUI
{
    public partial class FrmInventoryIssue : Form
    {
        DataTable exportDate = new DataTable();

        public bool IsMerge = false;
        private DataGridView dgvDataGridView = new DataGridView();

        private Dictionary<string, PLUS> pluDic = null;
        bool isGet = false;
        List<byte> rxBuffer;
        /// <summary>
        /// Device wrapper used by DrasariaXiafa; hidPtr holds the handle from its last OpenDevice
        /// call so the next send can close it first.
        /// </summary>
        private Hid hid = new Hid();
        IntPtr hidPtr;
        /// <summary>
        /// Send mode set by tButton1_Click and read by all three send paths: All means fetch every
        /// item from the item service, Dan means use only the checked grid rows. If neither is
        /// true, the senders build an empty payload.
        /// </summary>
        bool All = false;
        bool Dan = false;
        /// <summary>
        /// Record counts returned by the AB-890, 8800 and 9800 senders. They are written inside the
        /// waiting dialog's callback and read afterwards by ReturnMsg, ReturnMsg2 and
        /// ReturnMsg29800.
        /// </summary>
        int ABCount = 0;
        int Count8800 = 0;
        int Count9800 = 0;

        public FrmInventoryIssue()
        {
            // The first page is loaded here, before the Load event, with the empty search text and
            // the pager's designer defaults of page 1 and page size 20.
            InitializeComponent();
            LoadData(txtSeach.Text);
        }

        /// <summary>
        /// Queries one page of items matching nameOrCode and binds it to the grid. The pager's
        /// PageIndex and PageSize are read at call time, so callers set the page before calling.
        /// </summary>
        public void LoadData(string nameOrCode)
        {
            string _brandid = string.Empty;
            string _cateid = string.Empty;
            string _isdelete = string.Empty;
            string _ispoint = string.Empty;
            // The selling channel is read from the POS section of the INI file and passed to the
            // query, so the item list depends on local configuration.
            string channel = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.sellingchannel.ToString());
            ResultModel<List<ItemMaster>> rm =
                ItemBLL.getInstance()
                .GetResultNewMoudle(nameOrCode, null,null,
                _brandid, _cateid, _isdelete, _ispoint,null, pagerControl1.PageSize, pagerControl1.PageIndex,channel,string.Empty);
            // Offset of the first row on this page, so line numbers run on across pages: page 3
            // with size 20 gives skipp 40 and rows numbered 41 to 60.
            int skipp = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            BindingCollection<ItemMaster> bindingc = new BindingCollection<ItemMaster>(rm.Data);
            bindingc.DefaultSortItem = "ItemCode";
            bindingc.ToList().ForEach(p =>
            {
                p.LineNo = skipp + nSeq++;
                // The *Show properties are double copies of the stored prices; the visible price
                // columns bind to them while the raw price columns are hidden below.
                p.MinPriceShow = (double)p.MinPrice;
                p.WholePrice1Show = (double)p.WholePrice1;
                p.VipPrice1Show = (double)p.VipPrice1;
                p.RetailPriceShow = (double)p.RetailPrice;
                p.PurchasePriceShow = (double)p.PurchasePrice;
            }
            );
            try
            {
                // Keeps only the first ten characters of each production date. A non-empty date
                // shorter than ten characters throws; ForEach then stops at that row, so later
                // rows keep their full strings, and the error is only logged.
                bindingc.ToList().ForEach(p =>
                {
                    p.ProductionDate = string.IsNullOrEmpty(p.ProductionDate) ? "" : p.ProductionDate.Substring(0, 10);
                }
            );
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("商品查询:" + ex.Message);
            }
            // With AutoGenerateColumns off, only the designer columns are shown, matched to item
            // properties through their DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = bindingc;
            this.dataGridView1.Columns["SelfNum"].Visible = true;
            this.dataGridView1.Columns["MinPrice"].Visible = false;
            this.dataGridView1.Columns["WholePrice1"].Visible = false;
            this.dataGridView1.Columns["idDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["brandIdDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["retailPriceDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["vipPrice1DataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["isDiscountDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["packFactorDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["isPointDataGridViewTextBoxColumn"].Visible = false;
            this.dataGridView1.Columns["pointValueDataGridViewTextBoxColumn"].Visible = false;
            // Passes the total match count, not the page size, so the pager can work out how many
            // pages exist.
            pagerControl1.DrawControl(rm.TTLCount);
        }
        /// <summary>
        /// 设置显示商品进货价
        /// </summary>
        private void SetDisplayCloumn()
        {
            // CommonCommission is a comma-separated list of role codes. The purchase price column
            // ends up visible only when some entry equals "9000": for "1001,9000" the loop first
            // hides it and then shows it and stops.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] RoleStr = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string roleCode in RoleStr)
                {
                    if (roleCode == "9000") //店长
                    {
                        this.dataGridView1.Columns["PurchasePriceShow"].Visible = true;
                        break;
                    }
                    else
                    {
                        this.dataGridView1.Columns["PurchasePriceShow"].Visible = false;
                    }
                }
            }
            else
            {
                this.dataGridView1.Columns["PurchasePriceShow"].Visible = false;
            }

        }


        private void FrmInventoryIssue_Load(object sender, EventArgs e)
        {
            // Column visibility set here also shapes the 8800 and 9800 text lines, because those
            // paths emit one field per visible column.
            SetDisplayCloumn();
            TemplateTypeBind();
            #region 设定焦点 
            // The send paths read rows through dgvDataGridView, so they see the real grid only
            // after this assignment; until Load runs, that field holds an empty grid.
            dgvDataGridView = this.dataGridView1;

            TextBoxTool.SetWatermark(txtSeach, "商品条码/名称/货号/全名/拼音码");
            #endregion

            // The page-change handler is attached only here, so page changes before Load do not
            // reload data.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
        }
        /// <summary>
        /// 同步
        /// </summary>
        public void LoadStock()
        {
            // Downloads stock for every store version except ProfessionalEdition, which returns
            // without doing anything.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion != SysManage.Entity.StoreVersionInfo.ProfessionalEdition)
            {
                Form frmWaitting = new FrmWaiting((object sender, EventArgs args) =>
                {
                    // DownRequestType "1" picks ImageDownDataOther, and any other value picks
                    // ImageDownData; both receive the same store id, store code and "POS_Stock"
                    // argument.
                    if (APICommonData.DownRequestType == "1")
                    {
                        CloudExportDown.ImageDownDataOther(SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, "POS_Stock", string.Empty);
                    }
                    else
                    {
                        CloudExportDown.ImageDownData(SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, "POS_Stock", string.Empty);
                    }
                }, 365, "正在下载商品库存......");
                frmWaitting.StartPosition = FormStartPosition.CenterScreen;
                frmWaitting.ShowDialog();
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts from page 1; otherwise a narrower result could leave the
            // pager on a page past the end.
            pagerControl1.PageIndex = 1;
            LoadData(txtSeach.Text);
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData(txtSeach.Text);
        }
        /// <summary>
        /// 下发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tButton1_Click(object sender, EventArgs e)
        {
            int count = 0;
            // Only rows loaded on the current page are counted, because the grid holds just one
            // page.
            foreach (DataGridViewRow item in this.dgvDataGridView.Rows)
            {
                if (Convert.ToBoolean(item.Cells["dgvCheckBox"].Value))
                {
                    count++;
                }
            }
            // The "all data" checkbox wins over any row selection, and with neither the user only
            // gets a prompt.
            if (ckbAll.Checked || count > 0)
            {
                if (ckbAll.Checked)
                {
                    All = true;
                    Dan = false;
                }
                else
                {
                    All = false;
                    Dan = true;
                }
                // The combo's selected value is the key bound in TemplateTypeBind. A key other
                // than the three compared here sends nothing, but the method still returns.
                string chaozha = cmbTemplateType.SelectedValue.ToString();  
                if (chaozha == "AB-890")
                {
                    PostDownloadDataZiC();
                }
                else if (chaozha == "8800")
                {
                    PostDownloadData8800();
                }
                else if (chaozha == "9800")
                {
                    PostDownloadData9800();
                }
                return;
              
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请选择下发数据!");
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbChoose_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbChoose.Checked == true)
            {
                // Sets the checkbox cell of every row on the current page; rows on other pages are
                // not touched, since they are not loaded.
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
        }
        /// <summary>
        /// UI绘制编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            // Sorting reorders the bound rows, so line numbers are written again in display order
            // with the same page offset LoadData uses.
            int skipp = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int rows = this.dataGridView1.Rows.Count;
            int nSeq = 1;
            for (int i = 0; i < rows; i++)
            {
                this.dataGridView1.Rows[i].Cells["LineNo"].Value = skipp + nSeq++;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
        #region 盘点机选择

        /// <summary>
        /// Binds three device choices. The keys must match the strings compared in tButton1_Click,
        /// and the display texts are what the user sees.
        /// </summary>
        public void TemplateTypeBind()
        {
            List<System.Collections.DictionaryEntry> templateTypes = new List<System.Collections.DictionaryEntry>();
            templateTypes.Add(new DictionaryEntry("8800", "8800盘点机"));
            templateTypes.Add(new DictionaryEntry("9800", "9800盘点机"));
            templateTypes.Add(new DictionaryEntry("AB-890", "AB-890盘点机"));
            this.cmbTemplateType.DataSource = templateTypes;
            this.cmbTemplateType.ValueMember = "key";
            this.cmbTemplateType.DisplayMember = "value";
        }
        #endregion

        #region AB-890
        /// <summary>
        /// Runs the AB-890 send inside a FrmWaiting dialog and stores the returned count in ABCount
        /// for ReturnMsg.
        /// </summary>
        public void PostDownloadDataZiC()
        {

            FrmWaiting frmWaitting = new FrmWaiting((object sender, EventArgs args) =>
            {
                ABCount = DrasariaXiafa();
            }, 365, "正在传输数据......");
            frmWaitting.StartPosition = FormStartPosition.CenterScreen;
            frmWaitting.AllowEnabled = false;
            frmWaitting.ShowDialog(this);
            // ReturnMsg runs directly on the form's thread; otherwise it is queued onto that
            // thread with BeginInvoke, since it shows a message box.
            if (!InvokeRequired)
            {
                ReturnMsg();
            }
            else
            {
                this.BeginInvoke(new Action(ReturnMsg));
            }

        }

        private void ReturnMsg()
        {
            // Zero or less means failure. That covers a failed open, a failed file write and a
            // send with no rows. int.MaxValue, the cancel code, shows no message at all.
            if (ABCount <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            if (ABCount == int.MaxValue)
            {
                return;
            }
            DrasaRiaMessageBox.ShowMsg("传输成功，共" + ABCount + "条数据!");
        }

        /// <summary>
        /// AB-890盘点机下发
        /// </summary>
        public int DrasariaXiafa()
        {
            // A handle left open by an earlier send is closed first, so each send reopens the
            // device with the HIDConstant vendor and product ids.
            if (hid.Opened)
            {
                hid.CloseDevice(hidPtr);
            }
            hidPtr = hid.OpenDevice(HIDConstant.VENDOR_ID, HIDConstant.PRODUCT_ID);
            // A handle of -1 is taken as a failed open, and the -1 result makes ReturnMsg report a
            // connection failure.
            if (hidPtr == new IntPtr(-1))
            {
                return -1;
            }

            int structTotalLength = 0;
            byte[] structStreamInfo = null;
            FileStream aStream = null;
            BinaryWriter aBinaryWriter = null;

            // xh tracks the index of the current row so Rows[xh] and item refer to the same row; i
            // counts the records added and later sizes the byte stream.
            int xh = 0;
            int i = 0;
            List<PLUS.PLU_INFO> listPLUInfo = new List<PLUS.PLU_INFO>();
            if (Dan == true)
            {
                //取出数据表中的所有数据保存到list中       
                foreach (DataGridViewRow item in this.dgvDataGridView.Rows)
                {
                    if (Convert.ToBoolean(this.dgvDataGridView.Rows[xh].Cells["dgvCheckBox"].Value))
                    {
                        PLUS items = new PLUS();
                        try
                        {
                            // The item code fills both No and Code. Cost and Inventory are fixed
                            // at "0", BatchNo and Validity are empty, and missing specification,
                            // unit, price or date cells become "".
                            items.No = item.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString();
                            items.Code = item.Cells["itemCodeDataGridViewTextBoxColumn"].Value.ToString();
                            items.Name = item.Cells["itemNameDataGridViewTextBoxColumn"].Value.ToString();
                            items.Specification = item.Cells["specificationDataGridViewTextBoxColumn"].Value != null ? item.Cells["specificationDataGridViewTextBoxColumn"].Value.ToString() : "";
                            items.Unit = item.Cells["unitNameDataGridViewTextBoxColumn"].Value != null ? item.Cells["unitNameDataGridViewTextBoxColumn"].Value.ToString() : "";
                            items.BatchNo = "";
                            items.Cost = "0";
                            items.Price = item.Cells["RetailPriceShow"].Value != null ? item.Cells["RetailPriceShow"].Value.ToString() : "";
                            items.Discounts = item.Cells["VipPrice1Show"].Value != null ? item.Cells["VipPrice1Show"].Value.ToString() : "";
                            items.Inventory = "0";
                            items.Production = item.Cells["ProductionDate"].Value != null ? item.Cells["ProductionDate"].Value.ToString() : "";
                            items.Validity = "";
                            listPLUInfo.Add(items.ConvertStruct());
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                        i++;
                    }
                    xh++;
                }
            }
            else if (All == true)
            {
                string _brandId = string.Empty;
                string _cateId = string.Empty;
                string _isdelete = string.Empty;
                string _ispoint = string.Empty;
                string channel = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.sellingchannel.ToString());
                // Fetches up to 99999 items in a single request with page index 0 and no search
                // text, independent of what the grid shows.
                ResultModel<List<ItemMaster>> rm = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, _brandId, _cateId, _isdelete, _ispoint, null, 99999, 0, channel, string.Empty);
                if (rm.Data != null)
                {
                    foreach (var item in rm.Data)
                    {
                        i++;
                        PLUS items = new PLUS();
                        // Null text fields become "" before conversion; the prices come from the
                        // raw RetailPrice and VipPrice1 values, not the display copies.
                        items.No = item.ItemCode != null ? item.ItemCode : "";
                        items.Code = item.ItemCode != null ? item.ItemCode : "";
                        items.Name = item.ItemName != null ? item.ItemName : "";
                        items.Specification = item.Specification != null ? item.Specification : "";
                        items.Unit = item.UnitName != null ? item.UnitName : "";
                        items.BatchNo = "";
                        items.Cost = "0";
                        items.Price = item.RetailPrice.ToString() != null ? item.RetailPrice.ToString() : "";
                        items.Discounts = item.VipPrice1.ToString() != null ? item.VipPrice1.ToString() : "";
                        items.Inventory = "0";
                        items.Production = item.ProductionDate != null ? item.ProductionDate : "";
                        items.Validity = "";
                        listPLUInfo.Add(items.ConvertStruct());
                    }
                }
            }

            try
            {
                int position = 0;
                // The stream holds exactly i structs back to back: with 3 records and a struct
                // size of S bytes it is 3S bytes, and each struct is copied at offset 0, S, 2S.
                structTotalLength = i * Marshal.SizeOf(typeof(PLUS.PLU_INFO));
                structStreamInfo = new byte[structTotalLength];
                foreach (PLUS.PLU_INFO item in listPLUInfo)
                {
                    byte[] structInfo = BytesStructUtils.StructToBytes(item);
                    Array.Copy(structInfo, 0, structStreamInfo, position, structInfo.Length);
                    position += structInfo.Length;
                }

                ////导出文本文档前先判断有无导出路径文件夹
                string curDir = System.IO.Directory.GetCurrentDirectory();
                // String.Replace swaps every "bin" in the path, so a working directory of
                // C:\App\bin\Debug becomes C:\App\STKTake\Debug, which is created if it does not
                // exist.
                curDir = curDir.Replace("bin", "STKTake");
                if (!System.IO.Directory.Exists(curDir))
                {
                    System.IO.Directory.CreateDirectory(curDir);
                }
                // A copy of the byte stream is written to drasariaAB-890.bin in that folder,
                // replacing any earlier file. A failure while writing returns -1 before anything
                // is sent to the device.
                curDir = curDir + "\\drasariaAB-890.bin";
                if (System.IO.File.Exists(Path.GetFullPath(curDir)))
                {
                    System.IO.File.Delete(Path.GetFullPath(curDir));
                }
                aStream = new FileStream(curDir, FileMode.Create, FileAccess.Write);
                aBinaryWriter = new BinaryWriter(aStream);
                aBinaryWriter.Write(structStreamInfo);
                aBinaryWriter.Flush();
            }
            catch (Exception ex)
            {
                return -1;
            }
            finally
            {
                // Closing the writer and stream in finally releases the file whether the write
                // succeeded or threw.
                if (aBinaryWriter != null) aBinaryWriter.Close();
                if (aStream != null) aStream.Close();
            }
            byte[] buff = new byte[HIDConstant.REPORTLIST_PACK_SIZE + 2];
            byte CUSTOM_CMD_DN_ARCHIVE;
            DrasaRia.ItemManage.Entity.report outReport = new DrasaRia.ItemManage.Entity.report(2, buff);
            // Ceiling division into packs. If REPORTLIST_PACK_SIZE were 64 and the total 130
            // bytes, 130 / 64 gives 2 with remainder 2, so 3 packs are sent and the last carries
            // 130 - 2 * 64 = 2 bytes.
            int packCount = structTotalLength / HIDConstant.REPORTLIST_PACK_SIZE; //分包发送 的 包数；
            if (structTotalLength % HIDConstant.REPORTLIST_PACK_SIZE != 0)
            {
                packCount = packCount + 1;
            }
            // The header report and the data reports share buff, so each step clears it before
            // filling it again.
            DrasaRia.ItemManage.Entity.report R = new DrasaRia.ItemManage.Entity.report(4, buff);
            //定义起始命令
            Array.Clear(buff, 0, buff.Length);
            buff[0] = HIDConstant.CUSTOM_CMD_DN_ARCHIVE;
            CUSTOM_CMD_DN_ARCHIVE = buff[0];
            // The four length bytes are written big-endian only when the command byte equals the
            // start or end command constant; a total of 300 bytes becomes 0, 0, 1, 44 in buff[1]
            // to buff[4].
            if (CUSTOM_CMD_DN_ARCHIVE == HIDConstant.REPORTLIST_CMD_START || CUSTOM_CMD_DN_ARCHIVE == HIDConstant.REPORTLIST_CMD_END)
            {
                buff[1] = (byte)((structTotalLength & 0xFF000000) >> 24);
                buff[2] = (byte)((structTotalLength & 0x00FF0000) >> 16);
                buff[3] = (byte)((structTotalLength & 0x0000FF00) >> 8);
                buff[4] = (byte)(structTotalLength & 0x000000FF);
            }
            R.reportID = 0x04;
            R.reportBuff = buff;
            // The header report goes out with id 4, followed by a 50 ms pause before the data
            // reports start.
            hid.Write(R);
            Thread.Sleep(50);
            int packLen = 0;
            for (int pack = 0; pack < packCount; pack++)
            {
                Array.Clear(buff, 0, buff.Length);
                // Only the last pack can be short; it carries the bytes left after the full packs,
                // and the rest of buff stays zero from the clear.
                if ((pack + 1) * HIDConstant.REPORTLIST_PACK_SIZE > structTotalLength)
                {
                    packLen = structTotalLength - pack * HIDConstant.REPORTLIST_PACK_SIZE;
                }
                else
                {
                    packLen = HIDConstant.REPORTLIST_PACK_SIZE;
                }
                for (int position = 0; position < packLen; position++)
                {
                    buff[position] = structStreamInfo[pack * HIDConstant.REPORTLIST_PACK_SIZE + position];
                }
                // Each data report goes out with id 2, with a 3 ms pause after each write.
                outReport.reportID = 0x02;
                outReport.reportBuff = buff;
                hid.Write(outReport);
                Thread.Sleep(3);
            }
            hid.CloseDevice(hidPtr);
            // The device is closed after the last pack, and the method returns the record count,
            // not the byte count.
            return i;
        }
        #endregion
        #region 超乍8800
        public void PostDownloadData8800()
        {
            // Same flow as PostDownloadDataZiC, for the 8800 text-file path; the count lands in
            // Count8800.
            FrmWaiting frmWaitting = new FrmWaiting((object sender, EventArgs args) =>
            {
                Count8800 = ImportTextCMD();
            }, 120, "正在传输数据......");
            frmWaitting.StartPosition = FormStartPosition.CenterScreen;
            frmWaitting.AllowEnabled = false;
            frmWaitting.ShowDialog(this);
            if (!InvokeRequired)
            {
                ReturnMsg2();
            }
            else
            {
                this.BeginInvoke(new Action(ReturnMsg2));
            }
        }
        /// <summary>
        /// Applies ReturnMsg's rules to Count8800. A failed connection in ImportTextCMD returns 0,
        /// so it shows its own message and then this failure message too.
        /// </summary>
        private void ReturnMsg2()
        {
            if (Count8800 <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            if (Count8800 == int.MaxValue)
            {
                return;
            }
            DrasaRiaMessageBox.ShowMsg("传输成功，共" + Count8800 + "条数据!");
        }
        /// <summary>
        /// Builds one comma-separated line per item, writes them to ImportTextCMD8800.txt beside
        /// the STKTake path, and returns whatever clsRealTimeIntf.ImportTextCMD returns for that
        /// file.
        /// </summary>
        public int ImportTextCMD()
        {
            if (clsRealTimeIntf.AttemptConnection() != 0)
            {
                DrasaRiaMessageBox.ShowMsg("连接USB失败！");
                return 0;
            }
            ////导出文本文档前先判断有无导出路径文件夹
            string curDir = System.IO.Directory.GetCurrentDirectory();
            curDir = curDir.Replace("bin", "STKTake");
            if (!System.IO.Directory.Exists(curDir))
            {
                System.IO.Directory.CreateDirectory(curDir);
            }
            curDir = curDir + "\\ImportTextCMD8800.txt";
            if (System.IO.File.Exists(Path.GetFullPath(curDir)))
            {
                System.IO.File.Delete(Path.GetFullPath(curDir));
            }
            StringBuilder txtStr = new StringBuilder();
            int xh = 0;
            if (Dan == true)
            {
                //取出数据表中的所有数据保存到list中
                foreach (DataGridViewRow item in this.dgvDataGridView.Rows)
                {
                    // BarcodeStr stays null for unchecked rows, so only checked rows produce a
                    // line.
                    bool isCheck = Convert.ToBoolean(this.dgvDataGridView.Rows[xh].Cells["dgvCheckBox"].Value);
                    string BarcodeStr = null;
                    if (isCheck)
                    {
                        // Fields come from visible columns in column-collection order, minus the
                        // excluded names. Whether PurchasePriceShow is visible therefore decides
                        // whether a "0," field appears, and the visible full-name column adds its
                        // own field before the production date.
                        for (int j = 0; j < dgvDataGridView.ColumnCount; j++)
                        {
                            if (dgvDataGridView.Columns[j].Visible == true && dgvDataGridView.Columns[j].Name != "LineNo"
                               && dgvDataGridView.Columns[j].Name != "dgvBtnUpdate" && dgvDataGridView.Columns[j].Name != "CateName"
                               && dgvDataGridView.Columns[j].Name != "WholePrice1Show" && dgvDataGridView.Columns[j].Name != "MinPriceShow"
                               && dgvDataGridView.Columns[j].Name != "itemTypeDataGridViewTextBoxColumn" && dgvDataGridView.Columns[j].Name != "isPointDataGridViewTextBoxColumn"
                               && dgvDataGridView.Columns[j].Name != "pointValueDataGridViewTextBoxColumn" && dgvDataGridView.Columns[j].Name != "statusDataGridViewTextBoxColumn"
                               && dgvDataGridView.Columns[j].Name != "SelfNum" && dgvDataGridView.Columns[j].Name != "VipPrice1Show" && dgvDataGridView.Columns[j].Name != "dgvCheckBox"
                               )
                            {
                                if (dgvDataGridView.Columns[j].Name == "itemCodeDataGridViewTextBoxColumn")
                                {
                                    // The code is written twice, the unit is followed by a fixed
                                    // 0, the retail price by an empty field, and the production
                                    // date by an empty field and then the member price.
                                    BarcodeStr += item.Cells[j].Value + "," + item.Cells[j].Value + ",";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "unitNameDataGridViewTextBoxColumn")
                                {
                                    BarcodeStr += item.Cells[j].Value + ",0,";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "RetailPriceShow")
                                {
                                    BarcodeStr += item.Cells[j].Value + ",,";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "ProductionDate")
                                {
                                    BarcodeStr += item.Cells[j].Value + ",,"+ item.Cells["VipPrice1Show"].Value + ",";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "PurchasePriceShow")
                                {
                                    BarcodeStr += "0,";
                                }
                                else
                                    BarcodeStr += item.Cells[j].Value + ",";
                            }
                        }

                    }
                    xh++;
                    if (BarcodeStr != null)
                    {
                        txtStr.AppendLine(BarcodeStr);
                    }
                }
            }
            else if (All == true)
            {
                string _brandId = string.Empty;
                string _cateId = string.Empty;
                string _isdelete = string.Empty;
                string _ispoint = string.Empty;
                string channel = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.sellingchannel.ToString());
                ResultModel<List<ItemMaster>> rm = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, _brandId, _cateId, _isdelete, _ispoint, null, 99999, 0, channel, string.Empty);
                string BarcodeStr = null;
                if (rm.Data != null)
                {
                    // Items are sorted by code length, shortest first; OrderBy is stable, so codes
                    // of equal length keep the order the service returned.
                    foreach (var item in rm.Data.OrderBy(p => p.ItemCode.Length).ToList())
                    {
                        // Each line has the fixed layout
                        // code,code,name,spec,unit,0,0,price,,date,,vipPrice, with a trailing
                        // comma. An item "6901" named "Tea", 500ml, bottle, a price printing as
                        // 3.5, no date and a member price of 3 gives
                        // 6901,6901,Tea,500ml,bottle,0,0,3.5,,,,3,
                        BarcodeStr = item.ItemCode + "," + item.ItemCode + "," + item.ItemName + "," + item.Specification + "," + item.UnitName + ",0,0," + item.RetailPrice + ",," + item.ProductionDate + ",,"+item.VipPrice1+",";
                        if (BarcodeStr != null)
                        {
                            txtStr.AppendLine(BarcodeStr);
                        }
                    }
                }

            }
            // Encoding.Default writes the file in the system's default code page, so Chinese names
            // are encoded that way for the device library.
            File.WriteAllText(curDir, txtStr.ToString(), Encoding.Default);
            // Passes the file path, 0, the comma separator and three byte arguments to the 8800
            // import call; its return value becomes Count8800.
            return clsRealTimeIntf.ImportTextCMD(curDir, 0, ",", (byte)'\x91', (byte)'\x94', (byte)'\x95');
        }

        #endregion
        #region 超乍9800
        public void PostDownloadData9800()
        {
            // Same flow as PostDownloadData8800, for the 9800 path; the count lands in Count9800.
            FrmWaiting frmWaitting = new FrmWaiting((object sender, EventArgs args) =>
            {
                Count9800 = ImportTextCMD9800();
            }, 120, "正在传输数据......");
            frmWaitting.StartPosition = FormStartPosition.CenterScreen;
            frmWaitting.AllowEnabled = false;
            frmWaitting.ShowDialog(this);
            if (!InvokeRequired)
            {
                ReturnMsg29800();
            }
            else
            {
                this.BeginInvoke(new Action(ReturnMsg29800));
            }
        }
        /// <summary>
        /// Applies ReturnMsg's rules to Count9800, including the double message after a failed
        /// connection.
        /// </summary>
        private void ReturnMsg29800()
        {
            if (Count9800 <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            if (Count9800 == int.MaxValue)
            {
                return;
            }
            DrasaRiaMessageBox.ShowMsg("传输成功，共" + Count9800 + "条数据!");
        }
        /// <summary>
        /// X7
        /// </summary>
        /// <returns></returns>
        public int ImportTextCMD9800()
        {
            // Identical to ImportTextCMD in connection check, row selection and line layout; only
            // the file name and the final import call differ.
            if (clsRealTimeIntf.AttemptConnection() != 0)
            {
                DrasaRiaMessageBox.ShowMsg("连接USB失败！");
                return 0;
            }
            ////导出文本文档前先判断有无导出路径文件夹
            string curDir = System.IO.Directory.GetCurrentDirectory();
            curDir = curDir.Replace("bin", "STKTake");
            if (!System.IO.Directory.Exists(curDir))
            {
                System.IO.Directory.CreateDirectory(curDir);
            }
            curDir = curDir + "\\ImportTextCMD9800.txt";
            if (System.IO.File.Exists(Path.GetFullPath(curDir)))
            {
                System.IO.File.Delete(Path.GetFullPath(curDir));
            }
            StringBuilder txtStr = new StringBuilder();
            int xh = 0;
            if (Dan == true)
            {
                //取出数据表中的所有数据保存到list中
                foreach (DataGridViewRow item in this.dgvDataGridView.Rows)
                {
                    bool isCheck = Convert.ToBoolean(this.dgvDataGridView.Rows[xh].Cells["dgvCheckBox"].Value);
                    string BarcodeStr = null;
                    if (isCheck)
                    {
                        for (int j = 0; j < dgvDataGridView.ColumnCount; j++)
                        {
                            if (dgvDataGridView.Columns[j].Visible == true && dgvDataGridView.Columns[j].Name != "LineNo"
                               && dgvDataGridView.Columns[j].Name != "dgvBtnUpdate" && dgvDataGridView.Columns[j].Name != "CateName"
                               && dgvDataGridView.Columns[j].Name != "WholePrice1Show" && dgvDataGridView.Columns[j].Name != "MinPriceShow"
                               && dgvDataGridView.Columns[j].Name != "itemTypeDataGridViewTextBoxColumn" && dgvDataGridView.Columns[j].Name != "isPointDataGridViewTextBoxColumn"
                               && dgvDataGridView.Columns[j].Name != "pointValueDataGridViewTextBoxColumn" && dgvDataGridView.Columns[j].Name != "statusDataGridViewTextBoxColumn"
                               && dgvDataGridView.Columns[j].Name != "SelfNum" && dgvDataGridView.Columns[j].Name != "VipPrice1Show" && dgvDataGridView.Columns[j].Name != "dgvCheckBox"
                               )
                            {
                                if (dgvDataGridView.Columns[j].Name == "itemCodeDataGridViewTextBoxColumn")
                                {
                                    BarcodeStr += item.Cells[j].Value + "," + item.Cells[j].Value + ",";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "unitNameDataGridViewTextBoxColumn")
                                {
                                    BarcodeStr += item.Cells[j].Value + ",0,";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "RetailPriceShow")
                                {
                                    BarcodeStr += item.Cells[j].Value + ",,";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "ProductionDate")
                                {
                                    BarcodeStr += item.Cells[j].Value + ",,"+ item.Cells["VipPrice1Show"].Value + ",";
                                }
                                else if (dgvDataGridView.Columns[j].Name == "PurchasePriceShow")
                                {
                                    BarcodeStr += "0,";
                                }
                                else
                                    BarcodeStr += item.Cells[j].Value + ",";
                            }
                        }

                    }
                    xh++;
                    if (BarcodeStr != null)
                    {
                        txtStr.AppendLine(BarcodeStr);
                    }
                }
            }
            else if (All == true)
            {
                string _brandId = string.Empty;
                string _cateId = string.Empty;
                string _isdelete = string.Empty;
                string _ispoint = string.Empty;
                string channel = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.sellingchannel.ToString());
                ResultModel<List<ItemMaster>> rm = ItemBLL.getInstance().GetResultNewMoudle(null, null, null, _brandId, _cateId, _isdelete, _ispoint, null, 99999, 0, channel, string.Empty);
                string BarcodeStr = null;
                if (rm.Data != null)
                {
                    foreach (var item in rm.Data.OrderBy(p => p.ItemCode.Length).ToList())
                    {
                        BarcodeStr = item.ItemCode + "," + item.ItemCode + "," + item.ItemName + "," + item.Specification + "," + item.UnitName + ",0,0," + item.RetailPrice + ",," + item.ProductionDate + ",,"+item.VipPrice1+",";
                        if (BarcodeStr != null)
                        {
                            txtStr.AppendLine(BarcodeStr);
                        }
                    }
                }

            }
            // The text goes to ImportTextCMD9800.txt, and ImportTextCMDX7 receives the path, 0,
            // the comma separator and two byte arguments instead of three.
            File.WriteAllText(curDir, txtStr.ToString(), Encoding.Default);
            return clsRealTimeIntf.ImportTextCMDX7(curDir, 0, ",", 0x01, 0x04);
        }
        #endregion





        /// <summary>
        /// 淘普盘点机下发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttn_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the whole grid to FrmDatadownUSB as a modal dialog centred on this form;
                // any exception from it is rethrown unchanged.
                Form successfulDownload = new DrasaRia.ItemManageUI.FrmDatadownUSB(null, dataGridView1);
                successfulDownload.StartPosition = FormStartPosition.CenterParent;
                successfulDownload.ShowDialog();
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        private void txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box clicks the search button, which resets to page 1 and
            // reloads.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }
    }
}
