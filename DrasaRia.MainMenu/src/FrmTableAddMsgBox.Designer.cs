using System;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public class FrmTableAddMsgBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 需要买单的单据
        /// </summary>
        public List<SalesDetailMaster> lstSalesDetail { get; set; }
        /// <summary>
        /// 会员
        /// </summary>
        public CustMaster SelectedCustomer { get; set; }
        public StoreTable  StoreTable { get; set; }
        /// <summary>
        ///  返回:追加后的上单 
        /// </summary>
        public SalesCommonMaster SalesCommon { get; set; }
        private string tableNo = "";
        /// <param name="strTableNo">追加桌台号</param>
        /// <param name="salesDetailList">当前点单</param>
        /// <param name="custMaster">会员信息</param>
        public FrmTableAddMsgBox(string strTableNo,List<SalesDetailMaster> salesDetailList,CustMaster custMaster,StoreTable storeTable)
        {
            InitializeComponent();
            this.SetBoxBackGround();
            tableNo = strTableNo;
            lstSalesDetail = salesDetailList;
            SelectedCustomer = custMaster;
            StoreTable = storeTable;
        }
        /// <summary>
        /// 设置对话框图片
        /// </summary>
        private void SetBoxBackGround()
        {
            string imgFile = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgFile = GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if(SysConfig.GetInstance().Skin == 3)
            {
                imgFile = GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else 
            {
                imgFile = GetFilePath("icon/salespic/confirm_head.png");
            }
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.lblTitle.BackgroundImageLayout = ImageLayout.Stretch;
                this.lblTitle.BackgroundImage = Image.FromFile(imgFile);
            }
            imgFile = GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(imgFile);
            }
        }        
        /// <summary>
        /// 显示后设置按钮背景
        /// </summary>
        private void FrmMsgBox_Shown(object sender, EventArgs e)
        {
            string imgFile = GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.btnAdd.ForeColor = Color.White;
                this.btnAdd.FlatAppearance.BorderSize = 0;
                this.btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnAdd.BackgroundImage = Image.FromFile(imgFile);
                this.btnAdd.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnAdd.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            imgFile = GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.btnCancel.ForeColor = Color.Black;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imgFile);
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
        }
        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="strFileName">文件名字带路径</param>
        /// <returns></returns>
        private string GetFilePath(string strFileName)
        {
            var targetFile = System.IO.Path.Combine(Application.StartupPath, strFileName);
            if (System.IO.File.Exists(targetFile))
            {
                return targetFile;
            }

            return string.Empty;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmConfirmMsgBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                   ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }
        private void FrmTableMsgBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnAdd.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(8) && char.IsDigit(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //传入都是标准点单数据
                SalesCommonMaster objSalesCommon = new SalesCommonMaster();
                SalesHMaster objSales = new SalesHMaster();
                objSales.CreatedTime = SysConfig.CurrentDateTimeString;
                //单据类型为POS销售单
                objSales.SalesType = "S";
                objSales.SaleStatus = "S";
                objSalesCommon.SalesStatus = 0;
                objSalesCommon.GDocNo = string.Format("G{0}{1}",
                    DrasaRia.SysConfig.POSId,
                    DateTime.Now.ToString("yyMMddHHmmss"));
                //原创建时间为订单签单时间
                objSalesCommon.CreatedTime = SysConfig.CurrentDateTimeString;
                //桌台开台时间为下单时间
                objSalesCommon.GDTimes = SysConfig.CurrentDateTimeString;
                objSalesCommon.objSalesH = objSales;
                objSalesCommon.storeTable = StoreTable;
                //查询原桌台挂单数据
                SalesCommonMaster suspendOld = GetSuspendOld(tableNo);
                //追加挂单有对应挂单数据
                if (suspendOld != null)
                {
                    //上单相当于原挂单进行追加
                    objSalesCommon.GDocNo = suspendOld.GDocNo;
                    objSalesCommon.TableNumberNo = suspendOld.TableNumberNo;
                    objSalesCommon.tableId = suspendOld.tableId;
                    objSalesCommon.EatNumber = suspendOld.EatNumber;
                    objSalesCommon.tableStatus = 2;////开台标志:1开台2追加
                    //拷贝原挂单明细
                    objSalesCommon.lstSalesDetail = suspendOld.lstSalesDetail;
                    //拷贝原挂单桌台信息
                    objSalesCommon.storeTable = suspendOld.storeTable;
                    //拷贝原挂单会员信息
                    if (!string.IsNullOrEmpty(suspendOld.objSalesH.CustId))
                    {
                        objSalesCommon.objSalesH.CustId = suspendOld.objSalesH.CustId;
                        objSalesCommon.objSalesH.CustName = suspendOld.objSalesH.CustName;
                        objSalesCommon.objSalesH.CustCode = suspendOld.objSalesH.CustCode;
                    }
                    //当前上单如果没有会员或者不同一个会员则不允许追加
                    if ((string.IsNullOrEmpty(objSalesCommon.objSalesH.CustId) && SelectedCustomer != null) ||
                        (SelectedCustomer == null && !string.IsNullOrEmpty(objSalesCommon.objSalesH.CustId)) ||
                        (!string.IsNullOrEmpty(objSalesCommon.objSalesH.CustId) && SelectedCustomer != null && objSalesCommon.objSalesH.CustId != SelectedCustomer.id))
                    {
                        DrasaRiaMessageBox.ShowMsg("当前桌台存在不同会员，不满足追加条件!");
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("当前桌台没有挂单，不满足追加条件!");
                    return;
                }
                //当有追加的订单数据(原挂单合并)
                int currentMaxLineNo = 0;
                if (objSalesCommon.lstSalesDetail != null && objSalesCommon.lstSalesDetail.Count > 0)
                {
                    currentMaxLineNo = objSalesCommon.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                }
                for (int i = 0; i < lstSalesDetail.Count; i++)
                {
                    lstSalesDetail[i].LineNo = (currentMaxLineNo + i + 1);
                    objSalesCommon.lstSalesDetail.Add(lstSalesDetail[i]);
                }
                objSalesCommon.lstSalesDetail.ForEach(p =>
                {
                    p.SalesAmt = p.SalesPrice * p.SalesQty;
                });
                JsonFile<SalesCommonMaster> json = new JsonFile<SalesCommonMaster>();
                //先创建文件再拷贝数据
                json.fileName = Utils.GetSuspendFilePath();
                //重新添加新的挂单记录
                if (!AddTableExt(objSalesCommon))
                {
                    DrasaRiaMessageBox.ShowMsg("追加挂单失败.");
                    Log.SaveLogByError("追加挂单失败:" + json.fileName);
                    return;
                }
                //删除原挂单
                Utils.DeleteSuspendByFileName(suspendOld.FilePath, suspendOld.FileName);
                Log.SaveLogByBusiness(
                                       string.Format("操作人员:{0},追加删除单号成功,单号:{1}.",
                                       SysConfig.GetInstance().G_LoginStaff.StaffCode,
                                       suspendOld.TableNumberNo));
                Log.SaveLogByBusiness(
                                       string.Format("操作人员:{0},追加挂单成功,文件:{1}.",
                                       SysConfig.GetInstance().G_LoginStaff.StaffCode,
                                       json.fileName));
                this.SalesCommon = objSalesCommon;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("追加挂单失败.");
                Log.SaveLogByError("追加挂单失败:" + ex.Message);
            }
        }
        private SalesCommonMaster GetSuspendOld(string tableNo)
        {
            var tableExtList = DrasaRia.SysManage.BLL.TableExtBLL.GetInstance().GetTableExtList();
            if (tableExtList != null && tableExtList.Count > 0)
            {
                var lstTableExt = tableExtList.Where(p => p.tableCode == tableNo).ToList();
                if (lstTableExt != null && lstTableExt.Count > 0)
                {
                    string businessContent = lstTableExt[0].businessContent;
                    if (!string.IsNullOrEmpty(businessContent))
                    {
                        JsonFile<SalesCommonMaster> json = new JsonFile<SalesCommonMaster>();
                        return json.GetInstanceByStr(businessContent);
                    }
                }
            }
            return null;
        }

        private List<SalesCommonMaster> GetSuspendData()
        {
            List<SalesCommonMaster> lstSuspend = new List<SalesCommonMaster>();
            string savePath = Utils.GetSuspendDir();
            if (!System.IO.Directory.Exists(savePath))
            {
                return lstSuspend;
            }
            //加载文件列表
            List<System.IO.FileInfo> lstFileInfo = new List<System.IO.FileInfo>();
            foreach (string file in System.IO.Directory.GetFiles(savePath))
            {
                if (file.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                {
                    lstFileInfo.Add(new System.IO.FileInfo(file));

                }
            }
            int i = 1001;
            JsonFile<SalesCommonMaster> json = new JsonFile<SalesCommonMaster>();
            foreach (System.IO.FileInfo file in lstFileInfo.OrderByDescending(p => p.CreationTime))
            {
                string filePath = file.FullName;
                if (string.IsNullOrEmpty(filePath))
                {
                    continue;
                }
                SalesCommonMaster objCommonMaster = json.GetInstance(filePath);
                if (objCommonMaster != null)
                {
                    objCommonMaster.LineNo = i;
                    objCommonMaster.CreatedTime = file.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                    objCommonMaster.FilePath = file.FullName;
                    objCommonMaster.FileName = file.Name;
                    objCommonMaster.DocNo = "T" + i.ToString().PadLeft(4, '0') + "_" + file.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                    i++;
                    lstSuspend.Add(objCommonMaster);
                }
            }
            return lstSuspend;
        }
        private bool AddTableExt(SalesCommonMaster objSalesCommon)
        {
            TableExt objTableExt = new TableExt();
            objTableExt.id = objSalesCommon.tableId;
            objTableExt.storeId = objSalesCommon.storeTable.storeId;
            objTableExt.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            objTableExt.printNum = 0;
            objTableExt.printTime = "";
            if (objSalesCommon.storeTable != null)
            {
                objTableExt.tableName = objSalesCommon.storeTable.tableName;
                objTableExt.tableCode = objSalesCommon.storeTable.tableCode;
                objTableExt.areaId = objSalesCommon.storeTable.areaId;
                objTableExt.areaCode = objSalesCommon.storeTable.areaCode;
                objTableExt.areaName = objSalesCommon.storeTable.areaName;
            }
            objTableExt.personNum = objSalesCommon.EatNumber;
            objTableExt.teaAmt = 0;
            objTableExt.isUpload = 0;
            objTableExt.businessContent = Newtonsoft.Json.JsonConvert.SerializeObject(objSalesCommon);
            objTableExt.tableStatus = objSalesCommon.tableStatus;
            objTableExt.isDelete = 0;
            objTableExt.createdBy = SysConfig.GetInstance().StaffId;
            objTableExt.createdTime = SysConfig.CurrentDateTimeString;
            objTableExt.lastUpdateBy = SysConfig.GetInstance().StaffId;
            objTableExt.lastUpdateTime = SysConfig.CurrentDateTimeString;
            objTableExt.sysUpdateTime = SysConfig.CurrentDateTime;
            ResultModel<string> rm = null;
            //判断是否存在
            if (SysManage.BLL.TableExtBLL.GetInstance().IsTableExist(objTableExt.id))
            {
                rm = SysManage.BLL.TableExtBLL.GetInstance().UpdateTableExt(objTableExt);
            }
            else
            {
                rm = SysManage.BLL.TableExtBLL.GetInstance().AddTable(objTableExt);
            }
            if (rm.IsSuccess)
            {
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableAddMsgBox));
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Gray;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(451, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "温馨提示";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Location = new System.Drawing.Point(1, 257);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(448, 70);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.FunctionName = null;
            this.btnAdd.KeyCode = System.Windows.Forms.Keys.Return;
            this.btnAdd.Location = new System.Drawing.Point(189, 11);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 50);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "追加Enter";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.KeyCodeTwo = System.Windows.Forms.Keys.N;
            this.btnCancel.Location = new System.Drawing.Point(317, 11);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(52, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "本桌已经存在一笔单据:您需要追加到该单据吗?";
            // 
            // FrmTableAddMsgBox
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 329);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmTableAddMsgBox";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FrmMsgBox_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConfirmMsgBox_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTableMsgBox_KeyDown);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
