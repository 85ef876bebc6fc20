/*
 * Shows a given list of customers and reports the one the user taps through
 * CustomerSelectedHandler, then closes the page with PopModalAsync. The Close handler pops it
 * without reporting a selection.
 */
using Framework.Portable.CP.Models;
using BRIVETO.CP.Auftrag.VALVAFEN.Controls;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
    public partial class SelectCustomerPageVALVAFEN : ContentPage
    {
        private bool pop;
        public SelectCustomerPageVALVAFEN(List<Framework.Portable.CP.Models.bpartners> customers)
        {
            InitializeComponent();

            Customers = customers;
            // pop stays false until a customer has been reported, so a null selection before that
            // does not close the page.
            this.pop = false;

            Initialize();
        }
              
        protected List<bpartners> Customers { get; set; }

        public event EventHandler<CustomerSelectedEventArgs> CustomerSelectedHandler;

        protected void Initialize()
        {
            lvCustomers.ItemTemplate = new DataTemplate(typeof(CustomerViewCellVALVAFEN));
            // Every customer cell gets a fixed height of 185, and the separator line is hidden.
            lvCustomers.RowHeight = 185;
            lvCustomers.ItemsSource = Customers;
            lvCustomers.SeparatorVisibility = SeparatorVisibility.None;
        }

        protected void LvCustomers_Selected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                if (pop)
                    Navigation.PopModalAsync();

                return;
            }
            var customer = (Framework.Portable.CP.Models.bpartners)e.SelectedItem;
            ((ListView)sender).SelectedItem = null;

            // Subscribers receive the customer before the page is popped.
            OnCustomerSelected(new CustomerSelectedEventArgs(customer));
            // Xamarin.Forms applies the reset above only after this handler returns, so the null
            // event it raises finds the flag set and pops the page.
            this.pop = true;
        }

        protected void OnCustomerSelected(CustomerSelectedEventArgs e)
        {
            // With no subscriber the selection is dropped, yet the page still closes.
            CustomerSelectedHandler?.Invoke(this, e);
        }

        protected void Close(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }
    }
}
