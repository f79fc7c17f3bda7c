/*
 * Handles the platform-tab and order-state-tab clicks of the shop-order form, and writes stock
 * ledger rows for a loaded delivery order. A platform click sets its own platform flag, clears the
 * others and sets waimaiType to that platform's code. It then reloads the list for whatever state
 * CurrentState already holds. A state click keeps the platform flags, rebuilds waimaiType from
 * them, stores a new CurrentState key and reloads. Both paths call AddNewUCShopOrderRow and then
 * ucShopOrderRowList1_Selected, so the detail pane follows the refreshed list; they then recolor
 * the tabs and end with SelectFocus. SetStockPlus turns the detail lines in waimaiListStr into
 * negative ledger rows, runs them in one ExecuteSqlTran call, and uses YunPlus to post a stock
 * flag to the server.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.Report;
using DrasaRia.ReportUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManageUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web.UI.WebControls;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
    public partial class FrmShopOrder : BaseForm
    {
        //美团
        private void btnMeituan_Click(object sender, EventArgs e)
        {
            // After this block only isMeituan is true, and the state-tab handlers read exactly
            // these flags to rebuild waimaiType.
            isElm = false;
            isWd = false;
            isFsdr = false;
            isCandao = false;
            isMeituan = true;
            isJD = false;
            // SetStateNum gets the waimaiType of the previously selected platform, because
            // waimaiType is reassigned only a few lines later.
            SetStateNum(waimaiType, "1");
            // Of the check flags, only isMeituanCheck ends true here; isStateCheck is cleared.
            isMeituanCheck = true;
            isStateCheck = false;
            isWdCheck = false;
            isFsdrCheck = false;
            isCandaoCheck = false;
            isJinDongCheck = false;
            // Every platform handler makes this "pt" call with false before reloading, while the
            // state handlers pass "state".
            SetIsPrintRechargePic("pt", false);
            // The new code must be in place before AddNewUCShopOrderRow runs, since that call
            // reads waimaiType.
            waimaiType = "m";
            // CurrentState still holds the key set by the last state tab, so switching platform
            // reloads the same order state for the new platform.
            AddNewUCShopOrderRow(1, waimaiType, CurrentState, null, null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            // The selected tab gets a blue background and white text, and each other platform tab
            // below is reset to grey with dim text.
            btnMeituan.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblMeituan.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnMeituan.ForeColor = Color.White;
            lblMeituan.ForeColor = Color.White;
            //重置其他订单平台颜色
            btnElm.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblElm.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnElm.ForeColor = Color.DimGray;
            lblElm.ForeColor = Color.DimGray;
            btnMicroShop.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblMicroShop.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnMicroShop.ForeColor = Color.DimGray;
            lblMicroShop.ForeColor = Color.DimGray;
            //饿百订单
            btnCandao.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblCandao.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnCandao.ForeColor = Color.DimGray;
            lblCandao.ForeColor = Color.DimGray;
            //京东订单
            btnJinDong.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnJinDong.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnJinDong.ForeColor = Color.DimGray;
            btnJinDong.ForeColor = Color.DimGray;
            // SelectFocus runs last, after the list and detail reload and the recoloring.
            SelectFocus();
        }
        //用户申请取消
        private void btnUserCancel_Click(object sender, EventArgs e)
        {
            // The state flags are exclusive; after this block only isUserCancel is true.
            isDjd = false;
            isDps = false;
            isDsy = false;
            isZuofei = false;
            isWancheng = false;
            isUserCancel = true;
            // The empty code is chosen only when all six platform flags are true together.
            // Otherwise the chain takes the first true flag in the order m, e, w, f, c, jd. For
            // example, with only isWd true the chain skips m and e and picks "w". If no flag is
            // true, waimaiType keeps its previous value.
            if (isElm && isMeituan && isWd && isFsdr && isCandao && isJD)
            {
                waimaiType = "";
            }
            else if (isMeituan)
            {
                waimaiType = "m";
            }
            else if (isElm)
            {
                waimaiType = "e";
            }
            else if (isWd)
            {
                waimaiType = "w";
            }
            else if (isFsdr)
            {
                waimaiType = "f";
            }
            else if (isCandao)
            {
                waimaiType = "c";
            }
            else if (isJD)
            {
                waimaiType = "jd";
            }
            // Platform clicks later pass CurrentState back into AddNewUCShopOrderRow, so this
            // state survives a platform switch.
            CurrentState = "countUserApplyCancel";
            // This is the only call that fills the fourth argument, with "applied". The other
            // state handlers pass null there.
            AddNewUCShopOrderRow(1, waimaiType, "countUserApplyCancel", "applied", null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            // Each state handler clears isStateCheck after the reload.
            isStateCheck = false;
            //重置其他列表颜色
            SetIsPrintRechargePic("state", false);
            // The user-cancel tab is highlighted, and each of the other five state tabs is greyed
            // below.
            btnUserCancel.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblUserCancel.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnUserCancel.ForeColor = Color.White;
            lblUserCancel.ForeColor = Color.White;
            btnDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDps.ForeColor = Color.DimGray;
            lblDps.ForeColor = Color.DimGray;
            btnDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDsy.ForeColor = Color.DimGray;
            lblDsy.ForeColor = Color.DimGray;
            btnZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnZuofei.ForeColor = Color.DimGray;
            lblZuofei.ForeColor = Color.DimGray;
            btnWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnWancheng.ForeColor = Color.DimGray;
            lblWancheng.ForeColor = Color.DimGray;
            btnDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDjd.ForeColor = Color.DimGray;
            lblDjd.ForeColor = Color.DimGray;
            // Focus is restored only after the list has been rebuilt.
            SelectFocus();
        }
        //饿了么
        private void btnElm_Click(object sender, EventArgs e)
        {
            // The sequence matches btnMeituan_Click, with isElm as the only true platform flag.
            isElm = true;
            isMeituan = false;
            isWd = false;
            isFsdr = false;
            isCandao = false;
            isJD = false;
            // As in the other platform handler, SetStateNum still sees the old waimaiType value
            // here.
            SetStateNum(waimaiType, "1");
            isMeituanCheck = false;
            isWdCheck = false;
            // In this handler isStateCheck ends true, while the other check flags are cleared.
            isStateCheck = true;
            isFsdrCheck = false;
            isCandaoCheck = false;
            isJinDongCheck = false;
            SetIsPrintRechargePic("pt", false);
            // The code "e" is the same one the state handlers' chain picks when isElm is the first
            // true flag.
            waimaiType = "e";
            // This reloads the list for the state key kept in CurrentState, now under the "e"
            // code.
            AddNewUCShopOrderRow(1, waimaiType, CurrentState, null, null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            // The highlight moves to the Elm tab, and the remaining platform tabs are reset below.
            btnElm.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblElm.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnElm.ForeColor = Color.White;
            lblElm.ForeColor = Color.White;
            //重置其他订单平台颜色
            btnMeituan.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblMeituan.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnMeituan.ForeColor = Color.DimGray;
            lblMeituan.ForeColor = Color.DimGray;
            btnMicroShop.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblMicroShop.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnMicroShop.ForeColor = Color.DimGray;
            lblMicroShop.ForeColor = Color.DimGray;
            btnCandao.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblCandao.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnCandao.ForeColor = Color.DimGray;
            lblCandao.ForeColor = Color.DimGray;
            //京东订单
            btnJinDong.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnJinDong.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnJinDong.ForeColor = Color.DimGray;
            btnJinDong.ForeColor = Color.DimGray;
            // Focus is set after the recoloring, as in every handler here.
            SelectFocus();
        }
        //待接单
        private void btnDjd_Click(object sender, EventArgs e)
        {
            // Only isDjd is left true among the state flags.
            isDjd = true;
            isDps = false;
            isDsy = false;
            isZuofei = false;
            isWancheng = false;
            isUserCancel = false;
            // This uses the same platform-to-code chain as btnUserCancel_Click. For example, when
            // only isElm is true, isMeituan fails, so the chain reaches isElm and sets "e".
            if (isElm && isMeituan && isWd && isFsdr && isCandao && isJD)
            {
                waimaiType = "";
            }
            else if (isMeituan)
            {
                waimaiType = "m";
            }
            else if (isElm)
            {
                waimaiType = "e";
            }
            else if (isWd)
            {
                waimaiType = "w";
            }
            else if (isFsdr)
            {
                waimaiType = "f";
            }
            else if (isCandao)
            {
                waimaiType = "c";
            }
            else if (isJD)
            {
                waimaiType = "jd";
            }
            // The countWaitReceive key is stored so that a later platform click reloads this same
            // state.
            CurrentState = "countWaitReceive";
            // No extra filter arguments are passed for this state.
            AddNewUCShopOrderRow(1, waimaiType, "countWaitReceive", null, null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            isStateCheck = false;
            //重置其他列表颜色
            SetIsPrintRechargePic("state", false);
            // The Djd tab is highlighted, and all five other state tabs are greyed.
            btnDjd.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblDjd.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnDjd.ForeColor = Color.White;
            lblDjd.ForeColor = Color.White;
            btnDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDps.ForeColor = Color.DimGray;
            lblDps.ForeColor = Color.DimGray;
            btnDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDsy.ForeColor = Color.DimGray;
            lblDsy.ForeColor = Color.DimGray;
            btnWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnWancheng.ForeColor = Color.DimGray;
            lblWancheng.ForeColor = Color.DimGray;
            btnZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnZuofei.ForeColor = Color.DimGray;
            lblZuofei.ForeColor = Color.DimGray;
            btnUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnUserCancel.ForeColor = Color.DimGray;
            lblUserCancel.ForeColor = Color.DimGray;
            SelectFocus();
        }
        //待配送
        private void btnDps_Click(object sender, EventArgs e)
        {
            // Only isDps is left true among the state flags.
            isDjd = false;
            isDps = true;
            isDsy = false;
            isZuofei = false;
            isWancheng = false;
            isUserCancel = false;
            // This chain is the same as in the other state handlers. When the last platform
            // clicked was btnMeituan, it yields "m".
            if (isElm && isMeituan && isWd && isFsdr && isCandao && isJD)
            {
                waimaiType = "";
            }
            else if (isMeituan)
            {
                waimaiType = "m";
            }
            else if (isElm)
            {
                waimaiType = "e";
            }
            else if (isWd)
            {
                waimaiType = "w";
            }
            else if (isFsdr)
            {
                waimaiType = "f";
            }
            else if (isCandao)
            {
                waimaiType = "c";
            }
            else if (isJD)
            {
                waimaiType = "jd";
            }
            // The countWaitDelivery key is stored for later platform switches.
            CurrentState = "countWaitDelivery";
            // The list reload comes before the detail load on the next line, so the details come
            // from the refreshed list.
            AddNewUCShopOrderRow(1, waimaiType, "countWaitDelivery", null, null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            isStateCheck = false;
            //重置其他列表颜色
            SetIsPrintRechargePic("state", false);
            // The Dps tab is highlighted, and the other state tabs are greyed.
            btnDps.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblDps.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnDps.ForeColor = Color.White;
            lblDps.ForeColor = Color.White;
            btnDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDjd.ForeColor = Color.DimGray;
            lblDjd.ForeColor = Color.DimGray;
            btnDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDsy.ForeColor = Color.DimGray;
            lblDsy.ForeColor = Color.DimGray;
            btnWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnWancheng.ForeColor = Color.DimGray;
            lblWancheng.ForeColor = Color.DimGray;
            btnZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnZuofei.ForeColor = Color.DimGray;
            lblZuofei.ForeColor = Color.DimGray;
            btnUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnUserCancel.ForeColor = Color.DimGray;
            lblUserCancel.ForeColor = Color.DimGray;
            SelectFocus();
        }
        //作废
        private void btnZuofei_Click(object sender, EventArgs e)
        {
            // Only isZuofei is left true among the state flags.
            isDjd = false;
            isDps = false;
            isDsy = false;
            isZuofei = true;
            isWancheng = false;
            isUserCancel = false;
            // With the platform flags left by the last platform click, exactly one branch after
            // the first condition matches.
            if (isElm && isMeituan && isWd && isFsdr && isCandao && isJD)
            {
                waimaiType = "";
            }
            else if (isMeituan)
            {
                waimaiType = "m";
            }
            else if (isElm)
            {
                waimaiType = "e";
            }
            else if (isWd)
            {
                waimaiType = "w";
            }
            else if (isFsdr)
            {
                waimaiType = "f";
            }
            else if (isCandao)
            {
                waimaiType = "c";
            }
            else if (isJD)
            {
                waimaiType = "jd";
            }
            // The countCancel key is kept in CurrentState.
            CurrentState = "countCancel";
            // Like the other single-state tabs, this call passes null for both filter arguments.
            AddNewUCShopOrderRow(1, waimaiType, "countCancel", null, null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            isStateCheck = false;
            //重置其他列表颜色
            SetIsPrintRechargePic("state", false);
            // The Zuofei tab is highlighted, and the other state tabs are greyed.
            btnZuofei.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblZuofei.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnZuofei.ForeColor = Color.White;
            lblZuofei.ForeColor = Color.White;
            btnDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDjd.ForeColor = Color.DimGray;
            lblDjd.ForeColor = Color.DimGray;
            btnDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDsy.ForeColor = Color.DimGray;
            lblDsy.ForeColor = Color.DimGray;
            btnDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDps.ForeColor = Color.DimGray;
            lblDps.ForeColor = Color.DimGray;
            btnWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnWancheng.ForeColor = Color.DimGray;
            lblWancheng.ForeColor = Color.DimGray;
            btnUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnUserCancel.ForeColor = Color.DimGray;
            lblUserCancel.ForeColor = Color.DimGray;
            SelectFocus();
        }
        //完成
        private void btnWancheng_Click(object sender, EventArgs e)
        {
            // Only isWancheng is left true among the state flags.
            isDjd = false;
            isDps = false;
            isDsy = false;
            isZuofei = false;
            isWancheng = true;
            isUserCancel = false;
            // The code is derived from the platform flags again, so this tab never changes which
            // platform is selected.
            if (isElm && isMeituan && isWd && isFsdr && isCandao && isJD)
            {
                waimaiType = "";
            }
            else if (isMeituan)
            {
                waimaiType = "m";
            }
            else if (isElm)
            {
                waimaiType = "e";
            }
            else if (isWd)
            {
                waimaiType = "w";
            }
            else if (isFsdr)
            {
                waimaiType = "f";
            }
            else if (isCandao)
            {
                waimaiType = "c";
            }
            else if (isJD)
            {
                waimaiType = "jd";
            }
            // The countFinish key is stored for later platform switches.
            CurrentState = "countFinish";
            // The finished-orders list loads with no extra filters.
            AddNewUCShopOrderRow(1, waimaiType, "countFinish", null, null);
            ucShopOrderRowList1_Selected(null, null); //加载明细
            isStateCheck = false;
            //重置其他列表颜色
            SetIsPrintRechargePic("state", false);
            // The Wancheng tab is highlighted, and the other state tabs are greyed.
            btnWancheng.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblWancheng.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnWancheng.ForeColor = Color.White;
            lblWancheng.ForeColor = Color.White;
            btnDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDjd.ForeColor = Color.DimGray;
            lblDjd.ForeColor = Color.DimGray;
            btnDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDsy.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDsy.ForeColor = Color.DimGray;
            lblDsy.ForeColor = Color.DimGray;
            btnDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDps.ForeColor = Color.DimGray;
            lblDps.ForeColor = Color.DimGray;
            btnZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnZuofei.ForeColor = Color.DimGray;
            lblZuofei.ForeColor = Color.DimGray;
            btnUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnUserCancel.ForeColor = Color.DimGray;
            lblUserCancel.ForeColor = Color.DimGray;
            SelectFocus();
        }
        //待付款
        private void btnDsy_Click(object sender, EventArgs e)
        {
            // Only isDsy is left true among the state flags.
            isDjd = false;
            isDps = false;
            isDsy = true;
            isZuofei = false;
            isWancheng = false;
            isUserCancel = false;
            // The same chain as in the other state tabs picks the platform code.
            if (isElm && isMeituan && isWd && isFsdr && isCandao && isJD)
            {
                waimaiType = "";
            }
            else if (isMeituan)
            {
                waimaiType = "m";
            }
            else if (isElm)
            {
                waimaiType = "e";
            }
            else if (isWd)
            {
                waimaiType = "w";
            }
            else if (isFsdr)
            {
                waimaiType = "f";
            }
            else if (isCandao)
            {
                waimaiType = "c";
            }
            else if (isJD)
            {
                waimaiType = "jd";
            }
            // The countDsyIsPaid key is kept in CurrentState. A later platform click passes null
            // in the last argument, not "0".
            CurrentState = "countDsyIsPaid";
            // Only this state fills the fifth argument, with "0". The other state handlers pass
            // null there.
            AddNewUCShopOrderRow(1, waimaiType, "countDsyIsPaid", null, "0");
            ucShopOrderRowList1_Selected(null, null); //加载明细
            isStateCheck = false;
            //重置其他列表颜色
            SetIsPrintRechargePic("state", false);
            // The Dsy tab is highlighted, and the other state tabs are greyed.
            btnDsy.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            lblDsy.BackColor = ColorTranslator.FromHtml("#3c6cc5");
            btnDsy.ForeColor = Color.White;
            lblDsy.ForeColor = Color.White;
            btnDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDjd.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDjd.ForeColor = Color.DimGray;
            lblDjd.ForeColor = Color.DimGray;
            btnDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblDps.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnDps.ForeColor = Color.DimGray;
            lblDps.ForeColor = Color.DimGray;
            btnZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblZuofei.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnZuofei.ForeColor = Color.DimGray;
            lblZuofei.ForeColor = Color.DimGray;
            btnWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblWancheng.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnWancheng.ForeColor = Color.DimGray;
            lblWancheng.ForeColor = Color.DimGray;
            btnUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            lblUserCancel.BackColor = ColorTranslator.FromHtml("#e0e0e0");
            btnUserCancel.ForeColor = Color.DimGray;
            lblUserCancel.ForeColor = Color.DimGray;
            SelectFocus();
        }

        private void btnSy_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 外卖单写入进销存流水
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="Id">外卖单Id</param>
        private void SetStockPlus(string orderId, string Id)
        {
            // Ledger commands are collected here and run together through ExecuteSqlTran after all
            // detail lines are processed.
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // result holds only the outcome of that single ExecuteSqlTran call.
            var result = new ResultModel<string>();
            //获得订单细明
            if (waimaiListStr != null)
            {
                for (int i = 0; i < waimaiListStr.waimaiDetailList.Count; i++)
                {
                    var allData = waimaiListStr.waimaiDetailList[i];
                    string barCode = allData.barCode;
                    string itemId = "";
                    // The bar code is mapped to a local item id. A null id means the item is
                    // unknown locally, so the line is logged and skipped.
                    itemId = ItemBLL.getInstance().GetItemStockId(barCode);
                    // dlist is fetched before the null check and is used only for the cost price
                    // in the plain-item branch.
                    var dlist = ItemBLL.getInstance().GetItems(itemId);
                    string itemType = "";
                    if (itemId != null)
                    {
                        var stockData = ItemBLL.getInstance().GetListByIdQty(itemId);
                        // itemType selects the branch: "G" writes one row per stocked component,
                        // "N" writes one row, and any other type writes nothing.
                        itemType = ItemBLL.getInstance().GetListByIdItemType(itemId);
                        // The "plus" flag is posted for the order Id once for every detail line
                        // found locally, before any ledger row is executed.
                        YunPlus(Id, "plus");
                    }
                    else
                    {
                        Log.SaveLogByBusiness("本地没有找到该商品:" + barCode + "(外卖)");
                        continue;
                    }
                    if (itemType == "G")
                    {
                        // The combo is expanded into its component rows, each carrying ItemQty,
                        // RetailPrice and IsStock.
                        List<ItemCommealMaster> comboParts = ItemCommealBLL.GetInstance().ItemCommeal(itemId);

                        // sumRetailPrice is the combo's list value: RetailPrice times ItemQty
                        // summed over all components, stocked or not. It is the denominator for
                        // splitting the sold total. It stays 0 when no components come back.
                        decimal sumRetailPrice = 0;

                        if (comboParts != null)
                        {
                            sumRetailPrice = comboParts.Sum(p => p.RetailPrice * p.ItemQty);
                        }
                        // The null test inside the loop condition skips the loop entirely when no
                        // components are returned.
                        for (int j = 0; comboParts != null && j < comboParts.Count; j++)
                        {
                            var itemCommeal = comboParts[j];
                            // Only components with IsStock equal to 1 get a ledger row, but
                            // non-stocked components still count in sumRetailPrice.
                            if (itemCommeal.IsStock == 1)
                            {
                                //构造进销存流水（库存扣减）
                                StockLedgerMaster stockLedger = new StockLedgerMaster();
                                stockLedger.Id = Utils.GuidToStringID();
                                stockLedger.ItemCode = itemCommeal.ItemCode;
                                stockLedger.ItemId = itemCommeal.ItemId;
                                stockLedger.StoreId = StoreId;
                                stockLedger.TransNo = orderId;
                                stockLedger.TransDate = Utils.CurrentDateToString;
                                stockLedger.CreatedBy = StaffId;
                                stockLedger.CreatedTime = SysConfig.CurrentDateTimeString;
                                stockLedger.GitQty = 0;
                                stockLedger.TransType = "WM";
                                stockLedger.TransTime = SysConfig.CurrentDateTimeString;
                                stockLedger.ItemName = itemCommeal.ItemName;
                                stockLedger.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                                stockLedger.UnitName = itemCommeal.UnitName;
                                stockLedger.CateName = itemCommeal.CateName;
                                stockLedger.BrandName = itemCommeal.BrandName;
                                stockLedger.ItemCostPrice = itemCommeal.PurchasePrice;
                                // This default unit price is replaced below whenever
                                // sumRetailPrice is nonzero.
                                stockLedger.ItemSalesPrice = allData.price;//组合销售单价保持不变

                                // The remark records the combo bar code, the sold quantity
                                // formatted to three decimals, and the component's ItemQty.
                                stockLedger.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}", allData.barCode,
                                    DrasaRia.TData.DataParse.GetDecimal(allData.qty).ToString("N3"),
                                     itemCommeal.ItemQty);
                                // Worked example: component A has RetailPrice 6 and ItemQty 1, and
                                // B has RetailPrice 2 and ItemQty 2, so sumRetailPrice is 10. For
                                // a line total of 20 with qty 2, A's share is 20*6/10 = 12, priced
                                // 12/(2*1) = 6.00. B's share is 20*4/10 = 8, priced 8/(2*2) =
                                // 2.00.
                                if (sumRetailPrice != 0)//判断除数是否为零
                                {
                                    decimal childitemtotalPrice = itemCommeal.ItemQty * itemCommeal.RetailPrice;//组合商品总金额 
                                    // Math.Abs keeps the split share positive even when the line
                                    // total is negative.
                                    decimal splittotalAmt = Math.Abs(allData.total) * (childitemtotalPrice / sumRetailPrice);  //（菜品实际总额 ）*（子商品总额占比）                     
                                    // The share is rounded to four places before dividing, and the
                                    // final price is rounded to two.
                                    splittotalAmt = decimal.Round(splittotalAmt, 4);
                                    // The sold quantity is taken as an absolute value, and zero is
                                    // replaced by 1 in the divisor to avoid division by zero.
                                    decimal soldQty = Math.Abs(DrasaRia.TData.DataParse.GetDecimal(allData.qty));
                                    stockLedger.ItemSalesPrice = decimal.Round(splittotalAmt / ((soldQty != 0 ? soldQty : 1) * itemCommeal.ItemQty), 2);
                                }
                                // Qty is the line quantity times the component ItemQty, rounded to
                                // two places and negated. For example, qty 2 of a combo with
                                // ItemQty 3 writes -6, while a negative line qty writes a positive
                                // amount.
                                stockLedger.Qty = -(decimal.Round((DrasaRia.TData.DataParse.GetDecimal(allData.qty) * itemCommeal.ItemQty), 2));
                                // AddStockOne returns a command that is only queued here. Nothing
                                // is written until the transaction call after the loop.
                                list.Add(StockLedgerBLL.GetInstance().AddStockOne(stockLedger));
                            }
                        }
                    }
                    else if (itemType == "N")
                    {
                        //非组合商品，构造进销存流水（库存扣减）
                        StockLedgerMaster stockLedger = new StockLedgerMaster();
                        stockLedger.Id = Utils.GuidToStringID();
                        stockLedger.StoreId = StoreId;
                        stockLedger.ItemCode = barCode;
                        stockLedger.ItemName = allData.goodsName;
                        stockLedger.ItemId = itemId;
                        stockLedger.TransNo = orderId;
                        stockLedger.TransType = "WM";
                        stockLedger.TransDate = Utils.CurrentDateToString;
                        stockLedger.TransTime = Utils.CurrentDateTimeToString;
                        // The sold quantity is negated without rounding; for example, a quantity
                        // of 1.5 writes -1.5.
                        stockLedger.Qty = -DrasaRia.TData.DataParse.GetDecimal(allData.qty);
                        stockLedger.IsUpload = 0;
                        stockLedger.CreatedBy = StaffId;
                        stockLedger.CreatedTime = SysConfig.CurrentDateTimeString;
                        stockLedger.Remark = "外卖单-修改库存数量";
                        // The cost price comes from the first record returned by GetItems for this
                        // item id.
                        stockLedger.ItemCostPrice = dlist[0].PurchasePrice;
                        // The plain row keeps the line's unit price unchanged.
                        stockLedger.ItemSalesPrice = allData.price;
                        list.Add(StockLedgerBLL.GetInstance().AddStockOne(stockLedger));
                    }
                }
                // This runs even when no row was queued, for example when every line was unknown
                // locally or of another item type.
                result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
                // Only the success or failure of the whole batch is logged, not of single lines.
                if (result.IsSuccess)
                {
                    //保存库存调整日志
                    Log.SaveLogByBusiness("更新库存成功(外卖)");
                }
                else
                {
                    Log.SaveLogByBusiness("更新库存失败(外卖)");
                }
            }
        }

        /// <summary>
        /// 通知云端外卖单已写入库存（isUpdateStockFlag）
        /// </summary>
        private void YunPlus(string id, string stockFlag)
        {
            // HttpRegURLWMCS is preferred, and HttpURLWaiMai is used when it is null or empty. If
            // both are empty, the method returns without posting.
            string URL = string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().HttpRegURLWMCS) ? DrasaRia.API.APICommonData.GetInstance().HttpURLWaiMai : DrasaRia.API.APICommonData.GetInstance().HttpRegURLWMCS;
            if (string.IsNullOrEmpty(URL))
            {
                return;
            }
            // Only Id and isUpdateStockFlag are set on the object that is serialized to JSON and
            // posted.
            WaimaiMaster wmMaster = new WaimaiMaster();
            wmMaster.Id = id;
            wmMaster.isUpdateStockFlag = stockFlag;
            string strdata = new JsonFile<WaimaiMaster>().GetJsonString(wmMaster);
            // The body is posted to the updateStockFlag path under the base URL, with the shared
            // request authorization.
            ResultModel<string> rm = InvokingAPI.HttpPost(String.Format("{0}/waimai/posWaimaiOrder/updateStockFlag", URL), API.APICommonData.GetInstance().ReqestAuthorization, strdata, false);
            // A null or unsuccessful result is only logged, with the id and any error message.
            // There is no retry, and SetStockPlus carries on regardless.
            if (rm == null || !rm.IsSuccess)
            {
                Log.SaveLogByBusiness("外卖单库存标记上传失败:" + id + (rm == null ? "" : rm.ErrorMessage));
            }
        }
    }
}
