/*
 * Builds a master-detail shell whose menu list swaps the detail area. Selecting a menu item
 * creates a page of the item's target type, wraps it in a new navigation page and closes the menu.
 * SetDetailPage lets other code replace the detail directly.
 */
using Framework.Portable.CP.DependencyService;
using BRIVETO.CP.Auftrag.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Start
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : MasterDetailPage
    {
        public StartPage()
        {
            InitializeComponent();
            Title = "Master";
            MasterPage = new StartMasterPage();
            MasterPage.LvMaster.ItemSelected += OnItemSelected;
            Master = MasterPage;
            Detail = new NavigationPage(new StartDetailPage());
            IsGestureEnabled = true;
            MasterBehavior = MasterBehavior.Default;
        }


        public StartMasterPage MasterPage { get; set; }

        #region Event Handlers

        protected virtual void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is MasterPageItem item))
                return;

            try
            {
                Detail = new NavigationPage((Page)System.Activator.CreateInstance(item.TargetType));
                // Clearing the selection lets the same item be picked again. The change to null
                // fires ItemSelected once more, and the type check above then returns early.
                MasterPage.LvMaster.SelectedItem = null;
                this.IsPresented = false;

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        public void SetDetailPage(NavigationPage navPage)
        {
            Detail = navPage;
        }
    }
}
