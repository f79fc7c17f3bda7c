using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DrasaRia.ItemManageUI.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (Resources.resourceMan == null)
          Resources.resourceMan = new ResourceManager("DrasaRia.ItemManageUI.Properties.Resources", typeof (Resources).Assembly);
        return Resources.resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get
      {
        return Resources.resourceCulture;
      }
      set
      {
        Resources.resourceCulture = value;
      }
    }

    internal static Bitmap _13位
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (_13位), Resources.resourceCulture);
      }
    }

    internal static Bitmap _18位
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (_18位), Resources.resourceCulture);
      }
    }

    internal static Bitmap all_closeMin
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (all_closeMin), Resources.resourceCulture);
      }
    }

    internal static Bitmap all_searchMin
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (all_searchMin), Resources.resourceCulture);
      }
    }

    internal static Bitmap all_setup
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (all_setup), Resources.resourceCulture);
      }
    }

    internal static Bitmap btn_close
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (btn_close), Resources.resourceCulture);
      }
    }

    internal static Bitmap btn_zhekou
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (btn_zhekou), Resources.resourceCulture);
      }
    }

    internal static Bitmap btn_zhekou_blue
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (btn_zhekou_blue), Resources.resourceCulture);
      }
    }

    internal static Bitmap btn_zhekou_cizuan
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (btn_zhekou_cizuan), Resources.resourceCulture);
      }
    }

    internal static Bitmap button_default
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (button_default), Resources.resourceCulture);
      }
    }

    internal static Bitmap cizuan_button
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (cizuan_button), Resources.resourceCulture);
      }
    }

    internal static Bitmap colorAdd
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (colorAdd), Resources.resourceCulture);
      }
    }

    internal static Bitmap colorSize
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (colorSize), Resources.resourceCulture);
      }
    }

    internal static Bitmap colorSizeChecked
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (colorSizeChecked), Resources.resourceCulture);
      }
    }

    internal static Bitmap colorSizeNoCheck
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (colorSizeNoCheck), Resources.resourceCulture);
      }
    }

    internal static Bitmap jp_blue
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (jp_blue), Resources.resourceCulture);
      }
    }

    internal static Bitmap jp_lv
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (jp_lv), Resources.resourceCulture);
      }
    }

    internal static Bitmap jp_lv_cizuan
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (jp_lv_cizuan), Resources.resourceCulture);
      }
    }

    internal static Bitmap main_button_blue
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (main_button_blue), Resources.resourceCulture);
      }
    }

    internal static Bitmap main_button_blue1
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (main_button_blue1), Resources.resourceCulture);
      }
    }

    internal static Bitmap 容大提示
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (容大提示), Resources.resourceCulture);
      }
    }

    internal static Bitmap 托利多提示
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (托利多提示), Resources.resourceCulture);
      }
    }

    internal static Bitmap 爱宝提示
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (爱宝提示), Resources.resourceCulture);
      }
    }

    internal static Bitmap 顶尖提示
    {
      get
      {
        return (Bitmap) Resources.ResourceManager.GetObject(nameof (顶尖提示), Resources.resourceCulture);
      }
    }
  }
}
