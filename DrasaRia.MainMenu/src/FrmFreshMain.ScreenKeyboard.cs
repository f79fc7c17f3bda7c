/*
 * Switches the right-hand area of the main form between an item grid and an on-screen search
 * keyboard. It saves the chosen state both to the INI file and to the in-memory configuration,
 * then recomputes paging and rebinds page 1. It also builds the item, keyboard-item and AI-hint
 * panels from user controls, and handles keyboard buttons that refocus or clear the search box. A
 * timer handler pops up reminder messages, and item groups are mapped to categories. The handlers
 * share nRightPageSize, nRightPageIndex, nRightTTLPage and RightItemList. The page size must be
 * set before the page count is computed, and both before a Bind call uses page 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage;
using FrmHelper;
using DrasaRia.TBLog;
using CommonHelper;
using DrasaRia.Sockets;
using DrasaRia.StockManageUI;
using DrasaRia.ManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.SysManageUI;
using System.Media;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.AiManage;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.GoodTraffic;
using WebSocketSharp;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 主操作界面。
    /// </summary>
    public partial class FrmFreshMain : BaseForm
    {
        /// <summary>
        /// 键盘做鼠标按下（左按键）的HOOK方法
        /// </summary>
        /// <param name="sender">引发消息的控件对象</param>
        /// <param name="e"></param>
        private void KeyBoardClick(object sender, EventArgs e)
        {
            // The OpenAiKeyBord setting decides two things: which tlpBodyParent row gets the
            // 255-pixel height when the keyboard is shown, and how the keyboard page size is
            // chosen.
            if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
            {
                //检测系统是否开启AI键盘
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {//内置
                    string strIsShowKeyboard = "false";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strIsShowKeyboard);//是否显示键盘
                    // Both tlpBodyParent rows are collapsed to absolute zero height, which removes
                    // the keyboard area entirely.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;//第一行
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0; //第一行
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;//第二行
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0; //第二行
                    // The string is fixed just above, so this always assigns false; it keeps the
                    // in-memory flag equal to the value written to the INI file.
                    SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strIsShowKeyboard == "false" ? false : true;
                    //设置菜单样式
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Percent;//第二行 显示栏目菜单
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Absolute;//第三行 关闭AI键盘菜单
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;//第四行 关闭AI推荐消息
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

                    // These 5 by 5 defaults remain only if GetScreenSize does not overwrite them
                    // through its ref parameters.
                    int _scrnum = 5;
                    int _devcount = 5;
                    UcItemStyle FsUcItemStyle = CommonFormSet.GetUcItemStyle();
                    CommonFormSet.GetScreenSize(ref _scrnum, ref _devcount, FsUcItemStyle);

                    // One page holds one item per grid cell, for example 4 columns by 5 rows gives
                    // 20 items.
                    nRightPageSize = _scrnum * _devcount;
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        // Multiplying by 1d forces floating division before rounding up. For
                        // example, 47 items at 20 per page gives 2.35, which becomes 3 pages;
                        // integer division would lose the partial last page.
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        // A null or empty item list yields zero pages rather than one empty page.
                        nRightTTLPage = 0;
                    }

                    // The paging fields are reset first because BindRightItem is called with page
                    // 1 after the page size has changed.
                    BindRightItem(nRightPageIndex);
                }
                else
                {
                    // The flag is currently false, so this click shows the keyboard and persists
                    // "true".
                    string strIsShowKeyboard = "true";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strIsShowKeyboard);//是否显示内置键盘
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;
                    // In this branch the keyboard is shown in the TlpBody row at 255 pixels, with
                    // TlpFirst kept at zero.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 255;
                    SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strIsShowKeyboard == "true" ? true : false;

                    // The rows swap relative to the hide path: the item grid row collapses and the
                    // keyboard item list row takes 100 percent.
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Percent;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;
                    Rectangle rectangle = Screen.PrimaryScreen.Bounds;
                    // Page size depends on primary screen width and item style. For example, 1920
                    // wide with style M gives 20. Exactly 1366 is not greater than 1366, so with
                    // style S it gives 6.
                    if (rectangle.Width > 1366)
                    {
                        //"M商品展示背景_a"
                        if (CommonFormSet.GetUcItemStyle() == UcItemStyle.M || CommonFormSet.GetUcItemStyle() == UcItemStyle.L)
                        {
                            nRightPageSize = 20;
                        }
                        else
                        {
                            //"S商品展示背景_a"
                            nRightPageSize = 14;
                        }
                    }
                    else
                    {
                        if (CommonFormSet.GetUcItemStyle() == UcItemStyle.M || CommonFormSet.GetUcItemStyle() == UcItemStyle.L)
                        {
                            //"M商品展示背景_b"
                            nRightPageSize = 15;
                        }
                        else
                        {
                            //"S商品展示背景_b"
                            nRightPageSize = 6;
                        }
                    }


                    // Paging restarts at page 1 because the previous page index may exceed the new
                    // page count.
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        // For example, 30 items with a page size of 14 gives ceil(2.14) = 3 pages.
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    // The keyboard layout binds through BindRightItemKeyboard rather than
                    // BindRightItem, matching the panel made visible above.
                    BindRightItemKeyboard(nRightPageIndex);
                }
            }
            else
            {
                //检测系统是否开启AI键盘
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {//内置
                    // With OpenAiKeyBord off, hiding works exactly as in the first hide branch.
                    string strIsShowKeyboard = "false";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strIsShowKeyboard);//是否显示键盘
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;//第一行
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0; //第一行
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;//第二行
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0; //第二行
                    SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strIsShowKeyboard == "false" ? false : true;
                    //设置菜单样式
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Percent;//第二行 显示栏目菜单
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Absolute;//第三行 关闭AI键盘菜单
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;//第四行 关闭AI推荐消息
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

                    int _scrnum = 5;
                    int _devcount = 5;
                    UcItemStyle FsUcItemStyle = CommonFormSet.GetUcItemStyle();
                    CommonFormSet.GetScreenSize(ref _scrnum, ref _devcount, FsUcItemStyle);

                    nRightPageSize = _scrnum * _devcount;
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    BindRightItem(nRightPageIndex);
                }
                else
                {
                    string strIsShowKeyboard = "true";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strIsShowKeyboard);//是否显示内置键盘
                    // Unlike the AI branch, the keyboard here goes into the TlpFirst row at 255
                    // pixels, and TlpBody is collapsed.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 255;
                    SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strIsShowKeyboard == "true" ? true : false;

                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Percent;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

                    // In this branch the keyboard page size comes from
                    // CommonFormSet.GetPageSize("fs") instead of the screen-width table.
                    nRightPageSize = CommonFormSet.GetPageSize("fs");
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    // Page 1 of the keyboard item list is bound after the page count is refreshed.
                    BindRightItemKeyboard(nRightPageIndex);
                }

            }

        }

        /// <summary>
        /// 没内置键盘 执行方法
        /// </summary>
        private void KeyBoardOtherClick()
        {
            // Unlike KeyBoardClick, this neither flips the flag nor writes the INI file; it only
            // re-applies the layout that matches the current IsShowSearchKeyboard value.
            if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
            {
                //检测系统是否开启AI键盘
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    // With AI on and the flag set, the keyboard is laid out in the TlpBody row,
                    // the same as the show branch of KeyBoardClick.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 255;

                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Percent;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

                    // The page size is taken from GetPageSize("fs") here, not from the
                    // screen-width table used by KeyBoardClick.
                    nRightPageSize = CommonFormSet.GetPageSize("fs");
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    // With AI on and the flag clear, only the tlpBodyParent rows are collapsed;
                    // the TableRightBody rows and the paging fields are left as they were.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0;
                }
            }
            else
            {
                //检测系统是否开启AI键盘
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    // With AI off, the keyboard goes into TlpFirst at 255 pixels, mirroring the
                    // non-AI show branch of KeyBoardClick.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 255;

                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Percent;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

                    nRightPageSize = CommonFormSet.GetPageSize("fs");
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    // With AI off and the flag clear, the full item-grid layout and paging are
                    // restored, as in the hide path of KeyBoardClick.
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;
                    tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Percent;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 100;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 0;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;
                    TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

                    int _scrnum = 5;
                    int _devcount = 5;
                    UcItemStyle FsUcItemStyle = CommonFormSet.GetUcItemStyle();
                    CommonFormSet.GetScreenSize(ref _scrnum, ref _devcount, FsUcItemStyle);

                    nRightPageSize = _scrnum * _devcount;
                    nRightPageIndex = 1;

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }
                    BindRightItem(nRightPageIndex);
                }
            }
        }

        /// <summary>
        ///  自带键盘样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // Focus goes back to the search box so following keystrokes or scanner input land
            // there.
            txtKeyWord.Focus();
        }
        /// <summary>
        /// 清除键盘搜索框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // The text is cleared and paging reset to page 1 before any search runs, so results
            // are shown from their first page.
            txtKeyWord.Text = string.Empty;
            nRightPageIndex = 1;
            // Searching happens only while the keyboard is shown and OpenKeyboardSearch is "1";
            // otherwise the handler just clears the text and resets the page.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
                {
                    string strSearch = txtKeyWord.Text.Trim(); ;
                    // isKey is recomputed only when count is zero or less and the text is
                    // non-empty; otherwise the value from an earlier call is reused.
                    if (count <= 0)
                    {
                        if (!string.IsNullOrEmpty(strSearch))
                        {
                            isKey = isNumberic(strSearch);//是否数字
                        }
                    }

                    // A search runs at once for non-numeric text, or when the box is empty but the
                    // previous keyword was not, so the change to empty is still searched once.
                    if ((!isKey && !string.IsNullOrEmpty(strSearch)) || (string.IsNullOrEmpty(strSearch) && !string.IsNullOrEmpty(preSearchKeyword)))
                    {
                        SearchItemByCateOrCache(true, strSearch.ToUpper());//执行商品筛选
                    }
                    else
                    {
                        // Length parity decides which timestamp is taken. Length 1 stamps ts1,
                        // while length 0 or 2 stamps ts2; lengths of 3 or more stamp neither.
                        if (strSearch.Length % 2 != 0)
                        {
                            if (strSearch.Length < 3)
                            {
                                ts1 = new TimeSpan(DateTime.Now.Ticks);
                            }
                        }
                        else
                        {
                            if (strSearch.Length < 3)
                            {
                                ts2 = new TimeSpan(DateTime.Now.Ticks);
                            }
                        }
                        //这里实现按回车后，利用去抖动算法来判断是从键盘还是条码枪输入
                        TimeSpan ts = ts1.Subtract(ts2).Duration(); //计算两次键盘输入的时间差
                        // For example, if ts1 was taken at the first character and ts2 150 ms
                        // later at the second, the gap of 150 ms exceeds 60 and a search runs. A
                        // 30 ms gap does not.
                        if ((strSearch.Length > 1) && (ts.TotalMilliseconds > 60))  //条码枪扫描两个字符的速度不能有60ms。
                        {
                            SearchItemByCateOrCache(true, strSearch.ToUpper());
                        }
                    }
                    // The current text is stored so the next call can detect a change from some
                    // keyword to an empty box.
                    preSearchKeyword = strSearch;
                }
                // Focus is returned to the search box only inside the shown-keyboard branch.
                txtKeyWord.Focus();
            }
        }
        /// <summary>
        /// 放下搜索框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // This always hides the keyboard, whatever the current flag, and persists "false" in
            // the same way as the hide branch of KeyBoardClick.
            string strIsShowKeyboard = "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strIsShowKeyboard);//是否显示内置键盘
            tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].SizeType = SizeType.Absolute;//第一行
            tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpFirst)].Height = 0; //第一行
            tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].SizeType = SizeType.Absolute;//第二行
            tlpBodyParent.RowStyles[(int)(TlpBodyRow.TlpBody)].Height = 0; //第二行
            SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strIsShowKeyboard == "false" ? false : true;
            //设置菜单样式
            TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].SizeType = SizeType.Percent;//第二行 显示栏目菜单
            TableRightBody.RowStyles[(int)(TableItemRow.FsTableShow)].Height = 100;
            TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].SizeType = SizeType.Absolute;//第三行 关闭AI键盘菜单
            TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowKeyboard)].Height = 0;
            TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].SizeType = SizeType.Absolute;//第四行 关闭AI推荐消息
            TableRightBody.RowStyles[(int)(TableItemRow.FsTableShowAiMsg)].Height = 0;

            int _scrnum = 5;
            int _devcount = 5;
            UcItemStyle FsUcItemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref _scrnum, ref _devcount, FsUcItemStyle);

            // The page size is recalculated for the item grid, because it may still hold the
            // smaller keyboard-list page size.
            nRightPageSize = _scrnum * _devcount;
            nRightPageIndex = 1;

            if (RightItemList != null && RightItemList.Count > 0)
            {
                nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }


            // Page 1 of the normal item grid is bound after the page count is recomputed.
            BindRightItem(nRightPageIndex);
        }
        /// <summary>
        /// 重组系统切点击事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void board_Click(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            // Focus only; no text or paging changes, so typing continues in the search box.
            txtKeyWord.Focus();
        }
        /// <summary>
        /// 重组系统OK按钮点击事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boardOk_Click(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            // The OK button empties the search box and keeps focus there for the next entry.
            txtKeyWord.Text = string.Empty;
            txtKeyWord.Focus();
        }

        #region 设置分类是否显示
        /// <summary>
        /// 设置分类是否显示
        /// </summary>
        private void SetCateGoryStyle()
        {

            // When UICateShowChild is off, the TableSecondCategory control is removed and row
            // index 1 is collapsed to zero height. The row's space is freed even though the
            // control is gone.
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                TableRightBody.Controls.Remove(TableSecondCategory);
                TableRightBody.RowStyles[1].SizeType = SizeType.Absolute;
                TableRightBody.RowStyles[1].Height = 0;
            }

        }
        #endregion



        #region 提醒

        /// <summary>
        /// Reminders are shown only once the form has a window handle and while no
        /// ProcessTakeWeight operation is in progress, so a popup does not appear over that flow.
        /// </summary>
        private void SalesRemindTimerTick(object sender, EventArgs e)
        {
            //主窗口显示状态，且没有拍照商品
            if (IsHandleCreated && !ProcessTakeWeight)
            {
                // The lockRemind lock serializes message fetching and popup creation between
                // overlapping callers.
                lock (lockRemind)
                {
                    // If no message is returned, the tick does nothing.
                    WebSocketMessage obj = SysConfig.GetInstance().WebSocketMsgByGet();
                    if (obj != null)
                    {
                        // Each returned message opens its own topmost, non-modal box, so several
                        // reminders can be on screen at once.
                        var remindBox = new FrmWebSocketBox();
                        remindBox.G_objMsg = obj;
                        remindBox.TopMost = true;
                        remindBox.Show();
                    }
                }
            }
        }

        #endregion

        #region 公共事件


        /// <summary>
        /// 刷新分类.
        /// </summary>
        private void RefreshCateItem()
        {
            // The category page index is reset to 1 before the menu is rebuilt, so the top menu
            // starts from its first page before the first category is selected.
            nCatPageIndex = 1;
            this.ShowTopMenuList();
            FirstCateClick();
        }
        #endregion

        #region 展示页商品列表



        /// <summary>
        /// 生成商品列表
        /// </summary>
        private void ShowItemList()
        {
            //设置显示数量
            int _scrnum = 4;
            // The defaults are 4 columns by 5 rows, used unless GetScreenSize overwrites them
            // through its ref parameters.
            int _devcount = 5;
            UcItemStyle nUcStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref _scrnum, ref _devcount, nUcStyle);
            // Existing item controls are cleared so repeated calls do not stack old controls in
            // the panel.
            TableItemPanel.Controls.Clear();
            // The grid is placed in column 0, row 2 of TableRightBody.
            TableRightBody.Controls.Add(TableItemPanel, 0, 2);
            TableItemPanel.ColumnCount = _scrnum;
            for (int i = 1; i <= _scrnum; i++)
            {
                // Each column gets an equal percentage, for example 4 columns gives 25 percent
                // each.
                float fltX = 100f / _scrnum;
                TableItemPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, fltX));
            }

            TableItemPanel.Dock = DockStyle.Fill;
            TableItemPanel.Location = new System.Drawing.Point(3, 103);
            TableItemPanel.Name = "TableItemPanel";
            TableItemPanel.RowCount = _devcount;
            for (int i = 1; i <= _devcount; i++)
            {

                float fltY = 100f / _devcount;
                TableItemPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, fltY));
            }
            TableItemPanel.TabIndex = 1;
            int nCatFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // The page size equals the number of grid cells, so one page fills the grid exactly.
            nRightPageSize = _scrnum * _devcount;

            for (int i = 0; i < nRightPageSize; i++)
            {
                // One control is created per cell from the current style. A null result is
                // skipped, leaving that cell empty.
                IUcItem<ItemMaster, SelectUcItemEventArgs> _ucItem = UcItemFactory.GetUcItemControl(nUcStyle);
                if (_ucItem != null)
                {
                    UserControl _uc = (UserControl)_ucItem;
                    // For style M on screens narrower than 1360 pixels, the first column of the
                    // item control is set to 60. The cast assumes style M yields a UCFsItemMid.
                    if (nUcStyle == UcItemStyle.M)
                    {
                        if (Screen.PrimaryScreen.Bounds.Width < 1360)
                        {
                            ((UCFsItemMid)_ucItem).TableFsMidPanel.ColumnStyles[0].Width = 60f;
                        }
                    }
                    TableItemPanel.Controls.Add(_uc);
                }
            }
        }
        #endregion

        #region 显示商品列表Ai消息提示窗口

        /// <summary>
        /// 生成商品列表Ai消息提醒
        /// </summary>
        private void ShowItemListAiMsg()
        {
            // The AI hint panel is built only when IsOpenIntel is "1"; otherwise the panel is left
            // untouched.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                //显示AI提示框
                TableItemPanelAiMsg.Controls.Clear();
                // The panel is placed in column 0, row 4 of TableRightBody and refilled with a
                // single new label after clearing.
                TableRightBody.Controls.Add(TableItemPanelAiMsg, 0, 4);
                TableItemPanelAiMsg.Dock = DockStyle.Fill;
                Label label = new Label();
                label.Name = "lblItemRegz";
                label.Text = string.Format("未匹配到商品!请调整商品位置,重新识别.");
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Dock = DockStyle.Fill;
                label.Height = 200;
                label.ForeColor = System.Drawing.Color.Red;
                label.Width = TableRightBody.Width - 10;
                // The label uses the form's font name at 20 points bold, with 134 passed as the
                // GDI character set argument.
                label.Font = new Font(G_FontName, 20f, FontStyle.Bold, GraphicsUnit.Point, 134);
                TableItemPanelAiMsg.TabIndex = 1;
                TableItemPanelAiMsg.Controls.Add(label);
            }
        }
        #endregion

        #region 生成商品列表 键盘列表


        /// <summary>
        /// 生成商品列表
        /// </summary>
        private void ShowItemListKeyboard()
        {
            //设置显示数量
            int _scrnum = 5;
            // The defaults are 5 columns by 3 rows, which GetScreenSizeKeyboard can overwrite
            // through its ref parameters.
            int _devcount = 3;//默认分为三行
            UcItemStyle ctpUcItemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSizeKeyboard(ref _scrnum, ref _devcount, ctpUcItemStyle);

            TableItemPanelKeyboard.Controls.Clear();
            // The keyboard item list is placed in column 0, row 3 of TableRightBody after its old
            // controls are cleared.
            TableRightBody.Controls.Add(TableItemPanelKeyboard, 0, 3);

            TableItemPanelKeyboard.ColumnCount = _scrnum;
            for (int i = 1; i <= _scrnum; i++)
            {
                float fltX = 100f / _scrnum;
                TableItemPanelKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, fltX));
            }
            // At 1366 pixels wide or less with style S, the panel gets a fixed 920 by 185 size
            // instead of filling its cell.
            if (Screen.PrimaryScreen.Bounds.Width <= 1366 && CommonFormSet.GetUcItemStyle() == UcItemStyle.S)
            {
                TableItemPanelKeyboard.Width = 920;
                TableItemPanelKeyboard.Height = 185;
            }
            else
            {
                TableItemPanelKeyboard.Dock = DockStyle.Fill;
            }

            TableItemPanelKeyboard.Location = new System.Drawing.Point(3, 103);
            TableItemPanelKeyboard.Name = "TableItemPanelKeyboard";
            TableItemPanelKeyboard.RowCount = _devcount;
            for (int i = 1; i <= _devcount; i++)
            {

                float fltY = 100f / _devcount;
                TableItemPanelKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, fltY));
            }
            TableItemPanelKeyboard.TabIndex = 1;
            int nCatFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // For example, 5 columns by 3 rows gives a page size of 15, which sets how many
            // controls are created below.
            nRightPageSize = _scrnum * _devcount;

            for (int i = 0; i < nRightPageSize; i++)
            {
                // Controls come from the same factory as the normal grid; a null result leaves the
                // cell empty.
                IUcItem<ItemMaster, SelectUcItemEventArgs> _ucItem = UcItemFactory.GetUcItemControl(ctpUcItemStyle);
                if (_ucItem != null)
                {
                    UserControl _uc = (UserControl)_ucItem;
                    if (ctpUcItemStyle == UcItemStyle.M)
                    {
                        if (Screen.PrimaryScreen.Bounds.Width < 1360)
                        {
                            ((UCFsItemMid)_ucItem).TableFsMidPanel.ColumnStyles[0].Width = 60f;
                        }
                    }
                    TableItemPanelKeyboard.Controls.Add(_uc);
                }
            }
        }
        #endregion

        /// <summary>
        /// Converts item groups into category records for the category menu.
        /// </summary>
        private List<CategoryMaster> SetCategoryList(List<ItemGroup> lstItemGroup)
        {
            List<CategoryMaster> lstCateMaster = new List<CategoryMaster>();
            // A null or empty input yields an empty list, so the method never returns null.
            if (lstItemGroup != null && lstItemGroup.Count > 0)
            {
                foreach (ItemGroup group in lstItemGroup)
                {
                    CategoryMaster _cateMaster = new CategoryMaster();
                    // The fields are crossed: Id takes groupCode, while CateCode and favoriteId
                    // both take the group's Id.
                    _cateMaster.Id = group.groupCode;
                    _cateMaster.CateCode = group.Id;
                    _cateMaster.CateName = group.name;
                    _cateMaster.favoriteId = group.Id;
                    lstCateMaster.Add(_cateMaster);
                }
            }
            return lstCateMaster;
        }
    }
}
