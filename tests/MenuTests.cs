/*
 * These tests check which pages and dialogs the login, settings and start menus open in the
 * customer program, and what they change. Each test begins with an online login of 10001 and
 * drives the UI through Do, then checks the page types on Top and on Application.Current.MainPage.
 * The texts the app showed are read from Dialog.Toasts and Dialog.Questions. Answers to
 * confirmation questions are queued in Dialog.Answers before the step that asks them. Settings
 * rows are found by their resource title, so the tests do not depend on row positions. Some state
 * is set straight through AuthenticationHelper or ShoppingCartHelper to skip UI steps.
 */
using System.Linq;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages;
using BRIVETO.CP.Auftrag.Pages.Login;
using BRIVETO.CP.Auftrag.Pages.Settings;
using BRIVETO.CP.Auftrag.Pages.Start;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Helpers;
using Xamarin.Forms;
using Xunit;

namespace BRIVETO.Tests
{
    /// <summary>The screens that the login, settings and start menus open.</summary>
    public class MenuTests : AppTest
    {
        /// <summary>The customer program after an online login of 10001, on the start page.</summary>
        static void LoggedInCustomer()
        {
            // The Service is disposed when this helper returns. Only the login runs while it
            // exists, so tests that need it later create their own.
            using var service = new Service();
            StartCustomerProgram();
            LogIn("10001", "geheim1");
            Assert.IsType<StartPage>(Application.Current.MainPage);
        }

        static void OpenSettingsItem(string title)
        {
            Do("menu 4");
            Assert.IsType<SettingsPage>(Top);
            // The row index comes from the current row texts, so the same helper works for any
            // settings entry.
            Do("select lvSettings " + RowsOf("lvSettings").IndexOf(title));
        }

        static void Logout() => Do("menu 5");

        [Fact]
        public void APinIsSetInTheSettingsAndLogsIn()
        {
            LoggedInCustomer();
            OpenSettingsItem(AppResources.SetPin);
            Assert.IsType<SetPinPage>(Top);
            // The first entry sets 1234 and the second entry, 4321, does not match, so an error is
            // shown. The next two entries of 1234 first ask for confirmation and then store the
            // PIN.
            Do("type txtPin 1234", "type txtPin 4321");
            Assert.Equal(AppResources.PinsDoNotMatch, Get<Label>("lblErrorPin").Text);
            Do("type txtPin 1234");
            Assert.Equal(AppResources.ConfirmPIN, Get<Label>("lblPin").Text);
            Do("type txtPin 1234");
            Assert.Contains(AppResources.PINCreated, Dialog.Toasts);
            Assert.IsType<SettingsPage>(Top);

            Logout();
            var login = Assert.IsType<LogInPage>(Application.Current.MainPage);
            // Once a PIN exists, logging out shows the PIN view instead of the password view.
            Assert.IsType<PinLoginView>(login.Content);
            Do("type txtPin 9999");
            // A wrong PIN keeps the user on the login page with an error. The right one opens the
            // start page.
            Assert.Equal(AppResources.InvalidPin, Get<Label>("lblErrorPin").Text);
            Do("type txtPin 1234");
            Assert.IsType<StartPage>(Application.Current.MainPage);
        }

        [Fact]
        public void ThePinViewSwitchesToThePasswordLogin()
        {
            LoggedInCustomer();
            // The PIN is stored straight through the helper, without going through the settings
            // UI.
            AuthenticationHelper.AddOrChangePin("1234", "10001", true);
            Logout();

            Do("tap btnToNormalLogin");
            var login = Assert.IsType<LogInPage>(Application.Current.MainPage);
            Assert.IsType<PasswordLoginView>(login.Content);
            // Switching to the password login keeps the user name of the PIN user in the entry.
            Assert.Equal("10001", Get<Entry>("txtUserName").Text);
            Do("type txtPassword geheim1", "tap btnLogIn");
            Assert.IsType<StartPage>(Application.Current.MainPage);
        }

        [Fact]
        public void ThePinIsDeletedInTheSettings()
        {
            LoggedInCustomer();
            AuthenticationHelper.AddOrChangePin("1234", "10001", true);

            // The queued false answers the first delete question with no, so the PIN is still
            // valid afterwards.
            Dialog.Answers.Enqueue(false);
            OpenSettingsItem(AppResources.DeletePin);
            Assert.IsType<SettingsPage>(Top);
            Assert.True(AuthenticationHelper.CheckPIN("10001", "1234"));

            // No answer is queued for this second selection, and the assertions show the PIN
            // deleted after the question.
            Do("select lvSettings " + RowsOf("lvSettings").IndexOf(AppResources.DeletePin));
            Assert.Contains(AppResources.ConfirmPINDelete, Dialog.Questions);
            Assert.Contains(AppResources.PINDeleted, Dialog.Toasts);
            Assert.IsType<SettingsPage>(Top);
            Assert.False(AuthenticationHelper.CheckPIN("10001", "1234"));

            Logout();
            Assert.IsType<PasswordLoginView>(((LogInPage)Application.Current.MainPage).Content);
        }

        [Fact]
        public void TheSettingsUpdateTheDatabaseToggleTheScanConfirmationAndShowTheVersion()
        {
            LoggedInCustomer();
            // The database timestamp taken before the update is the baseline for both checks
            // below.
            var downloaded = new BRIVETO.CP.Auftrag.DataBase.LocalDataDb().GetDbLastUpdated();
            using (new Service())
            {
                Dialog.Answers.Enqueue(false);
                OpenSettingsItem(AppResources.UpdateDatabase);
                Assert.IsType<SettingsPage>(Top);
                Assert.Equal(downloaded, new BRIVETO.CP.Auftrag.DataBase.LocalDataDb().GetDbLastUpdated());

                // Row 0 is the row that UpdateDatabase was found at above. This time the question
                // is accepted, so the timestamp must move later.
                Do("select lvSettings 0");
                Assert.Contains(AppResources.UpdateDatabase, Dialog.Questions);
                Assert.IsType<SettingsPage>(Top);
                Assert.True(new BRIVETO.CP.Auftrag.DataBase.LocalDataDb().GetDbLastUpdated() > downloaded);
            }

            // The toggle row text is the title followed by the current value, so the row is found
            // by its prefix.
            var toggle = RowsOf("lvSettings").FindIndex(t => t.StartsWith(AppResources.ConfirmScannedArticles));
            Assert.Equal(AppResources.ConfirmScannedArticles + AppResources.Yes, RowsOf("lvSettings")[toggle]);
            Do("select lvSettings " + toggle);
            Assert.Equal(AppResources.ConfirmScannedArticles + AppResources.No, RowsOf("lvSettings")[toggle]);
            // Selecting the row flips both the shown text and the global flag that the scan
            // handling reads.
            Assert.False(Framework.Portable.CP.Shared.GlobalParameter.ConfirmScannedArticle);

            OpenSettingsItem(AppResources.About);
            Assert.Equal("1.0.0.0", Get<Label>("lblAppVersion").Text);
        }

        [Fact]
        public void ThePasswordIsChangedFromTheSettings()
        {
            LoggedInCustomer();
            using var service = new Service();
            OpenSettingsItem(AppResources.ChangePassword);
            // The wrong old password is rejected with a toast and the page stays open. The entered
            // new passwords stay in their fields, so only the old one is retyped below.
            Do("type txtPasswordOld falsch1", "type txtPassword1 neues-pw1", "type txtPassword2 neues-pw1", "tap btnChangePassword");
            Assert.Contains(AppResources.WrongCurrentPassword, Dialog.Toasts);
            Assert.IsType<SetPasswordPage>(Top);

            Do("type txtPasswordOld geheim1", "tap btnChangePassword");
            // A successful change forces a new login, and the offline check then accepts the new
            // password.
            Assert.Contains(AppResources.ReloginRequiredPWReset, Dialog.Toasts);
            Assert.IsType<LogInPage>(Application.Current.MainPage);
            Assert.True(AuthenticationHelper.CheckCredentials("10001", "neues-pw1"));
        }

        [Fact]
        public void AnOpenOrderFromTheStartMenuIsPlacedInTheCartAfterTheCurrentOneIsSaved()
        {
            LoggedInCustomer();
            // Adding an article stores this cart, and it becomes the open order listed below.
            ShoppingCartHelper.AddArticleToOrderPos(new MasterDataDb().GetArticleByNumber("100100"), 10);
            var openOrder = ShoppingCartHelper.Order.ID;
            // A cart whose positions are not stored yet, as an order put in from the history leaves it.
            ShoppingCartHelper.NewOrder();
            ShoppingCartHelper.Order.AddOrderPos(new MasterDataDb().GetArticleByNumber("100200").ConvertArticle2OrderPos());

            Do("menu 3");
            Assert.IsType<OpenOrdersPage>(Top);
            Assert.Equal(AppResources.OpenOrders, Top.Title);
            // Only the stored order is listed, with one position.
            Assert.EndsWith("| 1", Assert.Single(RowsOf("ordersListView")));

            Do("select ordersListView 0");
            // Picking the open order first asks whether to save the current cart, then loads that
            // order into the cart.
            Assert.Contains(AppResources.SaveCurrentOrder, Dialog.Questions);
            Assert.Contains(AppResources.OrderAddedToShoppingCart, Dialog.Toasts);
            Assert.Equal(openOrder, ShoppingCartHelper.Order.ID);
            Do("menu 1");
            // The cart page shows only the position of the loaded order.
            Assert.StartsWith("100100 |", Assert.Single(RowsOf("lvArticles")));
        }
    }
}
