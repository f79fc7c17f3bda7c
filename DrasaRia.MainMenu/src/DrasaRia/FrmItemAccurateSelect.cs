/*
 * Lets the user look up sales detail lines in a date range and pick one, which the caller reads
 * from ReturnsSalesDetail once the dialog returns DialogResult.Yes. Load shows or hides the spu
 * search box by trade type and starts a search. btnSearch_Click sends the search either to the
 * local SalesDetailBLL query (BindData) or to the cloud query (YunBindData). Both filter the rows
 * on the client, renumber them, may limit them to the sales numbers in salesNoMore
 * (SalesDetailList), bind them to the grid and preselect the first row. A click changes the
 * selection; a double-click or OK confirms it, Enter searches and Escape cancels.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmItemAccurateSelect : BaseForm
    {
        /// <summary>
        /// Kept as strings. BindData passes them unchanged to the local query; YunBindData parses
        /// them to DateTime and converts them to numbers for the request.
        /// </summary>
        private string beginDate;
        private string endDate;
        private string salesNo;
        /// <summary>
        /// Parsed with DataParse.GetInt. A value above zero makes both binders keep only the rows
        /// whose sales number is listed in salesNoMore.
        /// </summary>
        private string billQty;
        /// <summary>
        /// Comma-separated sales numbers. It is passed to the local query and read by
        /// SalesDetailList.
        /// </summary>
        private string salesNoMore;
        /// <summary>
        /// When true, btnSearch_Click always takes the cloud path.
        /// </summary>
        private bool IsOnline;
        public FrmItemAccurateSelect(string strTitle, string strBeginDate, string strEndDate,
                                         string strSalesNo,string strBillQty, string strSalesNoMore,bool isOnline)
        {
            InitializeComponent();
            IsOnline = isOnline;
            // Without this, the grid would add a column for each public property of
            // SalesDetailMaster; the designer columns bind by DataPropertyName instead.
            dgvDetail.AutoGenerateColumns = false;
            lblTitle.Text = strTitle;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = GetColor();
            beginDate = strBeginDate;
            endDate = strEndDate;
            salesNo = strSalesNo;
            billQty = strBillQty;
            salesNoMore = strSalesNoMore;
        }
        /// <summary>
        /// 销售明细对象
        /// </summary>
        public SalesDetailMaster ReturnsSalesDetail { get; set; }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A null SalesNo is treated as the total row here, whereas the double-click handler
            // tests for the literal total label.
            if (ReturnsSalesDetail != null)
            {
                if (ReturnsSalesDetail.SalesNo == null)
                {
                    DrasaRiaMessageBox.ShowMsg("您选中的是总计行,请重新选择!");
                    return;
                }
                // Setting DialogResult on a modal form closes it, so this ends ShowDialog for the
                // caller.
                DialogResult = DialogResult.Yes;
                return;
            }
            // Reached when no search has produced a row and no row was clicked.
            DialogResult = DialogResult.No;
            return;
        }

        private void FrmZhongbao_Load(object sender, EventArgs e)
        {
            // The comparison ignores case. Values other than "1" and "2" leave the spu controls as
            // the designer made them, which is visible.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "1", true) ==
                           0)  //TradeType 零售类型:1、零售2、服装
            {
                tButton8.Visible = false;
                tButton7.Visible = false;
                txtSpuCode.Visible = false;
            }
            else if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "2", true) ==
                0)  //TradeType 零售类型:1、零售2、服装
            {
                tButton8.Visible = true;
                tButton7.Visible = true;
                txtSpuCode.Visible = true;
            }
            // Runs the first search during Load, so the grid is already filled when the form
            // appears.
            btnSearch.PerformClick();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close on a modal form with no DialogResult set makes ShowDialog return Cancel.
            Close();
        }

        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            //边框颜色
            try
            {
                // The form has no border style, so a 1-pixel grey frame is drawn on every edge.
                // Any drawing exception is swallowed so that painting cannot fail.
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//左边
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//上边
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//右边
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//底边

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each input box is trimmed. The cloud query is used when the trade type is "sv", when
        /// IsOnline is set, or when StoreSysCodeIsNull is false. Only if none of these holds does
        /// the local query run.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string strItemCode = txtItemCode.Text.Trim();
            string strCustCode = txtCustCode.Text.Trim();
            string strSpuCode = txtSpuCode.Text.Trim();
            string strDefine5 = txtDefine5.Text.Trim();
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                YunBindData(strItemCode, strCustCode, strSpuCode, strDefine5);
                return;
            }
            if (IsOnline)
            {
                YunBindData(strItemCode, strCustCode, strSpuCode, strDefine5);
                return;
            }
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)//监管码
            {
                YunBindData(strItemCode, strCustCode, strSpuCode, strDefine5);
                return;
            }
            BindData(strItemCode, strCustCode, strSpuCode, strDefine5);
        }

        /// <summary>
        /// The local query fetches up to 10000 rows of page 1 for the stored sales number and
        /// dates. None of the four search texts is sent to it; they are applied to the returned
        /// list below.
        /// </summary>
        private void BindData(string strItemCode, string strCustCode, string strSpuCode, string strDefine5)
        {
            ResultModel<DataSet> rm = new ResultModel<DataSet>();
            FrmWaiting frmwait = new FrmWaiting((obj, args) =>
            {
                rm = SalesDetailBLL.GetInstance().GetListForSaleDetail(salesNo, "", beginDate, endDate, 10000, 1, "", "", "", salesNoMore);
            }, 30, "正在查询商品明细，请稍后...", false, true);
            frmwait.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the query finishes. Unlike YunBindData, a waiting-form
            // message here is shown and binding still goes on with whatever rm holds.
            frmwait.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmwait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmwait.Message);
            }
            if (rm != null && rm.Data != null)
            {
                // Only the first table of the returned DataSet is turned into rows.
                List<SalesDetailMaster> salesDetailList = JsonFile<SalesDetailMaster>.TableToList(rm.Data.Tables[0], true);
                if (salesDetailList != null)
                {
                    // The item box matches a substring of either the code or the name.
                    if (!string.IsNullOrEmpty(strItemCode))
                    {
                        // Contains is ordinal and case-sensitive. A null ItemCode or ItemName
                        // simply does not match.
                        salesDetailList = salesDetailList.Where(p => ((p.ItemCode != null && p.ItemCode.Contains(strItemCode)) || (p.ItemName != null && p.ItemName.Contains(strItemCode)))).ToList();
                    }
                    if (!string.IsNullOrEmpty(strCustCode))
                    {
                        // The member number must match exactly.
                        salesDetailList = salesDetailList.Where(p => (p.CustCode == strCustCode)).ToList();
                    }
                    if (!string.IsNullOrEmpty(strSpuCode))
                    {
                        // Rows with no ItemCode are dropped first so that Contains on the next
                        // line is never called on null; the spu text is then matched against
                        // ItemCode.
                        salesDetailList = salesDetailList.Where(p => p.ItemCode != null).ToList();
                        salesDetailList = salesDetailList.Where(p => p.ItemCode.Contains(strSpuCode)).ToList();
                    }
                    if (!string.IsNullOrEmpty(strDefine5))
                    {
                        // Same null guard before the substring match on Define5.
                        salesDetailList = salesDetailList.Where(p => p.Define5 != null).ToList();
                        salesDetailList = salesDetailList.Where(p => p.Define5.Contains(strDefine5)).ToList();
                    }
                    // Keeps rows whose relatedType is empty or exactly "M"; the comparison is
                    // case-sensitive.
                    salesDetailList = salesDetailList.FindAll(p => {
                        return string.IsNullOrEmpty(p.relatedType) || (!string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("M"));
                    }); 
                    // Numbers the rows 1, 2, 3… before the total row is removed. The ToList copy
                    // holds the same objects, so the numbers stick. Example: rows A, "总计:", B get
                    // 1, 2, 3; after removal A stays 1 and B stays 3.
                    int seq = 1;
                    salesDetailList.ToList().ForEach(p => { p.LineNo = seq++; });
                    salesDetailList = (salesDetailList.Where(p => (p.SalesNo != "总计:"))).ToList();
                    salesDetailList = (salesDetailList.OrderBy(p => p.LineNo)).ToList();

                    // If the restricted list turns out empty, this branch falls through without
                    // touching the grid or ReturnsSalesDetail, so the previous results stay on
                    // screen.
                    if (DataParse.GetInt(billQty) > 0)
                    {
                        List<SalesDetailMaster> retSalesDetailMaster = SalesDetailList(salesDetailList);
                        if (retSalesDetailMaster != null && retSalesDetailMaster.Count > 0)
                        {
                            ReturnsSalesDetail = retSalesDetailMaster[0];
                            dgvDetail.DataSource = retSalesDetailMaster;
                            dgvDetail.Refresh();
                            return;
                        }
                    }
                    else
                    {
                        // Preselects the first row so that OK works without a click; an empty
                        // result clears the selection.
                        if (salesDetailList != null && salesDetailList.Count > 0)
                        {
                            ReturnsSalesDetail = salesDetailList[0];
                        }
                        else
                        {
                            ReturnsSalesDetail = null;
                        }
                        dgvDetail.DataSource = salesDetailList;
                        dgvDetail.Refresh();
                        return;
                    }
                }
                else
                {
                    // Clears the grid but leaves ReturnsSalesDetail as it was.
                    dgvDetail.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Builds a query string from the dates and any non-empty search texts, fetches one page
        /// from the cloud, maps the records to SalesDetailMaster and then filters and binds them as
        /// BindData does.
        /// </summary>
        private void YunBindData(string strItemCode, string strCustCode, string strSpuCode, string strDefine5)
        {
            long beginLongDate = Utils.ConvertDataTimeToLong(DataParse.GetDateTime(beginDate));
            long endLongDate = Utils.ConvertDataTimeToLong(DataParse.GetDateTime(endDate));
            string parameter = "";
            // The item box is sent as itemName. Example: item "abc" with the other boxes empty
            // gives parameter "&itemName=abc".
            if (!string.IsNullOrEmpty(strItemCode))
            {
                parameter += string.Format("&itemName={0}", strItemCode);
            }
            if (!string.IsNullOrEmpty(strCustCode))
            {
                parameter += string.Format("&custCode={0}", strCustCode);
            }
            if (!string.IsNullOrEmpty(strSpuCode))
            {
                parameter += string.Format("&spuCode={0}", strSpuCode);
            }
            if (!string.IsNullOrEmpty(strDefine5))
            {
                parameter += string.Format("&define5={0}", strDefine5);
            }
            ResultModel<ResultComData> rm = null;
            // Only page 1 is requested, with at most 1000 rows. Example:
            // "storeId=…&page=1&limit=1000&startDate=…&endDate=…&itemName=abc".
            string strWhere = string.Format("storeId={0}&page={1}&limit={2}&startDate={3}&endDate={4}{5}",
                StoreId, 1, 1000, beginLongDate, endLongDate, parameter);
            FrmWaiting frmwait = new FrmWaiting((obj, args) =>
            {
                rm = ItemBLL.GetYunSalesDetailList(strWhere);
            }, 30, "正在查询销售明细信息,请稍后...", false, true);
            frmwait.StartPosition = FormStartPosition.CenterScreen;
            frmwait.ShowDialog(this);
            // Here a waiting-form message ends the search and the grid keeps its earlier content.
            if (!string.IsNullOrEmpty(frmwait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmwait.Message);
                return;
            }
            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("查询销售明细失败:云端返回数据为空!");
                return;
            }
            // On failure both the error text and the server msg may be shown, one after the other.
            if (!rm.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                }
                if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
                return;
            }
            if (rm.Data != null)
            {
                // records holds a JSON string that is parsed into a list of APISalesDetail.
                string strContent = rm.Data.records;
                if (strContent != null)
                {
                    JsonFile<List<APISalesDetail>> inst = new JsonFile<List<APISalesDetail>>();
                    List<APISalesDetail> lstAPISalesDetail = inst.GetInstanceByStr(strContent).ToList();
                    List<SalesDetailMaster> lstSalesDetailMaster = SalesDetailSetAPI(lstAPISalesDetail);
                    if (lstSalesDetailMaster != null && lstSalesDetailMaster.Count > 0)
                    {
                                                
                        // Drops rows with an empty ItemCode, which also keeps the Contains call
                        // below off null codes.
                        lstSalesDetailMaster = lstSalesDetailMaster.Where(p =>(p.ItemCode != null && p.ItemCode != "")).ToList(); 
                        // There is no spu filter in this method; the spu text reaches the server
                        // only as the spuCode parameter.
                        if (!string.IsNullOrEmpty(strItemCode))
                        {
                            lstSalesDetailMaster = lstSalesDetailMaster.Where(p => (p.ItemCode.Contains(strItemCode) || p.ItemName.Contains(strItemCode))).ToList();
                        }
                        if (!string.IsNullOrEmpty(strCustCode))
                        {
                            lstSalesDetailMaster = lstSalesDetailMaster.Where(p => (p.CustCode == strCustCode)).ToList();
                        }
                        if (!string.IsNullOrEmpty(strDefine5))
                        {
                            lstSalesDetailMaster = lstSalesDetailMaster.Where(p => p.Define5 != null).ToList();
                            lstSalesDetailMaster = lstSalesDetailMaster.Where(p => p.Define5.Contains(strDefine5)).ToList();
                        }
                        lstSalesDetailMaster = lstSalesDetailMaster.FindAll(p => {
                            return string.IsNullOrEmpty(p.relatedType) || (!string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("M"));
                        }); 
                                              
                        // Any LineNo that came from the API is overwritten by the same renumbering
                        // used in BindData.
                        int seq = 1;
                        lstSalesDetailMaster.ToList().ForEach(p => { p.LineNo = seq++; });
                        lstSalesDetailMaster = (lstSalesDetailMaster.Where(p => (p.SalesNo != "总计:"))).ToList();
                        lstSalesDetailMaster = (lstSalesDetailMaster.OrderBy(p => p.LineNo)).ToList();
                        if (DataParse.GetInt(billQty) > 0)
                        {
                            List<SalesDetailMaster> retSalesDetailMaster = SalesDetailList(lstSalesDetailMaster);
                            if (retSalesDetailMaster != null && retSalesDetailMaster.Count > 0)
                            {
                                ReturnsSalesDetail = retSalesDetailMaster[0];
                                dgvDetail.DataSource = retSalesDetailMaster;
                                dgvDetail.Refresh();
                                return;
                            }
                        }
                        else
                        {
                            if (lstSalesDetailMaster != null && lstSalesDetailMaster.Count > 0)
                            {
                                ReturnsSalesDetail = lstSalesDetailMaster[0];
                            }
                            else
                            {
                                ReturnsSalesDetail = null;
                            }
                            dgvDetail.DataSource = lstSalesDetailMaster;
                            dgvDetail.Refresh();
                            return;
                        }
                    }
                    else
                    {
                        // No records after mapping clears both the grid and the selection.
                        ReturnsSalesDetail = null;
                        dgvDetail.DataSource = null;
                        dgvDetail.Refresh();
                        return;
                    }
                }
                else
                {
                    // A null records value leaves the grid and the selection unchanged.
                    DrasaRiaMessageBox.ShowMsg("没有找到任何数据!");
                    return;
                }
            }
        }

        /// <summary>
        /// Keeps the rows whose SalesNo equals one of the comma-separated entries in salesNoMore,
        /// in list order. Entries are not trimmed, so "S1, S2" yields " S2", which matches no "S2".
        /// Example: salesNoMore "S1,S2" with rows S1, S3, S2 returns S1, S2. A duplicated entry
        /// such as "S1,S1" adds each S1 row twice. If the input is null or empty, or salesNoMore is
        /// empty, the input list itself is returned.
        /// </summary>
        private List<SalesDetailMaster> SalesDetailList(List<SalesDetailMaster> lstSalesDetailMaster)
        {
            List<SalesDetailMaster> retSalesDetailMaster = new List<SalesDetailMaster>();
            if (lstSalesDetailMaster != null && lstSalesDetailMaster.Count > 0 && !string.IsNullOrEmpty(salesNoMore))
            {
                string[] arrSalesNoMore = null;
                if (salesNoMore.Contains(","))
                {
                    arrSalesNoMore = salesNoMore.Split(new[] { ',' });
                }
                else
                {
                    arrSalesNoMore = new string[1];
                    arrSalesNoMore[0] = salesNoMore;
                }
                if (arrSalesNoMore != null && arrSalesNoMore.Length > 0)
                {
                    foreach (SalesDetailMaster p in lstSalesDetailMaster)
                    {
                        for (int i = 0; i < arrSalesNoMore.Length; i++)
                        {
                            if (p.SalesNo == arrSalesNoMore[i])
                            {
                                retSalesDetailMaster.Add(p);
                            }
                        }
                    }

                }
                else
                {
                    retSalesDetailMaster = lstSalesDetailMaster;
                }
            }
            else
            {
                retSalesDetailMaster = lstSalesDetailMaster;
            }
            return retSalesDetailMaster;
        }
        /// <summary>
        /// Copies each API record into a new SalesDetailMaster field by field, parsing the numeric
        /// strings through DataParse. Null or empty input gives an empty list, not null.
        /// </summary>
        private List<SalesDetailMaster> SalesDetailSetAPI(List<APISalesDetail> lstAPISalesDetail)
        {
            List<SalesDetailMaster> lstSalesDetailMaster = new List<SalesDetailMaster>();
            if (lstAPISalesDetail != null && lstAPISalesDetail.Count > 0)
            {
                foreach (APISalesDetail p in lstAPISalesDetail)
                {
                    SalesDetailMaster salesdetailmaster = new SalesDetailMaster();
                    salesdetailmaster.id = p.id;
                    salesdetailmaster.LineNo = DataParse.GetInt(p.lineNo);
                    salesdetailmaster.SalesNo = p.salesNo;
                    salesdetailmaster.ItemCode = p.ItemCode;
                    salesdetailmaster.ItemName = p.ItemName;
                    salesdetailmaster.SalesDate = p.salesDate;
                    salesdetailmaster.CustCode = p.custCode;
                    salesdetailmaster.Define5 = p.define5;
                    salesdetailmaster.spuCode = p.spuCode;
                    salesdetailmaster.RetailPrice = DataParse.GetDecimal(p.retailPrice);
                    salesdetailmaster.SalesPrice = DataParse.GetDecimal(p.salesPrice);
                    salesdetailmaster.SalesQty = DataParse.GetDecimal(p.salesQty);
                    salesdetailmaster.SalesAmt = DataParse.GetDecimal(p.salesAmt);
                    salesdetailmaster.allReturnQty = DataParse.GetDecimal(p.allReturnQty);
                    salesdetailmaster.ReturnQty = DataParse.GetDecimal(p.returnQty);
                    salesdetailmaster.DeductType = p.deductType;
                    salesdetailmaster.relatedType = p.relatedType;
                    lstSalesDetailMaster.Add(salesdetailmaster);
                }
            }
            return lstSalesDetailMaster;
        }
        /// <summary>
        /// When the image files are found, the buttons are skinned with them; Search shares OK's
        /// orange image.
        /// </summary>
        private void FrmItemAccurateSelect_Shown(object sender, EventArgs e)
        {

            string path = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(path))
            {
                btnCancel.ForeColor = Color.White;
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(path);
                btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            path = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(path))
            {
                btnOK.ForeColor = Color.White;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(path);
                btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;

                btnSearch.ForeColor = Color.White;
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackgroundImage = Image.FromFile(path);
                btnSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            // Visual styles for headers are turned off so that the designer's header colours take
            // effect; data rows get alternating background colours.
            dgvDetail.EnableHeadersVisualStyles = false;
            dgvDetail.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvDetail.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
        }



        /// <summary>
        /// A header click has row index -1 and is ignored. The grid is bound straight to a
        /// List&lt;SalesDetailMaster&gt;, so a row index is also the list index. A click only
        /// changes the selection and does not close the form.
        /// </summary>
        private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int index = e.RowIndex;
                List<SalesDetailMaster> IdataSource = (List<SalesDetailMaster>)dgvDetail.DataSource;
                if (IdataSource != null && index <= IdataSource.Count - 1)
                {
                    ReturnsSalesDetail = IdataSource[index];
                }
            }
        }

        /// <summary>
        /// Selects the row and confirms it in one step. A row carrying the total label is refused
        /// and the form stays open.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int index = e.RowIndex;
                List<SalesDetailMaster> IdataSource = (List<SalesDetailMaster>)dgvDetail.DataSource;
                if (IdataSource != null && index <= IdataSource.Count - 1)
                {
                    ReturnsSalesDetail = IdataSource[index];
                    if (ReturnsSalesDetail != null)
                    {
                        if (ReturnsSalesDetail.SalesNo == "总计:")
                        {
                            DrasaRiaMessageBox.ShowMsg("您选中的是总计行,请重新选择!");
                            return;
                        }
                        DialogResult = DialogResult.Yes;
                        return;
                    }
                    // Reached only if the list holds a null element at that index.
                    DialogResult = DialogResult.No;
                    return;
                }
            }
        }
        /// <summary>
        /// Enter reruns the search with the current boxes, and Escape goes through btnCancel so the
        /// form closes.
        /// </summary>
        private void FrmItemAccurateSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }


    }
}
