/*
 * Popup offering delete or edit for one stored order, identified by the ID string passed in.
 * Deleting asks for confirmation, removes the order from the local database, clears
 * ShoppingCartHelper.Order if it is that same order, raises OrderDeletedEventHandler and closes.
 * Editing asks for confirmation, offers to save a different current order that already has a
 * customer number, loads the chosen order and swaps the app's start page for one showing the
 * current order page. Every path, including a declined confirmation, ends by calling OnClose.
 */
using System;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Rg.Plugins.Popup.Services;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Start;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages.PopUps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Popups
{
    public partial class OpenOrderPopupVALVAFEN : PopUpBase
    {
        /// <summary>
        /// Compared as text against Order.ID.ToString(); a different text form of the same ID would
        /// not match.
        /// </summary>
        private string orderID;

        public OpenOrderPopupVALVAFEN(string orderID)
        {
            this.orderID = orderID;
            InitializeComponent();
        }

        protected async void DeleteOrder(object sender, EventArgs e)
        {
            if (!await DependencyService.Get<IDialog>().ShowConfirm(ResourceFiles.AppResources.DeleteOrder, ResourceFiles.AppResources.Yes,
            ResourceFiles.AppResources.Cancel))
            {
                OnClose(this, new EventArgs());
                return;
            }

            new LocalDataDb().DeleteOrder(orderID);

            if (ShoppingCartHelper.Order != null)
            {
                if (ShoppingCartHelper.Order.ID.ToString() == orderID)
                {
                    ShoppingCartHelper.Order = null;
                }
            }
            // Raised only after the database delete and cart reset, so subscribers reading the
            // database afterwards no longer find the order.
            OnOrderDeleted(new EventArgs());
            OnClose(this, new EventArgs());
        }

        public event EventHandler<EventArgs> OrderDeletedEventHandler;
        public void OnOrderDeleted(EventArgs eventArgs)
        {
            OrderDeletedEventHandler?.Invoke(this, eventArgs);
        }

        protected async void EditOrder(object sender, EventArgs e)
        {
            if (!await DependencyService.Get<IDialog>().ShowConfirm(ResourceFiles.AppResources.EditOrder, ResourceFiles.AppResources.Yes,
            ResourceFiles.AppResources.Cancel))
            {
                OnClose(this, new EventArgs());
                return;
            }

            if (ShoppingCartHelper.Order != null && !string.IsNullOrEmpty(ShoppingCartHelper.Order.Kundennummer))
            {
                if (orderID != ShoppingCartHelper.Order.ID.ToString())
                {
                    if (await DependencyService.Get<IDialog>().ShowConfirm(ResourceFiles.AppResources.SaveCurrentOrder, ResourceFiles.AppResources.Save,
                                                      ResourceFiles.AppResources.CancelVerwerfen))
                    {
                        // Declining skips the save before LoadOrder runs.
                        ShoppingCartHelper.SaveAndNewOrderVALVAFEN(false);
                    }

                }
            }

            ShoppingCartHelper.LoadOrder(orderID);

            // Builds a new start page whose detail is the current order page, so the user lands on
            // customer selection for the loaded order.
            StartPageVALVAFEN startpage = new StartPageVALVAFEN();
            startpage.Detail = new NavigationPage(new CurrentOrderPageVALVAFEN());
            App.current.StartPage = startpage;

            OnClose(this, new EventArgs());
        }
    }
}
