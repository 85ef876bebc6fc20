// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the services that
// the platform implements and registers in Xamarin.Forms' DependencyService.
using System.Globalization;
using System.Threading.Tasks;

namespace Framework.Portable.CP.DependencyService
{
    public interface IDialog
    {
        void ShowToast(string message, int duration);

        Task<bool> ShowConfirm(string message, string okText, string cancelText);
    }

    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo ci);
    }
}
