/*
 * Feeds the start screen with two order counts set by the caller and three fixed labels read from
 * the localized resources on each access.
 */
using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.ViewModels
{
    public class StartViewModel
    {
        /// <summary>
        /// Plain settable values; nothing here computes them or raises change notifications.
        /// </summary>
        public int CompletedOrdersCount { get; set; }
        public int OpenOrdersCount { get; set; }

        public string OpenOrdersText
        {
            get
            {
                return AppResources.OpenOrders;
            }
        }
        public string CompletedOrdersText
        {
            get
            {
                return AppResources.CompletedOrders;
            }
        }
        public string WelcomeText
        {
            get
            {
                return AppResources.Welcome;
            }
        }
    }
}
