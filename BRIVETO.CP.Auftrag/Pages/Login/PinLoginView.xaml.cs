/*
 * Login view that accepts a four-character PIN for the user name kept in
 * Application.Current.Properties and shows the home page when CheckPIN accepts it. It can also
 * swap itself for a password login view, or start a test run with no check at all.
 */
using System;

using Xamarin.Forms;


using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.Helpers;

using Framework.Portable.CP.DependencyService;
using BRIVETO.CP.Auftrag.ResourceFiles;
using static Xamarin.Essentials.Preferences;
using Framework.Portable.CP.Shared;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.DataBase;

namespace BRIVETO.CP.Auftrag.Pages.Login
{
    public partial class PinLoginView : ContentView
    {
        #region --- Member Variables ---

        ILogInManager ilm;
        #endregion

        #region --- Constructors ---

        public PinLoginView(ILogInManager ilm)
        {
            InitializeComponent();
            this.ilm = ilm;

            txtPin.Focus();

            lblTestLogIn.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => lblTestLogIn_Clicked())
            });
        }

        protected async void lblTestLogIn_Clicked()
        {
            // Sets the global test flag before showing the home page, without any PIN check.
            GlobalParameter.IsTestRun = true;
            App.current.ShowHomePage();
        }

        #endregion

        protected void OnPinEnter(object sender, EventArgs e)
        {
            // Checking starts only once the text is exactly four characters long; null text
            // compares unequal and returns as well.
            if (txtPin.Text?.Length != 4)
                return;

            // Properties must already hold "userName"; a missing key throws KeyNotFoundException.
            if (AuthenticationHelper.CheckPIN(Application.Current.Properties["userName"].ToString(), txtPin.Text))
            {
                App.current.ShowHomePage();
            }
            else
                lblErrorPin.Text = AppResources.InvalidPin;
        }

        /// <summary>
        /// Nothing happens when the view's Parent isn't a ContentPage.
        /// </summary>
        protected void btnToNormalLogin_Clicked(object sender, EventArgs e)
        {
            // The password login takes the PIN view's place on the login page, for the stored user.
            if (Parent is ContentPage logInPage)
                logInPage.Content = new PasswordLoginView(ilm, Application.Current.Properties["userName"].ToString(), true);
        }
    }
}
