/*
 * Fills the sales form's item grid from a keyword or a category, and drives the second-level
 * category menu. SearchItemByCateOrCache builds RightItemList from the shared item cache or from
 * ItemBLL, then filters it by hidden categories and by the staff's shoppe ids, sorts it and
 * numbers LineNo. It then sets nRightTTLPage and hands off to KeyboardSwitch, which binds page 1
 * into the keyboard panel or the plain item panel. When UICateShowChild is set it also calls
 * ShowSecondMenu, which loads child categories and resets paging; BindSecondMenu rebuilds one page
 * of buttons, and a category button's click reloads RightItemList. The item list, page counts and
 * page indexes are form fields shared by all these methods.
 */
namespace DrasaRia.MainMenu
{
  using DrasaRia.API;
  using DrasaRia.Common;
  using DrasaRia.CustManageUI;
  using DrasaRia.ItemManage;
  using DrasaRia.ItemManage.BLL;
  using DrasaRia.ItemManage.Entity;
  using DrasaRia.ManageUI;
  using DrasaRia.StockManage.BLL;
  using DrasaRia.StockManage.Entity;
  using DrasaRia.SysManage.BLL;
  using DrasaRia.SysManage.Entity;
  using DrasaRia.TControl;
  using FrmHelper;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  public partial class FrmScMainExt : BaseForm
  {
    /// <summary>
    /// cacheSearch true is the keyword path and false the category path. In both, strKeyword is the
    /// text matched, and DisPlayCateList optionally carries hidden category ids. The result lands
    /// in RightItemList, and nRightTTLPage is recomputed before the grid is rebound.
    /// </summary>
    private void SearchItemByCateOrCache(bool cacheSearch, string strKeyword, params string[] DisPlayCateList)
    {
      if (cacheSearch)
      {
        // With OpenSearchZJ "1", the keyword is matched against ItemCode, against ItemCode using
        // the half-width form of the keyword, and against PYCode. With any other value, only
        // CateCode is matched.
        if (SysConfig.GetInstance().SysINIData.OpenSearchZJ == "1")
        {
          // CurrentClassItem "1" lets isGroup narrow the result to items whose ItemType is "1";
          // otherwise isGroup is ignored on the keyword path.
          if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
          {
            // ArbitrarilySearch "1" means a substring match here, so keyword "12" finds ItemCode
            // "A123". An empty keyword makes IndexOf return 0 and so matches every cached item.
            if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
            {
              //缓存数据中查找表达式
              if (isGroup)
              {
                // A keyword typed as full-width characters, for example "ＡＢ１２", is also tried as
                // "AB12" through chinaKeyToID.
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemType == "1" && (p.ItemCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1 || p.ItemCode.IndexOf(this.chinaKeyToID(strKeyword), StringComparison.OrdinalIgnoreCase) > -1 || p.PYCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1)).ToList();
              }
              else
              {
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1 || p.ItemCode.IndexOf(this.chinaKeyToID(strKeyword), StringComparison.OrdinalIgnoreCase) > -1 || p.PYCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1).ToList();
              }
            }
            else
            {
              // Any ArbitrarilySearch value other than "1" needs a whole-value, case-insensitive
              // match, so "12" no longer finds "A123".
              if (isGroup)
              {
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemType == "1" && (p.ItemCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase) || p.ItemCode.Equals(this.chinaKeyToID(strKeyword), StringComparison.OrdinalIgnoreCase) || p.PYCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase))).ToList();
              }
              else
              {
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase) || p.ItemCode.Equals(this.chinaKeyToID(strKeyword), StringComparison.OrdinalIgnoreCase) || p.PYCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase)).ToList();
              }
            }
          }
          else
          {
            if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
            {
              RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1 || p.ItemCode.IndexOf(this.chinaKeyToID(strKeyword), StringComparison.OrdinalIgnoreCase) > -1 || p.PYCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1).ToList();
            }
            else
            {
              RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase) || p.ItemCode.Equals(this.chinaKeyToID(strKeyword), StringComparison.OrdinalIgnoreCase) || p.PYCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase)).ToList();
            }
          }
        }
        else
        {
          // In this branch ArbitrarilySearch "1" gives an exact CateCode match and any other value
          // a substring match, the reverse of the keyword branch above.
          if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
          {
            if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
            {
              //缓存数据中查找表达式
              if (isGroup)
              {
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemType == "1" && p.CateCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase)).ToList();
              }
              else
              {
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase)).ToList();
              }
            }
            else
            {
              //缓存数据中查找表达式
              if (isGroup)
              {
                // Substring matching on CateCode means keyword "01" also picks up items of
                // CateCode "0102".
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemType == "1" && p.CateCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1).ToList();
              }
              else
              {
                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1).ToList();
              }

            }
          }
          else
          {
            if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
            {
              //缓存数据中查找表达式
              RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            else
            {
              //缓存数据中查找表达式
              RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.IndexOf(strKeyword, StringComparison.OrdinalIgnoreCase) > -1).ToList();
            }

          }
        }
      }
      else
      {
        // The category path looks in the cache first and calls ItemBLL only when the cache yields
        // no item for that CateCode.
        if (isGroup)
        {
          RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase) && p.ItemType == "1");
          if (RightItemList == null || RightItemList.Count <= 0)
          {
            // For groups the fallback is GetItemGroupList, which is not given strShoppId.
            RightItemList = ItemBLL.getInstance().GetItemGroupList(strKeyword);
          }
        }
        else
        {
          RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.Equals(strKeyword, StringComparison.OrdinalIgnoreCase));
          if (RightItemList == null || RightItemList.Count <= 0)
          {
            // Non-group items fall back to GetModelListByCat, narrowed by strShoppId.
            RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword, strShoppId);
          }
        }

        // Only on this category path, items of ItemType "2" get every price field set to 0 before
        // they are shown, on copies, so the items held in the shared cache keep their prices. The
        // keyword path above leaves prices as they are.
        RightItemList = RightItemList.Select(p => p.ItemType == "2" ? CommonClone.ObjClone<ItemMaster>.DeepClone(p) : p).ToList();
        RightItemList.Where(p => p.ItemType == "2").ToList().ForEach(p => p.Price = p.RetailPrice = p.WholePrice1 = p.VipPrice1 = 0);
      }
      // With no params argument DisPlayCateList is an empty array, so this filter is skipped.
      if (DisPlayCateList != null && DisPlayCateList.Length > 0)
      {
        // Only the first DisPlayCateList entry is read: the hidden categories (HideCateIds), ids
        // in single quotes separated by commas. Each id takes out the items of its category, and
        // the loop stops as soon as the list is empty.
        string[] cateItemArr = DisPlayCateList[0].Split(',');
        for (int j = 0; j < cateItemArr.Length; j++)
        {
          // Example: "'12','15'" splits into "'12'" and "'15'", so an item with CategoryId 12
          // becomes "'12'" and is dropped. Entries are compared as split, with no trimming, so an
          // id that follows a comma and a space does not match.
          RightItemList = RightItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[j]).ToList();
          if (RightItemList.Count == 0)
          {
            break;
          }
        }
      }
      //如果是店铺过滤过滤商品列表中的商品
      if (!string.IsNullOrEmpty(CurrentStaff.shoppeId) && !StaffCode.Equals("1001"))
      {
        // shoppeId may hold several ids separated by commas. Items are gathered shoppe by shoppe,
        // in the order of that list.
        string[] shoppe = CurrentStaff.shoppeId.Split(',');
        List<ItemMaster> tempDataList = new List<ItemMaster>();
        for (int j = 0; j < shoppe.Length; j++)
        {
          foreach (var item in RightItemList.Where(p => p.shoppeId == shoppe[j]).ToList())
          {
            tempDataList.Add(item);
          }
        }
        // If no item belongs to any of the staff's shoppes, the list is left unfiltered rather
        // than emptied. For example, shoppeId "S1,S2" with only "S3" items keeps all the "S3"
        // items.
        if (tempDataList.Count > 0)
        {
          RightItemList = tempDataList;
        }
      }


      if (isGroup)
      {
        // Group items are ordered by SortNo, and SortDB is ignored for them.
        RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
      }
      else
      {
        // SortDB picks the sort key for non-group items. OrderBy is stable, so ties keep their
        // earlier order, and values other than "0" to "4" leave the order as built.
        if (SysConfig.GetInstance().SysINIData.SortDB == "0")
        {
          RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
        }
        else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
        {
          RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
        }
        else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
        {
          RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
        } 
        else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
        {
          RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
        }
        else if (SysConfig.GetInstance().SysINIData.SortDB == "4")
        {
          // SortDB "4" puts items with higher MeasureFlag values first.
          RightItemList = RightItemList.OrderByDescending(p => p.MeasureFlag).ToList();
        }
      }

      // LineNo records each item's 1-based position after sorting and filtering.
      for (int i = 0; i < RightItemList.Count; i++)
      {
        RightItemList[i].LineNo = i + 1;
      }

      // The child-category menu is rebuilt from strKeyword on both paths, so the keyword is used
      // as a category code here even after a keyword search.
      if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
      {
        ShowSecondMenu(strKeyword);
      }

      if (RightItemList != null && RightItemList.Count > 0)
      {
        // Example: 25 items with nRightPageSize 12 gives ceiling of 2.08, which is 3 pages.
        nRightTTLPage = (int)Math.Ceiling(RightItemList.Count / (double)nRightPageSize);
      }
      else
      {
        nRightTTLPage = 0;
      }

      // The top menu panels get their skin applied again, but only if they already hold controls.
      if ((tabPanelTopMenu).Controls != null && (tabPanelTopMenu).Controls.Count > 0)
      {
        CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, TradeTypeEnum.Sc);

      }
      if ((tabPanelTopMenuTwo).Controls != null && (tabPanelTopMenuTwo).Controls.Count > 0)
      {
        CommonFormSet.SetRetailBtnSkin(tabPanelTopMenuTwo, TradeTypeEnum.Sc);
      }

      // KeyboardSwitch always binds page 1 of the new list.
      KeyboardSwitch();
    }


    #region 按钮按下事件
    /// <summary>
    /// 左菜单按钮点击
    /// </summary>     
    private void btnLeftSecondCat_Click(object sender, EventArgs e)
    {
      // Any visible soft keyboard is hidden before paging.
      HiddenFrmKeyword();
      // The page moves back only when the current page is above 1, so page 1 stays put.
      if (nCatSecondPageIndex > 1 && nCatSecondPageIndex - 1 >= 1)
      {
        nCatSecondPageIndex--;
        BindSecondMenu(nCatSecondPageIndex);
      }
      txtKeyword.Focus();
    }

    /// <summary>
    /// 右菜单按钮点击
    /// </summary>     
    private void btnRightSecondCat_Click(object sender, EventArgs e)
    {
      HiddenFrmKeyword();
      // The page moves forward only while a later page exists. With nCatSecondTTLPage 0 the button
      // does nothing.
      if (nCatSecondPageIndex < nCatSecondTTLPage && nCatSecondPageIndex + 1 <= nCatSecondTTLPage)
      {
        nCatSecondPageIndex++;
        BindSecondMenu(nCatSecondPageIndex);
      }
      txtKeyword.Focus();
    }
    #endregion

    #region 二级菜单绑定
    /// <summary>
    /// 二级菜单显示
    /// </summary>    
    private void ShowSecondMenu(string strCatCode)
    {
      // The child categories of strCatCode replace CatSecondList. UICateIncludeItem is passed
      // through to the query.
      CatSecondList = CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);

      //如果二级菜单的数量要大于每页显示的数量，则显示左右翻页按钮
      if (CatSecondList != null && CatSecondList.Count > nCatSecondPageSize)
      {
        btnLeftSecondCat.Visible = true;
        btnRightSecondCat.Visible = true;
      }
      else
      {
        btnLeftSecondCat.Visible = false;
        btnRightSecondCat.Visible = false;
      }

      if (CatSecondList != null && CatSecondList.Count > 0)
      {
        // Example: 9 categories at 8 per page gives 2 pages.
        nCatSecondTTLPage = (int)Math.Ceiling(CatSecondList.Count / (double)nCatSecondPageSize);
      }
      else
      {
        nCatSecondTTLPage = 0;
      }

      // Each new category list starts again at page 1.
      nCatSecondPageIndex = 1;
      BindSecondMenu(1);
    }

    /// <summary>
    /// 绑定二级菜单
    /// </summary>
    /// <param name="nPageIndex"></param>
    private void BindSecondMenu(int nPageIndex)
    {
      // With no list loaded, the existing buttons are left in place.
      if (CatSecondList == null)
      {
        return;
      }

      // The page window is chosen by LineNo, read as a 1-based position. Page 2 at 8 per page
      // takes LineNo 9 to 16.
      List<CategoryMaster> revirews = CatSecondList.FindAll(p => (p.LineNo >= (((nPageIndex - 1) * nCatSecondPageSize) + 1)) && (p.LineNo <= (nPageIndex * nCatSecondPageSize)));
      if (tabPanelSecondMenu != null)
      {
        // The controls are copied out first so they can be disposed after Clear, since disposing a
        // control while reading Controls would change the collection being read.
        List<Control> oldBtns = tabPanelSecondMenu.Controls.Cast<Control>().ToList();
        tabPanelSecondMenu.Controls.Clear();
        foreach (Control oldBtn in oldBtns)
        {
          if (oldBtn.Tag != null)
          {
            // Only tagged buttons, the category buttons, were given their own Font at creation, so
            // only their fonts are disposed; the blank filler buttons have neither.
            oldBtn.Font.Dispose();
          }
          oldBtn.Dispose();
        }
      }

      if (revirews != null && revirews.Count > 0)
      {
        for (int i = 0; (revirews != null && (i < revirews.Count)); i++)
        {
          CategoryMaster rever = revirews[i];
          Button btn = new Button();
          btn.Name = rever.Id;
          btn.Tag = rever.CateCode;
          // Names longer than five characters are cut to the first five, so "ABCDEFG" shows as
          // "ABCDE".
          if (rever.CateName.Length <= 5)
          {
            btn.Text = string.Format("{0}", rever.CateName);
          }
          else
          {
            btn.Text = string.Format("{0}", rever.CateName.Substring(0, 5));
          }
          btn.AutoEllipsis = true;
          btn.Margin = new Padding(1, 0, 0, 1);
          CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Sc);
          btn.FlatStyle = FlatStyle.Flat;
          btn.FlatAppearance.BorderSize = 0;
          btn.Font = new Font(G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
          btn.ForeColor = Color.White;
          btn.Dock = DockStyle.Fill;
          btn.Click += new EventHandler(btnSecondMenu_Click);
          if (tabPanelSecondMenu != null)
          {
            tabPanelSecondMenu.Controls.Add(btn);
          }
        }


        // Blank buttons fill the rest of the page so the grid keeps its layout. For example, 3
        // categories on an 8-slot page add 5 blanks, which have no Tag and no Click handler.
        int j = (nCatSecondPageSize - revirews.Count);
        if (j > 0)
        {
          for (int i = 0; i < j; i++)
          {
            Button btn = new Button();
            btn.Margin = new Padding(1, 0, 0, 1);
            CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Sc);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ForeColor = Color.White;
            btn.Dock = DockStyle.Fill;
            if (tabPanelSecondMenu != null)
            {
              tabPanelSecondMenu.Controls.Add(btn);
            }
          }
        }
      }
      else
      {
        // An empty page, or an empty category list, shows a full page of blank buttons.
        for (int i = 0; i < nCatSecondPageSize; i++)
        {
          Button btn = new Button();
          btn.Margin = new Padding(1, 0, 0, 1);
          CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Sc);
          btn.FlatStyle = FlatStyle.Flat;
          btn.FlatAppearance.BorderSize = 0;
          btn.ForeColor = Color.White;
          btn.Dock = DockStyle.Fill;
          if (tabPanelSecondMenu != null)
          {
            tabPanelSecondMenu.Controls.Add(btn);
          }
        }
      }

      // The skin is applied to the whole panel after every button has been added.
      CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, TradeTypeEnum.Sc);

    }

    /// <summary>
    /// 二级菜单点击
    /// </summary>        
    private void btnSecondMenu_Click(object sender, EventArgs e)
    {
      HiddenFrmKeyword();
      //分页初始化1
      nRightPageIndex = 1;
      Button btn = (Button)sender;

      if (btn != null)
      {
        // A button without a Tag sends an empty category code to the query.
        string strCatCode = string.Empty;
        if (btn.Tag != null)
        {
          strCatCode = btn.Tag.ToString();
        }
        // This click always queries ItemBLL for the category, bypassing the item cache and the
        // hidden-category and shoppe filters used by SearchItemByCateOrCache.
        RightItemList = ItemBLL.getInstance().GetModelListByCat(strCatCode, strShoppId);
        // Only SortDB values "0" to "3" reorder here; any other value keeps the order returned.
        if (SysConfig.GetInstance().SysINIData.SortDB == "0")
        {
          RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
        }
        else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
        {
          RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
        }
        else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
        {
          RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
        }
        else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
        {
          RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
        }
        for (int i = 0; i < RightItemList.Count; i++)
        {
          RightItemList[i].LineNo = i + 1;
        }

        if (RightItemList != null && RightItemList.Count > 0)
        {
          nRightTTLPage = (int)Math.Ceiling(RightItemList.Count / (double)nRightPageSize);
        }
        else
        {
          nRightTTLPage = 0;
        }

        // The panel skin is applied before the clicked button's BackColor is set, so the
        // chosen-category color is the one set last.
        if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
        {
          CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, TradeTypeEnum.Sc);
        }

        if (btn != null)
        {
          btn.BackColor = ChoseCateBackColor;
        }
        // The page navigator is expected at index nRightPageSize, right after the item slots. It
        // is hidden when the list fits on one page or is empty.
        if ((tabPanelRightContent).Controls != null && (tabPanelRightContent).Controls.Count > 0 && (tabPanelRightContent).Controls[nRightPageSize] is UCNav)
        {
          UCNav ucNav = (UCNav)(tabPanelRightContent).Controls[nRightPageSize];
          if (ucNav != null)
          {
            if (nRightTTLPage <= 1)
            {
              ucNav.Visible = false;
            }
            else
            {
              ucNav.Visible = true;
            }
          }
        }

        KeyboardSwitch();
      }
      txtKeyword.Focus();
    }

    /// <summary>
    /// 控制软键盘和右侧菜单
    /// </summary>
    private void KeyboardSwitch()
    {
      // IsShowSearchKeyboard chooses which panel's navigator is updated and which binder fills it.
      // Both binders start at page 1.
      if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
      {
        if ((tabPanelRightContentKeyboard).Controls != null && (tabPanelRightContentKeyboard).Controls.Count > 0 && (tabPanelRightContentKeyboard).Controls[nRightPageSize] is UCNav)
        {
          UCNav ucNav = (UCNav)(tabPanelRightContentKeyboard).Controls[nRightPageSize];
          if (ucNav != null)
          {
            if (nRightTTLPage <= 1)
            {
              ucNav.Visible = false;
            }
            else
            {
              ucNav.Visible = true;
            }
          }
        }
        BindRightItemKeyboard(1);
      }
      else
      {
        if ((tabPanelRightContent).Controls != null && (tabPanelRightContent).Controls.Count > 0 && (tabPanelRightContent).Controls[nRightPageSize] is UCNav)
        {
          UCNav ucNav = (UCNav)(tabPanelRightContent).Controls[nRightPageSize];
          if (ucNav != null)
          {
            if (nRightTTLPage <= 1)
            {
              ucNav.Visible = false;
            }
            else
            {
              ucNav.Visible = true;
            }
          }
        }
        BindRightItem(1);
      }
    }
    #endregion

    /// <summary>
    /// 隐藏软键盘
    /// </summary>
    private void HiddenFrmKeyword()
    {
      // The keyboard form may never have been created, so a null one is skipped.
      if (frmKeyborad != null)
      {
        if (frmKeyborad.Visible)
        {
          frmKeyborad.Hide();
        }
      }
    }

    /// <summary>
    /// 中文输入法下录入的全角字母数字转为半角,用于按商品编码查找.
    /// </summary>
    private string chinaKeyToID(string strKeyword)
    {
      // Full-width letters and digits become half-width, so "ＡＢ１２" becomes "AB12". Other
      // characters are left for ToDBC to handle.
      return DrasaRia.TData.DataParse.ToDBC(strKeyword);
    }
  }
}
