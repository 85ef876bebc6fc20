/*
 * Subclass of the base app that sets the global database description when constructed.
 */
using BRIVETO.CP.Auftrag.Pages.Login;

namespace BRIVETO.CP.Auftrag.TALDEVAN
{
    public class App : VALVAFEN.App, ILogInManager
    {
        public App()
        {
            Initialize();
        }

        /// <summary>
        /// Declared new, so calls through a VALVAFEN.App reference run the base Initialize instead.
        /// </summary>
        public new void Initialize()
        {
            Framework.Portable.CP.Shared.GlobalParameter.DatabaseDescription =
                "Scanapp_VALVAFEN";
        }
    }
}
