/*
 * Builds a customer row as a white vertical stack of five 18-point labels, with the customer
 * number in bold. Each label is bound by path to the row's item. A 5-unit bottom margin keeps
 * neighbouring rows apart.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Controls
{
    /// <summary>
    /// Row layout for one customer; the list that uses it sets a fixed row height of 185 to fit
    /// five 18-point labels.
    /// </summary>
    class CustomerViewCellVALVAFEN : ViewCell
    {
        public CustomerViewCellVALVAFEN()
        {
            Initialize();
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before any subclass
        /// constructor body. An override that skips base must assign View itself.
        /// </summary>
        protected virtual void Initialize()
        {
            StackLayout sl = new StackLayout()
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0, 0, 5),
                Padding = new Thickness(5, 0, 5, 0)
            };

            Label lblCustomerNumber = new Label();
            // Binding paths must match the item's property names. A wrong name leaves the label
            // blank and throws nothing.
            lblCustomerNumber.SetBinding(Label.TextProperty, new Binding("busi_partner"));
            lblCustomerNumber.FontSize = 18;
            lblCustomerNumber.FontAttributes = FontAttributes.Bold;

            Label lblName = new Label();
            lblName.SetBinding(Label.TextProperty, new Binding("Name_1"));
            lblName.FontSize = 18;

            Label lblStreet = new Label();
            lblStreet.SetBinding(Label.TextProperty, new Binding("Street"));
            lblStreet.FontSize = 18;

            Label lblPostalCity = new Label();
            lblPostalCity.SetBinding(Label.TextProperty, new Binding("PostalCity"));
            lblPostalCity.FontSize = 18;

            Label lblCountryRegionId = new Label();
            lblCountryRegionId.SetBinding(Label.TextProperty, new Binding("AddressCountryRegionId"));
            lblCountryRegionId.FontSize = 18;

            // Add order sets the top-to-bottom display order.
            sl.Children.Add(lblCustomerNumber);
            sl.Children.Add(lblName);
            sl.Children.Add(lblStreet);
            sl.Children.Add(lblPostalCity);
            sl.Children.Add(lblCountryRegionId);

            View = sl;
        }
    }
}
