/*
 * Constructing this page logs the app out at once through the shared App instance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Login
{
    public partial class LogoutPage : ContentPage
    {
        public LogoutPage()
        {
            App.current.Logout();
        }
    }
}
