// The platform's services that the Android head would register, here on a console: a toast is
// printed, a confirm takes the next input line (y or n), Loading prints a line, and the camera of
// the barcode scan reads its code from the next input line.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using BRIVETO.CP.Auftrag;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages.PopUps;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Views;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Shared;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace BRIVETO.Host
{
    public class ConsoleDialog : IDialog
    {
        readonly TextReader input;
        readonly TextWriter output;

        public ConsoleDialog(TextReader input, TextWriter output)
        {
            this.input = input;
            this.output = output;
        }

        public void ShowToast(string message, int duration) => output.WriteLine("Meldung: " + message);

        public Task<bool> ShowConfirm(string message, string okText, string cancelText)
        {
            output.WriteLine($"Frage: {message} [y] {okText} / [n] {cancelText}");
            var answer = input.ReadLine()?.Trim();
            output.WriteLine("> " + answer);
            return Platform.Answer(string.Equals(answer, "y", StringComparison.OrdinalIgnoreCase));
        }
    }

    public class ConsoleLocalize : ILocalize
    {
        /// <summary>The culture from LANG (as de_DE.UTF-8), German when none is set.</summary>
        public CultureInfo GetCurrentCultureInfo()
        {
            var lang = Environment.GetEnvironmentVariable("LANG")?.Split('.')[0].Replace('_', '-');
            try
            {
                return string.IsNullOrEmpty(lang) || lang == "C" || lang == "POSIX" ? new CultureInfo("de-DE") : new CultureInfo(lang);
            }
            catch (CultureNotFoundException)
            {
                return new CultureInfo("de-DE");
            }
        }

        public void SetLocale(CultureInfo ci)
        {
            CultureInfo.CurrentCulture = ci;
            CultureInfo.CurrentUICulture = ci;
        }
    }

    public class ConsoleUserDialogs : IUserDialogs
    {
        readonly TextWriter output;

        public ConsoleUserDialogs(TextWriter output) => this.output = output;

        public IDisposable Loading(string title = null)
        {
            output.WriteLine("Bitte warten: " + title);
            return new Done();
        }

        class Done : IDisposable
        {
            public void Dispose() { }
        }
    }

    /// <summary>The Android head's answer to the scan button (App.NativeNavigationMessage): the
    /// camera's stand-in reads the code from the next input line; the article of that EAN opens in
    /// OrderPosDetailPopUp when scanned articles are confirmed, else it is added at once.</summary>
    public class ConsoleScanner
    {
        readonly TextReader input;
        readonly TextWriter output;

        public ConsoleScanner(TextReader input, TextWriter output)
        {
            this.input = input;
            this.output = output;
        }

        public void Scan(ArticleSearchView sender, NativeNavigationArgs args)
        {
            output.WriteLine("Scan:");
            var code = input.ReadLine()?.Trim();
            output.WriteLine("> " + code);

            var article = ShoppingCartHelper.GetArticleByEAN(code);
            if (article == null)
                DependencyService.Get<IDialog>().ShowToast($"Kein Artikel zum Code {code}", 2000);
            else if (GlobalParameter.ConfirmScannedArticle)
                args.View.Navigation.PushPopupAsync(new OrderPosDetailPopUp(article.Copy().ConvertArticle2OrderPos()));
            else
            {
                ShoppingCartHelper.AddArticleToOrderPos(article, article.z_pack_unit);
                DependencyService.Get<IDialog>().ShowToast($"{article.desc_1} {AppResources.Added}", 1800);
            }
        }
    }
}
