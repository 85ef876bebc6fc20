/*
 * Carries the Xamarin.Forms view that asks for a native navigation step.
 */
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag
{
    public class NativeNavigationArgs
    {
        public NativeNavigationArgs(View view)
        {
            View = view;
        }

        public View View { get; private set; }

    }

}
