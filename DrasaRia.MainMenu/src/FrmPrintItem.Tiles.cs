/*
 * Drives the item-picking side of the print form: the soft-keyboard buttons, a show/hide keyboard
 * toggle stored in the INI file, and paging through item tiles. picKeyboard_Click flips the stored
 * flag, and RemoveSearchMain then reads it back to add or remove the keyboard control. The paging
 * buttons keep nRightPageIndex between 1 and nRightTTLPage and call BindRightItemPage, which picks
 * keyboard-style or full-screen binding from config. BindRightItem fills tiles from RightItemList
 * by LineNo and blanks the unused slots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : BaseForm
    {
        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }

        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            this.txtKeyword.Text = string.Empty;
            this.txtKeyword.Focus();
        }

        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // Reuses the toggle, so this button hides the keyboard by flipping the stored flag
            // from "true" to "false".
            picKeyboard_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 打开软键盘: 切换并保存软键盘显示状态
        /// </summary>
        private void picKeyboard_Click(object sender, EventArgs e)
        {
            var isKeywordStatus = INIFile.GetInstance().IniReadValue("POS", INIType.SearchKeyboardOpen.ToString());
            // Any stored value other than "true", including a missing or empty one, counts as off
            // and is written back as "true".
            INIFile.GetInstance().IniWriteValue("POS", INIType.SearchKeyboardOpen, isKeywordStatus != "true" ? "true" : "false");
            // Runs after the write, so the layout is rebuilt from the value just saved.
            RemoveSearchMain();
        }

        /// <summary>
        /// 添加搜索框: INI 为 "true" 时软键盘显示在第4行
        /// </summary>
        private void RemoveSearchMain()
        {
            var isKeywordStatus = INIFile.GetInstance().IniReadValue("POS", INIType.SearchKeyboardOpen.ToString());
            if (isKeywordStatus == "true")
            {
                tRightMenu.Controls.Add(this.ucOtherkeyboard1);
                // Row 4 gets 264 pixels to hold the keyboard. Setting it to 0 collapses the row
                // once the control is removed.
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 264);
            }
            else
            {
                tRightMenu.Controls.Remove(this.ucOtherkeyboard1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        /// <summary>
        /// 向左翻页商品
        /// </summary>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            // Keeps the index at 1 or more. On page 1 nothing is rebound, but focus still returns
            // to the search box.
            if (nRightPageIndex > 1)
            {
                nRightPageIndex--;
                BindRightItemPage(nRightPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 向右翻页商品
        /// </summary>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            // If nRightTTLPage is 0, the index never advances.
            if (nRightPageIndex < nRightTTLPage)
            {
                nRightPageIndex++;
                BindRightItemPage(nRightPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 按当前商品面板(键盘样式或整屏)绑定一页
        /// </summary>
        private void BindRightItemPage(int nPageIndex)
        {
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                BindRightItemKeyboard(nPageIndex);
            }
            else
            {
                BindRightItem(nPageIndex);
            }
        }

        /// <summary>
        /// 绑定右边商品列表
        /// </summary>
        private void BindRightItem(int nPageIndex)
        {
            int n = 0;
            if (RightItemList != null)
            {
                // Pages are cut by LineNo rather than by list position. For example, page 2 with a
                // page size of 20 takes LineNo 21 through 40.
                List<ItemMaster> bindList = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                n = bindList.Count;
                for (int i = 0; i < bindList.Count; i++)
                {
                    // Tile i is Controls[i], so the panel's control order sets the display order.
                    // A slot whose control is not a UCItem is skipped, but it still uses up that
                    // item.
                    UCItem ci = tabPanelRightContent.Controls[i] as UCItem;
                    if (ci == null)
                    {
                        continue;
                    }
                    ci.SetDataSource(bindList[i], true);
                    if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                    {
                        // A tile whose color is not unSelectedColor is reset to
                        // unSelectedColor_bj. Removing the handler before adding it keeps exactly
                        // one Selected subscription.
                        if (ci.BackColor != unSelectedColor)
                        {
                            ci.BackColor = unSelectedColor_bj;
                            ci.Selected -= ucItem_Selected;
                            ci.Selected += ucItem_Selected;
                        }
                        // Text is white only when the tile has a background image and LSBottomImg
                        // is "0". Otherwise the name is red and the price is black.
                        bool whiteText = ci.BackgroundImage != null && SysConfig.GetInstance().SysINIData.LSBottomImg == "0";
                        ci.lblItemName.ForeColor = whiteText ? Color.White : Color.Red;
                        ci.lblPrice.ForeColor = whiteText ? Color.White : Color.Black;
                    }
                    else if (ci.BackgroundImage == null || ci.ForeColor == Color.Transparent)
                    {
                        ci.BackgroundImageLayout = ImageLayout.Stretch;
                        ci.BackgroundImage = ResourceMain.main_product1;
                        ci.BackColor = Color.Transparent;
                        ci.ForeColor = Color.Black;
                        ci.Selected -= ucItem_Selected;
                        ci.Selected += ucItem_Selected;
                    }
                }
            }
            // Slots past the last item are blanked and unhooked, so an empty tile cannot be picked.
            for (int i = n; i < nRightPageSize; i++)
            {
                UCItem ci = tabPanelRightContent.Controls[i] as UCItem;
                if (ci != null)
                {
                    ci.SetDataSource(null, false);
                    ci.BackColor = Color.Transparent;
                    if (!SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                    {
                        // A transparent ForeColor marks a blanked tile, so the branch above
                        // restores it the next time the slot gets an item.
                        ci.ForeColor = Color.Transparent;
                    }
                    ci.Selected -= ucItem_Selected;
                }
            }
        }
    }
}
