/*
 * These tests exercise the customer program against a master database written by the test, with no
 * Service created: the test login, article search, the cart page, the amount rules and offline
 * credentials. The amount helpers take the order type from ShoppingCartHelper.Order.Auftragsart.
 * Their results change when SetRules rewrites the OrderType row, so the minimum and packaging unit
 * come from that table. Each amount test therefore sets the order first and changes rules only
 * afterwards. Cart and credential tests call ShoppingCartHelper, LocalDataDb and
 * AuthenticationHelper directly and check what a second load reads back.
 */
using System;
using System.Linq;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages.PopUps;
using BRIVETO.CP.Auftrag.Pages.Start;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Util;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using Xamarin.Forms;
using Xunit;

namespace BRIVETO.Tests
{
    /// <summary>The customer program's jobs that run without the back end (part 003).</summary>
    public class SharedAppTests : AppTest
    {
        /// <summary>The customer program started with the test login, on a master database the test wrote.</summary>
        static void StartWithTestLogin()
        {
            // The database must be written before the program starts so that the start page
            // searches it.
            WriteMasterDatabase();
            StartCustomerProgram();
            Do("tap lblTestLogIn");
        }

        [Fact]
        public void ArticleSearchFindsArticlesAndAddsOneToTheCart()
        {
            StartWithTestLogin();
            Assert.IsType<StartDetailPage>(Top);
            Assert.Equal(AppResources.ArticleSearch, Top.Title);

            // The two-letter term finds no rows, while the longer term below finds exactly one
            // article.
            Do("type txtArticleNo Bl", "complete txtArticleNo");
            Assert.Empty(RowsOf("lvArticles"));

            Do("type txtArticleNo Blumenerde 20", "complete txtArticleNo");
            var row = Assert.Single(RowsOf("lvArticles"));
            Assert.Contains("100100", row);
            Assert.Contains("Blumenerde 20 l", row);

            Do("select lvArticles 0");
            Assert.IsType<ArticleDetailPopUp>(Top);
            // The popup starts at 10, and one tap of + raises it to 15, the amount the cart
            // position gets.
            Assert.Equal("10", Get<Entry>("txtAmount").Text);
            Do("tap +", "tap OK");

            var position = Assert.Single(ShoppingCartHelper.Order.OrderPositions);
            Assert.Equal("100100", position.ArtNo);
            Assert.Equal(15, position.Menge);
            Assert.Contains("Blumenerde 20 l " + AppResources.Added, Dialog.Toasts);
            Assert.IsType<StartDetailPage>(Top);
        }

        [Fact]
        public void AddingAnArticleTwiceToAnOrderOfUniqueArticlesRaisesItsAmount()
        {
            StartWithTestLogin();
            Do("type txtArticleNo 100300", "complete txtArticleNo", "select lvArticles 0", "tap OK");
            // The second add of 2 goes onto the existing position of the same article, so one
            // position with 3 remains.
            Do("select lvArticles 0", "type txtAmount 2", "tap OK");

            Assert.Equal(3, Assert.Single(ShoppingCartHelper.Order.OrderPositions).Menge);
        }

        [Fact]
        public void TheCartPageChangesDeletesAndEmptiesPositions()
        {
            StartWithTestLogin();
            // The search "100" lists several articles, and rows 0 and 1 are each added with their
            // default amount.
            Do("type txtArticleNo 100", "complete txtArticleNo", "select lvArticles 0", "tap OK", "select lvArticles 1", "tap OK");
            Do("menu 1");
            Assert.Equal(2, RowsOf("lvArticles").Count);

            Do("select lvArticles 0");
            Assert.IsType<ShoppingCartPopup>(Top);
            // A typed 12 is corrected to 15 by the first OK, and the second OK accepts it.
            Do("type txtAmount 12", "tap OK");
            Assert.Equal("15", Get<Entry>("txtAmount").Text);
            Do("tap OK");
            Assert.EndsWith(" " + AppResources.Added, Dialog.Toasts.Last());
            Assert.IsType<BRIVETO.CP.Auftrag.Pages.ShoppingCartPage>(Top);
            Assert.EndsWith("| 15", RowsOf("lvArticles")[0]);
            Assert.Equal(15, ShoppingCartHelper.Order.OrderPositions[0].Menge);

            Do("select lvArticles 1", "tap Artikel entfernen");
            Assert.Contains(AppResources.ArticleDeleted, Dialog.Toasts);
            Assert.Single(RowsOf("lvArticles"));

            // The queued false declines the first request to empty the cart. The second request
            // has no queued answer and empties it.
            Dialog.Answers.Enqueue(false);
            Do("tap btnEmptyShoppingCart");
            Assert.Single(RowsOf("lvArticles"));
            Do("tap btnEmptyShoppingCart");
            Assert.Empty(RowsOf("lvArticles"));
            Assert.Empty(ShoppingCartHelper.Order.OrderPositions);

            // Finishing the order is refused for the test user with a toast.
            Do("tap " + AppResources.FinishOrder);
            Assert.Contains(AppResources.NotPossibleWithTestUser, Dialog.Toasts);
        }

        /// <summary>
        /// The article takes its pack unit in pack_unit_1 and its minimum in z_pack_unit.
        /// </summary>
        static Article Article(int packUnit, int minimum) => new Article { art_no = "1", pack_unit_1 = packUnit, z_pack_unit = minimum };

        static void OrderOfType(int orderType)
        {
            WriteMasterDatabase();
            // Replacing the cart's order sets the order type that the amount helpers read.
            ShoppingCartHelper.Order = new OrderModel { Auftragsart = orderType };
        }

        /// <summary>Gives an order type of the master database other rules.</summary>
        static void SetRules(int orderType, int minimum, int packagingUnit)
        {
            // The rules are written to the same database file in AppPath that WriteMasterDatabase
            // produced.
            using var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(AppPath, "Database.sqlite"));
            // The arguments fill the placeholders in order: minimum, packaging unit, then the
            // order type.
            db.Execute("UPDATE OrderType SET Order_MinMenge = ?, Order_VE = ? WHERE OrderType_ID = ?", minimum, packagingUnit, orderType);
        }

        [Fact]
        public void ArticleAmountsFollowTheMinimumAndPackagingUnitOfTheOrderType()
        {
            OrderOfType(1);
            // With order type 1 of the written database, amounts follow this article's pack unit 5
            // and minimum 10.
            var article = Article(packUnit: 5, minimum: 10);

            // Adding to 10 gives 15 and adding to 0 jumps to the minimum 10. Adding to 12, which
            // is off the grid of 5, gives 15 and a toast.
            Assert.Equal(15, ArticleAmountCalculationHelper.AddAmount("10", article));
            Assert.Equal(10, ArticleAmountCalculationHelper.AddAmount("0", article));
            Assert.Equal(10, OrderPosAmountCalculationHelper.AddAmount("0", article.ConvertArticle2OrderPos()));
            Assert.Equal(15, ArticleAmountCalculationHelper.AddAmount("12", article));
            Assert.Contains(AppResources.NoMultipleOfPackagingUnit, Dialog.Toasts);
            // Subtracting from 20 gives 15. From 12 the amount stays 12 with a toast. From 7 the
            // result is raised to the minimum 10 with a shortage toast.
            Assert.Equal(15, ArticleAmountCalculationHelper.SubArticleAmount("20", article));
            Assert.Equal(12, ArticleAmountCalculationHelper.SubArticleAmount("12", article));
            Assert.Contains(AppResources.CouldntChangeAmount, Dialog.Toasts);
            Assert.Equal(10, ArticleAmountCalculationHelper.SubArticleAmount("7", article));
            Assert.Contains(AppResources.ShortageInQuantity, Dialog.Toasts);
            // Typed amounts are raised to the minimum (3 becomes 10) and rounded up to the pack
            // unit (13 becomes 15). A valid 20 is kept.
            Assert.Equal(10, ArticleAmountCalculationHelper.ManuallyAmountArticleEntered("3", article));
            Assert.Equal(15, ArticleAmountCalculationHelper.ManuallyAmountArticleEntered("13", article));
            Assert.Equal(20, ArticleAmountCalculationHelper.ManuallyAmountArticleEntered("20", article));

            // With minimum 1 and packaging unit 0, subtracting steps by one (20 becomes 19). With
            // minimum 0 and packaging unit 1, it steps by the pack unit again (20 becomes 15).
            SetRules(orderType: 1, minimum: 1, packagingUnit: 0);
            Assert.Equal(19, ArticleAmountCalculationHelper.SubArticleAmount("20", article));
            SetRules(orderType: 1, minimum: 0, packagingUnit: 1);
            Assert.Equal(15, ArticleAmountCalculationHelper.SubArticleAmount("20", article));
        }

        [Fact]
        public void AmountsThatAreNoNumberFallBackAndToast()
        {
            OrderOfType(1);
            var article = Article(packUnit: 5, minimum: 10);

            // Text that is no number makes the article add fall back to 10 and the position
            // subtract fall back to 5, each with a NaN toast.
            Assert.Equal(10, ArticleAmountCalculationHelper.AddAmount("x", article));
            Assert.Equal(5, OrderPosAmountCalculationHelper.SubArticleAmount("x", article.ConvertArticle2OrderPos()));
            Assert.Equal(2, Dialog.Toasts.Count(t => t == AppResources.NaN));
        }

        [Fact]
        public void PositionAmountsWithoutRulesStepByOneAndStayAboveZero()
        {
            OrderOfType(2);
            var position = Article(packUnit: 5, minimum: 10).ConvertArticle2OrderPos();

            // Under order type 2, the pack unit and minimum do not apply: 7 goes up to 8 or down
            // to 6. A subtract from 1 stays at 1, a typed 7 is kept, and no toast is raised.
            Assert.Equal(8, OrderPosAmountCalculationHelper.AddAmount("7", position));
            Assert.Equal(6, OrderPosAmountCalculationHelper.SubArticleAmount("7", position));
            Assert.Equal(1, OrderPosAmountCalculationHelper.SubArticleAmount("1", position));
            Assert.Equal(7, OrderPosAmountCalculationHelper.ManuallyAmountArticleEntered("7", position));
            Assert.Equal(7, OrderPosAmountCalculationHelper.ManuallyAmountArticleEntered("7", Article(packUnit: 0, minimum: 1).ConvertArticle2OrderPos()));
            Assert.Empty(Dialog.Toasts);
        }

        [Fact]
        public void LabelOrdersCountLabelsOneByOne()
        {
            OrderOfType(3);
            var position = Article(packUnit: 5, minimum: 10).ConvertArticle2OrderPos();

            // Under order type 3, amounts step by one and a typed -4 becomes 1. The label helper
            // turns "x" into 1 and toasts NaN.
            Assert.Equal(8, OrderPosAmountCalculationHelper.AddAmount("7", position));
            Assert.Equal(1, OrderPosAmountCalculationHelper.SubArticleAmount("1", position));
            Assert.Equal(1, ArticleAmountCalculationHelper.ManuallyAmountArticleEntered("-4", Article(5, 10)));
            Assert.Equal(1, EtikettenAmountCalculationHelper.AddArticleAmount("x"));
            Assert.Contains(AppResources.NaN, Dialog.Toasts);
        }

        [Fact]
        public void TheCartIsKeptInTheLocalDatabaseAcrossLoads()
        {
            WriteMasterDatabase();
            // Loading before any add gives a cart whose ID later reloads must match.
            ShoppingCartHelper.LoadShoppingCart();
            var kept = ShoppingCartHelper.Order;
            ShoppingCartHelper.AddArticleToOrderPos(new MasterDataDb().GetArticleByNumber("100100"), 10);
            // The second add of the same article raises the existing position from 10 to 15
            // instead of adding a second one.
            ShoppingCartHelper.AddArticleToOrderPos(new MasterDataDb().GetArticleByNumber("100100"), 5);

            // Clearing the in-memory order makes the next load read the cart back from the local
            // database.
            ShoppingCartHelper.Order = null;
            ShoppingCartHelper.LoadShoppingCart();

            Assert.Equal(kept.ID, ShoppingCartHelper.Order.ID);
            var position = Assert.Single(ShoppingCartHelper.Order.OrderPositions);
            Assert.Equal(15, position.Menge);
            Assert.Single(new LocalDataDb().GetOrderModels(false));
        }

        [Fact]
        public void ACustomerKeepsOneOpenOrder()
        {
            WriteMasterDatabase();
            var article = new MasterDataDb().GetArticleByNumber("100100");
            // Each NewOrder starts a new cart. After the second, the local database still holds a
            // single open order, the one with 20.
            ShoppingCartHelper.NewOrder();
            ShoppingCartHelper.AddArticleToOrderPos(article, 10);
            ShoppingCartHelper.NewOrder();
            ShoppingCartHelper.AddArticleToOrderPos(article, 20);

            var open = Assert.Single(new LocalDataDb().GetOrderModels(false));
            Assert.Equal(20, open.OrderPositions.Single().Menge);
        }

        [Fact]
        public void OfflineCredentialsCheckThePasswordAndPin()
        {
            var keyAndSalt = AuthenticationHelper.GetKeyAndSalt("geheim1");
            // The stored user holds only the key and salt derived from the password, which the
            // credential check compares against.
            new LocalDataDb().SaveModel("10001", new UserModel { UserName = "10001", Key = keyAndSalt[0], KeySalt = keyAndSalt[1] });

            Assert.True(AuthenticationHelper.CheckCredentials("10001", "geheim1"));
            Assert.False(AuthenticationHelper.CheckCredentials("10001", "geheim2"));
            // An unknown user fails even with the right password, and no PIN is valid before one
            // is added.
            Assert.False(AuthenticationHelper.CheckCredentials("10009", "geheim1"));
            Assert.False(AuthenticationHelper.CheckPIN("10001", "1234"));

            AuthenticationHelper.AddOrChangePin("1234", "10001", true);
            Assert.True(AuthenticationHelper.CheckPIN("10001", "1234"));
            Assert.False(AuthenticationHelper.CheckPIN("10001", "4321"));
            // Adding a PIN leaves the password login valid.
            Assert.True(AuthenticationHelper.CheckCredentials("10001", "geheim1"));

            // DeletePIN reports true when the user had a PIN and false for an unknown user.
            // Afterwards the old PIN no longer checks.
            Assert.True(AuthenticationHelper.DeletePIN("10001"));
            Assert.False(AuthenticationHelper.CheckPIN("10001", "1234"));
            Assert.False(AuthenticationHelper.DeletePIN("10009"));
        }
    }
}
