// Starts one of the programs as the Android head would, then reads one command a line, runs it on
// the main thread, lets the work it started finish and prints the screen. At the end the app goes
// to sleep, as on a phone, and so keeps its properties.
using System;
using System.IO;
using Acr.UserDialogs;
using BRIVETO.CP.Auftrag;
using BRIVETO.CP.Auftrag.Views;
using Framework.Portable.CP.DependencyService;
using Xamarin.Forms;

namespace BRIVETO.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var program = args.Length > 0 ? args[0] : string.Empty;
            if (program != "customer" && program != "taldevan")
            {
                Console.Error.WriteLine("usage: host customer|taldevan");
                return 2;
            }
            Platform.Init();
            Run(program, Console.In, Console.Out);
            return 0;
        }

        /// <summary>Registers the platform's services, starts the program and runs the command loop
        /// until quit or the end of the input, answering the scan button as the Android head does.</summary>
        public static void Run(string program, TextReader input, TextWriter output)
        {
            DependencyService.RegisterSingleton<IDialog>(new ConsoleDialog(input, output));
            DependencyService.RegisterSingleton<ILocalize>(new ConsoleLocalize());
            UserDialogs.Instance = new ConsoleUserDialogs(output);

            if (!Step(output, () =>
                {
                    if (program == "taldevan")
                        new BRIVETO.CP.Auftrag.TALDEVAN.App();
                    else
                        new BRIVETO.CP.Auftrag.App();
                }))
                return;

            var scanner = new ConsoleScanner(input, output);
            MessagingCenter.Subscribe<ArticleSearchView, NativeNavigationArgs>(scanner, BRIVETO.CP.Auftrag.App.NativeNavigationMessage, scanner.Scan);
            string line;
            while ((line = input.ReadLine()?.Trim()) != null && line != "quit")
            {
                if (line.Length == 0)
                    continue;
                output.WriteLine("> " + line);
                Step(output, () => Screen.Execute(line));
            }
            MessagingCenter.Unsubscribe<ArticleSearchView, NativeNavigationArgs>(scanner, BRIVETO.CP.Auftrag.App.NativeNavigationMessage);
            Platform.MainThread.Run(() => Application.Current.SendSleep());
        }

        static bool Step(TextWriter output, Action action)
        {
            var ok = true;
            try
            {
                Platform.MainThread.Run(action);
            }
            catch (Exception ex)
            {
                output.WriteLine("Fehler: " + (ex is System.Reflection.TargetInvocationException ? ex.InnerException : ex).Message);
                ok = Application.Current?.MainPage != null;
            }
            if (ok)
                Screen.Print(output);
            return ok;
        }
    }
}
