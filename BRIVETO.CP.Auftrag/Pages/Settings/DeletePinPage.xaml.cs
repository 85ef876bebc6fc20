/*
 * Asks the user to confirm deleting the stored PIN as soon as the page is constructed. If
 * confirmed, it deletes the PIN for the user name held in the application properties, shows a
 * two-second toast with the outcome and pops the page.
 */
using Framework.Portable.CP.DependencyService;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeletePinPage : ContentPage
    {
        public DeletePinPage()
        {
            this.Initialize();
        }

        protected async void Initialize()
        {
            bool confirm = await DependencyService
                .Get<IDialog>()
                .ShowConfirm(AppResources.ConfirmPINDelete, AppResources.OK, AppResources.Cancel);

            if (!confirm)
            {
                Navigation.PopAsync();
                return;
            }

            // Expects a "userName" entry in the application properties; if the key is missing, the
            // indexer throws.
            if (AuthenticationHelper.DeletePIN(Application.Current.Properties["userName"].ToString()))
                DependencyService.Get<IDialog>().ShowToast(AppResources.PINDeleted, 2000);
            else
                DependencyService.Get<IDialog>().ShowToast(AppResources.CouldNotDeletePIN, 2000);

            Navigation.PopAsync();
        }
    }
}
