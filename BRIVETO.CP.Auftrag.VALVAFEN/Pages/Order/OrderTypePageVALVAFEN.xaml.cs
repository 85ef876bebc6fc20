/*
 * Lets the user set order type, delivery type, order and delivery dates, external order number and
 * note of the cart order in ShoppingCartHelper.Order. Initialize copies the order's values into
 * the controls; the pickers hold description texts, and FinishOrderTypeSelection maps the chosen
 * texts back to IDs through the master data before writing them to the order and opening the next
 * page. The delivery date is shown only for delivery types 1 and 2.
 */
using Framework.Portable.CP.DataBase;
using System;
using BRIVETO.CP.Auftrag.Helpers;
using Framework.Portable.CP.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
    public partial class OrderTypePageVALVAFEN : ContentPage
    {
        /// <summary>
        /// One master-data instance serves all type lookups on this page.
        /// </summary>
        MasterDataDb masterData;
        public OrderTypePageVALVAFEN()
        {
            masterData = new MasterDataDb();

            InitializeComponent();

            Initialize();
        }

        protected void Initialize()
        {
            // On load the date is shown only when the order already has a delivery date; otherwise
            // today is preset so the picker holds a value if type 1 or 2 is picked later.
            if (ShoppingCartHelper.Order.LieferTermin.HasValue)
            {
                lblDeliveryDate.IsVisible = true;
                deliveryDatePicker.IsVisible = true;
                deliveryDatePicker.Date = ShoppingCartHelper.Order.LieferTermin.Value;
            }
            else
            {
                lblDeliveryDate.IsVisible = false;
                deliveryDatePicker.IsVisible = false;
                deliveryDatePicker.Date = DateTime.Now;
            }

            deliveryDatePicker.Format = AppResources.DateFormat;

            if (ShoppingCartHelper.Order.AuftragsDatum.HasValue)
            {
                orderDatePicker.Date = ShoppingCartHelper.Order.AuftragsDatum.Value;
            }
            else
            {
                orderDatePicker.Date = DateTime.Now;
            }

            orderDatePicker.Format = AppResources.DateFormat;

            // The offered order types depend on the user-name type derived from the userName entry
            // in Application properties; that key must be present or the indexer throws.
            foreach (var orderType in masterData.GetOrderTypes((UserHelper.GetUsernameType(Xamarin.Forms.Application.Current.Properties["userName"].ToString()))))
            {
                orderTypePicker.Items.Add(orderType.Order_Desc_Language);
            }

            var currentOrderType = masterData.GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);
            // IndexOf returns -1 when the order's current type is not among the offered texts, and
            // then the first entry is selected.
            var currentOrderTypeIndex = orderTypePicker.Items.IndexOf(currentOrderType.Order_Desc_Language);
            if (currentOrderTypeIndex >= 0)
            {
                orderTypePicker.SelectedIndex = currentOrderTypeIndex;
            }
            else
            {
                orderTypePicker.SelectedIndex = 0;
            }

            // Pick up current Delivery Type
            foreach (var deliveryType in masterData.GetDeliveryTypes())
            {
                deliveryTypePicker.Items.Add(deliveryType.DeliveryType_Desc_Language);
            }

            var currentDeliveryType = masterData.GetDeliveryTypeByID(ShoppingCartHelper.Order.LieferArt);
            var currentDeliveryTypeIndex = deliveryTypePicker.Items.IndexOf(currentDeliveryType.DeliveryType_Desc_Language);
            if (currentDeliveryTypeIndex >= 0)
            {
                deliveryTypePicker.SelectedIndex = currentDeliveryTypeIndex;
            }
            else
            {
                deliveryTypePicker.SelectedIndex = 0;
            }

            txtExternalOrderNumber.Text = ShoppingCartHelper.Order.ExternalOrdNo;
        }

        protected void FinishOrderTypeSelection(object sender, EventArgs e)
        {
            // Turns the selected text back into an ID, so the description text is the only link
            // from picker to type.
            var deliveryType = masterData.GetDeliveryTypeByText(deliveryTypePicker.Items[deliveryTypePicker.SelectedIndex]);
            ShoppingCartHelper.Order.LieferArt = deliveryType.DeliveryType_ID;

            var orderType = masterData.GetOrderTypeByText(orderTypePicker.Items[orderTypePicker.SelectedIndex]);
            ShoppingCartHelper.Order.Auftragsart = orderType.OrderType_ID;
            ShoppingCartHelper.IsLabelOrderForCustomer = true;

            ShoppingCartHelper.Order.AuftragsDatum = orderDatePicker.Date;

            // For any other delivery type LieferTermin is not written and keeps its earlier value.
            if (deliveryType.DeliveryType_ID == 1 || deliveryType.DeliveryType_ID == 2)
            {
                ShoppingCartHelper.Order.LieferTermin = deliveryDatePicker.Date;
            }

            ShoppingCartHelper.Order.ExternalOrdNo = txtExternalOrderNumber.Text;
            // A null or empty note leaves KundeBestelltext as it was.
            if (txtNote.Text != null && txtNote.Text.Length > 0)
            {
                ShoppingCartHelper.Order.KundeBestelltext = txtNote.Text;
            }

            // Order type 3 continues to the customer contact page, every other type to article
            // search.
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                Navigation.PushAsync(new CustomerContactPageVALVAFEN());
            }
            else
            {
                Navigation.PushAsync(new ArticleSearchPageVALVAFEN());
            }
        }

        protected void orderTypePicker_IndexChanged(object sender, EventArgs e)
        {

        }

        protected void deliveryTypePicker_IndexChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            // Uses the same description-to-type lookup as FinishOrderTypeSelection to decide
            // visibility.
            var selectedText = picker.Items[picker.SelectedIndex];
            var deliveryType = masterData.GetDeliveryTypeByText(selectedText);

            if (deliveryType.DeliveryType_ID == 1 || deliveryType.DeliveryType_ID == 2)
            {
                deliveryDatePicker.IsVisible = true;
                lblDeliveryDate.IsVisible = true;
            }
            else
            {
                deliveryDatePicker.IsVisible = false;
                lblDeliveryDate.IsVisible = false;
            }

        }
    }
}
