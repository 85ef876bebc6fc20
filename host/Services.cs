// The platform's services that the Android head would register, here on a console: a toast is
// printed, a confirm takes the next input line (y or n), Loading prints a line.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Framework.Portable.CP.DependencyService;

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
}
