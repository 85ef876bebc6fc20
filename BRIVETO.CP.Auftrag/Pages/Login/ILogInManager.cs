/*
 * Contract for switching to the home page and logging out.
 */
namespace BRIVETO.CP.Auftrag.Pages.Login
{
    public interface ILogInManager
    {
        void ShowHomePage();
        void Logout();
    }
}
