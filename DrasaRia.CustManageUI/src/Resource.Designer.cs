namespace DrasaRia.CustManageUI
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Resource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resource() {
    }
    
    /// <summary>
    ///   返回此类使用的缓存的 ResourceManager 实例。
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DrasaRia.CustManageUI.Resource", typeof(Resource).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    /// <summary>
    ///   使用此强类型资源类，为所有资源查找
    ///   重写当前线程的 CurrentUICulture 属性。
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap Abnormal {
      get {
        object obj = ResourceManager.GetObject("Abnormal", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    
    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap buttonLeft {
      get {
        object obj = ResourceManager.GetObject("buttonLeft", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    
    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap buttonMiddle {
      get {
        object obj = ResourceManager.GetObject("buttonMiddle", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    
    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap buttonRight {
      get {
        object obj = ResourceManager.GetObject("buttonRight", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap jp_blue {
      get {
        object obj = ResourceManager.GetObject("jp_blue", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap spuspend {
      get {
        object obj = ResourceManager.GetObject("spuspend", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    
    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap spuspend_check {
      get {
        object obj = ResourceManager.GetObject("spuspend_check", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
  }
}
