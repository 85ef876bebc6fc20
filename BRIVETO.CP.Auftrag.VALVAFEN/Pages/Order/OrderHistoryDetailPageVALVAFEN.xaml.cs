/*
 * Shows one stored order's summary: the order is read from the local database by ID, and its
 * customer, delivery type and order type are looked up in master data. If any of these four
 * records is missing, Initialize returns early and no binding context is set. Otherwise the dates
 * are formatted and the address is chosen (for order type 3 it may come from a label contact).
 * Everything is then handed to the page as one view model.
 */
using System.Xml.Serialization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Acr.UserDialogs;

using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;

using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.DataBase;
using BRIVETO.CP.Auftrag.VALVAFEN.ViewModels;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderHistoryDetailPageVALVAFEN : ContentPage {
        /// <summary>
        /// The XAML elements are built first, then Initialize loads the order's data and binds it.
        /// </summary>
        public OrderHistoryDetailPageVALVAFEN(string orderID) {
            InitializeComponent();
            Initialize(orderID);
        }

        /// <summary>
        /// Each lookup depends on the previous record, so the order of the checks matters. Each
        /// null result leaves the page unbound, and its bound fields stay empty.
        /// </summary>
        private void Initialize(string orderID) {
            LocalDataDb local_db = new LocalDataDb();
            OrderModel order = local_db.GetOrderModelById(orderID);
            if (order == null) {
                return;
            }

            MasterDataDb master_db = new MasterDataDb();
            bpartners customer = master_db.GetCustomerByNumber(order.Kundennummer);
            if (customer == null) {
                return;
            }

            Deliverytype deliveryType = master_db.GetDeliveryTypeByID(order.LieferArt);
            if (deliveryType == null) {
                return;
            }

            OrderType orderType = master_db.GetOrderTypeByID(order.Auftragsart);
            if (orderType == null) {
                return;
            }

            // A missing order or delivery date stays an empty string, so the view shows nothing
            // rather than a default date.
            string deliveryDate = string.Empty;
            string orderDate = string.Empty;

            if (order.AuftragsDatum.HasValue) {
                orderDate = order.AuftragsDatum.Value.ToString(AppResources.DateFormat);
            }

            if (order.LieferTermin.HasValue) {
                deliveryDate = order.LieferTermin.Value.ToString(AppResources.DateFormat);
            }

            // By default the displayed address is the customer's own.
            string name_1 = customer.Name_1;
            string street = customer.Street;
            string postalAndCity = customer.PostalCity;
            string countryRegion = customer.AddressCountryRegionId;

            // For order type 3, a blank label location shows fixed text with no address. Otherwise
            // the label contact is read from the order, or looked up by location ID. If no contact
            // is found, an "address lost" message with the ID is shown.
            if (order.Auftragsart == 3) {
                if (string.IsNullOrEmpty(order.LabelLocationId)) {
                    name_1 = "Außendienst";
                    street = string.Empty;
                    postalAndCity = string.Empty;
                    countryRegion = string.Empty;
                }
                else {
                    ContactsModel labelContact = order.labelContact;
                    if (labelContact == null) {
                        labelContact = master_db.GetCustomerContactLabelByLocationID(order.LabelLocationId);
                    }

                    if (labelContact == null) {
                        name_1 = AppResources.LabelContactAddressLost + "(ID: " + order.LabelLocationId + ")";
                        street = string.Empty;
                        postalAndCity = string.Empty;
                        countryRegion = string.Empty;
                    }
                    else {
                        name_1 = labelContact.DESCRIPTION;
                        street = labelContact.STREET;
                        // The country/region is not overwritten here, so a found label contact
                        // keeps the customer's country/region value.
                        postalAndCity = labelContact.ZIP_CODE + " " + labelContact.CITY;
                    }
                }
            }

			// CustomerNo always comes from the customer, even when the shown address is the label
			// contact's.
			OrderHistoryDetailViewModelVALVAFEN viewModel = new OrderHistoryDetailViewModelVALVAFEN() {
				AddressCountryRegionId = countryRegion,
                CustomerNo = customer.busi_partner,
                DeliveryDate = deliveryDate,
                DeliveryType = deliveryType.DeliveryType_Desc_Language,
                Name_1 = name_1,
                OrderDate = orderDate,
                OrderType = orderType.Order_Desc_Language,
                PositionCount = order.OrderPositions.Count.ToString(),
                PostalAndCity = postalAndCity,
                Street = street
			};

			this.BindingContext = viewModel;
        }
    }
}
