/*
 * Order-history page that passes true to ViewOrderBase and sets the localized order-history title.
 */
using BRIVETO.CP.Auftrag.Pages.Base;
using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.Pages
{
    public partial class OrderHistoryPage : ViewOrderBase
    {
        public OrderHistoryPage() : base(true)
        {
            Title = AppResources.OrderHistory;
        }
    }
}
