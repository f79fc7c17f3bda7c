/*
 * Builds item tiles for a chosen UcItemStyle and hands them back through an interface, so callers
 * never name the concrete control classes. Each method picks a control class by style and passes
 * it the font size, show-code and show-image flags, and opacity image from the SysConfig
 * singleton. It then gives the tile the same background colour, margin and docking, whichever
 * branch ran.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.UCControl;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public class UcItemFactory
    {
        public static IUCMsItem GetUcMsControl(UcItemStyle ucStyle)
        {
            //根据外观风格实例化菜品控件
            IUCMsItem myControl;
            // Max gives UCMsItemMax and Mid gives UCMsItemMid. Every other style value falls
            // through to the plain UCMsItem.
            if (ucStyle == UcItemStyle.Max)
                myControl = new UCMsItemMax(SysConfig.GetInstance().G_uiConfig.UIItemFontSize, "Microsoft JhengHei",
                       SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
            else if (ucStyle == UcItemStyle.Mid)
                myControl = new UCMsItemMid(SysConfig.GetInstance().G_uiConfig.UIItemFontSize, "Microsoft JhengHei",
                       SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
            else
                myControl = new UCMsItem(SysConfig.GetInstance().G_uiConfig.UIItemFontSize, "Microsoft JhengHei",
                       SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
            // The as cast yields null for any object that is not a UserControl, and the next line
            // would then throw. So every class created above must derive from UserControl.
            UserControl m = myControl as UserControl;
            m.BackColor = System.Drawing.ColorTranslator.FromHtml("#DCEDFA");
            // UIItemSpace is used as the margin on all four sides, so the gap between two
            // neighbouring tiles is twice that value.
            m.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
            // Fill docking makes the tile stretch to the full size of the cell or panel that hosts
            // it.
            m.Dock = System.Windows.Forms.DockStyle.Fill;
            return myControl;
        }

        public static IUcItem<ItemMaster, SelectUcItemEventArgs> GetUcItemControl(UcItemStyle ucStyle)
        {
            //根据外观风格实例化菜品控件
            IUcItem<ItemMaster, SelectUcItemEventArgs> myControl;
            // Max gives UCFsItemMax and FreshLS gives UCFreshLSItem. Every other value, Mid
            // included, gives UCFsItemMid. This is a different style mapping from GetUcMsControl.
            if (ucStyle == UcItemStyle.Max)
                myControl = new UCFsItemMax(SysConfig.GetInstance().G_uiConfig.UIItemFontSize, "Microsoft JhengHei",
                      SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg); 
            else if (ucStyle == UcItemStyle.FreshLS)
                myControl = new UCFreshLSItem(SysConfig.GetInstance().G_uiConfig.UIItemFontSize, "Microsoft JhengHei",
                      SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
            else
                myControl = new UCFsItemMid(SysConfig.GetInstance().G_uiConfig.UIItemFontSize, "Microsoft JhengHei",
                      SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
            UserControl m = myControl as UserControl;
            m.BackColor = System.Drawing.ColorTranslator.FromHtml("#DCEDFA");
            m.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
            m.Dock = System.Windows.Forms.DockStyle.Fill;
            // Returns the same object that was styled above, typed as the generic item interface
            // that raises SelectUcItemEventArgs.
            return myControl;
        }
    }
}
