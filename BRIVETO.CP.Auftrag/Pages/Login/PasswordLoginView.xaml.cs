/*
 * Handles the login form: it takes a user name, password and optional two-factor code and chooses
 * between an online login through the web service and an offline login checked against locally
 * stored key and salt. Login sorts the user name into a type that sets the global database
 * description, asks the service whether two-factor is enabled and loads the stored UserModel. If
 * the service gives no answer, it falls back to the offline decision, which allows a local check
 * only when stored data exists and is recent. A successful online response drops and recreates the
 * UserModel table, stores the new model and writes user, token and login time to SettingsHelper
 * before the home page opens. A failed response leads to the password change page, the two-factor
 * setup, the code field or an error message, and the constructor can refill the form from an
 * earlier two-factor attempt.
 */
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models.BRIVETO365;
using Framework.Portable.CP.Shared;
using Rg.Plugins.Popup.Services;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Util;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.Login
{
    public partial class PasswordLoginView : ContentView
    {
        /// <summary>
        /// Local database used to load and store the UserModel with offline login data; it is
        /// created before InitializeComponent.
        /// </summary>
        LocalDataDb localDb;

        /// <summary>
        /// userNo prefills the user name field; request2fa and response2fa come from an earlier
        /// attempt, and when request2fa is given its values override userNo.
        /// </summary>
        public PasswordLoginView(ILogInManager ilm, string userNo, bool testLoginVisible, AuthLoginRequest request2fa = null, AuthLoginResponse response2fa = null)
        {
            localDb = new LocalDataDb();
            InitializeComponent();
            txtUserName.Text = userNo;
            if (!testLoginVisible)
            {
                lblTestLogIn.IsEnabled = false;
                lblTestLogIn.IsVisible = false;
            }
            else
            {
                // The tap handler is only attached when testLoginVisible is true; otherwise the
                // label is hidden and disabled.
                lblTestLogIn.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { lblTestLogIn_Clicked(); }), });
            }

            if (request2fa != null)
            {
                txtUserName.Text = request2fa.UPN;
                txtPassword.Text = request2fa.Password;
            }

            if (response2fa != null && response2fa.twoFactorSettings != null)
            {
                // The code field is shown only when two-factor is already set up but the code was
                // missing; when it still has to be enabled, Login sends the user to ShowSetup2FA
                // instead.
                if (!response2fa.twoFactorSettings.NeedsToEnableTwoFactorCode && response2fa.twoFactorSettings.MissingTwoFactorCode)
                {
                    lbl2FACode.IsVisible = true;
                    lblError2FACode.IsVisible = true;
                    txt2FACode.IsVisible = true;
                }
            }
        }

        protected async void btnLogIn_Clicked(Object sender, EventArgs e)
        {
            // Login contains no await, so it runs to its end before the button is enabled again.
            btnLogIn.IsEnabled = false;

            Login();

            btnLogIn.IsEnabled = true;
        }

        protected async void lblTestLogIn_Clicked()
        {
            // The test login skips every credential check; the normal path in Login sets IsTestRun
            // back to false.
            GlobalParameter.IsTestRun = true;
            App.current.ShowHomePage();
        }

        protected virtual async void Login(AuthLoginRequest request2fa = null, AuthLoginResponse response2fa = null)
        {
            AuthLoginRequest request = null;
            AuthLoginResponse response = null;
            UserModel userModel;

            string userName = string.Empty;
            bool? twoFAenabled = null;

            // Both values must be present to continue a two-factor attempt; with only one of them
            // the normal path reads the text fields.
            bool isTwoFactorResponse = response2fa != null && request2fa != null;

            if (isTwoFactorResponse)
            {
                ResetErrorMessages();

                request = request2fa;
                response = response2fa;
                userName = request2fa.UPN;
                txtUserName.Text = request2fa.UPN;
                txtPassword.Text = request2fa.Password;
                txt2FACode.Text = request2fa.TwoFactorCode;

                // Both branches store the user name in the application properties before loading
                // the local model.
                Xamarin.Forms.Application.Current.Properties["userName"] = request2fa.UPN;
                userModel = localDb.LoadModel<UserModel>(request2fa.UPN);
            }
            else
            {
                userName = txtUserName.Text.Trim();

                // The checks run in order: number, AD, then the two e-mail kinds. A name that
                // matches none of them stops with the wrong-credentials message before any service
                // call.
                if (UserHelper.CheckUsernameType(UserHelper.UsernameTypes.Number, userName))
                {
                    GlobalParameter.DatabaseDescription = "Scanapp_Customer";
                }
                else if (UserHelper.CheckUsernameType(UserHelper.UsernameTypes.AD, userName))
                {
                    GlobalParameter.DatabaseDescription = "Scanapp_AD";
                }
                else if (UserHelper.CheckUsernameType(UserHelper.UsernameTypes.Email_VALVAFEN, userName))
                {
                    GlobalParameter.DatabaseDescription = "Scanapp_VALVAFEN";
                }
                else if (UserHelper.CheckUsernameType(UserHelper.UsernameTypes.Email_BRIVETO, userName))
                {
                    GlobalParameter.DatabaseDescription = "Scanapp_VALVAFEN";
                }
                else
                {
                    lblError.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.WrongCredentials;
                    return;
                }

                // TwoFactorCode starts empty and is filled later only if the code field has text.
                request = new AuthLoginRequest
                {
                    UPN = userName,
                    Password = txtPassword.Text,
                    TwoFactorCode = string.Empty
                };

                GlobalParameter.IsTestRun = false;

                ResetErrorMessages();

                // A null result is treated below as no service answer and switches to the offline
                // decision.
                twoFAenabled = new WebserviceHelper().IsTwoFactorEnabled(userName);

                Xamarin.Forms.Application.Current.Properties["userName"] = userName;
                userModel = localDb.LoadModel<UserModel>(userName);
            }

            // Offline login needs a stored model with a login date and both key and salt; without
            // them onlineLoginRequired stays true.
            var isOffLineSet = userModel != null && userModel.LastLogin != default(DateTime) && userModel.KeySalt != null && userModel.Key != null;
            // True when the last login is more than 30 days old or no offline data exists: then an
            // online login is required. Example: last login 31 days ago gives true; 29 days ago
            // gives false.
            bool onlineLoginRequired = true;
            if (isOffLineSet)
                onlineLoginRequired = userModel.LastLogin < DateTime.UtcNow.AddDays(-30);

            if (!isTwoFactorResponse)
            {
                // The service could not be reached. For example, a stored model from 10 days ago
                // with a matching password opens the home page, while having no stored model shows
                // the service-unavailable toast.
                if (twoFAenabled == null)
                {
                    if (!isOffLineSet)
                        DependencyService.Get<IDialog>().ShowToast(AppResources.ServiceUnavailable, 4000);
                    else if (onlineLoginRequired)
                        DependencyService.Get<IDialog>().ShowToast(AppResources.ReloginRequired, 4000);
                    else if (AuthenticationHelper.CheckCredentials(userName, txtPassword.Text))
                    {
                        SetLastLogin(userName);
                        App.current.ShowHomePage();
                    }
                    else
                    {
                        lblError.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.WrongCredentials;
                        txtPassword.Text = string.Empty;
                    }
                    return;
                }

                // Returns true after putting an error into the matching label, which ends this
                // attempt.
                if (CheckForEmptyCredentials(userName, twoFAenabled.Value, onlineLoginRequired))
                    return;

                // A numeric user name is allowed only in customer-order mode, and a non-numeric
                // one only outside it.
                if (!CheckForCrossLogin(userName))
                {
                    lblError.Text = AppResources.ErrorCrosslogin;
                    return;
                }
            }

            // This is taken on a fresh attempt, or on a two-factor continuation whose response
            // asks for no password change and carries no token; otherwise the given response is
            // evaluated directly below.
            if (!isTwoFactorResponse || (!response2fa.PasswordHasToBeChanged && string.IsNullOrEmpty(response2fa.Token)))
            {
                // With recent offline data the password is checked locally and no authentication
                // call is made, even though the two-factor query was answered.
                if (!onlineLoginRequired)
                {
                    if (AuthenticationHelper.CheckCredentials(userName, txtPassword.Text))
                    {
                        SetLastLogin(userName);
                        App.current.ShowHomePage();
                    }
                    else
                    {
                        lblError.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.WrongCredentials;
                        txtPassword.Text = string.Empty;
                    }
                    return;
                }

                // An entered code is sent even when two-factor was not reported as enabled.
                if (!string.IsNullOrEmpty(txt2FACode.Text))
                {
                    request.TwoFactorCode = txt2FACode.Text;
                }

                response = new WebserviceHelper().AuthenticateCustomerWebService(request);

                // The same message choice as above when the service gives no answer.
                if (response == null)
                {
                    if (!isOffLineSet)
                        DependencyService.Get<IDialog>().ShowToast(AppResources.ServiceUnavailable, 4000);
                    else if (onlineLoginRequired)
                        DependencyService.Get<IDialog>().ShowToast(AppResources.ReloginRequired, 4000);
                    else if (AuthenticationHelper.CheckCredentials(userName, txtPassword.Text))
                    {
                        SetLastLogin(userName);
                        App.current.ShowHomePage();
                    }
                    else
                    {
                        lblError.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.WrongCredentials;
                        txtPassword.Text = string.Empty;
                    }

                    return;
                }
            }

            // Failures are handled in this order: password change, then two-factor setup, then
            // missing code, and otherwise wrong credentials.
            if (!response.Success)
            {
                // The password change page is only shown when a password was typed, and it
                // receives that password.
                if (txtPassword.Text != string.Empty && response.PasswordHasToBeChanged)
                {
                    SettingsHelper.SetCurrentUser(userName);
                    App.current.ShowSetPasswordPage(localDb, userName, txtPassword.Text);
                    return;
                }
                else if (response.twoFactorSettings.NeedsToEnableTwoFactorCode)
                {
                    App.current.ShowSetup2FA(request, response);
                    return;
                }

                // The code field is only shown when two-factor is enabled, an online login is
                // required and the service reports the code as missing; every other failure clears
                // the password.
                if (twoFAenabled.Value && onlineLoginRequired == true && response.twoFactorSettings.MissingTwoFactorCode)
                {
                    lbl2FACode.IsVisible = true;
                    lblError2FACode.IsVisible = true;
                    txt2FACode.IsVisible = true;
                    lblError2FACode.Text = AppResources.MissingTwoFactorCode;
                }
                else
                {
                    lblError.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.WrongCredentials;
                    txtPassword.Text = string.Empty;
                }
            }
            else
            {
                // The same timestamp goes into the model and into SettingsHelper.
                var loginDateTime = DateTime.UtcNow;
                // Key and salt come from the typed password, index 0 being the key and index 1 the
                // salt, so later offline attempts can be checked without the service.
                var keyAndSalt = AuthenticationHelper.GetKeyAndSalt(txtPassword.Text);

                userModel = new Util.UserModel
                {
                    UserName = userName,
                    PinEnabled = false,
                    AuthLoginResponseToken = response.Token,
                    LastLogin = loginDateTime,
                    Key = keyAndSalt[0],
                    KeySalt = keyAndSalt[1]
                };

                // The table is dropped and recreated before the save, as in SetLastLogin.
                localDb.DropAndCreateTable<UserModel>();

                localDb.SaveModel<UserModel>(userModel.UserName, userModel);

                SettingsHelper.SetCurrentUser(userName);
                SettingsHelper.SetCurrentToken(response.Token);
                SettingsHelper.SetCurrentLastLogin(loginDateTime);
                App.current.ShowHomePage();
            }
        }

        /// <summary>
        /// Wenn ein User zum ersten Mal in SCANAPP erfolgreich online eingeloggt worden ist und ob der 2-FA-
        /// Code geprüft worden ist, wird das Login-Datum gespeichert.
        /// </summary>
        /// <param name="upn"></param>
        protected void SetLastLogin(string upn)
        {
            var loginDateTime = DateTime.UtcNow;
            // Settings receive a fresh UtcNow, taken a moment after the value saved in the model.
            SettingsHelper.SetCurrentLastLogin(DateTime.UtcNow);
            var userModel = localDb.LoadModel<UserModel>(upn);

            // Without a stored model, one is built from the typed password and the token currently
            // in settings; otherwise only LastLogin changes, and key, salt and token are kept.
            if (userModel == null)
            {
                var keyAndSalt = AuthenticationHelper.GetKeyAndSalt(txtPassword.Text);
                userModel = new Util.UserModel
                {
                    UserName = upn,
                    PinEnabled = false,
                    AuthLoginResponseToken = SettingsHelper.GetCurrentToken(),
                    LastLogin = loginDateTime,
                    Key = keyAndSalt[0],
                    KeySalt = keyAndSalt[1]
                };
            }
            else
            {
                userModel.LastLogin = loginDateTime;
            }

            localDb.DropAndCreateTable<UserModel>();
            localDb.SaveModel<UserModel>(userModel.UserName, userModel);
        }

        /// <summary>
        /// Wenn Username, Password und ggf. 2FA-Code angegebn worden sind, wird das Login durchgeführt.
        /// Zeigt aber auch Errormeldung an, wenn eine der oben genannten Credentials nicht angegeben worden ist.
        /// Zeigt auch das 2FA-Code-Feld an, wenn ein 2FA-Code benötigt wird.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="twoFAEnabled"></param>
        /// <param name="lastLoginOlderThan30D"></param>
        /// <returns></returns>
        protected bool CheckForEmptyCredentials(string username, bool twoFAEnabled, bool lastLoginOlderThan30D)
        {
            // Stays false when every needed field is filled; the checks stop at the first empty
            // field, so each call sets at most one error label.
            bool result = false;

            if (string.IsNullOrEmpty(username))
            {
                lblErrorUserName.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.NoUsernumber;
                result = true;
            }
            else if (string.IsNullOrEmpty(txtPassword.Text))
            {
                lblErrorPassword.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources.NoPassword;
                result = true;
            }
            else if (twoFAEnabled && string.IsNullOrEmpty(txt2FACode.Text))
            {
                // With recent offline data an empty code is accepted, because Login then checks
                // the password locally.
                if (lastLoginOlderThan30D)
                {
                    txt2FACode.IsVisible = true;
                    lbl2FACode.IsVisible = true;
                    lblError2FACode.IsVisible = true;
                    lblError2FACode.Text = BRIVETO.CP.Auftrag.ResourceFiles.AppResources._2FACodeRequired;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// all labels under the entry fields with error messages don't contain any error messages
        /// </summary>
        protected void ResetErrorMessages()
        {
            // Called before each attempt so that messages from an earlier attempt do not remain.
            lblErrorUserName.Text = string.Empty;
            lblErrorPassword.Text = string.Empty;
            lblError2FACode.Text = string.Empty;
            lblError.Text = string.Empty;
        }

        /// <summary>
        /// Prüft, ob ein User mit aktuell gewählten argumenten einloggen darf
        /// (z.B. nach Customer darf nur mit Kundennummer eingelogged werden die mit Zahlen akzeptiert wird)
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        protected bool CheckForCrossLogin(string userName)
        {
            int outInt = -1;
            // A user name counts as numeric only if int.TryParse accepts it: "12345" and "-5" are
            // numeric, while "A123" or a number beyond int range is not.
            if (int.TryParse(userName, out outInt))
            {
                if (!GlobalParameter.IsCustomerOrder)
                {
                    return false;
                }
            }
            else
            {
                if (GlobalParameter.IsCustomerOrder)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
