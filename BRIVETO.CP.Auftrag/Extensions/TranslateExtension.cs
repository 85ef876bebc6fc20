/*
 * Turns a resource key written in XAML into its localized text by looking it up in the app's
 * AppResources resource set, using the culture that the ILocalize service reports when the
 * extension is built. A key with no entry falls back to the key itself.
 */
using Framework.Portable.CP.DependencyService;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        private const string ResourceId = "BRIVETO.CP.Auftrag.ResourceFiles.AppResources";

        public TranslateExtension()
        {
            // The culture is read once per extension instance, so a culture change affects only
            // extensions created after it.
            ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        }

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // With no key set, the markup yields an empty string rather than null.
            if (Text == null) return string.Empty;

            var resmgr = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);
            var translation = resmgr.GetString(Text, ci);
            if (translation == null) translation = Text;

            return translation;
        }

        private readonly CultureInfo ci;
    }
}
