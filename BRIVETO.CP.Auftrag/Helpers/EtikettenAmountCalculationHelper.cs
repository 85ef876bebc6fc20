using Framework.Portable.CP.DependencyService;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Helpers
{
    /// <summary>
    /// Quantity rules used when Auftragsart is 3: steps of 1, with no pack unit and no minimum.
    /// Unparseable input returns 1.
    /// </summary>
    public class EtikettenAmountCalculationHelper
    {
        public static int AddArticleAmount(string amountBefore)
        {
            int amountOfPisAdded;

            if (!int.TryParse(amountBefore, out amountOfPisAdded))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return 1;
            }

            // Unlike the other methods, this one does not clamp its result to at least 1.
            return amountOfPisAdded += 1;
        }

        public static int SubArticleAmount(string amountBefore)
        {
            // Stelle sicher das die eingabe richtig ist und es sich um eine Zahl handelt
            if (!int.TryParse(amountBefore, out int amountOfPisSubtracted))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return 1;
            }

            // Rechne minus was bedeutet minus 1
            amountOfPisSubtracted -= 1;

            // Sicherstellen das es nicht negativ wird 
            if (amountOfPisSubtracted <= 0)
                return 1;
            else
                return amountOfPisSubtracted;
        }

        public static int ManuallyAmountArticleEntered(string amountBefore)
        {
            // Stelle sicher das die eingabe richtig ist und es sich um eine Zahl handelt
            if (!int.TryParse(amountBefore, out int amountOfPisEntered))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return 1;
            }

            // Sicherstellen das es nicht negativ wird 
            if (amountOfPisEntered <= 0)
                return 1;
            else
                return amountOfPisEntered;
        }
    }
}
