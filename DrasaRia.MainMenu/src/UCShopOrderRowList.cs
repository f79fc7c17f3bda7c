/*
 * Hosts order rows in a table layout and rebuilds them from a list of orders. AddShopOrderItem
 * disposes the current rows. For each order it then creates a row, picks its icon from the order
 * source code, composes the order number, address or pickup line, amount and status text, and adds
 * the row. Each row's Selected is routed through OnSelected, which records the clicked row in
 * CurrentUCShopOrder and re-raises Selected with this list as sender. After a rebuild,
 * CurrentUCShopOrder points to the first row.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DrasaRia.ItemManage.Entity;
using System.Drawing;
using DrasaRia.Common;
using System.Security.Cryptography;
using CommonHelper;

namespace DrasaRia.MainMenu
{
    public class UCShopOrderRowList : System.Windows.Forms.TableLayoutPanel
    {
        /// <summary>
        /// 行的背景颜色
        /// </summary>
        readonly static Color LineBackColor = ColorTranslator.FromHtml("#f9c05e");

        /// <summary>
        /// 外卖订单实体
        /// </summary>
        public List<WaimaiMaster> shopOrderItem;
        /// <summary>
        /// Replaced by each newly created row during AddShopOrderItem, so after a rebuild it holds
        /// the last row added.
        /// </summary>
        public UCShopOrderRow ucShopOrderRow
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the given row, but AddShopOrderItem overwrites ucShopOrderRow with each new row
        /// it builds.
        /// </summary>
        public UCShopOrderRowList(UCShopOrderRow _ucShopOrderRow)
        {
            InitializeComponent();
            ucShopOrderRow = _ucShopOrderRow;
        }

        /// <summary>
        /// Skips InitializeComponent, so components stays null and Dispose skips disposing it.
        /// </summary>
        public UCShopOrderRowList()
        {
        }

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 选中
        /// </summary>
        public event SelectShopOrderItemEventHandler Selected;

        /// <summary>
        /// 获取当前SHOP对象
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public UCShopOrderRow CurrentUCShopOrder
        {
            // Set by AddShopOrderItem to the first row and by OnSelected to the clicked row.
            get;
            set;
        }

        /// <summary>
        /// 添加购物单对象
        /// </summary>
        /// <param name="waimaiList">外卖订单list</param>
        public void AddShopOrderItem(List<WaimaiMaster> waimaiList)
        {
            // Assigned on every pass, since the last check below catches any code the earlier
            // checks miss.
            Image image = null;

            // Fallback for CurrentUCShopOrder: it is replaced by the first row, so it stays only
            // when the list is empty, leaving a row that was never added to the panel.
            UCShopOrderRow tempShopRow = new UCShopOrderRow();
            // A null list leaves the existing rows and CurrentUCShopOrder untouched.
            if (waimaiList != null)
            {
                // Previous rows are removed before re-adding, then disposed.
                Control[] oldRows = new Control[Controls.Count];
                // Rows are copied out first because Clear empties the collection; they are
                // disposed only after removal, so no disposed control remains in the panel.
                Controls.CopyTo(oldRows, 0);
                Controls.Clear();
                foreach (Control oldRow in oldRows)
                {
                    oldRow.Dispose();
                }
               
                for (int i = 0; i < waimaiList.Count; i++)
                {
                    UCShopOrderRow itemShopRow = new UCShopOrderRow();
                    ucShopOrderRow = itemShopRow;

                    itemShopRow.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    // Routes each row's click through OnSelected, so the list tracks the selection
                    // before its own subscribers hear of it.
                    itemShopRow.Selected += new SelectShopOrderItemEventHandler(OnSelected);


                    if (waimaiList[i].waimaiType == "m")//美团
                    {
                        image = ResourceMain.meituan;
                    }
                    if (waimaiList[i].waimaiType == "e")//饿了么
                    {
                        image = ResourceMain.elm;
                    }
                    if (waimaiList[i].waimaiType == "f")//蜂鸟
                    {
                        image = ResourceMain.fsdr;
                    }
                    if (waimaiList[i].waimaiType == "c")//候餐蜂
                    {
                        image = ResourceMain.candao;
                    }
                    if (waimaiList[i].waimaiType == "jd")//京东
                    {
                        image = ResourceMain.jingdong;
                    }
                    // Any code other than the five above, including "w", gets the wd image.
                    if (waimaiList[i].waimaiType!="m" && waimaiList[i].waimaiType != "e" && waimaiList[i].waimaiType != "f" && waimaiList[i].waimaiType != "c" && waimaiList[i].waimaiType != "jd")
                    {
                        image = ResourceMain.wd;
                    }

                    itemShopRow.lblType.BackgroundImageLayout = ImageLayout.Stretch;
                    itemShopRow.lblType.BackgroundImage = image;

                    itemShopRow.lblName.Text = waimaiList[i].recipientName;
                    // The original phone number is preferred; recipientPhone is used only when
                    // orgRecipientPhone is null.
                    if (waimaiList[i].orgRecipientPhone != null)
                    {
                        if (waimaiList[i].waimaiType == "w")
                        {
                            itemShopRow.lblPhone.Text = waimaiList[i].orgRecipientPhone;
                        }
                        else
                        {
                            itemShopRow.lblPhone.Text = waimaiList[i].orgRecipientPhone;
                        }
                
                    }
                    else
                    {
                        if (waimaiList[i].waimaiType == "w")
                        {
                            itemShopRow.lblPhone.Text = waimaiList[i].recipientPhone;
                        }
                        else
                        {
                            itemShopRow.lblPhone.Text = waimaiList[i].recipientPhone;
                        }
                       
                    }
                    //订单状态  本地自有类型文件类型 z-正常单 UG-会员拼团 SG-商家开团 SK-秒杀
                    string strType = "";
                    // strType is filled only for UG, SG and SK; any other order type leaves it
                    // empty, and it is not shown in the order label.
                    if (!string.IsNullOrEmpty(waimaiList[i].orderType))
                    { 
                        if (waimaiList[i].orderType == "UG")
                        {
                            strType = "会员拼团单";
                        }
                        else if (waimaiList[i].orderType == "SG")
                        {
                            strType = "商家开团单";
                        }
                        else if (waimaiList[i].orderType == "SK")
                        {
                            strType = "秒杀单";
                        }
                    }

                    // Order label example: userOrderNo 1001, orderType SK and tableCode A3 give
                    // 订单号:1001(秒杀单)(桌号:A3); with no table code it is 订单号:1001(秒杀单), and a plain
                    // order type drops the bracketed type.
                    if (!string.IsNullOrEmpty(waimaiList[i].tableCode))
                    {
                        if (!string.IsNullOrEmpty(waimaiList[i].orderType))
                        {
                            if (waimaiList[i].orderType == "UG" || waimaiList[i].orderType == "SG" || waimaiList[i].orderType == "SK")
                            {
                                itemShopRow.lblDingDan.Text = "订单号:" + waimaiList[i].userOrderNo + "(" + strType + ")(桌号:" + waimaiList[i].tableCode + ")";
                            }
                            else
                            {
                                itemShopRow.lblDingDan.Text = "订单号:" + waimaiList[i].userOrderNo + "(桌号:" + waimaiList[i].tableCode + ")";
                            }
                        }
                        else
                        {
                            itemShopRow.lblDingDan.Text = "订单号:" + waimaiList[i].userOrderNo + "(桌号:" + waimaiList[i].tableCode + ")";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(waimaiList[i].orderType))
                        {
                            if (waimaiList[i].orderType == "UG" || waimaiList[i].orderType == "SG" || waimaiList[i].orderType == "SK")
                            {
                                itemShopRow.lblDingDan.Text = "订单号:" + waimaiList[i].userOrderNo + "(" + strType + ")";
                            }
                            else
                            {
                                itemShopRow.lblDingDan.Text = "订单号:" + waimaiList[i].userOrderNo;
                            }
                        }
                        else
                        {
                            itemShopRow.lblDingDan.Text = "订单号:" + waimaiList[i].userOrderNo;
                        }
                    }

                    

                    // && binds tighter than ||, so the delivery branch runs unless logisticsType
                    // is 4 or 5 and pickUpNumber is non-empty and not "0". Example: logisticsType
                    // 4 with pickUpNumber "0" still shows the delivery address line.
                    if (waimaiList[i].logisticsType != "4" && waimaiList[i].logisticsType != "5" || waimaiList[i].pickUpNumber == "0" || waimaiList[i].pickUpNumber == null || string.IsNullOrEmpty(waimaiList[i].pickUpNumber))
                    {
                        if (!string.IsNullOrEmpty(waimaiList[i].deliverTime))
                        {
                            string timeStrError = string.Empty;
                            // A non-empty deliverTimeSlot switches the caption to an
                            // expected-arrival wording; otherwise the delivery time is labelled as
                            // the arrival time.
                            if(!string.IsNullOrEmpty(waimaiList[i].deliverTimeSlot))
                            {
                                timeStrError = "  预计送达:";
                            }
                            else
                            {
                                timeStrError = "  送达时间:";
                            }
                            itemShopRow.lblAddress.Text = waimaiList[i].recipientAddress + "  " + waimaiList[i].createdTime + timeStrError + waimaiList[i].deliverTime;
                        }
                        else
                        {
                            // Without a delivery time, the line holds only the address and
                            // creation time.
                            itemShopRow.lblAddress.Text = waimaiList[i].recipientAddress + "  " + waimaiList[i].createdTime;
                        }
                    }
                    else
                    {
                        // Captions for the pickup code and pickup time come from the POS section
                        // of the INI file; they are used only when both are set.
                        string pickKey = INIFile.GetInstance().IniReadValue("POS", INIType.PickUpNumberALiasName.ToString());
                        string pickValue = INIFile.GetInstance().IniReadValue("POS", INIType.PickUpNumberALiasValue.ToString());

                        if (!string.IsNullOrEmpty(pickKey) && !string.IsNullOrEmpty(pickValue))
                        {
                            string timeStr = string.Empty;
                            if (!string.IsNullOrEmpty(waimaiList[i].pickUpTime))
                            {
                                timeStr = pickValue + ":" + waimaiList[i].pickUpTime;
                            }
                            // Type 5 appends the recipient address after the pickup details; type
                            // 4 shows the code and time only.
                            if (waimaiList[i].logisticsType == "5")
                            {
                                itemShopRow.lblAddress.Text = "到店自取   " + pickKey + ":" + waimaiList[i].pickUpNumber + "  " + timeStr + "  地址:" + waimaiList[i].recipientAddress;
                            }
                            else
                            {
                                itemShopRow.lblAddress.Text = "到店自取   " + pickKey + ":" + waimaiList[i].pickUpNumber + "  " + timeStr;
                            }
                        }
                        else
                        {
                            // Falls back to built-in captions for the pickup code and time.
                            string timeStr = string.Empty;
                            if (!string.IsNullOrEmpty(waimaiList[i].pickUpTime))
                            {
                                timeStr = "取货时间:" + waimaiList[i].pickUpTime;
                            }
                            if (waimaiList[i].logisticsType == "5")
                            {
                                itemShopRow.lblAddress.Text = "到店自取   取货码:" + waimaiList[i].pickUpNumber + "  " + timeStr + "  地址:" + waimaiList[i].recipientAddress;
                            }
                            else
                            {
                                itemShopRow.lblAddress.Text = "到店自取   取货码:" + waimaiList[i].pickUpNumber + "  " + timeStr;
                            }
                        }

                       
                    }

                  
                    // Shown exactly as totalPrice converts to text, with no currency formatting
                    // added here.
                    itemShopRow.lblAmt.Text = waimaiList[i].totalPrice.ToString();
                    if (i == 0)
                    {
                        // The first row gets #f4f4f4, the same light gray the row control uses by
                        // default.
                        itemShopRow.BackColor = ColorTranslator.FromHtml("#f4f4f4 ");
                    }

                    // Status codes: 0 or 1 waiting for acceptance, 2 waiting for delivery, 3
                    // refund states, 6 delivered, 8 completed, 9 cancelled; any other code shows
                    // the awaiting-checkout text.
                    if(waimaiList[i].status=="0"||waimaiList[i].status=="1")
                    {
                        itemShopRow.lblState.Text = "待接单";
                    }
                    else if (waimaiList[i].status == "2")
                    {
                        itemShopRow.lblState.Text = "待配送";
                    }
                    else if (waimaiList[i].status == "3")
                    {
                        // For status 3 with a refund status other than applied, rejected or
                        // arbitrating, the label keeps its designer text 待接单.
                        if(waimaiList[i].refundStatus== "applied")
                        {
                            itemShopRow.lblState.Text = "申请退单";
                        }
                        else if (waimaiList[i].refundStatus == "rejected")
                        {
                            itemShopRow.lblState.Text = "拒绝退单";
                        }
                        else if (waimaiList[i].refundStatus == "arbitrating")
                        {
                            itemShopRow.lblState.Text = "客服仲裁";
                        }

                        
                    }
                    else if (waimaiList[i].status == "6")
                    {
                        itemShopRow.lblState.Text = "已配送";
                    }
                    else if (waimaiList[i].status == "8")
                    {
                        itemShopRow.lblState.Text = "已完成";
                    }
                    else if (waimaiList[i].status == "9")
                    {
                        itemShopRow.lblState.Text = "已取消";
                    }
                    else
                    {
                        itemShopRow.lblState.Text = "待收银";
                    }


                    itemShopRow.SetDataSource(waimaiList[i]);
                    itemShopRow.Location = new Point(1, 2);
                    this.Controls.Add(itemShopRow);


                    // Tracks the newest row during the loop; it is reset to the first row after
                    // the loop.
                    CurrentUCShopOrder = itemShopRow;
                    if (i == 0)
                    {
                        tempShopRow = itemShopRow;
                    }

                    // Scrolls the panel to each row as it is added.
                    this.ScrollControlIntoView(itemShopRow);

                    // Processes pending window messages after each row so the list repaints while
                    // it grows; clicks handled here can reach OnSelected before the loop ends.
                    Application.DoEvents();
                }
                // Leaves the first row, not the last, as the current one.
                CurrentUCShopOrder = tempShopRow;

            }
        }

        /// <summary>
        /// 绘图选中被点击状态
        /// </summary>
        private void SelectItem()
        {
            // Paints the current row with LineBackColor; with no current row nothing happens.
            if (CurrentUCShopOrder != null)
            {
                CurrentUCShopOrder.BackColor = LineBackColor;
            }
        }

        /// <summary>
        /// 刷新所有的数据
        /// </summary>
        public void RefreashAllData()
        {
            // Only children of type UCSalesRow are refreshed; every other child is skipped.
            foreach (var control in this.Controls)
            {
                //购物单
                if (control is UCSalesRow)
                {
                    ((UCSalesRow)control).RefreshData();
                    continue;
                }
            }
        }  


        /// <summary>
        /// 触发的选中动态
        /// </summary>
        protected void OnSelected(object sender, SelectShopOrderItemEventArgs e)
        {
            // Recorded before forwarding, so subscribers already see the clicked row as current;
            // the sender becomes this list, while the row stays in the event args.
            CurrentUCShopOrder = e.UCShopOrderRow;
            if (Selected != null)
            {
                Selected(this, e);
            }
        }

       

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // components is created only by InitializeComponent, which the parameterless
            // constructor never calls, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
