/*
 * Shows a summary of the shared shopping-cart order and sends it either as an order or as a
 * wishlist. Initialize binds the logged-in user's customer record and asks the web service for a
 * price once enough positions exist. It writes either the price or a failure text into the labels.
 * SendOrder stamps the shared ShoppingCartHelper.Order, posts it, and on success stores it
 * locally, starts a new order and returns home. Both submit buttons stay disabled while a send
 * runs and are re-enabled on every failure path.
 */
using System;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using Acr.UserDialogs;
using Framework.Portable.CP.DependencyService;

using Framework.Portable.CP.Models;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.Controls;
using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.Pages
{
	public partial class OrderDetailPage : ContentPage
	{
        #region ctor
        /// <summary>
        /// Minimum number of positions before a price is requested. With the default 7, a cart of 6
        /// positions shows the hint text and makes no web service call.
        /// </summary>
        protected int ArticlesNeededForPrice { get; set; } = 7;

        /// <summary>
        /// Created in Initialize and reused by SendOrder, so sending depends on Initialize having
        /// run.
        /// </summary>
        protected WebserviceHelper WebserviceHelper { get; set; }

        public OrderDetailPage()
        {
           
            // InitializeComponent runs inside Initialize, so the XAML controls exist only after
            // this call.
            Initialize();
        }
        #endregion

        /// <summary>
        /// Hält alles, was zur Initialisierung/OnPage_Load gehört hier zusammen
        /// </summary>
        public async void Initialize()
        {
            // The loading indicator is disposed when the using block ends, including on the early
            // returns below.
            using (var dlgLoading = UserDialogs.Instance.Loading(AppResources.Loading))
            {
                WebserviceHelper = new WebserviceHelper();

                InitializeComponent();
                // The "userName" key must be present in the application properties, because the
                // indexer throws otherwise. The customer found under that number becomes the
                // page's binding context.
                var model = new MasterDataDb().GetCustomerByNumber(Application.Current.Properties["userName"].ToString() );
                BindingContext = model;
                // Buttons are enabled before the price check, so the order can still be sent when
                // no price is shown.
                SetStateSubmitButtons(true);

               

                lblPosCount.Text = ShoppingCartHelper.Order.OrderPositions.Count.ToString();


                if (ShoppingCartHelper.Order.OrderPositions.Count < ArticlesNeededForPrice)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ArticlesNeededForPriceCalculation, 2000);
                    lblOrderPrice.Text = AppResources.ArticlesNeededForPriceCalculation;
                    lblPositionsWithoutPrice.Text = AppResources.ArticlesNeededForPriceCalculation;

                    return;
                }

                //Auftragspreis kalkulieren                
                PriceReturnModel priceModel = null;
                bool hasError = false;
                try
                {
                    // A missing or whitespace-only customer number takes the bound customer's
                    // partner number, so the price request carries a customer.
                    if( ShoppingCartHelper.Order.Kundennummer == null || ShoppingCartHelper.Order.Kundennummer.Trim() == string.Empty)
                    {
                      ShoppingCartHelper.Order.Kundennummer = model.busi_partner;
                    }

                    // An exception here is swallowed and handled like a null result, which leads
                    // to the same could-not-calculate text.
                    priceModel = WebserviceHelper.CalculateOrderValue(ShoppingCartHelper.Order);
                }
                catch (Exception)
                {

                    hasError = true;
                }

                if (hasError || priceModel == null)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.CouldNotCalculatePrice, 2000);
                    lblOrderPrice.Text = AppResources.CouldNotCalculatePrice;
                    lblPositionsWithoutPrice.Text = AppResources.CouldNotCalculatePrice;
                    return;
                }

                lblOrderPrice.Text = priceModel.Price.ToString();
                // Each unpriced article goes on its own line, so two articles give two lines. With
                // none, the label keeps its XAML text.
                if (priceModel.ArticlesWithoutPrice.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (var article in priceModel.ArticlesWithoutPrice)
                    {
                        sb.Append(article + System.Environment.NewLine);
                    }
                    lblPositionsWithoutPrice.Text = sb.ToString();
                }
               

            }

        }

        /// <summary>
        /// Declared async void so the button handlers can fire it without awaiting, which is why
        /// all errors are handled inside. The order type is written before the empty check, so it
        /// stays set even when nothing is sent.
        /// </summary>
        protected async void SendOrder(int orderTypeId)
        {
            // Disabling both buttons first keeps a second tap from posting the order twice while
            // the request runs.
            SetStateSubmitButtons(false);
            string msgFailure = string.Empty;
            string msgSent = string.Empty;

            if (orderTypeId == (int)GlobalParameter.Auftragsart.Wishlist)
            {
                msgFailure = AppResources.SendFailureWishlist;
                msgSent = AppResources.WishlistSent;
            }
            else
            {
                msgFailure = AppResources.SendFailure;
                msgSent = AppResources.OrderSend;
            }
            

            try
            {
                ShoppingCartHelper.Order.Auftragsart = orderTypeId;

                if (ShoppingCartHelper.Order.OrderPositions.Count == 0)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.OrderNotSendNoArticles, 2000);
                    SetStateSubmitButtons(true);
                    return;
                }

                // An empty field leaves any external number already on the order unchanged.
                if (!string.IsNullOrEmpty(txtExternalOrderNumber.Text))
                {
                    ShoppingCartHelper.Order.ExternalOrdNo = txtExternalOrderNumber.Text;
                }

                //Kundenummer setzen die dem Webservice zum Auftrag gesendet wird
                ShoppingCartHelper.SetOrderCustomerNo();


                var success = await this.WebserviceHelper.SendOrder(ShoppingCartHelper.Order);

                if (!success)
                {
                    DependencyService.Get<IDialog>().ShowToast(msgFailure, 2000);
                    ShoppingCartHelper.Order.IsOrderComplete = false;
                    SetStateSubmitButtons(true);
                    return;
                }
                
                // The order is marked complete before saving, so the stored copy, keyed by the
                // order's ID, carries that state.
                ShoppingCartHelper.Order.IsOrderComplete = true;

                new LocalDataDb().SaveModel<OrderModel>(ShoppingCartHelper.Order.ID, ShoppingCartHelper.Order);
                
                // A new order is started only after the local save, so the saved copy is the one
                // that was submitted.
                ShoppingCartHelper.NewOrder();

                DependencyService.Get<IDialog>().ShowToast(msgSent, 2000);

                App.current.ShowHomePage();
            }
            catch (Exception)
            {
                DependencyService.Get<IDialog>().ShowToast(msgFailure, 2000);
                ShoppingCartHelper.Order.IsOrderComplete = false;
                SetStateSubmitButtons(true);
            }
        }

        #region private

        /// <summary>
        /// Setzt den Zustand der Sendebutton um doppet drücken zu vermieden
        /// </summary>
        /// <param name="state">Enabled/DIsabled</param>
        private void SetStateSubmitButtons(bool state)
        {
            sendOrderButton.IsEnabled = state;
            sendWishlistButton.IsEnabled = state;
        }
        #endregion
        protected virtual async void SendWishlistButton(object sender, EventArgs e)
        {
           // Not awaited, because SendOrder manages its own errors and button state.
           SendOrder((int)GlobalParameter.Auftragsart.Wishlist);
            
        }
        protected virtual async void SendOrderButton(object sender, EventArgs e)
        {

            SendOrder((int)GlobalParameter.Auftragsart.Order);
        }
    }
}
