/*
 * Lets a user change their password. The click handler checks the three entry fields, sends the
 * change through the authentication helper, and on success stores a key and salt derived from the
 * new password in the local database, then logs in again with the new password. The parameterless
 * constructor turns away directory accounts, while the second constructor takes a database and
 * credentials from its caller. Validation failures are written to error labels, and service or
 * storage failures show toasts.
 */
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models.BRIVETO365;
using System;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Util;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;

namespace BRIVETO.CP.Auftrag.Pages.Settings
{
    public partial class SetPasswordPage : ContentPage
    {
        /// <summary>
        /// Starts empty so the parameterless path has a request object; the username is filled on
        /// click if no caller supplied one.
        /// </summary>
        public AuthChangePWRequest authChangeRequest = new AuthChangePWRequest();
        LocalDataDb db;

        public SetPasswordPage()
        {
            InitializeComponent();

            // User names containing this marker get a toast and are sent to the home page, and no
            // database is created for them.
            if (SettingsHelper.GetCurrentUser().ToLower().Contains("@briveto"))  // AD User
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.PasswordNotChangeableForAD, 4000);
                App.current.ShowHomePage();
            }
            else
            {
                db = new LocalDataDb();
            }
           
        }

        public SetPasswordPage(LocalDataDb db, string username, string password)
        {
            InitializeComponent();
            this.db = db;
            // The password passed in is the current one; it prefills the old-password field and is
            // overwritten from that field on click.
            authChangeRequest = new AuthChangePWRequest() { Username = username, Password = password };
            if (!string.IsNullOrEmpty(password))
            {
                txtPasswordOld.Text = password;
            }
        }

        private void btnChangePassword_Clicked(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, so a five-character new password
            // is rejected before the two entries are compared.
            if (string.IsNullOrEmpty(txtPasswordOld.Text))
            {
                lblErrorPasswordOld.Text = AppResources.WrongCurrentPassword;
                return;
            }
            if (txtPassword1.Text == null || txtPassword1.Text.Length < 6)
            {
                lblErrorPassword1.Text = AppResources.PasswordMoreThan6Chars;
                return;
            }
            if (txtPassword1.Text != txtPassword2.Text)
            {
                lblErrorPassword1.Text = AppResources.PasswordsDoNotMatch;
                return;
            }
            if (txtPassword1.Text == txtPasswordOld.Text)
            {
                lblErrorPassword1.Text = AppResources.PasswordIdentical;
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(authChangeRequest.Username))
                {
                    authChangeRequest.Username = SettingsHelper.GetCurrentUser();
                }
                authChangeRequest.Password = txtPasswordOld.Text;
                authChangeRequest.NewPassword = txtPassword1.Text;

                var response = AuthenticationHelper.ChangePassword(authChangeRequest);
                // A null response is handled the same way as a rejected current password.
                if (response == null || !response.Success)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.WrongCurrentPassword, 4000);
                    return;
                }

                DependencyService.Get<IDialog>().ShowToast(AppResources.ReloginRequiredPWReset, 4000);

                // Element 0 is used as the key and element 1 as the salt.
                var keyAndSalt = AuthenticationHelper.GetKeyAndSalt(authChangeRequest.NewPassword);
                var user = db.LoadModel<UserModel>(authChangeRequest.Username);
                // Without a local record a new one is created with the PIN disabled; an existing
                // record keeps its other fields and only gets the new key and salt.
                if (user == null)
                {
                    user = new UserModel
                    {
                        UserName = authChangeRequest.Username,
                        PinEnabled = false,
                        Key = keyAndSalt[0],
                        KeySalt = keyAndSalt[1]
                    };
                }
                else
                {
                    user.Key = keyAndSalt[0];
                    user.KeySalt = keyAndSalt[1];
                }

                // Rebuilds the UserModel table, then stores this record with its user name as the
                // key.
                db.DropAndCreateTable<UserModel>();
                db.SaveModel(user.UserName, user);

                // Logs in again with the new password and an empty two-factor code, passing the
                // change response along.
                App.current.Login(new AuthLoginRequest
                {
                    UPN = user.UserName,
                    Password = authChangeRequest.NewPassword,
                    TwoFactorCode = string.Empty
                },
                response);
            }
            catch (Exception)
            {
                // Any exception from the service or the database ends here with one generic toast.
                DependencyService.Get<IDialog>().ShowToast(AppResources.CouldNotSavePassword_NotAvailable, 4000);
                return;
            }
        }
    }
}
