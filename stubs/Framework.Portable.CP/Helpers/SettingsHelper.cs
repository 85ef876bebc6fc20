// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the current user,
// token and last login, kept in a small file under GetAppPath() so they survive a restart.
using System;
using System.IO;
using Framework.Portable.CP.Shared;
using Newtonsoft.Json;

namespace Framework.Portable.CP.Helpers
{
    public static class SettingsHelper
    {
        class StoredSettings
        {
            public string CurrentUser { get; set; }
            public string Token { get; set; }
            public DateTime LastLogin { get; set; }
        }

        static string FilePath => Path.Combine(GlobalParameter.GetAppPath(), "settings.json");

        static StoredSettings Load()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<StoredSettings>(File.ReadAllText(FilePath)) ?? new StoredSettings()
                : new StoredSettings();
        }

        static void Change(Action<StoredSettings> change)
        {
            var settings = Load();
            change(settings);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(settings));
        }

        /// <summary>string.Empty when nobody has logged in.</summary>
        public static string GetCurrentUser() => Load().CurrentUser ?? string.Empty;

        public static void SetCurrentUser(string userName) => Change(s => s.CurrentUser = userName);

        public static string GetCurrentToken() => Load().Token ?? string.Empty;

        public static void SetCurrentToken(string token) => Change(s => s.Token = token);

        public static void SetCurrentLastLogin(DateTime lastLogin) => Change(s => s.LastLogin = lastLogin);
    }
}
