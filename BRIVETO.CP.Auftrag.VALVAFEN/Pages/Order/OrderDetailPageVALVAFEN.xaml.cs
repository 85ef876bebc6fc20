/*
 * Shows a summary of the shopping cart order and sends it. The constructor runs Initialize, which
 * loads the customer and binds it to the page. It then gets a price from the webservice and fills
 * the price and address labels, which differ for order type 3 (label shipping). SendOrder asks for
 * confirmation, picks a send call by login name, saves the order locally, starts a new order and
 * makes the open orders page the navigation root. Both methods share the static
 * ShoppingCartHelper.Order and the WebserviceHelper that Initialize creates.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using BRIVETO.CP.Auftrag.Helpers;
using System.Text;
using Acr.UserDialogs;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using BRIVETO.CP.Auftrag.DataBase;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
    public partial class OrderDetailPageVALVAFEN : ContentPage
    {
        /// <summary>
        /// Minimum number of cart positions before Initialize asks for a price; with the value 1,
        /// only an empty cart skips the webservice call.
        /// </summary>
        protected int ArticlesNeededForPrice { get; set; }
        /// <summary>
        /// Created in Initialize and used again by SendOrder, so it is null until Initialize has
        /// run.
        /// </summary>
        protected WebserviceHelper WebserviceHelper { get; set; }
        /// <summary>
        /// Init OrderDetailPage
        /// </summary>
        public OrderDetailPageVALVAFEN()
        {
            // Must be set before Initialize, because Initialize compares the position count
            // against it.
            ArticlesNeededForPrice = 1;  // Mindestanzahl Artikel, ab wann der Preis berechnet und angezeigt wird      

            // Initialize is async void and not awaited, but it runs synchronously up to its first
            // await that does not finish at once, so InitializeComponent has already created the
            // controls used below.
            Initialize();

            // Übergabebestätigung zwar schon auf der AuftragsKopfSeite eingeben aber auf dieser Seite nicht bearbeitbar
            lblExternalOrderNumberTitle.IsEnabled = false;
            lblExternalOrderNumberTitle.IsVisible = false;
            txtExternalOrderNumber.IsEnabled = false;
            txtExternalOrderNumber.IsVisible = false;

            SendOrderButton.IsEnabled = true;
            SendOrderButton.Text = AppResources.FinishOrder;   // "Auftrag versenden"  Text ändern
        }

        public async void Initialize()
        {
            // The loading indicator stays until the using block ends, which includes every early
            // return below.
            using (var DialogLoading = UserDialogs.Instance.Loading(AppResources.Loading))
            {
                WebserviceHelper = new WebserviceHelper();
                InitializeComponent();
                // The customer is looked up by login name first; only if no customer matches is
                // the order's customer number tried.
                bpartners customer = new MasterDataDb().GetCustomerByNumber(Xamarin.Forms.Application.Current.Properties["userName"].ToString());
                if (customer == null)
                {
                    customer = new MasterDataDb().GetCustomerByNumber(ShoppingCartHelper.Order.Kundennummer);
                }
                // The customer may still be null here; the bindings set later then show nothing.
                BindingContext = customer;
                lblPosCount.Text = ShoppingCartHelper.Order.OrderPositions.Count.ToString();

                #region Preis nur berechnen wenn ein paar Arikeln im Warenkorb liegt, weil die Webabfrage ansonsten zu lange dauert
                // Example: 0 positions < 1, so both labels get the notice and the method returns,
                // leaving the address labels with their XAML bindings.
                if (ShoppingCartHelper.Order.OrderPositions.Count < ArticlesNeededForPrice)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ArticlesNeededForPriceCalculation, 2000);
                    lblOrderPrice.Text = AppResources.ArticlesNeededForPriceCalculation;   
                    lblPositionsWithoutPrice.Text = AppResources.ArticlesNeededForPriceCalculation;
                    return;
                }
                #endregion Preis nur berechnen wenn ein paar Arikeln im Warenkorb liegt, weil die Webabfrage ansonsten zu lange dauert

                #region PreisBerechnung & LabelAdress je nach Auftragart anzeigen
                PriceReturnModel priceReturnModel = null;

                bool priceError = false;

                // For order type 3 an address that fails validation stops the method before the
                // price is calculated and before the address labels are set.
                if (ShoppingCartHelper.Order.Auftragsart == 3 && !await ShoppingCartHelper.ValidateLabelAddress())
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.OrderSend_Failed_LabelLocationID, 2000);   // Etikettenversand benötigt eine ausgewählte Kundenadresse
                    return;
                }

                try
                {
                    // An empty order customer number is filled from the loaded customer; if that
                    // customer is null, the exception is caught below and reported as a price
                    // error.
                    if (ShoppingCartHelper.Order.Kundennummer == null || ShoppingCartHelper.Order.Kundennummer.Trim() == String.Empty)
                    {
                        ShoppingCartHelper.Order.Kundennummer = customer.busi_partner;
                    }
                    // The call is synchronous and runs while the loading indicator is shown.
                    priceReturnModel = WebserviceHelper.CalculateOrderValue(ShoppingCartHelper.Order);
                }
                catch (Exception)   // wenn der Preis nicht berechnet werden konnte
                {
                    priceError = true;
                }

                // A thrown exception and a null result both end in the same message in both
                // labels.
                if (priceError || priceReturnModel == null)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.CouldNotCalculatePrice, 2000);
                    lblOrderPrice.Text = AppResources.CouldNotCalculatePrice;
                    lblPositionsWithoutPrice.Text = AppResources.CouldNotCalculatePrice;
                }
                else
                {
                    lblOrderPrice.Text = priceReturnModel.Price.ToString();
                    // Each article without a price goes on its own line; if there are none, the
                    // label shows "0".
                    if (priceReturnModel.ArticlesWithoutPrice.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (string article in priceReturnModel.ArticlesWithoutPrice)
                        {
                            sb.Append(article + Environment.NewLine);
                        }
                        lblPositionsWithoutPrice.Text = sb.ToString();
                    }
                    else
                    {
                        lblPositionsWithoutPrice.Text = "0";
                    }
                }

                if (ShoppingCartHelper.Order.Auftragsart == 3)   // Etikettenversandadresse
                {
                    // The bindings to the customer BindingContext are removed first, so they do
                    // not supply the label values written below.
                    lblCustomerNo.RemoveBinding(Label.TextProperty);
                    lblName1.RemoveBinding(Label.TextProperty);
                    lblStreet.RemoveBinding(Label.TextProperty);
                    lblPostal_City.RemoveBinding(Label.TextProperty);
                    lblCountry.RemoveBinding(Label.TextProperty);

                    lblCustomerNo.Text = String.Empty;
                    lblName1.Text = String.Empty;
                    lblStreet.Text = String.Empty;
                    lblPostal_City.Text = String.Empty;
                    lblCountry.Text = String.Empty;

                    // For a customer label order, all five labels come from the order's label
                    // contact.
                    if(ShoppingCartHelper.IsLabelOrderForCustomer)
                    {
                        lblCustomerNo.Text = ShoppingCartHelper.Order.labelContact.BUSI_PARTNER;
                        lblName1.Text = ShoppingCartHelper.Order.labelContact.DESCRIPTION;
                        lblStreet.Text = ShoppingCartHelper.Order.labelContact.STREET;
                        lblPostal_City.Text = ShoppingCartHelper.Order.labelContact.ZIP_CODE + " " + ShoppingCartHelper.Order.labelContact.CITY;
                        lblCountry.Text = ShoppingCartHelper.Order.labelContact.COUNTRY;
                    }
                    else     // Etikettenversand an den Außendienstmitarbeiter direkt
                    {
                        // Clears the location id on both the order and the contact, so no customer
                        // address is kept for shipping to the field staff.
                        ShoppingCartHelper.Order.LabelLocationId = String.Empty;
                        if (ShoppingCartHelper.Order.labelContact != null)
                        {
                            ShoppingCartHelper.Order.labelContact.LOCATIONID = String.Empty;
                        }

                        // Only the customer number is bound again; the name gets fixed text, and
                        // street, city and country stay empty.
                        lblCustomerNo.SetBinding(Label.TextProperty, new Binding("busi_partner"));

                        lblName1.Text = "AUßENDIENST";
                    }
                }
                else     // Auftragsdisponierung des Kunden
                {
                    // For every other order type, all five labels are bound to the customer
                    // fields.
                    lblCustomerNo.SetBinding(Label.TextProperty, new Binding("busi_partner"));
                    lblName1.SetBinding(Label.TextProperty, new Binding("Name_1"));
                    lblStreet.SetBinding(Label.TextProperty, new Binding("Street"));
                    lblPostal_City.SetBinding(Label.TextProperty, new Binding("Postal_Cd"));
                    lblCountry.SetBinding(Label.TextProperty, new Binding("AddressCountryRegionId"));
                }
                #endregion PreisBerechnung & LabelAdress je nach Auftragart anzeigen
            }
        }

        /// <summary>
        /// Sending Order after confirmation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void SendOrder(object sender, EventArgs e)
        {
            // Disabled so a second tap cannot send twice; each early exit and failure turns it
            // back on, while the success path leaves the page.
            SendOrderButton.IsEnabled = false;
            try
            {
                // An empty cart is refused before any dialog is shown.
                if (ShoppingCartHelper.Order.OrderPositions.Count == 0)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.OrderNotSendNoArticles, 2000);
                    SendOrderButton.IsEnabled = true;
                    return;
                }

                // This message stays when the user declines, so the order is saved but not sent.
                string message = AppResources.OrderCompleted;    // "Auftrag erfolgreich erstellt"

                // Set before the confirmation, so the flag is also saved when the user answers No.
                ShoppingCartHelper.Order.IsMarkedForSend = true;
                if (await DependencyService.Get<IDialog>().ShowConfirm(AppResources.WantToSendOrder, AppResources.Yes, AppResources.No))
                {
                    // The label address is checked again, since it can change after the page was
                    // set up.
                    if (ShoppingCartHelper.Order.Auftragsart == 3 && !await ShoppingCartHelper.ValidateLabelAddress())
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.OrderSend_Failed_LabelLocationID, 2000);   // Etikettenversand benötigt eine ausgewählte Kundenadresse
                        SendOrderButton.IsEnabled = true;
                        return;
                    }

                    bool success = false;
                    // Backend is chosen by the login name: "valvafen" or "taldevan" prefix
                    // (case-insensitive), otherwise any name containing "@". A name matching none
                    // leaves success false and is reported as a send failure.
                    if (Xamarin.Forms.Application.Current.Properties["userName"].ToString().ToLower().StartsWith("valvafen"))
                    {
                        success = await WebserviceHelper.SendOrderVALVAFEN(ShoppingCartHelper.Order);
                    }
                    else if (Xamarin.Forms.Application.Current.Properties["userName"].ToString().ToLower().StartsWith("taldevan"))
                    {
                        success = await WebserviceHelper.SendOrderTALDEVAN(ShoppingCartHelper.Order);
                    }
                    else if (Xamarin.Forms.Application.Current.Properties["userName"].ToString().Contains("@"))
                    {
                        success = await WebserviceHelper.SendOrderADM(ShoppingCartHelper.Order);
                    }

                    // On failure the order is neither saved nor replaced, so the user can try
                    // again from this page.
                    if (!success)
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.SendFailure, 2000);
                        ShoppingCartHelper.Order.IsOrderComplete = false;

                        SendOrderButton.IsEnabled = true;
                        return;
                    }

                    // Only a successful send marks the order complete and switches to the sent
                    // message.
                    ShoppingCartHelper.Order.IsOrderComplete = true;
                    message = AppResources.OrderSend;
                }

                // The order is saved under its own ID before NewOrderVALVAFEN is called to start
                // the next order.
                new LocalDataDb().SaveModel<OrderModel>(ShoppingCartHelper.Order.ID, ShoppingCartHelper.Order);
                ShoppingCartHelper.NewOrderVALVAFEN();

                DependencyService.Get<IDialog>().ShowToast(message, 2000);

                // Example: the stack [Home, Cart, Detail] becomes [OpenOrders, Home, Cart,
                // Detail], and PopToRootAsync leaves only [OpenOrders].
                Navigation.InsertPageBefore(new OpenOrdersPageVALVAFEN(), Navigation.NavigationStack[0]);
                await Navigation.PopToRootAsync();
            }
            catch (Exception)
            {
                // Any exception in the send path, including one thrown while saving or navigating,
                // is shown as a send failure and turns the button back on.
                DependencyService.Get<IDialog>().ShowToast(AppResources.SendFailure, 2000);
                ShoppingCartHelper.Order.IsOrderComplete = false;

                SendOrderButton.IsEnabled = true;
            }
        }
    }
}
