/*
 * Drives the field-sales program without the back end. Each test writes the seed master data,
 * stores the current user and uses the page's test login, then works through customer search,
 * order type, label contact, open orders and history. StoreOrder puts orders straight into the
 * local database, so tests can start from open or completed orders without going through the
 * pages. Assertions read the cart in ShoppingCartHelper.Order, the page on top, named controls,
 * and the toasts and questions of the shared dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Start;
using BRIVETO.CP.Auftrag.VALVAFEN.Popups;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using Xamarin.Forms;
using Xunit;

namespace BRIVETO.Tests
{
    /// <summary>The TALDEVAN program's field-sales jobs that run without the back end (parts 005, 001).</summary>
    public class FieldSalesTests : AppTest
    {
        /// <summary>The TALDEVAN program started with the test login of a stored field-sales user.</summary>
        static void StartTaldevanWithTestLogin(Action beforeStart = null)
        {
            // Writing the master database with this description and a fresh timestamp keeps the
            // download question from appearing. beforeStart runs after this so it can use the
            // master data, and before the start so whatever it stores is there when the program
            // opens.
            WriteMasterDatabase("Scanapp_VALVAFEN");
            beforeStart?.Invoke();
            // The test login takes the stored current user, so the field-sales user is set before
            // the tap.
            SettingsHelper.SetCurrentUser(@"valvafen\mueller");
            StartTaldevan();
            Do("tap lblTestLogIn");
        }

        static void StoreOrder(string customerNo, bool complete = false, int orderType = 1, string labelLocationId = null)
        {
            // Replaces the cart with a header whose fields the history page shows and adds one
            // position of article 100100 with quantity 10. It then saves the order, which counts
            // as completed when complete is set and as open otherwise.
            ShoppingCartHelper.Order = new OrderModel
            {
                Kundennummer = customerNo,
                Auftragsart = orderType,
                LieferArt = 1,
                AuftragsDatum = new DateTime(2026, 12, 1),
                LieferTermin = new DateTime(2026, 12, 24),
                LabelLocationId = labelLocationId,
                IsOrderComplete = complete
            };
            ShoppingCartHelper.AddArticleToOrderPos(new MasterDataDb().GetArticleByNumber("100100"), 10);
            ShoppingCartHelper.SaveAndNewOrderVALVAFEN(false);
        }

        [Fact]
        public void TheProgramStartsOnTheCurrentOrderAndKeepsTheOpenOrders()
        {
            // Two orders are stored before the start and the cart is cleared. The program must
            // then make a fresh current order for the logged-in user while both stored orders
            // stay.
            StartTaldevanWithTestLogin(() =>
            {
                GlobalParameter.IsCustomerOrder = false;
                StoreOrder("10001");
                StoreOrder("20001");
                ShoppingCartHelper.Order = null;
            });

            Assert.IsType<StartPageVALVAFEN>(Application.Current.MainPage);
            Assert.IsType<CurrentOrderPageVALVAFEN>(Top);
            Assert.Equal(@"valvafen\mueller", ShoppingCartHelper.Order.UPN);
            Assert.Equal(2, new LocalDataDb().GetOrderModels(false).Count);
        }

        [Fact]
        public void AChosenCustomerIsTakenIntoTheOrder()
        {
            StartTaldevanWithTestLogin();
            // Finishing the selection before any customer is chosen only toasts, and the current
            // order page stays.
            Do("tap toolbarFinishCustomerSelection");
            Assert.Contains(AppResources.FirstSelectCustomer, Dialog.Toasts);
            Assert.IsType<CurrentOrderPageVALVAFEN>(Top);

            Do("type txtSearchTerm Weber", "tap btnSearchCustomer");
            Assert.IsType<SelectCustomerPageVALVAFEN>(Top);
            // A customer row reads number, name, street, and postal code with city, joined by " |
            // ".
            Assert.StartsWith("10001 | Gartenbau Weber | Lindenstraße 4 | 50667 Köln", Assert.Single(RowsOf("lvCustomers")));
            Do("select lvCustomers 0");

            Assert.Equal("Gartenbau Weber", Get<Label>("lblName1").Text);
            Do("tap toolbarFinishCustomerSelection");
            Assert.Equal("10001", ShoppingCartHelper.Order.Kundennummer);
            Assert.Equal("Gartenbau Weber", ShoppingCartHelper.Order.Name);
            Assert.IsType<OrderTypePageVALVAFEN>(Top);
        }

        [Fact]
        public void ANewOrderSavesOrDiscardsTheCurrentOne()
        {
            StartTaldevanWithTestLogin();
            ChooseCustomer("Weber");
            Do("tap toolbarFinishCustomerSelection");
            var first = ShoppingCartHelper.Order.ID;

            // The host's menu command with index 0 starts a new order. The empty answer queue says
            // yes to saving, so the first order is stored and an empty cart with a new ID takes
            // its place.
            Do("menu 0");
            Assert.Contains(AppResources.SaveCurrentOrderAndCreateNewOne, Dialog.Questions);
            Assert.IsType<NewOrderPageVALVAFEN>(Top);
            Assert.Equal(first, new LocalDataDb().GetOrderModels(false).Single().ID);
            Assert.NotEqual(first, ShoppingCartHelper.Order.ID);
            Assert.Null(ShoppingCartHelper.Order.Kundennummer);

            ChooseCustomer("Vries");
            Do("tap toolbarFinishCustomerSelection");
            // Declining the question discards the second order: still only one order is stored,
            // and the cart is empty again.
            Dialog.Answers.Enqueue(false);
            Do("menu 0");
            Assert.Single(new LocalDataDb().GetOrderModels(false));
            Assert.Null(ShoppingCartHelper.Order.Kundennummer);
        }

        [Fact]
        public void TheTestUserCannotFinishAnOrder()
        {
            StartTaldevanWithTestLogin();
            ChooseCustomer("Weber");
            Do("tap toolbarFinishCustomerSelection", "tap OK", "type txtArticleNo 100100", "complete txtArticleNo", "select lvArticles 0", "tap OK",
               "tap toolbarItemShoppingCart");
            // Toasts from the earlier steps are cleared so Single can prove the refusal is the
            // only toast of the finish tap.
            Dialog.Toasts.Clear();
            Do("tap " + AppResources.FinishOrder);
            Assert.Equal(AppResources.NotPossibleWithTestUser, Assert.Single(Dialog.Toasts));
            Assert.IsType<ShoppingCartPageVALVAFEN>(Top);
        }

        [Fact]
        public void ASearchWithoutMatchFindsNoCustomer()
        {
            StartTaldevanWithTestLogin();
            // A search without hits toasts and leaves the current order page on top.
            Do("type txtSearchTerm Niemand", "tap btnSearchCustomer");
            Assert.Contains(AppResources.NoCustomerFound, Dialog.Toasts);
            Assert.IsType<CurrentOrderPageVALVAFEN>(Top);
        }

        [Fact]
        public void TheOrderTypePageWritesItsValuesIntoTheOrder()
        {
            StartTaldevanWithTestLogin();
            ChooseCustomer("Weber");
            Do("tap toolbarFinishCustomerSelection");
            // Picker index 2 gives order type 4 and leads to the article search. Index 1 gives
            // type 3, a label order, and leads to the label contact page instead.
            Assert.Equal(new[] { "Auftrag", "Etikettenauftrag", "Musterauftrag" }, Get<Picker>("orderTypePicker").Items);
            Assert.False(Get<DatePicker>("deliveryDatePicker").IsVisible);

            // The delivery date only appears once delivery type 1 is picked, which is then stored
            // as LieferArt 1.
            Do("pick deliveryTypePicker 1");
            Assert.True(Get<DatePicker>("deliveryDatePicker").IsVisible);
            Do("date deliveryDatePicker 2027-01-15", "date orderDatePicker 2026-12-20", "pick orderTypePicker 2",
               "type txtExternalOrderNumber EXT-7", "type txtNote Bitte klingeln", "tap OK");

            var order = ShoppingCartHelper.Order;
            Assert.Equal(4, order.Auftragsart);
            Assert.Equal(1, order.LieferArt);
            Assert.Equal(new DateTime(2027, 1, 15), order.LieferTermin);
            Assert.Equal(new DateTime(2026, 12, 20), order.AuftragsDatum);
            Assert.Equal("EXT-7", order.ExternalOrdNo);
            Assert.Equal("Bitte klingeln", order.KundeBestelltext);
            Assert.IsType<ArticleSearchPageVALVAFEN>(Top);

            // The back command returns to the order type page, where changing the type rewrites
            // the order.
            Do("back", "pick orderTypePicker 1", "tap OK");
            Assert.Equal(3, ShoppingCartHelper.Order.Auftragsart);
            Assert.IsType<CustomerContactPageVALVAFEN>(Top);
        }

        static void OpenLabelContactPage(Action beforeStart = null)
        {
            StartTaldevanWithTestLogin(beforeStart);
            ChooseCustomer("Weber");
            // Reaches the label contact page by choosing the label order type at index 1.
            Do("tap toolbarFinishCustomerSelection", "pick orderTypePicker 1", "tap OK");
        }

        [Fact]
        public void TheLabelContactNeedsItsMandatoryFields()
        {
            OpenLabelContactPage();
            // The page opens filled in with the customer's first label contact and Deutschland as
            // the country.
            Assert.Equal("Weber Lager", Get<Entry>("txtLabelDescription").Text);
            Assert.Equal("Deutschland", ((CountryTranslation)Get<Picker>("pickerCountry").SelectedItem).Shortname);

            // The type command without text empties the city. Finishing then toasts, colours the
            // city label red and leaves the filled street's label black, and the page stays.
            Do("type txtLabelOrt", "tap toolbarFinishContactEditing");
            Assert.Contains(AppResources.PlsFillMandatoryFields, Dialog.Toasts);
            Assert.Equal(Color.Red, Get<Label>("lblLabelOrt").TextColor);
            Assert.Equal(Color.Black, Get<Label>("lblLabelStrasse").TextColor);
            Assert.IsType<CustomerContactPageVALVAFEN>(Top);

            // With the city filled, the contact goes into the order, marked as a label order for
            // the customer, and the article search opens.
            Do("type txtLabelOrt Köln", "tap toolbarFinishContactEditing");
            var contact = ShoppingCartHelper.Order.labelContact;
            Assert.Equal("Weber Lager", contact.DESCRIPTION);
            Assert.Equal("Köln", contact.CITY);
            Assert.Equal("Deutschland", contact.COUNTRY);
            Assert.True(ShoppingCartHelper.IsLabelOrderForCustomer);
            Assert.IsType<ArticleSearchPageVALVAFEN>(Top);
        }

        [Fact]
        public void InAnotherLanguageTheLabelContactKeepsItsCountryInGerman()
        {
            // The page's language is a private static field. It is set by reflection and restored
            // in finally, because a static value outlives the test.
            var language = typeof(CustomerContactPageVALVAFEN).GetField("currentLanguageID", BindingFlags.NonPublic | BindingFlags.Static);
            language.SetValue(null, "en-US");
            try
            {
                // Translations that do not come German first.
                OpenLabelContactPage(() =>
                {
                    // Loads the cached translations, then reverses that cached list in place so
                    // German entries no longer come first. The page must then find countries by
                    // language and region rather than by position.
                    new MasterDataDb().GetCountryTranslations();
                    MasterDataDb.CountryTranslations.Reverse();
                });
                var countries = MasterDataDb.CountryTranslations;
                CountryTranslation Country() => (CountryTranslation)Get<Picker>("pickerCountry").SelectedItem;

                // Picks France in English for the first contact. Switching to the second contact
                // shows its country, Germany, in English, and switching back shows France again,
                // so the choice is kept per contact.
                Do("pick pickerCountry " + countries.FindIndex(c => c.LanguageID == "en-US" && c.CountryRegionID == "FRA"));
                Do("pick pickerContact 1");
                Assert.Equal(("en-US", "Germany"), (Country().LanguageID, Country().Shortname));

                Do("pick pickerContact 0");
                Assert.Equal(("en-US", "France"), (Country().LanguageID, Country().Shortname));
                // The stored country is the German name, whatever language the page shows.
                Do("tap toolbarFinishContactEditing");
                Assert.Equal("Frankreich", ShoppingCartHelper.Order.labelContact.COUNTRY);
            }
            finally
            {
                language.SetValue(null, "de-DE");
            }
        }

        [Fact]
        public void AnEditedLabelOrderGetsAnEmptyLabelAddress()
        {
            StartTaldevanWithTestLogin();
            // An order stored with a label location is edited back to the label contact page.
            // There the contact picker has nothing selected and the description is empty, so a new
            // address has to be typed.
            StoreOrder("10001", orderType: 3, labelLocationId: "LOC-1001");
            Do("menu 2", "select lvOrders 0", "tap btnEditOrder", "tap toolbarFinishCustomerSelection", "pick orderTypePicker 1", "tap OK");
            Assert.IsType<CustomerContactPageVALVAFEN>(Top);
            Assert.Equal(-1, Get<Picker>("pickerContact").SelectedIndex);
            Assert.Null(Get<Entry>("txtLabelDescription").Text);

            Do("type txtLabelDescription Weber Halle", "type txtLabelStrasse Gleis 1", "type txtLabelPlz 50667", "type txtLabelOrt Köln",
               "tap toolbarFinishContactEditing");
            // The typed address goes into the order with Deutschland as its country, though no
            // country was picked.
            Assert.Equal("Weber Halle", ShoppingCartHelper.Order.labelContact.DESCRIPTION);
            Assert.Equal("Deutschland", ShoppingCartHelper.Order.labelContact.COUNTRY);
        }

        [Fact]
        public void LabelsForTheFieldSalesNeedNoAddress()
        {
            OpenLabelContactPage();
            // Destination 1, the field sales, hides the address fields. Switching back to 0 fills
            // in the customer's first contact again.
            Do("pick pickerLabelOrderDestination 1");
            Assert.False(Get<Entry>("txtLabelOrt").IsVisible);

            Do("pick pickerLabelOrderDestination 0");
            Assert.Equal("Weber Lager", Get<Entry>("txtLabelDescription").Text);
            Assert.Equal(0, Get<Picker>("pickerContact").SelectedIndex);
            Assert.Equal("Deutschland", ((CountryTranslation)Get<Picker>("pickerCountry").SelectedItem).Shortname);

            // Finishing with destination 1 clears the customer flag and leaves an empty, not null,
            // location ID.
            Do("pick pickerLabelOrderDestination 1", "tap toolbarFinishContactEditing");
            Assert.False(ShoppingCartHelper.IsLabelOrderForCustomer);
            Assert.Equal(string.Empty, ShoppingCartHelper.Order.LabelLocationId);
            Assert.IsType<ArticleSearchPageVALVAFEN>(Top);
        }

        [Fact]
        public void AnOpenOrderIsDeletedFromTheOpenOrdersList()
        {
            StartTaldevanWithTestLogin();
            StoreOrder("10001");
            StoreOrder("20001");
            Do("menu 2");
            Assert.IsType<OpenOrdersPageVALVAFEN>(Top);
            var rows = RowsOf("lvOrders");
            Assert.Equal(2, rows.Count);
            // Each row starts with the customer number, the name and the positions label followed
            // by the count, 1 here.
            Assert.Contains(rows, r => r.StartsWith("10001 | Gartenbau Weber | " + AppResources.AmountPositions + " | 1"));

            // Declining the delete question keeps both rows.
            Dialog.Answers.Enqueue(false);
            Do("select lvOrders 0", "tap btnDeleteOrder");
            Assert.Equal(2, RowsOf("lvOrders").Count);

            // The first row's customer number is kept to show that the accepted delete removed
            // that row.
            var deleted = RowsOf("lvOrders")[0].Split(" | ")[0];
            Do("select lvOrders 0", "tap btnDeleteOrder");
            Assert.IsType<OpenOrdersPageVALVAFEN>(Top);
            var left = Assert.Single(RowsOf("lvOrders"));
            Assert.DoesNotContain(deleted, left.Split(" | ")[0]);
            Assert.Single(new LocalDataDb().GetOrderModels(false));
            // Deleting an ID with no stored order throws.
            Assert.ThrowsAny<Exception>(() => new LocalDataDb().DeleteOrder(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void AnOpenOrderIsEditedAsTheCurrentOrder()
        {
            StartTaldevanWithTestLogin();
            StoreOrder("20001");
            var stored = new LocalDataDb().GetOrderModels(false).Single();
            // Selecting an open order opens a popup. Its edit button makes the stored order the
            // current one and returns to the start page with it.
            Do("menu 2", "select lvOrders 0");
            Assert.IsType<OpenOrderPopupVALVAFEN>(Top);

            Do("tap btnEditOrder");

            Assert.Equal(stored.ID, ShoppingCartHelper.Order.ID);
            Assert.IsType<StartPageVALVAFEN>(Application.Current.MainPage);
            Assert.IsType<CurrentOrderPageVALVAFEN>(Top);
            Assert.Equal("Tuinhuis de Vries", Get<Label>("lblName1").Text);
        }

        [Fact]
        public void TheHistoryDetailShowsTheOrder()
        {
            StartTaldevanWithTestLogin();
            // A completed order shows in the history. The detail page's labels give the customer's
            // number, name, street, postal code with city and country code, then the order type,
            // order date, delivery type, delivery date and position count.
            StoreOrder("10001", complete: true);
            Do("menu 3");
            Assert.StartsWith("10001 | Gartenbau Weber", Assert.Single(RowsOf("lvOrders")));

            Do("select lvOrders 0");
            var detail = Assert.IsType<OrderHistoryDetailPageVALVAFEN>(Top);
            var texts = ((StackLayout)((ScrollView)detail.Content).Content).Children.OfType<Label>().Select(l => l.Text);
            Assert.Equal(new[] { "10001", "Gartenbau Weber", "Lindenstraße 4", "50667 Köln", "DEU", "Auftrag", "01.12.2026", "Lieferung zum Termin", "24.12.2026", "1" }, texts);
        }

        [Fact]
        public void TheHistoryDetailShowsTheLabelAddressOfALabelOrder()
        {
            StartTaldevanWithTestLogin();
            // Three completed label orders: one with a stored label location, one with an unknown
            // location ID and one with none.
            StoreOrder("10001", complete: true, orderType: 3, labelLocationId: "LOC-1002");
            StoreOrder("10001", complete: true, orderType: 3, labelLocationId: "LOC-9");
            StoreOrder("10001", complete: true, orderType: 3);
            // Each detail page is built directly and its view model's first name is read. This
            // gives the stored contact's name, the lost-address text with the ID, or the
            // field-sales text.
            var names = new LocalDataDb().GetOrderModels(true).Select(order =>
            {
                var page = new OrderHistoryDetailPageVALVAFEN(order.ID.ToString());
                return ((BRIVETO.CP.Auftrag.VALVAFEN.ViewModels.OrderHistoryDetailViewModelVALVAFEN)page.BindingContext).Name_1;
            });
            // Both sides are sorted because the order in which the database returns orders is not
            // relied on.
            Assert.Equal(new[] { "Weber Filiale", AppResources.LabelContactAddressLost + "(ID: LOC-9)", "Außendienst" }.OrderBy(n => n), names.OrderBy(n => n));
        }
    }
}
