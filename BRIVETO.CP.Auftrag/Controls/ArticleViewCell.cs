/*
 * Lays out one article in a list cell: a white grid with a narrow color strip on the left, the
 * bold article number on top, and the substitute, two description lines and the EAN beneath it.
 * The constructor creates the grid and image, sets the row count and then calls Initialize.
 * Initialize first lets InitializeGrid define the rows and columns, then places the bound views.
 * Subclasses override both methods to add rows or views, relying on this fixed order.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Controls
{
    /// <summary>
    /// View cell showing an article with its color, number, substitute and descriptions.
    /// </summary>
    public class ArticleViewCell : ViewCell
    {
        Grid _gridLayout;
        public Grid GridLayout
        {
            get { return _gridLayout; }
            set { _gridLayout = value; }
        }
        /// <summary>
        /// Number of rows the color strip spans. Because InitializeGrid runs before the span is
        /// applied, a subclass that raises it there, say from 5 to 6, gets a strip over all 6 rows.
        /// </summary>
        int _gridRows;
        public int GridRows
        {
            get { return _gridRows; }
            set { _gridRows = value; }
        }

        Image _colorImage;
        public Image ColorImage
        {
            get { return _colorImage; }
            set { _colorImage = value; }
        }

        Label _articleNumberLabel;
        public Label ArticleNumberLabel
        {
            get { return _articleNumberLabel; }
            set { _articleNumberLabel = value; }
        }

        public ArticleViewCell() : base()
        {
            GridLayout = new Grid();
            ColorImage = new Image();
            GridRows = 5;
            // Initialize is virtual and is called from here, so overrides run before any subclass
            // constructor body; the grid, image and row count must already be set above.
            Initialize();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected virtual void Initialize()
        {
            InitializeGrid();

            // The 1-pixel transparent source lets only the bound background color of the image
            // show, which forms the color strip.
            ColorImage.Source = "transparent1px.png";
            ColorImage.SetBinding(Image.BackgroundColorProperty, "Article.ShowColorCode");

            ArticleNumberLabel = new Label();
            ArticleNumberLabel.SetBinding(Label.TextProperty, "Article.art_no");
            ArticleNumberLabel.SetBinding(Label.TextColorProperty, "Article.GetLabelTextColor");
            ArticleNumberLabel.FontSize = 18;
            ArticleNumberLabel.FontAttributes = FontAttributes.Bold;

            var lblSubstitute = new Label();
            lblSubstitute.SetBinding(Label.TextProperty, "Article.subst_article");
            lblSubstitute.FontSize = 18;
            lblSubstitute.TextColor = Color.Red;

            var lblB1 = new Label();
            lblB1.SetBinding(Label.TextProperty, "Article.desc_1");
            lblB1.FontSize = 18;
            var lblB2 = new Label();
            lblB2.SetBinding(Label.TextProperty, "Article.desc_2");
            lblB2.FontSize = 18;
            var lblEan = new Label();
            lblEan.SetBinding(Label.TextProperty, "Article.ean_no_1");
            lblEan.FontSize = 18;

            // Column 0 is the 7-unit strip column; all text starts in column 1.
            GridLayout.Children.Add(ColorImage, 0, 0);
            // The number label has no span, which leaves columns 2 to 4 of row 0 free for subclass
            // views.
            GridLayout.Children.Add(ArticleNumberLabel, 1, 0);

            GridLayout.Children.Add(lblSubstitute, 1, 1);
            GridLayout.Children.Add(lblB1, 1, 2);
            GridLayout.Children.Add(lblB2, 1, 3);
            GridLayout.Children.Add(lblEan, 1, 4);

            // A span of 4 starting at column 1 covers columns 1 to 4: the two star columns, the
            // auto column and the right 7-unit column.
            Grid.SetColumnSpan(lblSubstitute, 4);
            Grid.SetColumnSpan(lblB1, 4);
            Grid.SetColumnSpan(lblB2, 4);
            Grid.SetColumnSpan(lblEan, 4);

            Grid.SetRowSpan(ColorImage, GridRows);
            View = GridLayout;
        }

        protected virtual void InitializeGrid()
        {
            GridLayout.BackgroundColor = Color.White;
            GridLayout.Margin = new Thickness(0, 0, 0, 5);
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(7d) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Auto) });
            GridLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(7d) });
        }
    }
}
