/*
 * Lists stored orders from the local database, filtered by the showCompletedOrdersOnly flag passed
 * to it, and lets the user load a tapped order into the shopping cart after confirming.
 * InitializeOrders maps each OrderModel to an OrderViewModel holding position count, formatted
 * creation date and the ID as text; OrderSelected later loads the full order again by that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Framework.Portable.CP.Models;
using Xamarin.Forms;
using BRIVETO.CP.Auftrag.ViewModels;
using BRIVETO.CP.Auftrag.DataBase;

using BRIVETO.CP.Auftrag.ResourceFiles;
using Framework.Portable.CP.DependencyService;
using BRIVETO.CP.Auftrag.Helpers;
using Framework.Portable.CP.Helpers;
using Newtonsoft.Json;
using BRIVETO.CP.Auftrag.Util;
using Acr.UserDialogs;

namespace BRIVETO.CP.Auftrag.Pages.Base
{
    public partial class ViewOrderBase : ContentPage
    {
        #region --- Member Variables ---

        bool showCompletedOrdersOnly;

        #endregion

        #region --- Constructors ---

        public ViewOrderBase(bool showCompletedOrdersOnly)
        {
            // InitializeComponent must run first because InitializeOrders sets ItemsSource on the
            // list view it creates; since InitializeOrders is virtual, an override runs here
            // before any subclass constructor body.
            InitializeComponent();
            this.showCompletedOrdersOnly = showCompletedOrdersOnly;

            InitializeOrders();
        }

        #endregion

        #region --- Properties ---

        public ListView OrderListView { get => ordersListView; set => ordersListView = value; }

        #endregion

        #region --- Methods ---

        protected virtual void InitializeOrders()
        {
            LocalDataDb ldb = new LocalDataDb();
            List<OrderModel> orderModels = ldb.GetOrderModels(showCompletedOrdersOnly);

            List<OrderViewModel> orderViewModels = new List<OrderViewModel>();

            foreach (OrderModel o in orderModels)
            {
                string orderDateString = string.Empty;

                if (showCompletedOrdersOnly)
                {
                    // Erstelldatum must hold a value; reading Value on a null date throws
                    // InvalidOperationException out of the constructor.
                    orderDateString = o.Erstelldatum.Value.Date.ToString(AppResources.DateFormat);
                }
                else
                {
                    orderDateString = o.Erstelldatum.Value.Date.ToString(AppResources.DateFormat);
                }

                orderViewModels.Add(new OrderViewModel()
                {
                    PositionCount = o.OrderPositions.Count,
                    OrderDate = orderDateString,
                    OrderID = o.ID.ToString()
                });
            }

            OrderListView.ItemsSource = orderViewModels;
        }

        /// <summary>
        /// Setting SelectedItem back to null at the end raises this handler again, which the null
        /// check ends; the reset also lets the same row be tapped again.
        /// </summary>
        protected virtual async void OrderSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            bool result = await DependencyService.Get<IDialog>().ShowConfirm(AppResources.PlaceOrderInShoppingCart, AppResources.OK, AppResources.Cancel);

            if (result)
            {
                OrderModel selectedOrder = new LocalDataDb().GetOrderModelById((e.SelectedItem as OrderViewModel).OrderID);

                // The user may save the current cart as an order first. NewOrder runs before the
                // assignment, so the loaded order is what ends up in ShoppingCartHelper.Order.
                if (ShoppingCartHelper.HasCurrentOrderPositions())
                {
                    bool saveResult = await DependencyService.Get<IDialog>().ShowConfirm(AppResources.SaveCurrentOrder, AppResources.Save, AppResources.CancelVerwerfen);

                    if (saveResult)
                        ShoppingCartHelper.SaveAndNewOrder(false);
                }

                ShoppingCartHelper.NewOrder();
                ShoppingCartHelper.Order = selectedOrder;

                DependencyService.Get<IDialog>().ShowToast(AppResources.OrderAddedToShoppingCart, 2000);
            }

            (sender as ListView).SelectedItem = null;
        }

        protected virtual void ShoppingCart_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ShoppingCartPage());
        }

        #endregion
    }
}
