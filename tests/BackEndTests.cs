/*
 * Drives the customer and field-sales programs against a back end that Service starts for each
 * test, checking online, offline, password-change and two-factor logins, the first master-data
 * download, and the pricing and sending of orders. Disposing a Service points the back-end URL
 * back at the unreachable port, so any step after disposal runs as if offline. Assertions read the
 * shared TestDialog's toasts and questions, the named controls of the page on top, the local and
 * master databases, and the orders the back end recorded in SentOrders.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages;
using BRIVETO.CP.Auftrag.Pages.Login;
using BRIVETO.CP.Auftrag.Pages.Settings;
using BRIVETO.CP.Auftrag.Pages.Start;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Util;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Models.BRIVETO365;
using OtpNet;
using Xamarin.Forms;
using Xunit;

namespace BRIVETO.Tests
{
    /// <summary>The jobs that go through the back end, started on a free loopback port.</summary>
    public class BackEndTests : AppTest
    {
        /// <summary>
        /// Computes the code an authenticator would show for the base32 secret the back end issued.
        /// With OtpNet's defaults this is six digits for the current 30-second step, so the code is
        /// only valid briefly and is computed right before it is typed.
        /// </summary>
        static string Code(string key) => new Totp(Base32Encoding.ToBytes(key)).ComputeTotp();

        [Fact]
        public void ACustomerLogsInOnlineAndGetsTheMasterDataOnTheFirstStart()
        {
            // The first start has no master data, so a successful online login asks to download
            // it. The empty answer queue answers yes, and the login ends on the start page with
            // the seed's data and a stored user whose token equals the current one.
            using var service = new Service();
            StartCustomerProgram();
            LogIn("10001", "geheim1");

            Assert.IsType<StartPage>(Application.Current.MainPage);
            Assert.Contains(AppResources.DbOutOfDate, Dialog.Questions);
            Assert.Equal("Scanapp_Customer", new LocalDataDb().GetDbLastDescription());
            Assert.Equal("Gartenbau Weber", new MasterDataDb().GetCustomerByNumber("10001").Name_1);
            Assert.Equal("10001", SettingsHelper.GetCurrentUser());
            var user = new LocalDataDb().LoadModel<UserModel>("10001");
            Assert.Equal(SettingsHelper.GetCurrentToken(), user.AuthLoginResponseToken);
            Assert.False(string.IsNullOrEmpty(user.AuthLoginResponseToken));
            Assert.True(AuthenticationHelper.CheckCredentials("10001", "geheim1"));
        }

        [Fact]
        public void RefusingTheFirstDownloadKeepsTheLoginPage()
        {
            using var service = new Service();
            StartCustomerProgram();
            // The one queued answer refuses the first question, the download. The login then stays
            // on its page with a toast, and no master-data archive is written.
            Dialog.Answers.Enqueue(false);
            LogIn("10001", "geheim1");

            Assert.IsType<LogInPage>(Application.Current.MainPage);
            Assert.Contains(AppResources.ErrorDBUpdateRequired, Dialog.Toasts);
            Assert.False(File.Exists(Path.Combine(AppPath, "masterDataBase.zip")));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            using var service = new Service();
            StartCustomerProgram();
            // A refused password sets the error label and empties the password field, and no user
            // row is stored for this number.
            LogIn("10001", "falsch1");

            Assert.IsType<LogInPage>(Application.Current.MainPage);
            Assert.Equal(AppResources.WrongCredentials, Get<Label>("lblError").Text);
            Assert.Equal(string.Empty, Get<Entry>("txtPassword").Text);
            Assert.Null(new LocalDataDb().LoadModel<UserModel>("10001"));
        }

        [Fact]
        public void EachProgramRefusesTheOtherKindOfUser()
        {
            using var service = new Service();
            StartCustomerProgram();
            // The customer program refuses a name with a domain prefix as a cross-login, but a
            // name with a space only as wrong credentials. The field-sales program in turn refuses
            // a customer number.
            LogIn(@"valvafen\mueller", "geheim1");
            Assert.Equal(AppResources.ErrorCrosslogin, Get<Label>("lblError").Text);
            LogIn("kein name", "geheim1");
            Assert.Equal(AppResources.WrongCredentials, Get<Label>("lblError").Text);

            StartTaldevan();
            LogIn("10001", "geheim1");
            Assert.Equal(AppResources.ErrorCrosslogin, Get<Label>("lblError").Text);
            Assert.IsType<LogInPage>(Application.Current.MainPage);
        }

        [Fact]
        public void WithoutTheServiceACustomerLogsInOfflineForThirtyDays()
        {
            // No Service yet, so the URL set by AppTest points at a port nobody listens on. With
            // no stored user, the login fails with the service-unavailable toast.
            StartCustomerProgram();
            LogIn("10001", "geheim1");
            Assert.Contains(AppResources.ServiceUnavailable, Dialog.Toasts);

            // One online login stores the user. Once the block ends the service is gone again, so
            // the logins below run offline against what was stored.
            using (new Service())
            {
                StartCustomerProgram();
                LogIn("10001", "geheim1");
            }

            StartCustomerProgram();
            // A new start fills in the last user's name, and the offline login still refuses a
            // wrong password.
            Assert.Equal("10001", Get<Entry>("txtUserName").Text);
            LogIn("10001", "falsch1");
            Assert.Equal(AppResources.WrongCredentials, Get<Label>("lblError").Text);
            LogIn("10001", "geheim1");
            Assert.IsType<StartPage>(Application.Current.MainPage);

            // Moving the stored last login back 31 days, one more than the thirty of the test's
            // name, makes the next offline login demand an online relogin instead of opening the
            // start page.
            var db = new LocalDataDb();
            var user = db.LoadModel<UserModel>("10001");
            user.LastLogin = DateTime.UtcNow.AddDays(-31);
            db.SaveModel(user.UserName, user);
            // Earlier toasts are cleared so the Contains below can only match a toast from this
            // last login.
            Dialog.Toasts.Clear();
            StartCustomerProgram();
            LogIn("10001", "geheim1");
            Assert.Contains(AppResources.ReloginRequired, Dialog.Toasts);
            Assert.IsType<LogInPage>(Application.Current.MainPage);
        }

        [Fact]
        public void APasswordThatMustBeChangedIsChangedAtLogin()
        {
            using var service = new Service();
            StartCustomerProgram();
            // This seed user must change the password, and the page carries the old one over from
            // the login.
            LogIn("10002", "start123");
            Assert.IsType<SetPasswordPage>(Application.Current.MainPage);
            Assert.Equal("start123", Get<Entry>("txtPasswordOld").Text);

            // The checks run in order: first the length of the new password, which the four-letter
            // one fails, then whether both entries match.
            Do("type txtPassword1 kurz", "tap btnChangePassword");
            Assert.Equal(AppResources.PasswordMoreThan6Chars, Get<Label>("lblErrorPassword1").Text);
            Do("type txtPassword1 neues-pw1", "type txtPassword2 neues-pw2", "tap btnChangePassword");
            Assert.Equal(AppResources.PasswordsDoNotMatch, Get<Label>("lblErrorPassword1").Text);

            // A successful change forces a new login with the user name kept. Tapping login
            // without retyping reaches the start page, and the new password then checks.
            Do("type txtPassword2 neues-pw1", "tap btnChangePassword");
            Assert.Contains(AppResources.ReloginRequiredPWReset, Dialog.Toasts);
            Assert.IsType<LogInPage>(Application.Current.MainPage);
            Assert.Equal("10002", Get<Entry>("txtUserName").Text);

            Do("tap btnLogIn");
            Assert.IsType<StartPage>(Application.Current.MainPage);
            Assert.True(AuthenticationHelper.CheckCredentials("10002", "neues-pw1"));
        }

        [Fact]
        public void TwoFactorLoginIsSetUpAndThenNeedsACode()
        {
            using var service = new Service();
            StartCustomerProgram();
            // This user has no two-factor setup yet, so the login opens the setup page.
            LogIn("10003", "geheim1");
            var setup = Assert.IsType<Setup2FAPage>(Application.Current.MainPage);
            // The secret is read by reflection from the page's non-public response property,
            // because the test needs it to compute valid codes.
            var settings = ((AuthLoginResponse)typeof(Setup2FAPage).GetProperty("response", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(setup)).twoFactorSettings;
            Assert.StartsWith("data:image/png;base64,iVBOR", settings.TwoFactorQRCodeURL);
            Assert.NotNull(Get<Image>("imgQRCode").Source);

            // A wrong code is refused on the setup page. A valid one finishes the setup and
            // returns to the login page, where the code field is now shown.
            Do("type txt2FCode 000000", "tap OK");
            Assert.Equal(AppResources.MissingTwoFactorCode, Get<Label>("lblError2FACode").Text);

            Do("type txt2FCode " + Code(settings.TwoFactorCode), "tap OK");
            Assert.Contains(AppResources._2FASuccess, Dialog.Toasts);
            Assert.IsType<LogInPage>(Application.Current.MainPage);
            Assert.True(Get<Entry>("txt2FACode").IsVisible);

            // From now on the login needs a code: a missing code and a wrong one are refused with
            // different messages, and a valid one opens the start page.
            StartCustomerProgram();
            LogIn("10003", "geheim1");
            Assert.Equal(AppResources._2FACodeRequired, Get<Label>("lblError2FACode").Text);
            LogIn("10003", "geheim1", "000000");
            Assert.Equal(AppResources.MissingTwoFactorCode, Get<Label>("lblError2FACode").Text);
            LogIn("10003", "geheim1", Code(settings.TwoFactorCode));
            Assert.IsType<StartPage>(Application.Current.MainPage);

            // A response that carries a secret but no QR code URL makes the page toast that the QR
            // code is invalid.
            Run(() => new Setup2FAPage(new AuthLoginRequest { UPN = "10003" },
                new AuthLoginResponse { twoFactorSettings = new TwoFactorSettings { TwoFactorCode = settings.TwoFactorCode } }));
            Assert.Contains(AppResources._2FAQRCodeInvalid, Dialog.Toasts);
        }

        /// <summary>
        /// Adds each article with quantity 10 to the current cart, looking it up through a new
        /// master-database object each time.
        /// </summary>
        static void FillCart(params string[] articleNumbers)
        {
            foreach (var artNo in articleNumbers)
                ShoppingCartHelper.AddArticleToOrderPos(new MasterDataDb().GetArticleByNumber(artNo), 10);
        }

        [Fact]
        public void ACustomerOrderIsPricedAndSent()
        {
            using var service = new Service();
            StartCustomerProgram();
            LogIn("10001", "geheim1");
            // Seven positions go in, and the three listed below have no price. The total is
            // therefore ten times the other four prices: 10 × 44.35 = 443.50, formatted with
            // ToString as the label is.
            FillCart("100100", "100200", "100300", "100400", "100410", "100500", "200100");
            var orderId = ShoppingCartHelper.Order.ID;
            // The host's menu command with index 1, then the finish button found by its text, lead
            // to the order detail page.
            Do("menu 1", "tap " + AppResources.FinishOrder);

            Assert.IsType<OrderDetailPage>(Top);
            Assert.Equal("7", Get<Label>("lblPosCount").Text);
            Assert.Equal((10 * (4.95m + 7.50m + 12.90m + 19.00m)).ToString(), Get<Label>("lblOrderPrice").Text);
            Assert.Equal(new[] { "100400", "100410", "100500" }, Get<Label>("lblPositionsWithoutPrice").Text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));

            // The sent order keeps the cart's ID, type 1 (Order), the customer and the external
            // number. Afterwards it is stored as complete, the cart is emptied and the start page
            // is shown.
            Do("type txtExternalOrderNumber PO-4711", "tap sendOrderButton");
            var sent = Assert.Single(service.BackEnd.SentOrders);
            Assert.Equal("customer", sent.Channel);
            Assert.Equal(orderId, sent.Order.ID);
            Assert.Equal(1, sent.Order.Auftragsart);
            Assert.Equal("10001", sent.Order.Kundennummer);
            Assert.Equal("PO-4711", sent.Order.ExternalOrdNo);
            Assert.Equal(7, sent.Order.OrderPositions.Count);
            Assert.Contains(AppResources.OrderSend, Dialog.Toasts);
            Assert.True(new LocalDataDb().GetOrderModelById(orderId.ToString()).IsOrderComplete);
            Assert.Empty(ShoppingCartHelper.Order.OrderPositions);
            Assert.IsType<StartPage>(Application.Current.MainPage);
        }

        [Fact]
        public void AWishlistIsSentAndASmallCartIsNotPriced()
        {
            using var service = new Service();
            StartCustomerProgram();
            LogIn("10001", "geheim1");
            // A single position is too few for a price, yet the wishlist button still sends it
            // with type 2 (Wishlist).
            FillCart("100100");
            Do("menu 1", "tap " + AppResources.FinishOrder);
            Assert.Equal(AppResources.ArticlesNeededForPriceCalculation, Get<Label>("lblOrderPrice").Text);

            Do("tap sendWishlistButton");
            var sent = Assert.Single(service.BackEnd.SentOrders);
            Assert.Equal(2, sent.Order.Auftragsart);
            Assert.Contains(AppResources.WishlistSent, Dialog.Toasts);
        }

        [Fact]
        public void WithoutTheServiceTheOrderIsNeitherPricedNorSent()
        {
            // Not in a using block: the service is stopped right after the login, which restores
            // the unreachable URL. Pricing and sending then fail while the cart stays as it was.
            var service = new Service();
            StartCustomerProgram();
            LogIn("10001", "geheim1");
            service.Dispose();
            FillCart("100100", "100200", "100300", "100400", "100410", "100500", "200100");
            Do("menu 1", "tap " + AppResources.FinishOrder);
            Assert.Equal(AppResources.CouldNotCalculatePrice, Get<Label>("lblOrderPrice").Text);

            Do("tap sendOrderButton");
            Assert.Contains(AppResources.SendFailure, Dialog.Toasts);
            Assert.False(ShoppingCartHelper.Order.IsOrderComplete);
            // After the failed send the order is neither complete nor emptied, and the button is
            // enabled again for another try.
            Assert.Equal(7, ShoppingCartHelper.Order.OrderPositions.Count);
            Assert.True(Get<Button>("sendOrderButton").IsEnabled);
        }

        /// <summary>A field-sales order for the customer up to the order page: customer, order type, one article.</summary>
        static void FieldSalesOrder(string user, string orderTypeIndex = "0")
        {
            // Logs in to the field-sales program, takes the first customer the search finds, picks
            // the order type at the given picker index and confirms. Index 1 gives a label order,
            // type 3, further below.
            StartTaldevan();
            LogIn(user, "geheim1");
            ChooseCustomer("Weber");
            Do("tap toolbarFinishCustomerSelection", "pick orderTypePicker " + orderTypeIndex, "tap OK");
        }

        static void AddArticleAndFinish()
        {
            // Types the article number and completes the entry to search, picks the first hit and
            // confirms, then opens the cart and finishes the order.
            Do("type txtArticleNo 100100", "complete txtArticleNo", "select lvArticles 0", "tap OK",
               "tap toolbarItemShoppingCart", "tap " + AppResources.FinishOrder);
        }

        [Theory]
        [InlineData(@"valvafen\mueller", "valvafen")]
        [InlineData(@"taldevan\schmidt", "taldevan")]
        [InlineData("anna.berg@valvafen.de", "adm")]
        public void AFieldSalesOrderIsSentOnTheUsersChannel(string user, string channel)
        {
            // The channel follows the form of the user name: the domain before the backslash names
            // the channel, and an email address goes to adm.
            using var service = new Service();
            FieldSalesOrder(user);
            AddArticleAndFinish();
            Assert.IsType<OrderDetailPageVALVAFEN>(Top);
            // The comma is replaced so the check holds whichever decimal separator the label uses.
            Assert.Equal("49.50", Get<Label>("lblOrderPrice").Text.Replace(',', '.'));
            Assert.Equal("Gartenbau Weber", Get<Label>("lblName1").Text);

            // The empty answer queue says yes to the send question, so the order goes out and the
            // open-orders list is empty afterwards.
            Do("tap SendOrderButton");
            var sent = Assert.Single(service.BackEnd.SentOrders);
            Assert.Equal(channel, sent.Channel);
            Assert.Equal("10001", sent.Order.Kundennummer);
            Assert.Equal(user, sent.Order.UPN);
            Assert.IsType<OpenOrdersPageVALVAFEN>(Top);
            Assert.Empty(RowsOf("lvOrders"));
        }

        [Fact]
        public void OrdersMarkedForSendingAreSentFromTheOpenOrdersPage()
        {
            using var service = new Service();
            FieldSalesOrder(@"valvafen\mueller");
            AddArticleAndFinish();
            // Declining the send question keeps the order as an open order marked for sending,
            // which shows as the [x] at the end of its row.
            Dialog.Answers.Enqueue(false);
            Do("tap SendOrderButton");
            Assert.Empty(service.BackEnd.SentOrders);
            Assert.IsType<OpenOrdersPageVALVAFEN>(Top);
            Assert.EndsWith("[x]", Assert.Single(RowsOf("lvOrders")));

            // The finish button on the open-orders page sends the marked orders on the user's
            // channel and empties the list.
            Do("tap " + AppResources.FinishOrder);
            Assert.Equal("valvafen", Assert.Single(service.BackEnd.SentOrders).Channel);
            Assert.Contains(AppResources.OrderSend, Dialog.Toasts);
            Assert.Empty(RowsOf("lvOrders"));
        }

        [Fact]
        public void ALabelOrderGetsTheLocationOfItsNewLabelAddress()
        {
            using var service = new Service();
            FieldSalesOrder(@"valvafen\mueller", orderTypeIndex: "1");
            // Adds a new label address instead of using a stored one; country picker index 1 is
            // stored as Deutschland.
            Do("tap btnAddContact", "type txtLabelDescription Weber Gewächshaus", "type txtLabelStrasse Feldweg 3",
               "type txtLabelPlz 50999", "type txtLabelOrt Köln", "pick pickerCountry 1", "tap toolbarFinishContactEditing");
            AddArticleAndFinish();

            Assert.Equal("Weber Gewächshaus", Get<Label>("lblName1").Text);
            Assert.Equal("50999 Köln", Get<Label>("lblPostal_City").Text);
            // The new address gets a location ID starting with LOC-N. That ID is saved in the
            // master database and sent with the label order, type 3.
            var locationId = ShoppingCartHelper.Order.LabelLocationId;
            Assert.StartsWith("LOC-N", locationId);
            var stored = new MasterDataDb().GetCustomerContactLabelByLocationID(locationId);
            Assert.Equal("Weber Gewächshaus", stored.DESCRIPTION);
            Assert.Equal("Deutschland", stored.COUNTRY);

            Do("tap SendOrderButton");
            var sent = Assert.Single(service.BackEnd.SentOrders);
            Assert.Equal(3, sent.Order.Auftragsart);
            Assert.Equal(locationId, sent.Order.LabelLocationId);
        }
    }
}
