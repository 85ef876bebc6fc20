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

        protected virtual void Initialize()
        {
            StackLayout sl = new StackLayout()
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0, 0, 5),
                Padding = new Thickness(5, 0, 5, 0)
            };

            Label lblCustomerNumber = new Label();
            lblCustomerNumber.SetBinding(Label.TextProperty, new Binding("busi_partner"));
            lblCustomerNumber.FontSize = 18;
            lblCustomerNumber.FontAttributes = FontAttributes.Bold;

            Label lblName = new Label();
            // The path has a trailing space, "Name_1 ", so a change to property matching would
            // hide the name.
            lblName.SetBinding(Label.TextProperty, new Binding("Name_1 "));
            lblName.FontSize = 18;

            Label lblStreet = new Label();
            lblStreet.SetBinding(Label.TextProperty, new Binding("Street"));
            lblStreet.FontSize = 18;

            // The variable names do not match their bindings: this one shows PostalCity, and the
            // next one shows AddressCountryRegionId.
            Label lblCountryRegionId = new Label();
            lblCountryRegionId.SetBinding(Label.TextProperty, new Binding("PostalCity"));
            lblCountryRegionId.FontSize = 18;

            Label lblCompanyChainID = new Label();
            lblCompanyChainID.SetBinding(Label.TextProperty, new Binding("AddressCountryRegionId"));
            lblCompanyChainID.FontSize = 18;

            sl.Children.Add(lblCustomerNumber);
            sl.Children.Add(lblName);
            sl.Children.Add(lblStreet);
            sl.Children.Add(lblCountryRegionId);
            sl.Children.Add(lblCompanyChainID);

            View = sl;
        }
    }
}
