// Stand-in for Acr.UserDialogs (not served by any registry): the platform sets UserDialogs.Instance;
// Loading shows a progress indicator until the returned object is disposed.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Loading(string title = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; }
    }
}
