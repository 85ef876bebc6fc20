/*
 * Order history list page: its list is filled from OrderViewHelperVALVAFEN.GetOrders(true), and
 * choosing an entry opens that order's detail page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Acr.UserDialogs;

using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;

using BRIVETO.CP.Auftrag.VALVAFEN.Helpers;
using BRIVETO.CP.Auftrag.VALVAFEN.ViewModels;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Base;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistoryPageVALVAFEN : OrderBaseVALVAFEN {
        public OrderHistoryPageVALVAFEN() {
            InitializeComponent();
            this.Title = AppResources.OrderHistory;
            this.LvOrders.ItemsSource = OrderViewHelperVALVAFEN.GetOrders(true);
        }

        /// <summary>
        /// Clearing SelectedItem lets the same row be chosen again. It raises this handler once
        /// more with a null item, which the first check ignores. The detail page gets the order ID
        /// as a string.
        /// </summary>
        protected override void LvOrders_ItemSelected(object sender, SelectedItemChangedEventArgs e) {
            if (e.SelectedItem == null) {
                return;
            }

            var list = sender as ListView;
            list.SelectedItem = null;

            OrderBaseViewVALVAFEN selectedItem = e.SelectedItem as OrderBaseViewVALVAFEN;
            Navigation.PushAsync(new OrderHistoryDetailPageVALVAFEN(selectedItem.OrderID.ToString()));
        }
    }
}
