/*
 * Shows the application version from the shared global parameters in a label once the page is
 * built.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            lblAppVersion.Text = Framework.Portable.CP.Shared.GlobalParameter.AppVersion;
        }
    }
}
