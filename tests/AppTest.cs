using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Acr.UserDialogs;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Util;
using BRIVETO.Host;
using BRIVETO365;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using Microsoft.AspNetCore.Builder;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRIVETO.Tests
{
    /// <summary>The platform's dialog for tests: toasts are recorded, confirms answered from a queue
    /// (yes when it is empty).</summary>
    public class TestDialog : IDialog
    {
        public List<string> Toasts { get; } = new();
        public List<string> Questions { get; } = new();
        public Queue<bool> Answers { get; } = new();

        public void ShowToast(string message, int duration) => Toasts.Add(message);

        public Task<bool> ShowConfirm(string message, string okText, string cancelText)
        {
            Questions.Add(message);
            return Platform.Answer(Answers.Count == 0 || Answers.Dequeue());
        }
    }

    public class GermanLocalize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo() => new CultureInfo("de-DE");
        public void SetLocale(CultureInfo ci) { }
    }

    /// <summary>The back end started on a free loopback port, which BRIVETO365_URL points at.</summary>
    public sealed class Service : IDisposable
    {
        readonly WebApplication app;

        public BackEnd BackEnd { get; } = new BackEnd(BackEnd.LoadSeed());

        public Service()
        {
            app = BackEnd.Create("http://127.0.0.1:0", BackEnd);
            app.StartAsync().GetAwaiter().GetResult();
            Environment.SetEnvironmentVariable("BRIVETO365_URL", app.Urls.First());
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
            Environment.SetEnvironmentVariable("BRIVETO365_URL", AppTest.UnreachableUrl);
        }
    }

    /// <summary>
    /// Each test starts from an empty app folder (BRIVETO_APP_PATH, one for the whole run, since the
    /// app keeps static connections to it), no back end and an empty cart, with the app's pages
    /// driven on the host's main thread.
    /// </summary>
    public abstract class AppTest
    {
        public static readonly string AppPath = Path.Combine(Path.GetTempPath(), "BRIVETO.Tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string UnreachableUrl;
        protected static readonly TestDialog Dialog = new();

        static AppTest()
        {
            Environment.SetEnvironmentVariable("BRIVETO_APP_PATH", AppPath);
            Directory.CreateDirectory(AppPath);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            UnreachableUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Platform.Init();
        }

        protected AppTest()
        {
            DependencyService.RegisterSingleton<IDialog>(Dialog);
            DependencyService.RegisterSingleton<ILocalize>(new GermanLocalize());
            UserDialogs.Instance = new ConsoleUserDialogs(TextWriter.Null);
            Environment.SetEnvironmentVariable("BRIVETO365_URL", UnreachableUrl);
            foreach (var file in new[] { "Database.sqlite", "masterDataBase.zip", "settings.json", "properties.json" })
                File.Delete(Path.Combine(AppPath, file));
            var db = new LocalDataDb();
            db.DeleteOrders(null);
            db.DropAndCreateTable<UserModel>();
            db.DropAndCreateTable<DbUpdatedModel>();
            ShoppingCartHelper.Order = null;
            ShoppingCartHelper.IsLabelOrderForCustomer = true;
            GlobalParameter.IsTestRun = false;
            GlobalParameter.IsCustomerOrder = true;
            GlobalParameter.DatabaseDescription = null;
            MasterDataDb.CountryTranslations = null;
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync();
            Dialog.Toasts.Clear();
            Dialog.Questions.Clear();
            Dialog.Answers.Clear();
        }

        protected static void Run(Action action) => Platform.MainThread.Run(action);

        protected static void StartCustomerProgram() => Run(() => new BRIVETO.CP.Auftrag.App());

        protected static void StartTaldevan() => Run(() => new BRIVETO.CP.Auftrag.TALDEVAN.App());

        /// <summary>The login page's steps: user name, password, a two-factor code where one is given.</summary>
        protected static void LogIn(string user, string password, string code = null)
        {
            Do("type txtUserName " + user, "type txtPassword " + password);
            if (code != null)
                Do("type txt2FACode " + code);
            Do("tap btnLogIn");
        }

        /// <summary>The field-sales customer search, taking the first customer found.</summary>
        protected static void ChooseCustomer(string searchTerm) =>
            Do("type txtSearchTerm " + searchTerm, "tap btnSearchCustomer", "select lvCustomers 0");

        /// <summary>One of the host's commands on the page on top.</summary>
        protected static void Do(params string[] commands)
        {
            foreach (var command in commands)
                Run(() => Screen.Execute(command));
        }

        protected static T Get<T>(string name) where T : class => Screen.Find<T>(name);

        protected static Page Top => Screen.TopPage();

        /// <summary>The rows of a list on the page on top, as the host prints them.</summary>
        protected static List<string> RowsOf(string listName)
        {
            var list = Get<ListView>(listName);
            return Screen.Rows(list).Cast<object>().Select(row => Screen.RowText(list, row)).ToList();
        }

        /// <summary>The master data of the seed in Database.sqlite, marked as downloaded just now.</summary>
        protected static void WriteMasterDatabase(string description = "Scanapp_Customer")
        {
            BackEnd.WriteMasterDatabase(Path.Combine(AppPath, "Database.sqlite"), BackEnd.LoadSeed());
            GlobalParameter.DatabaseDescription = description;
            new LocalDataDb().SetDbLastUpdated(DateTime.Now);
        }
    }
}
