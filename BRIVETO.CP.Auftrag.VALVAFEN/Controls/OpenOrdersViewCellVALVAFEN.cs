/*
 * Extends the base order cell with a fourth grid row holding a label and a switch bound to
 * OrderMarkedForSend. The row itself comes from the InitializeGrid override, which the base
 * Initialize calls before any child is placed.
 */
using BRIVETO.CP.Auftrag.ResourceFiles;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Controls
{
    public class OpenOrdersViewCellVALVAFEN : OrderBaseViewCellVALVAFEN
    {
        protected override void Initialize()
        {
            // Builds the grid and the three base rows first, so row 3 already exists when the
            // switch is added below.
            base.Initialize();

            Label lblMarkedForSend = new Label
            {
                Text = AppResources.OrderMarkedForSend,
                FontSize = 18
            };
            Switch switchMarkedForSend = new Switch();
            switchMarkedForSend.SetBinding(Switch.IsToggledProperty, new Binding("OrderMarkedForSend"));
            switchMarkedForSend.HorizontalOptions = LayoutOptions.Start;
            switchMarkedForSend.InputTransparent = false;
            Layout.Children.Add(lblMarkedForSend, 0, 3);
            Layout.Children.Add(switchMarkedForSend, 1, 3);               
        }

        protected override void InitializeGrid()
        {
            base.InitializeGrid();
            // Row index 3, used by the label and switch, exists only because of this fourth Auto
            // row.
            Layout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
        }

    }

}
