/*
 * Shows a checkable dialog of payment methods and collects the ones the user ticks. When the form
 * is shown, getPaylist asks getPay for the list from the remote API behind a modal wait dialog. If
 * that yields no records, getPaylist builds a fixed built-in list instead. Either list becomes
 * lstPaymentexd and is bound to the grid through PayDaTa. btnCheck_Click filters lstPaymentexd by
 * code or name, renumbers the matches and rebinds them, while each checkbox click adds or removes
 * that row's payment in returnLstPayment, matched by PayCode, for the caller to read after btnOK
 * returns DialogResult.OK.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using System.Data;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.API;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmPayCommonList : BaseForm
    {
        /// <summary>
        /// Payments the user has ticked, at most one per PayCode. The checkbox column has no data
        /// property, so this list, not PaymentMaster, is where the selection lives, and it persists
        /// across searches and rebinds of the grid.
        /// </summary>
        public List<PaymentMaster> returnLstPayment { get; set; }
        /// <summary>
        /// Full list that searches filter over. getPaylist points it at whichever list it returns,
        /// API or built-in, so after loading it is the same list instance that is bound to the
        /// grid.
        /// </summary>
        public List<PaymentMaster> lstPaymentexd { get; set; }

        public FrmPayCommonList()
        {
            InitializeComponent();
            // Both lists start empty rather than null so the search and checkbox handlers can call
            // Where, ForEach, FindAll and FindIndex before any data has arrived.
            this.returnLstPayment = new List<ItemManage.Entity.PaymentMaster>();
            this.lstPaymentexd = new List<ItemManage.Entity.PaymentMaster>();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty, which shows the full list.
            string strParms = txtcheck.Text.Trim();
            List<PaymentMaster> lstPaymentCheck = new List<ItemManage.Entity.PaymentMaster>();
            int lineNo = 0;
            if (strParms != null && !string.IsNullOrEmpty(strParms))
            {
                lstPaymentCheck.Clear();
                // Plain string.Contains is ordinal and case-sensitive, and a row is kept when
                // either its code or its name matches; e.g. typing "X" keeps codes such as WX, SXF
                // and XXF, while lowercase "x" keeps none of them.
                lstPaymentCheck = lstPaymentexd.Where(p => p.PayCode.Contains(strParms) || p.PayName.Contains(strParms)).ToList();//搜索支付信息
            }
            else
            {
                lstPaymentCheck.Clear();
                // With no search text the grid is bound to lstPaymentexd itself, not a copy, so
                // the renumbering below rewrites LineNo on the full list as 1..n.
                lstPaymentCheck = lstPaymentexd;
            }
            // Numbers the shown rows 1..n in list order so the LineNo column has no gaps after
            // filtering; e.g. three matches become 1, 2, 3 whatever their earlier numbers were.
            lstPaymentCheck.ForEach(p => p.LineNo = ++lineNo);//重新设置序号
            // Refresh only repaints; the new rows come from the PayDaTa call that follows.
            dataGridViewPayment.Refresh();
            // Rebinding replaces the grid's rows, which is why ticks are tracked in
            // returnLstPayment rather than read back from the grid.
            PayDaTa(lstPaymentCheck);
        }


        //确认
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and the caller then reads
            // returnLstPayment. Nothing here requires that anything was ticked, so an empty list
            // can be returned with OK.
            this.DialogResult = DialogResult.OK;
        }
        //取消
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing a form shown with ShowDialog reports DialogResult.Cancel. returnLstPayment
            // still holds any ticks, so OK is the only result that marks the list as the chosen
            // selection.
            this.Close();
        }
        private void FrmPayCommonList_Load(object sender, EventArgs e)
        {
            // Hint text shown while the search box is empty, telling the user the search matches
            // code or name.
            TextBoxTool.SetWatermark(txtcheck, "请输入编号/名称");
        }
        /// <summary>
        /// 构建显示的数据源
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> getPaylist()
        {
            List<PaymentMaster> lstPayment = new List<PaymentMaster>();
            // Each call goes to the API again through getPay; an empty result means the fetch
            // failed or returned no records.
            List<PaymentMaster> lstPay = getPay();//找到已有数据
            // Only a non-empty API list is used; a null or empty result falls through to the
            // built-in list below.
            if (lstPay != null && lstPay.Count > 0)
            {
                lstPayment = lstPay;
                // Returned list and search source are one instance, so renumbering the unfiltered
                // list in btnCheck_Click changes what is returned here.
                lstPaymentexd = lstPay;
                return lstPayment;
            }

            // Built-in fallback of 42 entries. Every entry sets Disabled "0", AllowReturn "0",
            // IsHidden 0, AllowPoint 1 and OnlinePay "1", and allowRecharge "1" on every entry
            // except DJQ.
            PaymentMaster pmpyl = new PaymentMaster();
            pmpyl.LineNo = 1;
            pmpyl.PayCode = "LS";
            pmpyl.PayName = "乐刷";

            pmpyl.Disabled = "0";
            pmpyl.AllowReturn = "0";
            pmpyl.IsHidden = 0;
            pmpyl.allowRecharge = "1";
            pmpyl.AllowPoint = 1;
            pmpyl.OnlinePay = "1";
            lstPayment.Add(pmpyl);

            PaymentMaster pmpyp = new PaymentMaster();
            pmpyp.LineNo = 2;
            pmpyp.PayCode = "YZ";
            pmpyp.PayName = "云纵";
            pmpyp.Disabled = "0";
            pmpyp.AllowReturn = "0";
            pmpyp.IsHidden = 0;
            pmpyp.allowRecharge = "1";
            pmpyp.AllowPoint = 1;
            pmpyp.OnlinePay = "1";
            lstPayment.Add(pmpyp);

            PaymentMaster pmwft = new PaymentMaster();
            pmwft.LineNo = 3;
            pmwft.PayCode = "WFT";
            pmwft.PayName = "威富通";
            pmwft.Disabled = "0";
            pmwft.AllowReturn = "0";
            pmwft.IsHidden = 0;
            pmwft.allowRecharge = "1";
            pmwft.AllowPoint = 1;
            pmwft.OnlinePay = "1";
            lstPayment.Add(pmwft);

            PaymentMaster pmccb = new PaymentMaster();
            pmccb.LineNo = 4;
            pmccb.PayCode = "CCB";
            pmccb.PayName = "建设银行";
            pmccb.Disabled = "0";
            pmccb.AllowReturn = "0";
            pmccb.IsHidden = 0;
            pmccb.allowRecharge = "1";
            pmccb.AllowPoint = 1;
            pmccb.OnlinePay = "1";
            lstPayment.Add(pmccb);

            PaymentMaster pmcj = new PaymentMaster();
            pmcj.LineNo = 5;
            pmcj.PayCode = "CJ";
            pmcj.PayName = "聚贝";
            pmcj.Disabled = "0";
            pmcj.AllowReturn = "0";
            pmcj.IsHidden = 0;
            pmcj.allowRecharge = "1";
            pmcj.AllowPoint = 1;
            pmcj.OnlinePay = "1";
            lstPayment.Add(pmcj);

            PaymentMaster pmzfb = new PaymentMaster();
            pmzfb.LineNo = 6;
            pmzfb.PayCode = "ZFB";
            pmzfb.PayName = "支付宝";
            pmzfb.Disabled = "0";
            pmzfb.AllowReturn = "0";
            pmzfb.IsHidden = 0;
            pmzfb.allowRecharge = "1";
            pmzfb.AllowPoint = 1;
            pmzfb.OnlinePay = "1";
            lstPayment.Add(pmzfb);

            PaymentMaster pmsxf = new PaymentMaster();
            pmsxf.LineNo = 7;
            pmsxf.PayCode = "SXF";
            pmsxf.PayName = "随行付";
            pmsxf.Disabled = "0";
            pmsxf.AllowReturn = "0";
            pmsxf.IsHidden = 0;
            pmsxf.allowRecharge = "1";
            pmsxf.AllowPoint = 1;
            pmsxf.OnlinePay = "1";
            lstPayment.Add(pmsxf);

            PaymentMaster pmsb = new PaymentMaster();
            pmsb.LineNo = 8;
            pmsb.PayCode = "SB";
            pmsb.PayName = "扫呗";
            pmsb.Disabled = "0";
            pmsb.AllowReturn = "0";
            pmsb.IsHidden = 0;
            pmsb.allowRecharge = "1";
            pmsb.AllowPoint = 1;
            pmsb.OnlinePay = "1";
            lstPayment.Add(pmsb);

            PaymentMaster pmyhf = new PaymentMaster();
            pmyhf.LineNo = 9;
            pmyhf.PayCode = "YHF";
            pmyhf.PayName = "邮惠付";
            pmyhf.Disabled = "0";
            pmyhf.AllowReturn = "0";
            pmyhf.IsHidden = 0;
            pmyhf.allowRecharge = "1";
            pmyhf.AllowPoint = 1;
            pmyhf.OnlinePay = "1";
            lstPayment.Add(pmyhf);

            PaymentMaster pmesxf = new PaymentMaster();
            pmesxf.LineNo = 10;
            pmesxf.PayCode = "ESXF";
            pmesxf.PayName = "恩施兴福";
            pmesxf.Disabled = "0";
            pmesxf.AllowReturn = "0";
            pmesxf.IsHidden = 0;
            pmesxf.allowRecharge = "1";
            pmesxf.AllowPoint = 1;
            pmesxf.OnlinePay = "1";
            lstPayment.Add(pmesxf);

            PaymentMaster pmzg = new PaymentMaster();
            pmzg.LineNo = 11;
            pmzg.PayCode = "ZG";
            pmzg.PayName = "掌柜";
            pmzg.Disabled = "0";
            pmzg.AllowReturn = "0";
            pmzg.IsHidden = 0;
            pmzg.allowRecharge = "1";
            pmzg.AllowPoint = 1;
            pmzg.OnlinePay = "1";
            lstPayment.Add(pmzg);

            PaymentMaster pmsqb = new PaymentMaster();
            pmsqb.LineNo = 12;
            pmsqb.PayCode = "SQB";
            pmsqb.PayName = "收钱吧";
            pmsqb.Disabled = "0";
            pmsqb.AllowReturn = "0";
            pmsqb.IsHidden = 0;
            pmsqb.allowRecharge = "1";
            pmsqb.AllowPoint = 1;
            pmsqb.OnlinePay = "1";
            lstPayment.Add(pmsqb);

            PaymentMaster pmlft = new PaymentMaster();
            pmlft.LineNo = 13;
            pmlft.PayCode = "LFT";
            pmlft.PayName = "联富通";
            pmlft.Disabled = "0";
            pmlft.AllowReturn = "0";
            pmlft.IsHidden = 0;
            pmlft.allowRecharge = "1";
            pmlft.AllowPoint = 1;
            pmlft.OnlinePay = "1";
            lstPayment.Add(pmlft);

            PaymentMaster pmfy = new PaymentMaster();
            pmfy.LineNo = 14;
            pmfy.PayCode = "FY";
            pmfy.PayName = "富友";
            pmfy.Disabled = "0";
            pmfy.AllowReturn = "0";
            pmfy.IsHidden = 0;
            pmfy.allowRecharge = "1";
            pmfy.AllowPoint = 1;
            pmfy.OnlinePay = "1";
            lstPayment.Add(pmfy);

            PaymentMaster pmlf = new PaymentMaster();
            pmlf.LineNo = 15;
            pmlf.PayCode = "LF";
            pmlf.PayName = "乐付";
            pmlf.Disabled = "0";
            pmlf.AllowReturn = "0";
            pmlf.IsHidden = 0;
            pmlf.allowRecharge = "1";
            pmlf.AllowPoint = 1;
            pmlf.OnlinePay = "1";
            lstPayment.Add(pmlf);

            PaymentMaster pmhd = new PaymentMaster();
            pmhd.LineNo = 16;
            pmhd.PayCode = "HD";
            pmhd.PayName = "好哒";
            pmhd.Disabled = "0";
            pmhd.AllowReturn = "0";
            pmhd.IsHidden = 0;
            pmhd.allowRecharge = "1";
            pmhd.AllowPoint = 1;
            pmhd.OnlinePay = "1";
            lstPayment.Add(pmhd);

            PaymentMaster pmtl = new PaymentMaster();
            pmtl.LineNo = 17;
            pmtl.PayCode = "TL";
            pmtl.PayName = "通联";
            pmtl.Disabled = "0";
            pmtl.AllowReturn = "0";
            pmtl.IsHidden = 0;
            pmtl.allowRecharge = "1";
            pmtl.AllowPoint = 1;
            pmtl.OnlinePay = "1";
            lstPayment.Add(pmtl);

            PaymentMaster pmtxy = new PaymentMaster();
            pmtxy.LineNo = 18;
            pmtxy.PayCode = "TXY";
            pmtxy.PayName = "腾讯云";
            pmtxy.Disabled = "0";
            pmtxy.AllowReturn = "0";
            pmtxy.IsHidden = 0;
            pmtxy.allowRecharge = "1";
            pmtxy.AllowPoint = 1;
            pmtxy.OnlinePay = "1";
            lstPayment.Add(pmtxy);

            PaymentMaster pmylyh = new PaymentMaster();
            pmylyh.LineNo = 19;
            pmylyh.PayCode = "YLJH";
            pmylyh.PayName = "银联";
            pmylyh.Disabled = "0";
            pmylyh.AllowReturn = "0";
            pmylyh.IsHidden = 0;
            pmylyh.allowRecharge = "1";
            pmylyh.AllowPoint = 1;
            pmylyh.OnlinePay = "1";
            lstPayment.Add(pmylyh);

            PaymentMaster pmwx = new PaymentMaster();
            pmwx.LineNo = 20;
            pmwx.PayCode = "WX";
            pmwx.PayName = "微信";
            pmwx.Disabled = "0";
            pmwx.AllowReturn = "0";
            pmwx.IsHidden = 0;
            pmwx.allowRecharge = "1";
            pmwx.AllowPoint = 1;
            pmwx.OnlinePay = "1";
            lstPayment.Add(pmwx);

            PaymentMaster pmfb = new PaymentMaster();
            pmfb.LineNo = 21;
            pmfb.PayCode = "FB";
            pmfb.PayName = "付呗";
            pmfb.Disabled = "0";
            pmfb.AllowReturn = "0";
            pmfb.IsHidden = 0;
            pmfb.allowRecharge = "1";
            pmfb.AllowPoint = 1;
            pmfb.OnlinePay = "1";
            lstPayment.Add(pmfb);

            PaymentMaster pmhlm = new PaymentMaster();
            pmhlm.LineNo = 22;
            pmhlm.PayCode = "HLM";
            pmhlm.PayName = "汇来米";
            pmhlm.Disabled = "0";
            pmhlm.AllowReturn = "0";
            pmhlm.IsHidden = 0;
            pmhlm.allowRecharge = "1";
            pmhlm.AllowPoint = 1;
            pmhlm.OnlinePay = "1";
            lstPayment.Add(pmhlm);

            PaymentMaster pmtxylq = new PaymentMaster();
            pmtxylq.LineNo = 23;
            pmtxylq.PayCode = "HLTX";
            pmtxylq.PayName = "葫芦";
            pmtxylq.Disabled = "0";
            pmtxylq.AllowReturn = "0";
            pmtxylq.IsHidden = 0;
            pmtxylq.allowRecharge = "1";
            pmtxylq.AllowPoint = 1;
            pmtxylq.OnlinePay = "1";
            lstPayment.Add(pmtxylq);

            PaymentMaster pmicbc = new PaymentMaster();
            pmicbc.LineNo = 24;
            pmicbc.PayCode = "ICBC";
            pmicbc.PayName = "工商银行";
            pmicbc.Disabled = "0";
            pmicbc.AllowReturn = "0";
            pmicbc.IsHidden = 0;
            pmicbc.allowRecharge = "1";
            pmicbc.AllowPoint = 1;
            pmicbc.OnlinePay = "1";
            lstPayment.Add(pmicbc);

            PaymentMaster pmjc = new PaymentMaster();
            pmjc.LineNo = 25;
            pmjc.PayCode = "JC";
            pmjc.PayName = "桔橙";
            pmjc.Disabled = "0";
            pmjc.AllowReturn = "0";
            pmjc.IsHidden = 0;
            pmjc.allowRecharge = "1";
            pmjc.AllowPoint = 1;
            pmjc.OnlinePay = "1";
            lstPayment.Add(pmjc);

            PaymentMaster pmjdjh = new PaymentMaster();
            pmjdjh.LineNo = 26;
            pmjdjh.PayCode = "JDJH";
            pmjdjh.PayName = "京东聚合";
            pmjdjh.Disabled = "0";
            pmjdjh.AllowReturn = "0";
            pmjdjh.IsHidden = 0;
            pmjdjh.allowRecharge = "1";
            pmjdjh.AllowPoint = 1;
            pmjdjh.OnlinePay = "1";
            lstPayment.Add(pmjdjh);

            PaymentMaster pmjfzf = new PaymentMaster();
            pmjfzf.LineNo = 27;
            pmjfzf.PayCode = "JFZF";
            pmjfzf.PayName = "捷付";
            pmjfzf.Disabled = "0";
            pmjfzf.AllowReturn = "0";
            pmjfzf.IsHidden = 0;
            pmjfzf.allowRecharge = "1";
            pmjfzf.AllowPoint = 1;
            pmjfzf.OnlinePay = "1";
            lstPayment.Add(pmjfzf);

            PaymentMaster pmjhf = new PaymentMaster();
            pmjhf.LineNo = 28;
            pmjhf.PayCode = "JHF";
            pmjhf.PayName = "聚好付";
            pmjhf.Disabled = "0";
            pmjhf.AllowReturn = "0";
            pmjhf.IsHidden = 0;
            pmjhf.allowRecharge = "1";
            pmjhf.AllowPoint = 1;
            pmjhf.OnlinePay = "1";
            lstPayment.Add(pmjhf);

            PaymentMaster pmjljh = new PaymentMaster();
            pmjljh.LineNo = 29;
            pmjljh.PayCode = "JLJH";
            pmjljh.PayName = "巨龙";
            pmjljh.Disabled = "0";
            pmjljh.AllowReturn = "0";
            pmjljh.IsHidden = 0;
            pmjljh.allowRecharge = "1";
            pmjljh.AllowPoint = 1;
            pmjljh.OnlinePay = "1";
            lstPayment.Add(pmjljh);

            PaymentMaster pmkdb = new PaymentMaster();
            pmkdb.LineNo = 30;
            pmkdb.PayCode = "KDB";
            pmkdb.PayName = "开店宝";
            pmkdb.Disabled = "0";
            pmkdb.AllowReturn = "0";
            pmkdb.IsHidden = 0;
            pmkdb.allowRecharge = "1";
            pmkdb.AllowPoint = 1;
            pmkdb.OnlinePay = "1";
            lstPayment.Add(pmkdb);

            PaymentMaster pmkdlq = new PaymentMaster();
            pmkdlq.LineNo = 31;
            pmkdlq.PayCode = "KDLQ";
            pmkdlq.PayName = "口袋零钱";
            pmkdlq.Disabled = "0";
            pmkdlq.AllowReturn = "0";
            pmkdlq.IsHidden = 0;
            pmkdlq.allowRecharge = "1";
            pmkdlq.AllowPoint = 1;
            pmkdlq.OnlinePay = "1";
            lstPayment.Add(pmkdlq);

            PaymentMaster pmnlkl = new PaymentMaster();
            pmnlkl.LineNo = 32;
            pmnlkl.PayCode = "NLKL";
            pmnlkl.PayName = "新拉卡拉";
            pmnlkl.Disabled = "0";
            pmnlkl.AllowReturn = "0";
            pmnlkl.IsHidden = 0;
            pmnlkl.allowRecharge = "1";
            pmnlkl.AllowPoint = 1;
            pmnlkl.OnlinePay = "1";
            lstPayment.Add(pmnlkl);

            PaymentMaster pmns = new PaymentMaster();
            pmns.LineNo = 33;
            pmns.PayCode = "NS";
            pmns.PayName = "安徽农商银行";
            pmns.Disabled = "0";
            pmns.AllowReturn = "0";
            pmns.IsHidden = 0;
            pmns.allowRecharge = "1";
            pmns.AllowPoint = 1;
            pmns.OnlinePay = "1";
            lstPayment.Add(pmns);

            PaymentMaster pmnyyh = new PaymentMaster();
            pmnyyh.LineNo = 34;
            pmnyyh.PayCode = "NYYH";
            pmnyyh.PayName = "农业银行";
            pmnyyh.Disabled = "0";
            pmnyyh.AllowReturn = "0";
            pmnyyh.IsHidden = 0;
            pmnyyh.allowRecharge = "1";
            pmnyyh.AllowPoint = 1;
            pmnyyh.OnlinePay = "1";
            lstPayment.Add(pmnyyh);

            PaymentMaster pmnyyhnew = new PaymentMaster();
            pmnyyhnew.LineNo = 35;
            pmnyyhnew.PayCode = "NYYHNEW";
            pmnyyhnew.PayName = "德宏农行";
            pmnyyhnew.Disabled = "0";
            pmnyyhnew.AllowReturn = "0";
            pmnyyhnew.IsHidden = 0;
            pmnyyhnew.allowRecharge = "1";
            pmnyyhnew.AllowPoint = 1;
            pmnyyhnew.OnlinePay = "1";
            lstPayment.Add(pmnyyhnew);

            PaymentMaster pmtg = new PaymentMaster();
            pmtg.LineNo = 36;
            pmtg.PayCode = "TG";
            pmtg.PayName = "通莞";
            pmtg.Disabled = "0";
            pmtg.AllowReturn = "0";
            pmtg.IsHidden = 0;
            pmtg.allowRecharge = "1";
            pmtg.AllowPoint = 1;
            pmtg.OnlinePay = "1";
            lstPayment.Add(pmtg);

            PaymentMaster pmxxf = new PaymentMaster();
            pmxxf.LineNo = 37;
            pmxxf.PayCode = "XXF";
            pmxxf.PayName = "鑫新付";
            pmxxf.Disabled = "0";
            pmxxf.AllowReturn = "0";
            pmxxf.IsHidden = 0;
            pmxxf.allowRecharge = "1";
            pmxxf.AllowPoint = 1;
            pmxxf.OnlinePay = "1";
            lstPayment.Add(pmxxf);

            PaymentMaster pmylpos = new PaymentMaster();
            pmylpos.LineNo = 38;
            pmylpos.PayCode = "YLPOS";
            pmylpos.PayName = "银联POS";
            pmylpos.Disabled = "0";
            pmylpos.AllowReturn = "0";
            pmylpos.IsHidden = 0;
            pmylpos.allowRecharge = "1";
            pmylpos.AllowPoint = 1;
            pmylpos.OnlinePay = "1";
            lstPayment.Add(pmylpos);

            PaymentMaster pmynnx = new PaymentMaster();
            pmynnx.LineNo = 39;
            pmynnx.PayCode = "YNNX";
            pmynnx.PayName = "云南农信";
            pmynnx.Disabled = "0";
            pmynnx.AllowReturn = "0";
            pmynnx.IsHidden = 0;
            pmynnx.allowRecharge = "1";
            pmynnx.AllowPoint = 1;
            pmynnx.OnlinePay = "1";
            lstPayment.Add(pmynnx);

            PaymentMaster pmys = new PaymentMaster();
            pmys.LineNo = 40;
            pmys.PayCode = "YS";
            pmys.PayName = "银盛";
            pmys.Disabled = "0";
            pmys.AllowReturn = "0";
            pmys.IsHidden = 0;
            pmys.allowRecharge = "1";
            pmys.AllowPoint = 1;
            pmys.OnlinePay = "1";
            lstPayment.Add(pmys);

            PaymentMaster pmdjq = new PaymentMaster();
            // DJQ takes LineNo 42 and is added before YZZF with 41, so the last two rows show
            // their numbers out of list order until a search renumbers them. It is also the only
            // built-in entry with allowRecharge "0".
            pmdjq.LineNo = 42;
            pmdjq.PayCode = "DJQ";
            pmdjq.PayName = "代金券";
            pmdjq.Disabled = "0";
            pmdjq.AllowReturn = "0";
            pmdjq.IsHidden = 0;
            pmdjq.allowRecharge = "0";
            pmdjq.AllowPoint = 1;
            pmdjq.OnlinePay = "1";
            lstPayment.Add(pmdjq);

            PaymentMaster pmyzzf = new PaymentMaster();
            pmyzzf.LineNo = 41;
            pmyzzf.PayCode = "YZZF";
            pmyzzf.PayName = "云众";
            pmyzzf.Disabled = "0";
            pmyzzf.AllowReturn = "0";
            pmyzzf.IsHidden = 0;
            pmyzzf.allowRecharge = "1";
            pmyzzf.AllowPoint = 1;
            pmyzzf.OnlinePay = "1";
            lstPayment.Add(pmyzzf);

            // Unlike the API path, this list is built fresh on every call; assigning it here makes
            // it the search source as well as the return value.
            this.lstPaymentexd = lstPayment;
            return lstPayment;
        }

        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> getPay()
        {
            List<PaymentMaster> lstPayment = new List<ItemManage.Entity.PaymentMaster>();
            // Holds an empty result up front, so if the lambda never assigns results, the checks
            // below see no records instead of null.
            ResultModel<PayMentMaster> results = new ResultModel<PayMentMaster>();
            // FrmWaiting runs the lambda while displaying the message. The lambda writes into the
            // captured results variable, which is how the API response gets back to this method.
            // The arguments 30, 1 and 150 are passed through unchanged.
            FrmWaiting waitfrm = new FrmWaiting((sender, e) => { results = DrasaRia.API.APITableBLL.getPaymentTem(1, 150); }, 30, "正在获取支付信息,请稍后...", false, true);
            waitfrm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the wait form closes, so the code below only runs once the
            // fetch has finished or been abandoned.
            waitfrm.ShowDialog(this);
            // A non-empty Message from the wait form is logged and shown to the user, but the
            // method carries on. A failed fetch therefore ends as an empty list, and getPaylist
            // falls back to the built-in entries.
            if (!string.IsNullOrEmpty(waitfrm.Message))
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(waitfrm.Message);
                DrasaRiaMessageBox.ShowMsg(waitfrm.Message, "提示");
            }
            // Each level is checked in turn; any missing level or zero records returns the empty
            // list created above.
            if (results != null && results.Data != null && results.Data.records != null && results.Data.records.Count > 0)
            {
                // LineNo restarts at 1 on every call and follows record order; e.g. three records
                // are numbered 1, 2, 3.
                int iLineNo = 1;
                foreach (payMentData dtpmpay in results.Data.records)
                {
                    PaymentMaster pmpyl = new PaymentMaster();
                    pmpyl.LineNo = iLineNo;
                    pmpyl.PayCode = dtpmpay.payCode;
                    pmpyl.PayName = dtpmpay.payName;
                    pmpyl.Disabled = "0";
                    pmpyl.AllowReturn = "0";
                    pmpyl.IsHidden = 0;
                    pmpyl.allowRecharge = "1";
                    pmpyl.AllowPoint = 1;
                    // Only code, name and OnlinePay come from the record; the other flags are
                    // fixed to the same values the built-in entries use.
                    pmpyl.OnlinePay = dtpmpay.onlinePay;
                    iLineNo++;
                    lstPayment.Add(pmpyl);
                }


            }
            return lstPayment;
        }
        //付款方式数据绑定
        public void PayDaTa(List<PaymentMaster> lstPayment)
        {
            // Binds directly to the list, replacing the designer's payBS binding, and the grid
            // keeps its designer-defined columns. dataGridViewPayment_CellContentClick casts
            // DataSource back to List<PaymentMaster>, so only a List may be passed here.
            this.dataGridViewPayment.DataSource = lstPayment;
        }

        private void FrmPayCommonList_Shown(object sender, EventArgs e)
        {
            // Loading runs in Shown rather than Load, so this window is already on screen when
            // getPay opens the wait dialog owned by it.
            PayDaTa(getPaylist());
        }

        private void dataGridViewPayment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips header clicks (RowIndex -1) and the row-header column (ColumnIndex -1). A
            // content click anywhere in a data row, not only on the checkbox, syncs that row's
            // entry with the current checkbox state.
            if (e.ColumnIndex >= 0 && e.RowIndex != -1)
            {
                // Row index equals list index because DataSource is the List set by PayDaTa,
                // either the full list or the current search result.
                List<PaymentMaster> listpm = (List<PaymentMaster>)this.dataGridViewPayment.DataSource;
                // EditedFormattedValue includes the edit in progress, so this is the state just
                // after the click rather than the committed Value.
                bool isChecked = Convert.ToBoolean(this.dataGridViewPayment.Rows[e.RowIndex].Cells["dgvCheckBox"].EditedFormattedValue.ToString());
                PaymentMaster ItemObj = listpm[e.RowIndex];
                List<PaymentMaster> lstPaym;
                if (isChecked)
                {
                    // Adds only when no entry with this PayCode exists, so ticking the same
                    // payment again after a search does not create a duplicate.
                    lstPaym = returnLstPayment.FindAll(p => p.PayCode == ItemObj.PayCode);
                    if (lstPaym != null && lstPaym.Count > 0)
                    {
                        return;
                    }
                    returnLstPayment.Add(ItemObj);
                }
                else
                {
                    // Removes the first entry with this PayCode. If there is none, e.g. a text
                    // click on an unticked row, nothing changes.
                    int index = returnLstPayment.FindIndex(p => p.PayCode == ItemObj.PayCode);
                    if (index < 0)
                    {
                        return;
                    }
                    returnLstPayment.RemoveAt(index);
                }
            }

        }
    }
}
