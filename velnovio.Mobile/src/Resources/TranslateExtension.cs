/*
 * XAML markup extension that replaces its Text with the string stored under that key in the shared
 * mobile resources. The lookup uses the culture reported by ILocalize, read once when the
 * extension is created. A null Text gives an empty string. A key with no entry shows the key
 * itself.
 */
using System;
using System.Reflection;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Resources
{
	[ContentProperty("Text")]
	public class TranslateExtension : IMarkupExtension
	{
		readonly System.Globalization.CultureInfo ci;
		const string ResourceId = "velnovio.MobileShared.Resources.VelnovioMobileResource";

		public TranslateExtension()
		{
			ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
		}

		public string Text { get; set; }

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			if (Text == null)
			{
				return "";
			}

            // A new ResourceManager is created on every lookup, and it reads from the assembly
            // that contains VelnovioMobileResource.
            var trans = new System.Resources.ResourceManager(ResourceId, typeof(VelnovioMobileResource).GetTypeInfo().Assembly).GetString(Text, ci);

            if (trans == null)
			{
				trans = Text;
			}

			return trans;
		}
	}
}
