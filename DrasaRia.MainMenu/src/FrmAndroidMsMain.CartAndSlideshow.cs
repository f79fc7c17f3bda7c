/*
 * Drives the cart and banner side of a sales form. The row list ucAndroidSalesRowList1 is the main
 * shared state: paging rebuilds its row controls from SalesItemList by LineNo, while clearing,
 * payment completion and closing call SalesCompleteByClear(true) and drop the member held in the
 * SysConfig singleton. One timer copies cart totals from SysConfig into labels. A second timer
 * rotates banner images that listImgsInDirectory loads into imgList and that imgIndex walks
 * through. Load and Shown set button visibility, an optional fixed layout and the logo, and the
 * right-side item pages move through nRightPageIndex.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidMsMain :DrasaRia.BaseForm
    {
        #region 购物车操作方法
        /// <summary>
        /// 点击上一页
        /// 点击上一页，不改变选中的销售单，按照销售单分页规则，查询上一页数据（可能会存在上一页跟被选中的销售单不在同一页情况，问题不大）；
        /// 特殊处理：一页3个销售单，当选中的销售单为第二、三个时，点上一页，会出现切换到第一个，不符合预期，特殊处理一下不会变化;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Both paging buttons are disabled for the rebuild and re-enabled at the end whichever
            // branch runs, including when the list is empty.
            this.btnPageUp.Enabled = false;
            this.btnPageDown.Enabled = false;

            if (this.ucAndroidSalesRowList1 != null
               && this.ucAndroidSalesRowList1.SalesItemList != null
               && this.ucAndroidSalesRowList1.SalesItemList.Count > 0)
            {
                List<SalesDetailMaster> LstSalesMaster = this.ucAndroidSalesRowList1.SalesItemList;
                int pageSize = GetPageSize();
                int firstLine = 0;

                if (ucAndroidSalesRowList1.CurrentUCAndroidSales != null)
                {
                    #region 点击上一页，销售单滚动
                    // The current page is read off the rows on screen: firstLast1 is the LineNo of
                    // the first displayed row and firstLine becomes the LineNo of the last one.
                    UCAndroidSalesRow firstUcSalesRow1 = (UCAndroidSalesRow)this.ucAndroidSalesRowList1.Controls[0];
                    int firstLast1 = firstUcSalesRow1.salesItem.LineNo;

                    UCAndroidSalesRow lastUcSalesRow = (UCAndroidSalesRow)this.ucAndroidSalesRowList1.Controls[this.ucAndroidSalesRowList1.Controls.Count - 1];
                    if (lastUcSalesRow != null)
                    {
                        firstLine = lastUcSalesRow.salesItem.LineNo;
                    }
                    // Example with pageSize 3 and rows 7 to 9 on screen: firstLine is 9, 9 > 3 and
                    // 9 - 6 >= 0, so the rows from firstLast1 - pageSize up to but not including
                    // firstLast1 are shown, that is LineNo 4 to 6.
                    if (firstLine > pageSize && firstLine - pageSize * 2 >= 0)
                    {
                        this.ucAndroidSalesRowList1.Controls.Clear();
                        List<SalesDetailMaster> lstCur = LstSalesMaster.FindAll(
                            p => p.LineNo >= firstLast1 - pageSize && p.LineNo < firstLast1);
                        if (lstCur != null)
                        {
                            foreach (SalesDetailMaster salesDetail in lstCur.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(salesDetail, false, true);
                            }
                        }
                    }
                    else if (firstLine >= pageSize && firstLine - pageSize * 2 < 0)
                    {
                        this.ucAndroidSalesRowList1.Controls.Clear();
                        List<SalesDetailMaster> lstCur = LstSalesMaster.FindAll(
                          p => p.LineNo <= pageSize);

                        if (lstCur != null)
                        {
                            foreach (SalesDetailMaster salesDetail in lstCur.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(salesDetail, false, true);
                            }
                        }

                    }

                    #endregion
                }
                else
                {
                    // With no row selected the last page is shown instead: with 8 items and
                    // pageSize 3, the rows whose LineNo is greater than 5, that is 6 to 8.
                    firstLine = this.ucAndroidSalesRowList1.SalesItemList.Count;
                    this.ucAndroidSalesRowList1.Controls.Clear();
                    List<SalesDetailMaster> lstCur = LstSalesMaster.FindAll(
                        p => p.LineNo > firstLine - pageSize);
                    if (lstCur != null)
                    {
                        foreach (SalesDetailMaster salesDetail in lstCur.OrderBy(p => p.LineNo))
                        {
                            AddUCSalesRow(salesDetail, false, true);
                        }
                    }
                }
            }
            this.btnPageUp.Enabled = true;
            this.btnPageDown.Enabled = true;
        }


        /// <summary>
        /// 清除购物车，按钮名是cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            if (this.ucAndroidSalesRowList1.SalesItemList != null
                && this.ucAndroidSalesRowList1.SalesItemList.Count > 0)
            {
                // Confirmation is asked only when the cart holds rows; the voice prompt plays only
                // when PayOpenVoice renders as "1".
                DialogResult rs = DrasaRiaMessageBox.ShowConfirmMsg("是否清空购物车.", "清空");
                if (rs == DialogResult.Yes)
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1")
                    { 
                      Voice.CancelSuccesssVoice();
                    }
                    Log.SaveLogByBusiness(string.Format("清空购物车 操作人员:{0}", StaffCode));
                    // After the sale is cleared, the member is dropped, the list panels are hidden
                    // and the member label is emptied, returning the screen to its shopping state.
                    SalesCompleteByClear(true);
                    ///清空时把会员信息清掉=会员就作废了
                    SysConfig.GetInstance().CurCustMaster = null;
                    this.palSalesList.Visible = false;
                    this.ucAndroidSalesRowList1.Visible = false;
                    /// 会员状态
                    this.lblCustCode.Visible = false;
                    lblCustCode.Text = string.Empty;
                    
                }
            }
            else if ((this.ucAndroidSalesRowList1.SalesItemList == null || this.ucAndroidSalesRowList1.SalesItemList.Count == 0) && this.ucAndroidSalesRowList1.Controls.Count == 0)
	            {
                // With an empty list and no row controls nothing is confirmed or cleared; only the
                // member, the selected row and the panels are reset. If the list is empty but row
                // controls remain, neither branch runs.
                SysConfig.GetInstance().CurCustMaster = null;
                    this.palSalesList.Visible = false;
                    this.ucAndroidSalesRowList1.Visible = false;
                    CurrentUCAndroidSalesRow = null;
                    /// 清会员状态
                    this.lblCustCode.Visible = false;
                    lblCustCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// 选中的销售单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAndroidSalesRowList1_Selected(object sender, SelectAndroidItemEventArgs e)
        {
            // The form keeps its own reference to the selected row; btnReturnSales_Click and
            // Cancel_Click reset it only when the cart is empty.
            CurrentUCAndroidSalesRow = ucAndroidSalesRowList1.CurrentUCAndroidSales;
        }


        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsgtime("确定要离开吗？", "提示") == DialogResult.Yes)
            {
                // The door call runs on every confirmed leave; IsOpenDoor is read afterwards to
                // choose the voice prompt and success message, then set back to false so the next
                // leave starts from false.
                CommonEtStore.btnOpenDoor_Click(this.StoreId);
                if (IsOpenDoor == true)
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1")
                    {
                        Voice.AutoKMVoice();
                    }
                    DrasaRiaMessageBox.ShowMsg("开门成功！");
                }
                IsOpenDoor = false;
            }
           
        }

        /// <summary>
        /// 返回商品购物界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturnSales_Click(object sender, EventArgs e)
        { 
            //返回其它页面 
            this.palSalesList.Visible = false;
            this.ucAndroidSalesRowList1.Visible = false;
            // The selected row is dropped only when the list has no items and no row controls;
            // otherwise it is kept for when the list is shown again.
            if (this.ucAndroidSalesRowList1.SalesItemList.Count == 0 && this.ucAndroidSalesRowList1.Controls.Count == 0)
            {
                CurrentUCAndroidSalesRow = null; 
            }
       
        }

        /// <summary>
        /// 支付成功
        /// 支付完成后清空（库存加回，但是数量清零了），销售单重新开始，界面两个地方展示商品信息清空，销售单绑定数量列表的销售单清空，然后在重新绑定，这个给能够达到看得到销售单重新开始，
        /// 支付完成后页面清空后，维持在当前页面。
        /// </summary>
        private void PayOk()
        { 
            // Both member references, SysConfig.CurCustMaster and SelectedCustomer, are cleared so
            // the next sale starts without a member; RefreshProm(true) runs last, after the cart
            // and labels are reset.
            SysConfig.GetInstance().CurCustMaster = null;
            this.SalesCompleteByClear(true);
            this.palSalesList.Visible = false;
            this.ucAndroidSalesRowList1.Visible = false;
           
            this.SelectedCustomer = null;
            this.lblCustCode.Text = string.Empty; //支付关闭会员卡清空
            lblCustCode.Visible = false;
            this.RefreshProm(true);
      
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on each timer1 tick and copies the cart totals kept in SysConfig into the
            // labels; a null or empty salesAmt shows "¥ 0.00".
            lblShopQty.Text = SysConfig.GetInstance().salesShopQty.ToString();
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().salesAmt))
            {
                lblPay.Text = SysConfig.GetInstance().salesAmt;
            }
            else
                lblPay.Text = "¥ 0.00";
        }

           
        #region 无销售动态轮播
        public void ShowDynamicImg()
        {
            // A null configured path is replaced before Directory.Exists is called; when the
            // folder is missing, the icon\Advertise\AD folder under the startup path is used.
            // Either way the rotation runs every 3000 ms.
            string dynamicImgUrl = mainobj.DynamicImageFilesPath ?? "";
            if (Directory.Exists(dynamicImgUrl))
            {
                StartImgLoop(dynamicImgUrl, ("*.jpg"), 3000);
            }
            else
            {
                string dynamicImgUrl2 = Path.Combine(System.Windows.Forms.Application.StartupPath, @"icon\Advertise\AD");
                StartImgLoop(dynamicImgUrl2, ("*.jpg"), 3000);
            }

            // The first image is shown at once so the banner does not wait for the first timer
            // tick.
            if (imgList != null && imgList.Count > 0)
            {
                System.Drawing.Image image = imgList[0];
                this.palBanner.BackgroundImage = image;
            }

        }

        /// <summary>
        /// 启动图片轮询
        /// </summary>
        /// <param name="pathName">设置图片路径</param>
        /// <param name="filter">筛查过滤器</param>
        /// <param name="inerval">播放间隔</param>
        public void StartImgLoop(string pathName, string filter, int interval)
        {
            // The timer starts before imgList is filled; timerImgLoop_Tick returns on an empty
            // list, so an early tick does nothing.
            this.timerImgLoop.Interval = interval;
            this.timerImgLoop.Start();
            listImgsInDirectory(pathName, filter);
        }

        private void listImgsInDirectory(string path, string filter)
        {
            // A missing folder returns before imgList.Clear, so the images loaded earlier stay in
            // rotation.
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo directory = new DirectoryInfo(path);
            System.Drawing.Image image = null;
            imgList.Clear();
            if (directory != null && directory.GetFiles() != null)
            {
                foreach (FileInfo file in directory.GetFiles())
                {
                    // Files are picked by extension, compared case-insensitively: .jpg, .jpeg,
                    // .png and .bmp, in the order GetFiles returns them.
                    if (string.Compare(file.Extension, ".jpg", true) == 0 || string.Compare(file.Extension, ".jpeg", true) == 0 || string.Compare(file.Extension, ".png", true) == 0 || string.Compare(file.Extension, ".bmp", true) == 0)
                    {
                        // Image.FromFile keeps the file open while the image exists and throws
                        // OutOfMemoryException for a file it cannot decode, which stops loading of
                        // the remaining files.
                        image = System.Drawing.Image.FromFile(file.FullName);
                        imgList.Add(image);
                    }
                }
            }
        }

        private void timerImgLoop_Tick(object sender, EventArgs e)
        {
            if (this.imgList.Count == 0)
            {
                return;
            }

            // With one image the timer stops after this tick, leaving that image on the banner.
            if (this.imgList.Count == 1)
            {
                this.timerImgLoop.Stop();
            }

            // imgIndex wraps to 0 once it reaches the count and is then post-incremented: with 3
            // images the ticks show 0, 1, 2, 0, 1 and so on. The >= check also resets an index
            // left past the end after a reload with fewer images.
            if (this.imgIndex >= this.imgList.Count)
            {
                this.imgIndex = 0;
            }
            System.Drawing.Image image = this.imgList[this.imgIndex++];
            this.palBanner.BackgroundImage = image;


        }
        #endregion

        /// <summary>
        /// 设置双缓冲属性
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED; OR-ing it keeps the base extended styles and has
                // Windows paint the form and its child controls together off-screen, which cuts
                // flicker when many controls redraw. It applies when the handle is created.
                createParams.ExStyle |= 0x02000000;    // 设置双缓冲
                return createParams;
            }
        }

        private void FrmAndroidMain_Load(object sender, EventArgs e)
        {
            InitItemMenu();
            // btnClose is shown only when GetMachinelogos returns true for this store.
            if (CommonEtStore.GetMachinelogos(this.StoreId))
            {
                this.btnClose.Visible = true;
            }
            else
            {
                this.btnClose.Visible = false;
            }
        }  

        private void picLogo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Answering No returns before anything is cleared or released; on Yes the cart is
            // cleared, the face-pay resource released and the form closed, in that order.
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭吗？关闭后,购物车将清空!", "提示") == DialogResult.Yes)
            {
                Log.SaveLogByBusiness(string.Format("清空购物车 操作人员:{0}", StaffCode));
                SysConfig.GetInstance().CurCustMaster = null;  //收银机关闭后，会员卡关闭
                SalesCompleteByClear(true);
                this.palSalesList.Visible = false;
                this.ucAndroidSalesRowList1.Visible = false;
            }
            else
            {
                return;
            }
            DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.ReleaseWxpayface();
             Close();
        }

        private void FrmAndroidMain_Shown(object sender, EventArgs e)
        {
             string printLogoPath;
            // When IsOpenUpScreenMain is "1" the designer layout is replaced with fixed pixel
            // sizes and positions: the banner moves to y 1064, the fourth menu row and first
            // column get absolute sizes, and the sales list and its paging buttons are resized to
            // match.
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
            {
                this.palBanner.Size = new Size(746, 292);
                this.palBanner.Location = new Point(11, 1064);
                this.palPayAmt.Location = new Point(373, 8);
                this.palPayAmt.Size = new Size(224, 107);
                this.tRightMenu1.RowStyles[3] = new RowStyle(SizeType.Absolute, 120f);
                this.tRightMenu1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 150f);
                this.tRightMenu1.Size = new Size(747, 914);

                this.picShop.Size = new Size(375, 107);
                this.picShop.Location = new Point(2, 8);

                this.lblPay.Font = new Font("黑体", 35f, FontStyle.Bold);
                this.lblPay.Size = new Size(267, 81);
                this.lblPay.Location = new Point(102, 16);
                 
                this.lblShopQty.Location = new Point(47, 0);
                
                this.picClearShop.Size = new Size(111, 111);
                this.picClearShop.Location = new Point(19, 4);

                this.palSalesList.Size = new Size(747, 915);
                this.ucAndroidSalesRowList1.Size = new Size(747, 805);
                this.btnPageUp.Location = new Point(6, 825);
                this.btnPageDown.Location = new Point(207, 825);
            }
          
            // The bundled logo is loaded first and then replaced by the store logo if there is
            // one; Image.FromFile throws FileNotFoundException when the bundled file is missing.
            printLogoPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Img/LogoImage/fshpxx_mainlogo.png");
            this.picLogo.BackgroundImage = System.Drawing.Image.FromFile(printLogoPath);
            UpdateLogoImg();

        }
        public  void UpdateLogoImg()
        {
             string printLogoPath = GetStoreLogoImg();
            // A null or empty path from GetStoreLogoImg keeps the current logo; the Stretch layout
            // is set only for a store logo.
            if (!string.IsNullOrEmpty(printLogoPath))
            {
                this.picLogo.BackgroundImage = System.Drawing.Image.FromFile(printLogoPath);
                this.picLogo.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        #region 顾客详情信息，会员点击右侧上下按钮，分页绑定（商品分类+满减分类，一行显示四个）

        /// <summary>
        /// 点击Page左边按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // nRightPageIndex is 1-based and kept between 1 and nRightTTLPage; at page 1 this does
            // nothing, otherwise the previous page is bound through BindRightItem.
            if (nRightPageIndex > 1  && (nRightPageIndex - 1) >= 1)
            {
                nRightPageIndex--;
                BindRightItem(nRightPageIndex);
            }
        }

        /// <summary>
        ///点击Page右边按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // At the last page, when nRightPageIndex equals nRightTTLPage, this does nothing.
            if (nRightPageIndex < nRightTTLPage && (nRightPageIndex + 1) <= nRightTTLPage)
            {
                nRightPageIndex++;
                BindRightItem(nRightPageIndex);
            }
        }

        /// <summary>
        /// 清掉现有的DB
        /// </summary>
        private void ClearDBAmt()
        { 
            // Runs only when the cart has rows; pyfsType is reset to "0" and BaseDBOnOff picks the
            // handling: "1" hands it to ShopDBItem, "2" clears the amounts here, and any other
            // value changes nothing more.
            if (ucAndroidSalesRowList1.SalesItemList != null && ucAndroidSalesRowList1.SalesItemList.Count > 0)
            {
                    pyfsType = "0";
                    if (SysConfig.GetInstance().BaseDBOnOff == "1")
                    {
                        this.ShopDBItem();
                    }
                    else if (SysConfig.GetInstance().BaseDBOnOff == "2")
                    { 
                        // DBAmt values are summed first and only positive ones are zeroed, with
                        // Define3 blanked alongside. Example: rows holding 5, 0 and 3 sum to 8, so
                        // the first and third are set to 0.
                        if (this.ucAndroidSalesRowList1.SalesItemList.Sum(p => DataParse.GetDecimal(p.DBAmt)) > 0)
                        {
                           
                            foreach (var item in ucAndroidSalesRowList1.SalesItemList)
                            {
                                if (item.DBAmt > 0)
                                {
                                    item.DBAmt = 0;
                                    item.Define3 = "";
                                }
                            }
                        }
                    } 
          }
    
        }

        #endregion


        public void DownLoadPay()
        {
            // Passes this form's StoreId and POSId with false to PayConfiguration; no field of the
            // form changes here.
            PayConfiguration.PayParmerConfigurationExtend(this.StoreId, POSId, false);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, when disposing is
            // true, while the base class always gets the call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
