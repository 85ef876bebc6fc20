/*
 * Shows the open orders in a list. Marked orders can be sent in one batch, and tapping a row opens
 * a popup for that order. Sending filters the marked rows, asks for confirmation and loads the
 * stored order models. It sends each model whose ID matches a marked row, flags each success as
 * complete and saves it. It then reports the outcome in one toast and rebuilds the list. The list
 * is refreshed only by replacing its source: after sending, and when the popup raises its delete
 * event.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using Rg.Plugins.Popup.Extensions;

using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;

using BRIVETO.CP.Auftrag.VALVAFEN.Helpers;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Base;
using BRIVETO.CP.Auftrag.VALVAFEN.ViewModels;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Controls;
using BRIVETO.CP.Auftrag.VALVAFEN.Controls;
using BRIVETO.CP.Auftrag.VALVAFEN.Popups;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
    public partial class OpenOrdersPageVALVAFEN : OrderBaseVALVAFEN
    {
        public OpenOrdersPageVALVAFEN()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();

            this.Title = AppResources.OpenOrders;


            // This source is built again from the same helper after a batch send and after an
            // order is deleted in the popup.
            LvOrders.ItemsSource = OrderViewHelperVALVAFEN.GetOpenOrders();
            LvOrders.ItemTemplate = new DataTemplate(typeof(OpenOrdersViewCellVALVAFEN));
        }

        protected async void SendOrders_Clicked(object sender, EventArgs e)
        {
            var itemSources = LvOrders.ItemsSource as ObservableCollection<OpenOrdersViewVALVAFEN>;
            // ItemsSource must be an ObservableCollection of OpenOrdersViewVALVAFEN, as the as-cast
            // yields null for any other type.
            if (itemSources.Count == 0) return;

            // The Where query is lazy. It is re-run by Count() and again inside the send loop's
            // filter for every loaded order, so with 10 stored orders the marked rows are scanned
            // 10 more times.
            var markedItemSources = itemSources.Where(itm => itm.OrderMarkedForSend);
            if (markedItemSources.Count() == 0)
            {
                // Singular or plural text follows the total number of rows, not the marked ones:
                // two unmarked rows give the plural message.
                DependencyService.Get<IDialog>().ShowToast((itemSources.Count > 1 ? AppResources.OrdersNotMakedForSend : AppResources.OrderNotMakedForSend), 2000);
                return;
            }

            if (!await DependencyService.Get<IDialog>().ShowConfirm(AppResources.WantToSendOrders
                                                                  , AppResources.Yes
                                                                  , AppResources.Cancel))
            {
                return;
            }

            var localData = new LocalDataDb();
            // Only models whose ID equals the OrderID of a marked row are sent; all other loaded
            // orders are left untouched.
            var orders = localData.GetOrderModels(false);
            var ws = new WebserviceHelper();
            // These two values together pick the toast: a single failure shows SendFailure even if
            // other orders went through.
            var errorWhileSend = false;
            var orderSentCount = 0;
            foreach (var order in orders.Where(o => markedItemSources.Select(itm => itm.OrderID).Contains(o.ID)))
            {
                var success = false;
                // The back-end is chosen by user name, checked in this order: an "valvafen" or
                // "taldevan" prefix in any case, then any "@". If none matches, success stays false and
                // the order counts as failed.
                if (App.Current.Properties["userName"].ToString().ToLower().StartsWith("valvafen"))
                    success = await ws.SendOrderVALVAFEN(order);
                else if (App.Current.Properties["userName"].ToString().ToLower().StartsWith("taldevan"))
                    success = await ws.SendOrderTALDEVAN(order);
                else if (App.Current.Properties["userName"].ToString().Contains("@"))
                    success = await ws.SendOrderADM(order);

                if (!success)
                {
                    errorWhileSend = true;
                }
                else
                {
                    orderSentCount++;

                    // auftrag als erledigt markieren
                    order.IsOrderComplete = true;
                    // Saved right after each success, so orders sent before a later failure keep
                    // their completed state.
                    localData.SaveModel(order.ID, order);
                }
            }

            if (errorWhileSend)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.SendFailure, 2000);
            }
            else if (orderSentCount > 0)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.OrderSend, 2000);
            }
            else
            {
                // Reached when no loaded model matched a marked row, so nothing was sent and
                // nothing failed.
                DependencyService.Get<IDialog>().ShowToast(AppResources.SendFailure, 2000);
            }

            // aktualisiert das ListView
            LvOrders.ItemsSource = OrderViewHelperVALVAFEN.GetOpenOrders();
        }

        protected override async void LvOrders_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            (sender as ListView).SelectedItem = null;
            // e.SelectedItem still holds the tapped row even though the list's selection was just
            // cleared.
            var popup = new OpenOrderPopupVALVAFEN((e.SelectedItem as OrderBaseViewVALVAFEN).OrderID.ToString());
            // Subscribing here lets a deletion inside the popup refresh this list.
            popup.OrderDeletedEventHandler += OnOrderDeleted;

            await Navigation.PushPopupAsync(popup, true);
        }

        private void OnOrderDeleted(object sender, EventArgs e)
        {
            // aktualisiert das ListView
            LvOrders.ItemsSource = OrderViewHelperVALVAFEN.GetOpenOrders();
        }

    }
}
