/*
 * Exposes an OrderPos as localized display strings for list cells, using the same
 * substitute-or-status rule as the article wrapper; every property reads the position live on each
 * access.
 */
using Framework.Portable.CP.Models;
using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.ViewModels
{
    public class OrderPosViewModel
    {
        /// <summary>
        /// Set once in the constructor and get-only, so a wrapper always shows the same position
        /// object.
        /// </summary>
        public OrderPos OrderPos { get; }
        public OrderPosViewModel(OrderPos orderPos)
        {
            OrderPos = orderPos;
        }

        public string ShowCurrentPositionAmount
        {
            get
            {
                // Uses the position's Menge field as the amount shown.
                return AppResources.Amount + ": " + OrderPos.Menge;
            }
        }
        public string ShowIs99
        {
            get
            {
                if (OrderPos.is99)
                {
                    return AppResources.Yes;
                }
                else
                {
                    return AppResources.No;
                }
            }
        }
        /// <summary>
        /// A non-empty substitute article text wins; otherwise status code "1", "2" or "3" picks
        /// the Locked, Discontinued or NewArticle label.
        /// </summary>
        public string SubstArticle
        {
            get
            {
                // Any other status code, or a null one, leaves this empty string as the result.
                string output = "";

                if (string.IsNullOrEmpty(OrderPos.subst_article))
                {
                    switch (OrderPos.z_art_status_cd)
                    {
                        case "1":
                            output = AppResources.Locked;
                            break;
                        case "2":
                            output = AppResources.Discontinued;
                            break;
                        case "3":
                            output = AppResources.NewArticle;
                            break;
                    }
                }
                else
                {
                    output = OrderPos.subst_article;
                }

                return output;
            }
        }
    }
}
