/*
 * Builds a menu entry cell: an icon bound to IconSource on the left and a bold black title bound
 * to Title beside it, in a single-row grid. The constructor runs InitializeGrid before Initialize,
 * because Initialize adds its views to the grid that InitializeGrid creates. An override of
 * InitializeGrid must therefore still assign GridLayout.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Controls
{
    /// <summary>
    /// View cell used in the general master page on the left side of this app.
    /// </summary>
    public class MasterViewCell : ViewCell
    {
        public Grid GridLayout { get; set; }

        public MasterViewCell() : base()
        {
            this.InitializeGrid();
            this.Initialize();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected virtual void Initialize()
        {
            var image = new Image();
            // The fixed source is shown until the binding supplies IconSource, which then replaces
            // it.
            image.Source = "transparent1px.png";
            image.SetBinding(Image.SourceProperty, "IconSource");
            image.HorizontalOptions = LayoutOptions.FillAndExpand;
            image.VerticalOptions = LayoutOptions.FillAndExpand;

            var nameLabel = new Label();
            nameLabel.SetBinding(Label.TextProperty, "Title");
            nameLabel.FontSize = 20;
            nameLabel.FontAttributes = FontAttributes.Bold;
            nameLabel.TextColor = Color.Black;

            GridLayout.Children.Add(image, 0, 0);
            GridLayout.Children.Add(nameLabel, 1, 0);
            View = GridLayout;
        }

        protected virtual void InitializeGrid()
        {
            GridLayout = new Grid()
            {
                Margin = new Thickness(20, 0, 0, 25),
                ColumnSpacing = 20
            };
            // The icon column sizes to its image, and the title column takes the rest of the
            // width.
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
        }
    }
}
