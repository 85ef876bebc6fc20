/*
 * Collects a four-digit PIN twice and saves it once both entries match. The text handler works as
 * a two-step state machine: secondTime tells whether a first entry is already held in pwFirstTime,
 * and a non-numeric entry resets both. A matching second entry is passed to the authentication
 * helper for the user stored under the "userName" application property.
 */
using Framework.Portable.CP.DependencyService;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
    public partial class SetPinPage : ContentPage
    {
        private bool secondTime;
        private string pwFirstTime;

        public SetPinPage()
        {
            InitializeComponent();
            secondTime = false;
            pwFirstTime = string.Empty;
        }

        protected void OnPinEnter(object sender, EventArgs e)
        {
            // Nothing happens until exactly four characters are present, so each keystroke before
            // that does nothing.
            if (txtPin.Text.Length == 4)
            {
                int res = 0;
                // For example "12a4" fails to parse, which clears the field and starts over from
                // the first entry.
                if (!int.TryParse(txtPin.Text, out res))
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.PINNaN, 2000);
                    txtPin.Text = string.Empty;
                    secondTime = false;
                    pwFirstTime = string.Empty;
                }
                else
                {
                    lblErrorPin.Text = string.Empty;
                    if (secondTime == false)
                    {
                        pwFirstTime = txtPin.Text;
                        lblPin.Text = AppResources.ConfirmPIN;
                        txtPin.Text = string.Empty;
                        secondTime = true;
                    }
                    else
                    {
                        if (pwFirstTime == txtPin.Text)
                        {
                            SavePin(txtPin.Text);
                        }
                        else
                        {
                            // On a mismatch the field is cleared and the next four characters
                            // become a new first entry.
                            lblErrorPin.Text = AppResources.PinsDoNotMatch;
                            txtPin.Text = string.Empty;
                            secondTime = false;
                        }
                    }
                }
            }
        }

        protected void SavePin(string pin)
        {
            var username = Application.Current.Properties["userName"].ToString();
            try
            {
                AuthenticationHelper.AddOrChangePin(pin, username, true);
            }
            catch (Exception)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.CouldNotCreatePIN, 2000);
                return;
            }
            // The page closes only after the PIN was stored; on failure it stays open.
            Navigation.PopAsync();
            DependencyService.Get<IDialog>().ShowToast(AppResources.PINCreated, 2000);
        }
    }
}
