/*
 * Extends the base article cell: after the base grid, color strip and labels are built, it creates
 * a larger label bound to the article's second pack unit.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Controls
{
    public class ArticleSearchViewCell : ArticleViewCell
    {
        public ArticleSearchViewCell() : base()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();

            var lblPackUnit2 = new Label()
            {
                FontSize = 18
            };
            lblPackUnit2.SetBinding(Label.TextProperty, "Article.ShowPackUnit2");
            Grid.SetColumnSpan(lblPackUnit2, 2);
        }
    }
}
