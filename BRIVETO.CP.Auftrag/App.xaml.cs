/*
 * Sets up the Xamarin.Forms application and switches screens by replacing MainPage. On
 * construction it reads the device culture and applies it to the resources, the locale service and
 * the global parameters. It then stores the current user under the "userName" property and opens
 * the login page. The other methods show the password, two-factor setup, login and start pages.
 * The start page opens only after the database update check succeeds, the customer record for the
 * stored user is ensured locally and the shopping cart is loaded. Logout saves the cart and
 * returns to the login page for the current user.
 */
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages.Login;
using BRIVETO.CP.Auftrag.Pages.Settings;
using BRIVETO.CP.Auftrag.Pages.Start;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Framework.Portable.CP;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Models.BRIVETO365;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BRIVETO.CP.Auftrag.DataBase;

using BRIVETO.CP.Auftrag.ResourceFiles;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System.Timers;


namespace BRIVETO.CP.Auftrag
{
    public partial class App : Application, ILogInManager
    {
        /// <summary>
        /// Holds the running instance, assigned in Initialize; null until the constructor has run.
        /// </summary>
        public static App current;

        public const string NativeNavigationMessage = "BRIVETO.CP.Auftrag.NativeNavigationMessage";

        public App()
        {
            Initialize();
        }

        /// <summary>
        /// Reads and writes MainPage directly, so setting it replaces the visible page.
        /// </summary>
        public virtual Page StartPage 
        {
            get => MainPage;
            set => MainPage = value;
        }

        protected virtual void Initialize()
        {
            // ILocalize is resolved per call through DependencyService, so a platform
            // implementation must be registered or this line fails.
            var ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();

            AppResources.Culture = ci;

            DependencyService.Get<ILocalize>().SetLocale(ci);

            // Must run before any call to LoadCustomerIfNotExists, which reads the "userName" key
            // written here and would throw without it.
            SaveAppProperties(ci);

            
            GlobalParameter.Culture = ci;

            // Datenbank für Beschreibungstexte
            GlobalParameter.DatabaseDescription = "Scanapp_Customer";


            // Assigned before the login page is built, so the static reference is already set
            // while that page is in use.
            current = this;

            Login(SettingsHelper.GetCurrentUser());
        }

        public virtual void ShowSetPasswordPage(LocalDataDb db, string username, string password)
        {
            MainPage = new SetPasswordPage(db, username, password);
        }

        public virtual void ShowSetup2FA(AuthLoginRequest request, AuthLoginResponse response)
        {
            MainPage = new Setup2FAPage(request, response);
        }

        public virtual async void ShowHomePage()
        {
            UpdateDatabaseHelper _updateDbHelper = new UpdateDatabaseHelper(false);

            // If the check returns false, the method returns and the current page stays on screen.
            var result = await _updateDbHelper.CheckDbLastUpdated(true);

            if (!result)
            {
                return;
            }

            // Schauen, ob es den Benutzer bereits in der DB gibt, Ansonsten diesen schnellstmöglichst speichern !
            LoadCustomerIfNotExists();
            // The cart is loaded only after the customer lookup, so it follows the customer record
            // being ensured.
            ShoppingCartHelper.LoadShoppingCart();

            MainPage = new StartPage();
        }

        public virtual void Login(string userNo)
        {
            MainPage = new LogInPage(this, userNo, true);
        }

        public virtual void Login(AuthLoginRequest request, AuthLoginResponse response)
        {
            MainPage = new LogInPage(this, true, request, response);
        }

        public virtual void Logout()
        {
            // The cart is saved before returning to login so that a later ShowHomePage can load it
            // again.
            ShoppingCartHelper.SaveShoppingCart();

            Login(SettingsHelper.GetCurrentUser());
        }


        #region -------------------Private Helper Functions-------------------

        /// <summary>
        /// Anwendungsparameter userName speichern.
        /// </summary>
        /// <param name="ci">CultureInfo</param>
        protected virtual void SaveAppProperties(CultureInfo ci)
        {
            // Updates the key or adds it, so "userName" is present afterwards in either case.
            if (Properties.ContainsKey("userName"))
            {
                Properties["userName"] = SettingsHelper.GetCurrentUser();
            }
            else
            {
                Properties.Add("userName", SettingsHelper.GetCurrentUser());
            }
        }

        protected virtual void LoadCustomerIfNotExists()
        {
            try
            {
                string userNumber = Properties["userName"].ToString();

                bpartners customerFromDb = AuthenticationHelper.CheckForCustomerData(userNumber);
                // The local database is checked first; the web service is asked only when no local
                // customer exists, and nothing is saved if it also returns null.
                if (customerFromDb == null)
                {
                    customerFromDb = new WebserviceHelper().GetCustomerFromWebService(userNumber);

                    if (customerFromDb != null)
                    {
                        new MasterDataDb().SaveCustomer(customerFromDb);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnSleep()
        {
            base.OnSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
