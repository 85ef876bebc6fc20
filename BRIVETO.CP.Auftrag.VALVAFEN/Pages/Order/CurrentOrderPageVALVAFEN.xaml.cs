/*
 * Lets the user pick the customer for the order held in ShoppingCartHelper. On load the page binds
 * to the customer matching the order's customer number, or starts a new order when that lookup
 * throws. A search opens a modal selection page whose event rebinds the page to the chosen
 * customer. Finishing copies the customer number and name from the labels back into the order and
 * moves on to the order type page.
 */
using System;
using System.Collections.Generic;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using BRIVETO.CP.Auftrag.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
    public partial class CurrentOrderPageVALVAFEN : ContentPage
    {
        public CurrentOrderPageVALVAFEN()
        {
            InitializeComponent();
            Initialize();
        }

        protected virtual void Initialize()
        {
            try
            {
                bpartners customer = new MasterDataDb().GetCustomerByNumber(ShoppingCartHelper.Order.Kundennummer);
                BindingContext = customer;
            }
            catch (Exception)
            {
                // Any exception from the lookup resets to a fresh order and leaves the page
                // unbound.
                ShoppingCartHelper.NewOrderVALVAFEN();
                BindingContext = null;
            }
        }

        protected void btnSearchCustomer_Clicked(object sender, EventArgs e)
        {
            List<bpartners> result = new MasterDataDb().GetCustomerBySearchPattern(txtSearchTerm.Text, 10);
            // Only a null result counts as no match; an empty list still opens the selection page.
            if (result == null)
            {
                DependencyService.Get<IDialog>().ShowToast(ResourceFiles.AppResources.NoCustomerFound, 2000);
                return;
            }
            SelectCustomerPageVALVAFEN page = new SelectCustomerPageVALVAFEN(result);
            page.CustomerSelectedHandler += CustomerSelected;
            //Open in modal so search results can be managed
            Navigation.PushModalAsync(page);
        }

        protected void FinishCustomerSelection(object sender, EventArgs e)
        {

            // Both an unbound page and an empty customer number label block continuing.
            if (BindingContext == null || lblCustomerNo.Text == string.Empty)
            {
                DependencyService.Get<IDialog>().ShowToast(ResourceFiles.AppResources.FirstSelectCustomer, 2000);
                return;
            }

            ShoppingCartHelper.Order.Kundennummer = lblCustomerNo.Text;
            ShoppingCartHelper.Order.Name = lblName1.Text;
            Navigation.PushAsync(new OrderTypePageVALVAFEN());
            
        }

        protected void CustomerSelected(object sender, CustomerSelectedEventArgs e)
        {
            if (e?.Customer == null)
            {
                return;
            }
            BindingContext = e.Customer;

            txtSearchTerm.Text = string.Empty;
        }

        

    }
}
