/*
 * Detail page that hosts an article search view under a localized title.
 */
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Views;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Pages.Start
{
    public partial class StartDetailPage : ContentPage
    {
        public StartDetailPage()
        {
	        InitializeComponent();
            // Runs after InitializeComponent, so this title and content replace any set by the
            // XAML.
            Initialize();
        }

        private void Initialize()
        {
            Title = AppResources.ArticleSearch;
            Content = new ArticleSearchView();
        }
    }
}
