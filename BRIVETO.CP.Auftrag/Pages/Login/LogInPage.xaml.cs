/*
 * Chooses which login view fills the page. If settings hold a current user whose locally saved
 * model has PIN enabled, a PIN view is shown; otherwise a password view gets the user number,
 * test-login flag and any request and response. Both constructors store their arguments before
 * calling Initialize, which reads them.
 */
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models.BRIVETO365;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace BRIVETO.CP.Auftrag.Pages.Login
{
    public partial class LogInPage : ContentPage
    {
        ILogInManager ilm;
        string userNo;
        bool testLoginVisible = false;

        public LogInPage(ILogInManager ilm, string userNo, bool testLoginVisible = true)
        {
            InitializeComponent();
            this.ilm = ilm;
            this.userNo = userNo;
            this.testLoginVisible = testLoginVisible;
            Initialize();
        }

        public LogInPage(ILogInManager ilm, bool testLoginVisible = true, AuthLoginRequest req = null, AuthLoginResponse resp = null)
        {
            InitializeComponent();
            this.ilm = ilm;
            // With no request, userNo stays null.
            this.userNo = req?.UPN;
            this.testLoginVisible = testLoginVisible;
            Initialize(req, resp);
        }

        public bool LogInSuccessfull { get; set; } = false;

        void Initialize(AuthLoginRequest req = null, AuthLoginResponse resp = null)
        {
            var userName = SettingsHelper.GetCurrentUser();
            if (userName != string.Empty)
            {
                // The user name is recorded in the application properties even when the password
                // view is chosen later.
                Application.Current.Properties["userName"] = userName;
                var ldDb = new DataBase.LocalDataDb();
                var userModel = ldDb.LoadModel<Util.UserModel>(userName);
                // A missing model counts as PIN disabled.
                if (userModel?.PinEnabled ?? false)
                {
                    this.Content = new PinLoginView(ilm);
                    return;
                }
            }
            this.Content = new PasswordLoginView(ilm, userNo, testLoginVisible, req, resp);
        }

    }
}
