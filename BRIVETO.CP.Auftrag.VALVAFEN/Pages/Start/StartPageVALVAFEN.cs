/*
 * Builds the field-sales start page. It is a master-detail page: its menu lists the field-sales
 * pages, and its detail opens on the current order inside a navigation page, so that later pages
 * can be pushed onto it.
 */
using System.Collections.Generic;
using BRIVETO.CP.Auftrag.Pages.Login;
using BRIVETO.CP.Auftrag.Pages.Settings;
using BRIVETO.CP.Auftrag.Pages.Start;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order;
using BRIVETO.CP.Auftrag.ViewModels;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Start
{
    /// <summary>
    /// Start page for field sales: the menu of the field-sales pages, the current order first.
    /// </summary>
    public class StartPageVALVAFEN : StartPage
    {
        public StartPageVALVAFEN()
        {
            MasterPage = new StartMasterPageVALVAFEN();
            // The selection handler comes from the base page. It is attached to the list of the
            // menu page made on the line above, so this order of steps matters: a menu assigned
            // later without the subscription would not react to taps.
            MasterPage.LvMaster.ItemSelected += OnItemSelected;
            Master = MasterPage;
            Detail = new NavigationPage(new CurrentOrderPageVALVAFEN());
        }
    }

    public class StartMasterPageVALVAFEN : StartMasterPage
    {
        /// <summary>
        /// The order of this list is the order of the menu. Titles are upper-cased in the current
        /// culture. Settings and logout are the base app's shared pages; the other entries open the
        /// field-sales versions.
        /// </summary>
        protected override List<MasterPageItem> InitMasterPageItems()
        {
            return new List<MasterPageItem>
            {
                new MasterPageItem { Title = AppResources.NewOrder.ToUpper(), IconSource = "Search.png", TargetType = typeof(NewOrderPageVALVAFEN) },
                new MasterPageItem { Title = AppResources.CurrentOrder.ToUpper(), IconSource = "cartMaster.png", TargetType = typeof(CurrentOrderPageVALVAFEN) },
                new MasterPageItem { Title = AppResources.OpenOrders.ToUpper(), IconSource = "archive.png", TargetType = typeof(OpenOrdersPageVALVAFEN) },
                new MasterPageItem { Title = AppResources.OrderHistory.ToUpper(), IconSource = "archive.png", TargetType = typeof(OrderHistoryPageVALVAFEN) },
                new MasterPageItem { Title = AppResources.Settings.ToUpper(), IconSource = "setting_y_1.png", TargetType = typeof(SettingsPage) },
                new MasterPageItem { Title = AppResources.Logout.ToUpper(), IconSource = "logout_y.png", TargetType = typeof(LogoutPage) }
            };
        }
    }
}
