/*
 * Base page for order lists: it sets up the XAML list lvOrders with uneven row heights, the base
 * order cell template and a handler that clears each selection so no row stays selected.
 */
using BRIVETO.CP.Auftrag.VALVAFEN.Controls;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Base
{
    public partial class OrderBaseVALVAFEN : ContentPage
    {
        public OrderBaseVALVAFEN()
        {
            // Creates lvOrders from the XAML; Initialize uses it and so must run after this.
            InitializeComponent();

            Initialize();
        }

        protected ListView LvOrders
        {
            get { return lvOrders; }
            set { lvOrders = value; }
        }

        protected virtual void Initialize()
        {
            lvOrders.HasUnevenRows = true;
            lvOrders.ItemTemplate = new DataTemplate(typeof(OrderBaseViewCellVALVAFEN));
            lvOrders.ItemSelected += LvOrders_ItemSelected;
        }

        protected virtual void LvOrders_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null below raises ItemSelected again with a null item; this
            // guard ends that second call.
            if (e.SelectedItem == null)
            {
                return;
            }

            var list = sender as ListView;
            list.SelectedItem = null;
        }
    }
}
