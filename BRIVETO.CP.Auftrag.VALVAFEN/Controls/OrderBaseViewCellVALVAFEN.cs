/*
 * Builds the list cell for one order: a white grid with three auto-height rows and two columns,
 * filled with labels bound to CustomerNo, Name and PositionCount plus a fixed text label. The
 * constructor calls the virtual Initialize, which calls the virtual InitializeGrid, so a subclass
 * can add rows before children are placed and add its own children after base.Initialize returns.
 */
using BRIVETO.CP.Auftrag.ResourceFiles;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Controls
{
    public class OrderBaseViewCellVALVAFEN : ViewCell
    {
        public OrderBaseViewCellVALVAFEN()
        {
            // Virtual call from the constructor: an override runs before any derived constructor
            // body does.
            Initialize();
        }

        protected Grid Layout { get; set; }

        protected virtual void Initialize()
        {
            // Creates Layout; every Children.Add below depends on it.
            InitializeGrid();

            Label lblCustomerNo = new Label();
            lblCustomerNo.SetBinding(Label.TextProperty, new Binding("CustomerNo"));
            lblCustomerNo.FontSize = 18;

            Label lblName = new Label();
            lblName.SetBinding(Label.TextProperty, new Binding("Name"));
            lblName.FontSize = 18;

            Label lblOrderType = new Label();
            lblOrderType.SetBinding(Label.TextProperty, new Binding("OrderType"));
            lblOrderType.FontSize = 18;

            Label lblAmount = new Label
            {
                Text = AppResources.AmountPositions,
                FontSize = 18
            };
            Label lblPositionCount = new Label();
            lblPositionCount.SetBinding(Label.TextProperty, new Binding("PositionCount"));
            lblPositionCount.FontSize = 18;

            // Children.Add takes column then row: customer number and name fill rows 0 and 1
            // across both columns, the fixed text and the count share row 2.
            Layout.Children.Add(lblCustomerNo, 0, 0);
            Layout.Children.Add(lblName, 0, 1);
            Layout.Children.Add(lblAmount, 0, 2);
            Layout.Children.Add(lblPositionCount, 1, 2);
            Grid.SetColumnSpan(lblCustomerNo, 2);
            Grid.SetColumnSpan(lblName, 2);

            View = Layout;
        }

        protected virtual void InitializeGrid()
        {
            Layout = new Grid()
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0, 0, 5),
                Padding = new Thickness(4, 2, 0, 2)
            };
            Layout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            Layout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            Layout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            // Star gives column 0 the remaining width; Auto sizes column 1 to its widest child,
            // such as the position count.
            Layout.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            Layout.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
        }
    }
}
