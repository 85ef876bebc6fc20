/*
 * Builds a list cell for an order position: a white grid whose narrow left column shows a color
 * stripe and whose next column stacks article number, substitute article, two description lines
 * and EAN, each bound by property name to the cell's binding context. The constructor creates the
 * grid and image and sets GridRows, then calls Initialize, which calls InitializeGrid to define
 * rows and columns, then creates and places the labels and sets the grid as the cell's View. Both
 * initializers are virtual, so derived cells can change the layout.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Controls
{
    public class OrderPosViewCell : ViewCell
    {
        #region Controls

        public Grid GridLayout { get; set; }

        /// <summary>
        /// Number of rows the color stripe spans; InitializeGrid always adds five rows whatever
        /// this holds, so a larger value adds no rows.
        /// </summary>
        public int GridRows { get; set; }

        /// <summary>
        /// Große Fläche links vom Material für die Hintergrundfarbe
        /// (für die Nicht-Unique-Codes).
        /// </summary>
        public Image ColorImage { get; set; }

        public Label ArticleNumberLabel { get; set; }

        #endregion Controls

        #region Constructors

        public OrderPosViewCell()
        {
            GridLayout = new Grid();
            ColorImage = new Image();
            // Must be set before Initialize, which reads it for the stripe's row span.
            GridRows = 5;

            Initialize();
        }

        #endregion Constructors

        #region Methods

        protected virtual void Initialize()
        {
            // Initialisiere Grid
            InitializeGrid();

            // Farbcode
            ColorImage.Source = "transparent1px.png";
            // The image is a transparent pixel, so only its bound background color shows, filling
            // the 7-unit first column.
            ColorImage.SetBinding(Image.BackgroundColorProperty,
                "ShowColorCode");

            // Bindings erst bei Initialize() wegen moeglicher Ressource-Einflussnahme
	        ArticleNumberLabel = new Label();
            ArticleNumberLabel.SetBinding(Label.TextProperty, "ArtNo");
            // Text color also comes from the bound item, so each row can color its article number
            // differently.
            ArticleNumberLabel.SetBinding(Label.TextColorProperty,
                "GetLabelTextColor");
            ArticleNumberLabel.FontSize = 18;
            ArticleNumberLabel.FontAttributes = FontAttributes.Bold;

	        // Kept only as a local; unlike ArticleNumberLabel it is not exposed as a property, so
	        // derived classes cannot reach it after construction.
	        var SubstArticleNumberLabel = new Label();
            SubstArticleNumberLabel.SetBinding(Label.TextProperty,
                "subst_article");
            SubstArticleNumberLabel.FontSize = 18;
            SubstArticleNumberLabel.TextColor = Color.Red;

            var Description1Label = new Label();
            Description1Label.SetBinding(Label.TextProperty, "desc_1");
            Description1Label.FontSize = 18;

            var Description2Label = new Label();
            Description2Label.SetBinding(Label.TextProperty, "desc_2");
            Description2Label.FontSize = 18;

            var EanLabel = new Label();
            EanLabel.SetBinding(Label.TextProperty, "Ean");
            EanLabel.FontSize = 18;

            // Add Control
            GridLayout.Children.Add(ColorImage, 0, 0);
            GridLayout.Children.Add(ArticleNumberLabel, 1, 0);
            GridLayout.Children.Add(SubstArticleNumberLabel, 1, 1);
            GridLayout.Children.Add(Description1Label, 1, 2);
            GridLayout.Children.Add(Description2Label, 1, 3);
            GridLayout.Children.Add(EanLabel, 1, 4);

            // The row-0 article number stays in column 1 alone, while these labels span columns 1
            // to 4, including the auto-width column and the right 7-unit column.
            Grid.SetColumnSpan(SubstArticleNumberLabel, 4);
            Grid.SetColumnSpan(Description1Label, 4);
            Grid.SetColumnSpan(Description2Label, 4);
            Grid.SetColumnSpan(EanLabel, 4);

            // Farbe fuettert die gesamte Zeile aus
            Grid.SetRowSpan(ColorImage, GridRows);

            // Add Grid for cell
            View = GridLayout;
        }

        /// <summary>
        /// Called first from Initialize; its five rows and five columns are the cells that the
        /// placements there index into.
        /// </summary>
        protected virtual void InitializeGrid()
        {
            GridLayout.BackgroundColor = Color.White;
            GridLayout.Margin = new Thickness(0, 0, 0, 5);

            // Initialize rows
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

            // Initialize columns
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(7) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            // Columns are 7, star, star, auto, 7, so the two star columns share equally the width
            // left after the fixed and auto columns.
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(7) });
        }

        #endregion Methods
    }
}
