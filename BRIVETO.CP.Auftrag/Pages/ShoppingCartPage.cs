/*
 * Lists the positions of the shared current order and lets the user edit one in a popup, empty the
 * cart, or continue to OrderDetailPage. The list is bound to the order's position collection. A
 * "ChangeArticle" message rebinds it, so the list shows whatever collection the current order
 * holds at that moment.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Framework.Portable.CP.DependencyService;

using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Controls;
using BRIVETO.CP.Auftrag.Pages.PopUps;
using Rg.Plugins.Popup.Extensions;
using Framework.Portable.CP.Helpers;
using BRIVETO.CP.Auftrag.Helpers;

namespace BRIVETO.CP.Auftrag.Pages
{
	public partial class ShoppingCartPage : ContentPage
	{
        #region Properties
        /// <summary>
        /// Reads ShoppingCartHelper.Order on every access, so it returns the positions of whichever
        /// order is current when asked.
        /// </summary>
        public ObservableCollection<OrderPos> OrderPositions { get { return ShoppingCartHelper.Order.OrderPositions; } }

        #endregion
        #region ctor
        public ShoppingCartPage()
        {
            InitializeComponent();
            Initialize();
            
        }

        protected void Initialize()
        {
            this.Title = AppResources.ShoppingCart;

            lvArticles.ItemSelected += ArticleSelected;

            lvArticles.ItemsSource = OrderPositions;

            // Orders of type 3 get taller rows, 203 instead of 175.
            if(ShoppingCartHelper.Order.Auftragsart == 3)
            {
                lvArticles.RowHeight = 203;
            }
            else
            {
                lvArticles.RowHeight = 175;
            }
            
            lvArticles.ItemTemplate = new DataTemplate((typeof(ArticleShoppingCartViewCell)));
            
            
            btnEmptyShoppingCart.Text = AppResources.EmptyShoppingCart;


            // Both the popup and this page trigger a rebind under the same message name. This page
            // sends it after emptying the cart.
            MessagingCenter.Subscribe<ShoppingCartPopup>(this, "ChangeArticle", (sender) =>
            {
                RefreshListView();
            });

            MessagingCenter.Subscribe<ShoppingCartPage>(this, "ChangeArticle", (sender) =>
            {
                RefreshListView();
            });
        }
        #endregion
        protected virtual async void BtnEmptyShoppingCart_Clicked(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms.
            if (!await DependencyService.Get<IDialog>().ShowConfirm(AppResources.EmptyShoppingCart, AppResources.OK, AppResources.Cancel))
            {
                return;
            }
            ShoppingCartHelper.NewOrder();
            // Asks the list to rebind so it picks up the order started by NewOrder.
            MessagingCenter.Send<ShoppingCartPage>(this, "ChangeArticle");
        }

        /// <summary>
        /// Die ausgewählte Position einzeln bearbeiten
        /// </summary>
        protected async void ArticleSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null) return;

            var lv = sender as ListView;
            var model = e.SelectedItem as OrderPos;

            // Clearing the selection lets the same row be tapped again. The event this raises
            // carries a null item and is ignored by the check above.
            lv.SelectedItem = null;

            ShoppingCartPopup pop = new ShoppingCartPopup(model);
            await Navigation.PushPopupAsync(pop);
        }


        /// <summary>
        /// Verzweigen zur Bestellung, Initialisieren der Seite bzw. des ViewModels
        /// </summary>
        protected virtual void FinishOrder(object sender, EventArgs e)
        {
            // Test users cannot place orders, so the detail page is not opened for them.
            if (GlobalParameter.IsTestRun)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NotPossibleWithTestUser, 2000);
                return;
            }

            // When the current order has no positions, no detail page is shown.
            if (!ShoppingCartHelper.HasCurrentOrderPositions())
            {
                return;
            }
            Navigation.PushAsync(new OrderDetailPage());
        }

        /// <summary>
        /// Die Datenquelle neu an die Gruppen übergeben
        /// </summary>
        private void RefreshListView()
        {
            // Setting null first makes the list drop its old binding before the current collection
            // is assigned.
            lvArticles.ItemsSource = null;
            lvArticles.ItemsSource = OrderPositions;
        }
    }
}
