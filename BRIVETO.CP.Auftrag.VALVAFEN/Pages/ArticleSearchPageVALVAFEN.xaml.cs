/*
 * Page that shows an ArticleSearchView as its content and pushes the shopping cart page onto the
 * navigation stack when the cart button is clicked.
 */
using System;
using BRIVETO.CP.Auftrag.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages
{
    public partial class ArticleSearchPageVALVAFEN : ContentPage
    {

        public ArticleSearchPageVALVAFEN()
        {
            InitializeComponent();
            Initialize();
        }

        protected void Initialize()
        {
            // Runs after InitializeComponent, so this view replaces whatever content the XAML set.
            Content = new ArticleSearchView();

        }
        protected void ShoppingCart_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ShoppingCartPageVALVAFEN());
        }
    }
}
