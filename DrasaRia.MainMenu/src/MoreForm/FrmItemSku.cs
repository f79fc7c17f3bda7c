/*
 * Shows every SKU of one SPU with its color, size, barcode, prices and stock, and hands back the
 * barcode the user picks. The constructor stores the SPU code and loads the color specs. On load,
 * the skin is applied and selectItem runs GetlstItem, which fetches the SKUs, fills their color
 * codes, looks up online stock behind a waiting dialog and caches the result in lstCurrItem. F1
 * filters that cache in memory by keyword and by the zero-stock toggle held in picPrint.Tag, then
 * renumbers and rebinds the rows. F2 stores the current row's barcode in strItemCode and sets
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.MainMenu.Properties;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;


namespace DrasaRia.MainMenu.MoreForm
{
    public partial class FrmItemSku : DrasaRia.BaseForm
    {
        /// <summary>
        /// 颜色集合
        /// </summary>
        private List<SpecsMaster> listColor { set; get; }

        /// <summary>
        /// 当前查询出来的集合
        /// </summary>
        public List<ItemMaster> lstCurrItem { get; set; }
        /// <summary>
        /// 选中的SPU
        /// </summary>
        public string strspuCode = string.Empty;
        /// <summary>
        /// 选中的条码
        /// </summary>
        public string strItemCode = string.Empty;


        public FrmItemSku(ItemSpuMaster itemSpuMaster)
        {
            InitializeComponent();
            lstCurrItem = new List<ItemMaster>();
            listColor = new List<SpecsMaster>();
            // The color specs are loaded once per form. GetlstItem uses them to turn each item's
            // color name into a code, and it also copes with a null or empty result.
            listColor = SpecsBLL.GetInstance().GetSpecsNo("CL",String.Empty);
            this.strspuCode = itemSpuMaster.SpuCode;
            pnlTitle.BackColor = base.GetColor();
            lblText1.Text = string.Format("当前商品:{0}", itemSpuMaster.SpuName);
            this.dgvSku.EnableHeadersVisualStyles = false;
            this.dgvSku.RowTemplate.Height = 40;
            this.dgvSku.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvSku.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            // With auto-generation off, the grid shows only the designer columns, filled by their
            // DataPropertyName from ItemMaster properties.
            this.dgvSku.AutoGenerateColumns = false;
        }


        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //按颜色编号查询
            selectItemExend();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 皮肤设置
        /// <summary>
        /// 设置皮肤
        /// </summary>
        public void Iamges()
        {
            Image img = ResourceMain.main_button_blue;
            picSKUbg.BackColor = Color.White;
            txtKeyword.ForeColor = Color.Black;
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.btn_zhekou_blue;
            btnSearch.BackColor = Color.Transparent;
            btnSearch.ForeColor = Color.White;
            btnSearch.BackgroundImage = img;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.ForeColor = Color.White;
            btnCancel.BackgroundImage = img;
            btnSale.BackColor = Color.Transparent;
            btnSale.ForeColor = Color.White;
            btnSale.BackgroundImage = img;
            // Tag "1" keeps zero-stock rows and "2" hides them. picPrint_Click switches between
            // the two, and selectItemExend reads the value.
            picPrint.Tag = "1";
            SetIsPrintRechargePic(false);
        }
        /// <summary>
        /// 设置排除零库存筛选图标
        /// </summary>
        /// <param name="bollPrint"></param>
        private void SetIsPrintRechargePic(bool bollPrint)
        {
            string fileName = "";
            if (bollPrint)
            {
                fileName = "check_blue";
            }
            else
            {
                fileName = "uncheck_blue";
            }
            // The icon changes only when GetFilePath returns a non-empty path. Otherwise the
            // previous background image stays.
            string filePath = DrasaRia.Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", fileName));
            if (!string.IsNullOrEmpty(filePath))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }
        }
        #endregion

        #region
       /// <summary>
       /// 信息数据
       /// </summary>
       /// <returns></returns>
        public List<ItemMaster> GetlstItem()
        {
            // Builds the working list from GetItemSpuExend for strspuCode. The returned objects
            // are added as they are, so setting colorCode here changes them directly. Their Ids
            // are collected for the stock query.
            List<ItemMaster> lstItem = new List<ItemMaster>();
            string strContext = txtKeyword.Text.Trim();
            List<ItemMaster> dtItemStock = ItemBLL.getInstance().GetItemSpuExend(strspuCode);
            List<string> lstItemId = new List<string>();
            if (dtItemStock != null && dtItemStock.Count > 0)
            {
                foreach (var item in dtItemStock)
                {
                    ItemMaster itemMaster = new ItemMaster();
                    //颜色查询
                    List<SpecsMaster> listColors = (listColor!=null&&listColor.Count>0)?listColor.FindAll(p=>p.SpecsName==item.Color):null;
                    if (listColors != null && listColors.Count > 0)
                    {
                        item.colorCode = listColors[0].SpecsCode;
                    }
                    
                    lstItemId.Add(item.Id);
                      itemMaster = item;
                      lstItem.Add(itemMaster);
                }     
            }
            // The list is cached before the stock lookup. If that lookup fails, the cache still
            // holds the quantities returned by GetItemSpuExend.
            this.lstCurrItem = lstItem;
            // The stock lookup runs through FrmWaiting shown as a modal dialog, so this method
            // returns only after the dialog closes. A non-empty Message afterwards is written to
            // the error log.
            FrmWaiting waiting = new FrmWaiting(delegate(Object obj, EventArgs args)
            {
               
                this.SearchOnlineStock(lstItemId,lstItem);
            }, 2 * 60, "正在查询库存信息,请稍后...", false, true);
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                Log.SaveLogByError("货流商品查库存:"+waiting.Message);
            }
            return lstItem;

        }
        /// <summary>
        /// Asks for online stock for the current store by item Id, matching itemId without regard
        /// to case. Items with no match keep their earlier Qty. The list passed in is the same one
        /// already cached, so the updates reach lstCurrItem as well.
        /// </summary>
        private void SearchOnlineStock(List<string> lstItemId, List<ItemMaster> list)
        {
            if (lstItemId != null && lstItemId.Count > 0)
            {
                List<StockOnlineMaster> listStockOnlineMasters = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);
                if (listStockOnlineMasters != null && listStockOnlineMasters.Count > 0)
                {
                    for (int i = 0; list != null && i < list.Count; i++)
                    {
                        if (list[i].Id != null)
                        {
                            string itemId = list[i].Id.ToString();
                            StockOnlineMaster stockOnlineMaster = listStockOnlineMasters.FirstOrDefault(p => string.Compare(p.itemId, itemId, true) == 0);
                            if (stockOnlineMaster != null)
                            {
                                // A null qty from the stock service becomes 0.
                                list[i].Qty = stockOnlineMaster.qty.GetValueOrDefault();
                            }
                        }
                    }
                }
                this.lstCurrItem = list;
            }
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="lstItem"></param>
        public void LoadData(List<ItemMaster> lstItem)
        {
            // Binds the given list directly and shows the sum of Qty. Rows with stock 3, 0 and 5
            // show a total of 8, and an empty list shows 0.
            this.dgvSku.DataSource = lstItem;
            lblText2.Text = string.Format("当前库存总数:{0}", lstItem.Sum(p => p.Qty));
        }
        /// <summary>
        /// Whether or not StoreSysCode is set, the list is fetched again from the services and
        /// bound.
        /// </summary>
        public void selectItem()
        {
            //按条件查询
            if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                LoadData(this.GetlstItem());
            }
            else
            {
                LoadData(this.GetlstItem());
            }
        }

        /// <summary>
        /// Filters lstCurrItem in memory, with no service call, using one of four cases: keyword or
        /// none, and Tag "2" or not. A keyword matches when it is a case-sensitive substring of
        /// colorCode (null counts as empty), Color, Size or ItemCode. For example, keyword "L" with
        /// Tag "2" keeps rows with Qty above 0 whose size, color, code or barcode contains "L".
        /// </summary>
        public void selectItemExend()
        {
            List<ItemMaster> dtShow = new List<ItemMaster>();
        
            int Sql = 0;
             string strContext = txtKeyword.Text.Trim();
             if (strContext.Length > 0 && picPrint.Tag.ToString() == "2")
             {
                 //需要过滤零库存
                 dtShow = lstCurrItem.FindAll(p=>p.Qty>0).Where(p => (p.colorCode ?? string.Empty).Contains(strContext) || p.Color.Contains(strContext) || p.Size.Contains(strContext) || p.ItemCode.Contains(strContext)).ToList();
             }
             else if (strContext.Length > 0 && picPrint.Tag.ToString() != "2")
             {
                 dtShow = lstCurrItem.Where(p => (p.colorCode ?? string.Empty).Contains(strContext) || p.Color.Contains(strContext) ||p.Size.Contains(strContext) || p.ItemCode.Contains(strContext)).ToList();
             }

             else if (strContext.Length <= 0 && picPrint.Tag.ToString() == "2")
             {
                 //需要过滤零库存
                 dtShow = lstCurrItem.FindAll(p => p.Qty > 0).ToList();
             }
             else
             {
                 // With no keyword and no stock filter, the cached list itself is shown, so the
                 // renumbering below writes into the cached items.
                 dtShow = lstCurrItem;
             }
            // Numbers the shown rows 1 to n in order. Three filtered rows get 1, 2 and 3. The
            // numbers are written onto the shared ItemMaster objects.
            dtShow.ForEach(p => p.LineNo = ++Sql);
            dgvSku.Refresh();
            LoadData(dtShow);
           
        }
       
        #endregion

        #region
        /// <summary>
        /// 界面加载时设置皮肤并查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmItemSku_Load(object sender, EventArgs e)
        {
            // The skin and the checkbox state are set up before the first data load.
            Iamges();
            this.selectItem();
        }

        /// <summary>
        /// 返回选中的条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSale_Click(object sender, EventArgs e)
        {
            try
            {
                // Works only when a cell is current, and it reads the barcode from the column
                // named ItemCode. Any exception is swallowed, so on failure strItemCode and
                // DialogResult are left unchanged.
                if (this.dgvSku.CurrentCell != null && this.dgvSku.CurrentCell.RowIndex > -1)
                {
                    int index = this.dgvSku.CurrentCell.RowIndex;
                    strItemCode = this.dgvSku.Rows[index].Cells["ItemCode"].Value.ToString();
                    // The caller reads strItemCode once the form reports OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch { }
        }
     
        private void FrmItemSku_Shown(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtKeyword, "请输入颜色/尺码/条码");
        }
        /// <summary>
        /// 快捷查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmItemSku_KeyDown(object sender, KeyEventArgs e)
        {
            // F1, F2 and Esc go through the buttons' click handlers, so a key press and a mouse
            // click behave the same.
            if (e.KeyCode==Keys.F1) //查询
            {
                btnSearch.PerformClick();
            }
            if (e.KeyCode == Keys.F2)　　//销售
            {
                btnSale.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)　　//退出
            {
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        ///  是否排除零库存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPrint_Click(object sender, EventArgs e)
        {
            // Only the icon and the Tag change here. The grid is not filtered again until the next
            // search runs.
            if (picPrint.Tag.ToString() == "1")
            {
                SetIsPrintRechargePic(true);
                picPrint.Tag = "2";
            }
            else
            {
                SetIsPrintRechargePic(false);
                picPrint.Tag = "1";
            }
        }
        #endregion
    }
}
