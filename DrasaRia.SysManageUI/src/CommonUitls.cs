/*
 * Holds helpers shared across the management screens. One lets a manager approve an action that
 * the logged-in user lacks rights for. Two static events are raised through RefreshAiTPriceByProm
 * and ParamBySet after promotion prices or system parameters change, so that subscribers can
 * refresh. Each raise method does nothing while no handler is attached.
 */
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.SysManageUI.EventArg;
using System;
using DrasaRia.TLog;
namespace DrasaRia.SysManageUI
{
    public class CommonUitls
    {
        #region 授权使用方法
        /// <summary>
        /// 当前用户权限不足时调用此方法对其他有权限用户的授权获取
        /// 仅此场景调用,其他只能提供此方法给其他页面点击保存时调用
        /// 不可以直接调用权限参数和最后赋值给登陆人(可以提供赋值参数让其他页面点击保存时赋值,逻辑可查看此方法)
        /// </summary>
        public static bool GetApproveFun()
        {
            bool ResultBool = false;
            // Users who already have SysManage rights pass without any prompt.
            if (SysConfig.GetInstance().G_LoginStaff.SysManage)
            {
                return true;
            }
            // Any answer other than No opens the login check. Only an OK result with a non-null
            // ApproveStaff returns true, and that staff member is only logged, never made the
            // login staff.
            if (Common.DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，请使用管理员授权?", "用户选择提示", null) != System.Windows.Forms.DialogResult.No)
            {
                using (FrmVerifyLogin frm = new FrmVerifyLogin("用户授权", BaseForm.Authorize.SysManage))
                {
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        if (frm.ApproveStaff != null)
                        {
                            Log.SaveLogByBusiness(string.Format("当前用户{0}没有权限, 请求{1}用户进行授权操作", SysConfig.GetInstance().G_LoginStaff.StaffCode, frm.ApproveStaff.StaffCode));
                            ResultBool = true;
                        }
                    }
                }
            }
            return ResultBool;
        }
        #endregion
        #region 刷新外设按商品促销策略变价

        /// <summary>
        /// 刷新外设处理商品按商品促销策略变价事件
        /// </summary>
        public static event RefreshAiTPriceEventHandler RefreshAiTPriceByPromEvent;

        /// <summary>
        /// 刷新外设处理商品按商品促销策略变价入口
        /// </summary>
        public static void RefreshAiTPriceByProm()
        {
            // The static event keeps its subscribers referenced until they unsubscribe.
            if (RefreshAiTPriceByPromEvent != null)
                RefreshAiTPriceByPromEvent();
        }
        #endregion

        /// <summary>
        /// 参数设置完成之后抛出的事件
        /// </summary>
        public static event System.Action ParamSet;

        /// <summary>
        /// 同步系统参数配置之后抛出事件
        /// </summary>
        public static void ParamBySet()
        {
            if (ParamSet != null)
                ParamSet();
        }
    }
}
