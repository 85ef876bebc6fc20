/*
 * Computes the next cart quantity for an order position or article when the user taps plus or
 * minus, or leaves the edit field. Each method loads the order type for the shared
 * ShoppingCartHelper.Order and hands order type 3 to EtikettenAmountCalculationHelper. It then
 * parses the current text and applies the Order_MinMenge rule against z_pack_unit and the Order_VE
 * rule against pack_unit_1. A broken rule shows a toast and returns a value to use instead of
 * throwing. The OrderPos and Article overloads run the same steps, and IsMultipleFromVE does the
 * rounding to the packaging grid.
 */
using System;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Helpers
{
    public static class OrderPosAmountCalculationHelper
    {
        /// <summary>
        /// Plus step. With Order_VE set and pack_unit_1 = 6, "12" gives 18, while the off-grid "14"
        /// gives 18 through rounding alone, with no extra unit added. Without Order_VE, "7" gives
        /// 8. Text that does not parse returns z_pack_unit.
        /// </summary>
        public static int AddAmount(string amountBefore, OrderPos orderPos)
        {
            // ShoppingCartHelper.Order must be set, since its Auftragsart is read before anything
            // else.
            var orderType = new Framework.Portable.CP.DataBase.MasterDataDb().GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);
            if(ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.AddArticleAmount(amountBefore);
            }

            var success = Int32.TryParse(amountBefore, out int result);
            if(!success)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return orderPos.z_pack_unit;
            }

            // The minimum check runs before the packaging check, so a value below z_pack_unit
            // returns the minimum even if that minimum is off the packaging grid.
            if(orderType.Order_MinMenge != 0)
            {
                // A quantity below the minimum, 0 included, is raised to the minimum.
                if(orderPos.z_pack_unit > result)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                    return orderPos.z_pack_unit;
                }
            }

            if(orderType.Order_VE != 0)
            {
                var res = IsMultipleFromVE(result, orderPos.pack_unit_1, out int newResult);
                if(!res)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                    return newResult;
                }

                return result + orderPos.pack_unit_1;
            }

            return result + 1;
        }

        /// <summary>
        /// Mirrors the OrderPos overload field for field on Article, so any change to the rules has
        /// to be made in both.
        /// </summary>
        public static int AddAmount(string amountBefore, Article article)
        {
            var orderType = new Framework.Portable.CP.DataBase.MasterDataDb().GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.AddArticleAmount(amountBefore);
            }

            var success = Int32.TryParse(amountBefore, out int result);
            if (!success)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return article.z_pack_unit;
            }

            if (orderType.Order_MinMenge != 0)
            {
                if (article.z_pack_unit > result)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                    return article.z_pack_unit;
                }
            }

            if (orderType.Order_VE != 0)
            {
                var res = IsMultipleFromVE(result, article.pack_unit_1, out int newResult);
                if (!res)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                    return newResult;
                }

                return result + article.pack_unit_1;
            }

            return result + 1;
        }

        /// <summary>
        /// Lowers the quantity by a packaging unit under the packaging rule, else by 1; without a
        /// minimum-quantity rule it never goes below that step.
        /// </summary>
        public static int SubArticleAmount(string amountBefore, OrderPos orderPos)
        {
            // Unlike AddAmount, order type 3 is handed off before the order type is loaded from
            // the database.
            if(ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.SubArticleAmount(amountBefore);
            }

            var orderType = new Framework.Portable.CP.DataBase.MasterDataDb().GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);
            var success = Int32.TryParse(amountBefore, out int result);
            if (!success)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                // On a parse failure this returns pack_unit_1, whereas AddAmount returns
                // z_pack_unit.
                return orderPos.pack_unit_1;
            }

            // As in AddAmount, the step is a packaging unit only under the packaging rule.
            var step = orderType.Order_VE != 0 ? orderPos.pack_unit_1 : 1;
            if(orderType.Order_MinMenge == 0)
            {
                // Without a minimum rule, step 5 turns "12" into 7, while "5" and "3" both give 5,
                // because the floor is the step itself.
                return result > step ? result - step : step;
            }

            // With z_pack_unit = 10 and step 5: "8" is below the minimum and returns 10; "12"
            // would drop to 7, so it stays 12 with a toast; "15" passes and returns 10.
            if (orderPos.z_pack_unit > (result - step))
            {
                if(result < orderPos.z_pack_unit)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                    return orderPos.z_pack_unit;
                }

                DependencyService.Get<IDialog>().ShowToast(AppResources.CouldntChangeAmount, 2000);
                return result;
            }

            // Under the packaging rule an off-grid value rounds up, e.g. 12 with unit 5 gives 15.
            if (orderType.Order_VE != 0 && !IsMultipleFromVE(result, orderPos.pack_unit_1, out int newResult))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                return newResult;
            }

            return result - step;
        }

        /// <summary>
        /// Mirrors the OrderPos overload on Article fields, including the pack_unit_1 fallback on a
        /// parse failure.
        /// </summary>
        public static int SubArticleAmount(string amountBefore, Article article)
        {
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.SubArticleAmount(amountBefore);
            }

            var orderType = new Framework.Portable.CP.DataBase.MasterDataDb().GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);
            var success = Int32.TryParse(amountBefore, out int result);
            if (!success)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return article.pack_unit_1;
            }

            var step = orderType.Order_VE != 0 ? article.pack_unit_1 : 1;
            if (orderType.Order_MinMenge == 0)
            {
                return result > step ? result - step : step;
            }

            if (article.z_pack_unit > (result - step))
            {
                if (result < article.z_pack_unit)
                {
                    DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                    return article.z_pack_unit;
                }

                DependencyService.Get<IDialog>().ShowToast(AppResources.CouldntChangeAmount, 2000);
                return result;
            }

            if (orderType.Order_VE != 0 && !IsMultipleFromVE(result, article.pack_unit_1, out int newResult))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                return newResult;
            }

            return result - step;
        }

        // Check amount befor leaving the edit field, in case typing manually a wrong value
        public static int ManuallyAmountArticleEntered(string amountBefore, OrderPos orderPos)
        {
            // Unlike the plus and minus paths, nothing here adds or removes a step; the typed
            // value is only checked and corrected.
            if (ShoppingCartHelper.Order.Auftragsart == 3)
            {
                return EtikettenAmountCalculationHelper.ManuallyAmountArticleEntered(amountBefore);
            }

            var orderType = new Framework.Portable.CP.DataBase.MasterDataDb().GetOrderTypeByID(ShoppingCartHelper.Order.Auftragsart);
            var success = Int32.TryParse(amountBefore, out int result);
            if (!success)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NaN, 2000);
                return orderPos.pack_unit_1;
            }

            // Only Order_MinMenge == 1 enables the minimum here, where the other methods test for
            // != 0. The check also runs before the clamp to 1, so "0" with a minimum of 10 returns
            // 10.
            if (orderPos.z_pack_unit > result && orderType.Order_MinMenge == 1)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.ShortageInQuantity, 2000);
                return orderPos.z_pack_unit;
            }

            // Like the label helper, a quantity never goes below 1.
            if (result <= 0)
                result = 1;

            // The packaging unit is only read under the packaging rule, so a unit of 0 is fine
            // without it.
            if (orderType.Order_VE == 1 && !IsMultipleFromVE(result, orderPos.pack_unit_1, out int newResult))
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NoMultipleOfPackagingUnit, 2000);
                return newResult;
            }

            // A value that passes every rule comes back as typed; for example, "12" with unit 6
            // stays 12.
            return result;

        }

        /// <summary>
        /// Returns true with amount unchanged when it is already a multiple of ve; otherwise it
        /// returns false and puts the next multiple above in result. For example, 12 with ve 5
        /// gives rest 2 and result 15. ve must not be 0, since % by zero throws
        /// DivideByZeroException.
        /// </summary>
        public static bool IsMultipleFromVE(int amount, int ve, out int result)
        {
            result = amount;
            var rest = amount % ve;
            if (rest != 0)
            {
                result = amount + (ve - rest);
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
