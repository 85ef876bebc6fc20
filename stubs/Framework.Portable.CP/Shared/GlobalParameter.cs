// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the process-wide
// settings of the app.
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Framework.Portable.CP.Shared
{
    public static class GlobalParameter
    {
        /// <summary>IDs of order types in the master data.</summary>
        public enum Auftragsart
        {
            Order = 1,
            Wishlist = 2
        }

        /// <summary>Names the master database that the back end builds for this program.</summary>
        public static string DatabaseDescription { get; set; }

        public static bool IsTestRun { get; set; }

        /// <summary>True unless a program sets it: the customer program logs in with numbers.</summary>
        public static bool IsCustomerOrder { get; set; } = true;

        public static CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public static string AppVersion => Application.Current?.GetType().Assembly.GetName().Version?.ToString();

        /// <summary>Missing or unparseable counts as true, as SettingsPage treats it.</summary>
        public static bool ConfirmScannedArticle
        {
            get
            {
                object stored = null;
                Application.Current?.Properties.TryGetValue("ConfirmScannedArticles", out stored);
                return !bool.TryParse(stored?.ToString(), out bool confirm) || confirm;
            }
        }

        /// <summary>The folder of the app's databases and stored settings: BRIVETO_APP_PATH, else a
        /// folder under the user's local application data.</summary>
        public static string GetAppPath()
        {
            var path = Environment.GetEnvironmentVariable("BRIVETO_APP_PATH");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRIVETO.CP.Auftrag");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
