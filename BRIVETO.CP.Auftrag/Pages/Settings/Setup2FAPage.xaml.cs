/*
 * Guides a user through two-factor setup, starting from a login request and its response. The
 * constructor checks the response and falls back to a plain login by UPN when the response has no
 * two-factor settings. Otherwise it shows the QR code taken from a base64 data string and lets the
 * user copy the secret key. The setup button sends the entered code with the original request to
 * ActivateTwoFactor. On success it logs in with the request and the new response; on failure it
 * shows an error under the code field.
 */
using Framework.Portable.CP.Models.BRIVETO365;
using BRIVETO.CP.Auftrag.ResourceFiles;
using System;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
    public partial class Setup2FAPage : ContentPage
    {
        AuthLoginRequest request { get; set; }
        AuthLoginResponse response { get; set; }

        public Setup2FAPage(AuthLoginRequest request, AuthLoginResponse response)
        {
            InitializeComponent();
            this.request = request;
            this.response = response;

            // The null-conditional check covers both a null response and missing settings, and the
            // fallback login replaces setup entirely.
            if (response?.twoFactorSettings == null)
            {
                DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast(AppResources._2FAResponseInvalid, 2000);
                App.current.Login(request.UPN);
                return;
            }

            // A missing QR code returns before the key check, so the copy button stays enabled;
            // only a missing key turns that button off.
            if (string.IsNullOrEmpty(response.twoFactorSettings.TwoFactorQRCodeURL))
            {
                DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast(AppResources._2FAQRCodeInvalid, 2000);
                return;
            }
            if (string.IsNullOrEmpty(response.twoFactorSettings.TwoFactorCode))
            {
                DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast(AppResources._2FAKeyInvalid, 2000);
                btnCopyKey.IsEnabled = false;
                return;
            }

            // Keeps everything after the first comma, which is the payload of a string shaped like
            // "data:image/png;base64,...". With no comma, IndexOf gives -1 and the whole string is
            // decoded.
            var base64str = response.twoFactorSettings.TwoFactorQRCodeURL.Substring(response.twoFactorSettings.TwoFactorQRCodeURL.IndexOf(',') + 1);
            var bytearray = Convert.FromBase64String(base64str);

            // Each read of the image gets a new stream from its start.
            imgQRCode.Source = ImageSource.FromStream(() => new MemoryStream(bytearray));
        }

        protected async void btnCopyKey_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The response is checked again here because the constructor can return early and
                // still leave this button enabled.
                if (response != null && response.twoFactorSettings != null && !string.IsNullOrEmpty(response.twoFactorSettings.TwoFactorCode))
                {
                    await Clipboard.SetTextAsync(response.twoFactorSettings.TwoFactorCode);
                    DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast(AppResources._2FAKeyCopied, 2000);
                }
                else
                {
                    DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast(AppResources._2FAKeyCopyFailure, 2000);
                }
            }
            catch (Exception)
            {
                // Any exception from the clipboard ends here and shows a fixed message instead of
                // a resource string.
                DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast("Code konnte nicht kopiert werden!", 2000);
            }
        }

        protected async void btn2FSetup_Clicked(object sender, EventArgs e)
        {
            // An empty code is rejected here, so the service is never called with it.
            if (string.IsNullOrEmpty(txt2FCode.Text))
            {
                lblError2FACode.Text = AppResources._2FACodeRequired;
                return;
            }

            // The request is the object passed to the constructor, so setting the code also changes
            // the caller's request.
            request.TwoFactorCode = txt2FCode.Text;

            // ActivateTwoFactor returns the response directly, so this handler waits on the
            // service call before it continues.
            AuthLoginResponse resp = new Framework.Portable.CP.Helpers.WebserviceHelper().ActivateTwoFactor(request);

            if (resp.Success)
            {
                DependencyService.Get<Framework.Portable.CP.DependencyService.IDialog>().ShowToast(AppResources._2FASuccess, 2000);
                App.current.Login(request, resp);
                return;
            }
            else if (resp.twoFactorSettings.MissingTwoFactorCode)
            {
                // A response flagged MissingTwoFactorCode gets its own message, and any other
                // failure gets the generic text.
                lblError2FACode.Text = AppResources.MissingTwoFactorCode;
                return;
            }
            else
            {
                lblError2FACode.Text = "Setup fehlgeschlagen";
                return;
            }
        }
    }
}
