/*
 * Code-behind of the article search panel: once at least three characters are entered, pressing
 * enter or the search button shows up to 15 master data matches in the list, and choosing one
 * opens a detail popup. The barcode button instead posts a message asking the app to navigate
 * natively, except in test runs, where it only shows a toast. Construction also loads the shopping
 * cart if no order is loaded yet.
 */
using System;
using System.Collections.ObjectModel;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Controls;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.Pages.PopUps;
using BRIVETO.CP.Auftrag.ViewModels;
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;

namespace BRIVETO.CP.Auftrag.Views
{
    public partial class ArticleSearchView : ContentView
    {
        /// <summary>
        /// Searches need at least this many characters: "ab" does nothing, "abc" runs a search.
        /// </summary>
        const int searchTextMinLength = 3;

        /// <summary>
        /// Created in Initialize and used by every search.
        /// </summary>
        MasterDataDb masterData;

        public ArticleSearchView()
        {
            InitializeComponent();
            Initialize();
        }

        protected void Initialize()
        {
            masterData = new MasterDataDb();

            txtArticleNo.Margin = new Thickness(5, 0, 0, 5);
            btnBarCodeScan.Margin = new Thickness(0, 0, 5, 5);
            btnSearchArticles.Margin = new Thickness(0, 0, 0, 5);
            lvArticles.Margin = new Thickness(10, 0, 10, 0);
            // Each row is drawn by ArticleSearchViewCell, which gets its fixed height below.
            lvArticles.ItemTemplate = new DataTemplate(typeof(ArticleSearchViewCell));
            lvArticles.RowHeight = 175;

            // Loads only while no order exists, so later views reuse the cart already in memory.
            if (ShoppingCartHelper.Order == null)//load the shopping cart
            {
                ShoppingCartHelper.LoadShoppingCart();
            }
        }


        protected void TxtArticleNo_Completed(object sender, EventArgs e)
        {
            // Null or too-short text is ignored silently, with no message to the user.
            if (txtArticleNo.Text != null && txtArticleNo.Text.Length >= searchTextMinLength)
            {
                GetArticles(txtArticleNo.Text);
            }
        }
        protected void BtnSearch_Clicked(object sender, EventArgs e)
        {
            // Same rule as the enter handler, so both entry points behave alike.
            if (txtArticleNo.Text != null && txtArticleNo.Text.Length >= searchTextMinLength)
            {
                GetArticles(txtArticleNo.Text);
            }
        }

        /// <summary>
        /// load the list views datasource and update them
        /// </summary>
        protected void GetArticles(string searchTerm)
        {
            // Asks for at most 15 matches, wraps each in an ArticleViewModel and replaces the
            // previous list contents on every search.
            var articleVMCollection = ArticleViewModel.GetOCFromBArticles(new ObservableCollection<Article>(masterData.GetArticlesBySearchTerm(searchTerm, 15)));
            lvArticles.ItemsSource = articleVMCollection;
        }

        protected void ScanBarCode(object sender, EventArgs e)
        {
            //if test run, no scan possible!
            if (GlobalParameter.IsTestRun)
            {
                // Shows the notice and returns before any navigation message is sent.
                DependencyService.Get<IDialog>().ShowToast(ResourceFiles.AppResources.NotPossibleWithTestUser, 2000);
                return;
            }

            // Passes this view inside the args so the subscriber listening on
            // App.NativeNavigationMessage knows which view asked.
            MessagingCenter.Send<ArticleSearchView, NativeNavigationArgs>(this, App.NativeNavigationMessage, new NativeNavigationArgs(this));
        }
        protected async void ArticleSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection below raises this event again with a null item; this check
            // ends that second call.
            if (e.SelectedItem == null)
            {
                return;
            }
            // The cast relies on the list being filled only by GetArticles with ArticleViewModel
            // items.
            ArticleViewModel articleViewModel = (ArticleViewModel)e.SelectedItem;
            Article article = articleViewModel.Article;
            if (article == null)
            {
                return;
            }

            //Don't show the highlight anymore
            ((ListView)sender).SelectedItem = null;

            // Because the selection was cleared above, tapping the same row again later opens the
            // popup again.
            ArticleDetailPopUp articleDetailPopUp = new ArticleDetailPopUp(article);
            // Shown through the Rg.Plugins.Popup navigation extension on this view's Navigation.
            await Navigation.PushPopupAsync(articleDetailPopUp);
        }


    }
}
