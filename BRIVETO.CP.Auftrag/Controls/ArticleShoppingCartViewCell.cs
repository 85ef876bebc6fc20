/*
 * Builds a cart line on top of OrderPosViewCell. It adds a bold quantity label in the first row
 * and, only for orders whose Auftragsart is 3, an extra grid row holding a "99" caption and its
 * bound value. Its bindings have no Article prefix, so they read straight from the bound position.
 */
using Xamarin.Forms;

using BRIVETO.CP.Auftrag.Helpers;

namespace BRIVETO.CP.Auftrag.Controls
{
    public class ArticleShoppingCartViewCell : OrderPosViewCell
    {
        public ArticleShoppingCartViewCell()
            : base()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();

            var lblPackUnit2 = new Label()
            {
                FontSize = 18 
            };
            lblPackUnit2.SetBinding(Label.TextProperty, "ShowPackUnit2");
            Grid.SetColumnSpan(lblPackUnit2, 2);
            
            var lblQty = new Label()
            {
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
            };
            lblQty.SetBinding(Label.TextProperty, "Menge");
            AbsoluteLayout.SetLayoutBounds(lblQty, new Rectangle(15, 96.25, 600, 24));
            GridLayout.Children.Add(lblQty, 3, 0);

            // Row 5 exists only because InitializeGrid adds a row under this same check; both read
            // the current order, so they agree only while its Auftragsart stays the same.
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                var lbl99Caption = new Label()
                    {
                        Text = "99",
                        FontSize = 18
                    };
                var lbl99 = new Label()
                    {
                        FontSize = 18
                    };
                lbl99.SetBinding(Label.TextProperty, "is99");
                GridLayout.Children.Add(lbl99Caption, 1, 5);
                GridLayout.Children.Add(lbl99, 3, 5);

            }
        }

        protected override void InitializeGrid()
        {
            base.InitializeGrid();
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                // Keeps the row counter in step with the extra row definition added below.
                GridRows += 1;
                GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) });

            }
        }
    }
}
