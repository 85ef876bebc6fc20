/*
 * Computes cart quantities for an article when an amount is raised, lowered or typed in, using the
 * order type of the current ShoppingCartHelper.Order. Order_MinMenge makes z_pack_unit a floor,
 * and Order_VE makes pack_unit_1 the step, with IsMultipleFromVE rounding amounts up to the next
 * multiple of it. On text that isn't a number, or an amount that breaks a rule, the amount methods
 * show a toast through IDialog and return a corrected value instead of failing. AddAmount,
 * SubArticleAmount and ManuallyAmountArticleEntered hand orders with Auftragsart 3 to
 * EtikettenAmountCalculationHelper, which counts in steps of 1.
 */
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Helpers
{
    public static class ArticleAmountCalculationHelper
    {
        /// <summary>
        /// Returns a quantity that is not added to amountBefore here: z_pack_unit while
        /// Order_MinMenge is 1 and the amount is below it, otherwise the distance to the next
        /// multiple of pack_unit_1 under Order_VE, otherwise 1. Unlike the other methods it doesn't
        /// route Auftragsart 3 elsewhere, and it treats both flags as set only when they equal
        /// exactly 1.
        /// </summary>
        public static int AddValue(string amountBefore, Article article)
        {
            MasterDataDb masterDataDb = new MasterDataDb();
            OrderType orderType = masterDataDb.GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);

            int amountOfPisAdded = 0;

            if (!int.TryParse(amountBefore, out amountOfPisAdded))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);

                if (orderType.Order_MinMenge == 1)
                    return article.z_pack_unit;
                else
                    return 1;
            }

            if ((orderType.Order_MinMenge == 1) && (amountOfPisAdded < article.z_pack_unit))
            {
                return article.z_pack_unit;
            }
            else if (orderType.Order_VE == 1)
            {
                // Example with pack_unit_1 6: an amount of 8 leaves 2, so 4 is returned to reach
                // 12; an amount of 12 leaves 0, so a whole 6 is returned.
                int amount = amountOfPisAdded % article.pack_unit_1;

                if (amount == 0)
                    return article.pack_unit_1;
                else
                    return article.pack_unit_1 - amount;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Returns the new total; both flags count as set when nonzero, and the minimum check runs
        /// before the unit check, so any amount below z_pack_unit jumps straight to z_pack_unit.
        /// </summary>
        public static int AddAmount(string amountBefore, Article article)
        {
            MasterDataDb masterDataDb = new MasterDataDb();
            OrderType orderType = masterDataDb.GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);

            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.AddArticleAmount(amountBefore);
            }
            else
            {
                if (!int.TryParse(amountBefore, out int amountOfPisAdded))
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                    return article.z_pack_unit;
                }

                if ( (orderType.Order_MinMenge != 0) && (article.z_pack_unit > amountOfPisAdded))
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                    return article.z_pack_unit;
                }
                else if (orderType.Order_VE != 0)
                {
                    int result;

                    // An amount off the grid is only rounded up, not also raised by a unit: with
                    // pack_unit_1 6, 8 becomes 12, while 12, already a multiple, becomes 18 below.
                    if (IsMultipleFromVE(amountOfPisAdded, ve: article.pack_unit_1, out result) == false)
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                        return result;
                    }

                    return amountOfPisAdded + article.pack_unit_1;
                }
                else
                {
                    return amountOfPisAdded + 1;
                }
            }
        }

        /// <summary>
        /// Returns the new total after one step down; on unparsable text the fallback is
        /// pack_unit_1, not z_pack_unit as in AddAmount.
        /// </summary>
        public static int SubArticleAmount(string amountBefore, Article article)
        {
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.SubArticleAmount(amountBefore);
            }
            else
            {
                MasterDataDb masterDataDb = new MasterDataDb();
                OrderType orderType = masterDataDb.GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);

                // Stelle sicher das die eingabe richtig ist und es sich um eine Zahl handelt
                if (!int.TryParse(amountBefore, out int amountOfPisSubtracted))
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                    return article.pack_unit_1;
                }

                // Mit VE wird um eine VE verringert, sonst um 1
                int step = orderType.Order_VE != 0 ? article.pack_unit_1 : 1;

                // Wenn Menge order typ muss nicht beachtet werden - Minus step, nie unter step
                if (orderType.Order_MinMenge == 0)
                {
                    // Example with step 6: 8 gives 2, while 6 or 4 both give 6, so an amount
                    // smaller than step is raised to it.
                    if (amountOfPisSubtracted > step)
                        return amountOfPisSubtracted - step;
                    else
                        return step;
                }
                else if ((article.z_pack_unit) > (amountOfPisSubtracted - step))
                {
                    // Reached when one step down would fall below z_pack_unit. Example with
                    // z_pack_unit 10 and step 6: from 12 the amount stays 12 with a toast, from 7
                    // it is raised to 10.
                    if (amountOfPisSubtracted >= article.z_pack_unit)
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.CouldntChangeAmount, 2000);
                        return amountOfPisSubtracted;
                    }
                    else
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                        return article.z_pack_unit;
                    }
                }
                // rechne anhand der VE und subrahiere
                else
                {
                    int result;

                    // The short-circuit skips IsMultipleFromVE when units are off, and result is
                    // read only when it ran. An off-grid amount is rounded up instead of lowered:
                    // with pack_unit_1 6, 20 returns 24, while 24 returns 18.
                    if (orderType.Order_VE != 0 && IsMultipleFromVE(amountOfPisSubtracted, ve: article.pack_unit_1, out result) == false)
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                        return result;
                    }

                    return amountOfPisSubtracted - step;
                }
            }
        }

        /// <summary>
        /// Validates a typed amount rather than stepping it. The minimum check applies only when
        /// Order_MinMenge is exactly 1 and runs before the clamp, so an entry of 0 or less below a
        /// positive z_pack_unit returns z_pack_unit; otherwise such entries become 1.
        /// </summary>
        public static int ManuallyAmountArticleEntered(string amountBefore, Article article)
        {
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.ManuallyAmountArticleEntered(amountBefore);
            }
            else
            {
                MasterDataDb masterDataDb = new MasterDataDb();
                OrderType orderType = masterDataDb.GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);

                // Stelle sicher das die eingabe richtig ist und es sich um eine Zahl handelt
                if (!int.TryParse(amountBefore, out int amountOfPisEntered))
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                    return article.pack_unit_1;
                }

                if ((article.z_pack_unit) > (amountOfPisEntered) && orderType.Order_MinMenge == 1)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                    return article.z_pack_unit;
                }
                else
                {
                    int result;

                    // Sicherstellen das es nicht negativ wird
                    if (amountOfPisEntered <= 0)
                        amountOfPisEntered = 1;

                    // Example with pack_unit_1 6 and Order_VE 1: an entry of 7 returns 12 with a
                    // toast, and 0, clamped to 1, returns 6.
                    if (orderType.Order_VE == 1 && IsMultipleFromVE(amountOfPisEntered, ve: article.pack_unit_1, out result) == false)
                    {
                        DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                        return result;
                    }

                    return amountOfPisEntered;
                }
            }
        }

        /// <summary>
        /// Returns true with result equal to amount when amount divides evenly by ve; otherwise
        /// returns false with result rounded up to the next multiple, e.g. 14 with ve 5 leaves 4
        /// and gives 15. A ve of 0 throws DivideByZeroException at the modulo.
        /// </summary>
        public static bool IsMultipleFromVE(int amount, int ve, out int result)
        {
            result = amount;
            int remainder = amount % ve;

            //If the mod result is not zero, it means not multiple. Round it to become multiple
            if (remainder != 0)
            {
                result = amount + (ve - remainder);
                return false;
            }

            return true;
        }
    }
}
