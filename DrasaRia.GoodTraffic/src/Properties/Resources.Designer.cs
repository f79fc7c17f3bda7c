using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DrasaRia.GoodTraffic.Properties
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
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("DrasaRia.GoodTraffic.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static Bitmap all_close
		{
			get { return (Bitmap)ResourceManager.GetObject("all_close", resourceCulture); }
		}

		internal static Bitmap all_close1
		{
			get { return (Bitmap)ResourceManager.GetObject("all_close1", resourceCulture); }
		}

		internal static Bitmap all_close2
		{
			get { return (Bitmap)ResourceManager.GetObject("all_close2", resourceCulture); }
		}

		internal static Bitmap all_closeMin
		{
			get { return (Bitmap)ResourceManager.GetObject("all_closeMin", resourceCulture); }
		}

		internal static Bitmap all_logo
		{
			get { return (Bitmap)ResourceManager.GetObject("all_logo", resourceCulture); }
		}

		internal static Bitmap all_search
		{
			get { return (Bitmap)ResourceManager.GetObject("all_search", resourceCulture); }
		}

		internal static Bitmap all_searchMin
		{
			get { return (Bitmap)ResourceManager.GetObject("all_searchMin", resourceCulture); }
		}

		internal static Bitmap all_select
		{
			get { return (Bitmap)ResourceManager.GetObject("all_select", resourceCulture); }
		}

		internal static Bitmap all_show
		{
			get { return (Bitmap)ResourceManager.GetObject("all_show", resourceCulture); }
		}

		internal static Bitmap all_tijiao
		{
			get { return (Bitmap)ResourceManager.GetObject("all_tijiao", resourceCulture); }
		}

		internal static Bitmap btn_num_blue
		{
			get { return (Bitmap)ResourceManager.GetObject("btn_num_blue", resourceCulture); }
		}

		internal static Bitmap button_cancel_default
		{
			get { return (Bitmap)ResourceManager.GetObject("button_cancel_default", resourceCulture); }
		}

		internal static Bitmap goodBorder
		{
			get { return (Bitmap)ResourceManager.GetObject("goodBorder", resourceCulture); }
		}

		internal static Bitmap Stock
		{
			get { return (Bitmap)ResourceManager.GetObject("Stock", resourceCulture); }
		}
	}
}
