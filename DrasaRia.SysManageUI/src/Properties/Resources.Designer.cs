namespace DrasaRia.SysManageUI.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DrasaRia.SysManageUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap all_close2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("all_close2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap all_closeMin
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("all_closeMin", resourceCulture); }
        }

        internal static System.Drawing.Bitmap all_select
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("all_select", resourceCulture); }
        }

        internal static System.Drawing.Bitmap all_tijiao
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("all_tijiao", resourceCulture); }
        }

        internal static System.Drawing.Bitmap blueBtnBg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("blueBtnBg", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BtnClick
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BtnClick", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BtnNoClick
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BtnNoClick", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btnShallow9050
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btnShallow9050", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_cancel_default
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_cancel_default", resourceCulture); }
        }

        internal static System.Drawing.Bitmap checkFalse
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkFalse", resourceCulture); }
        }

        internal static System.Drawing.Bitmap checkTrue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkTrue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_close", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_open
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_open", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_xiala
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_xiala", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_xiala110
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_xiala110", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_xiala40
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_xiala40", resourceCulture); }
        }

        internal static System.Drawing.Bitmap login_in
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("login_in", resourceCulture); }
        }

        internal static System.Drawing.Bitmap main_button_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_button_blue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap main_txt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_txt", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MaxStyle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MaxStyle", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MidStyle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MidStyle", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MLsStyle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MLsStyle", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RegTip
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RegTip", resourceCulture); }
        }

        internal static System.Drawing.Bitmap yun_reg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("yun_reg", resourceCulture); }
        }
    }
}
