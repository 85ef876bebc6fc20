/*
 * Localized open-orders page that passes false to ViewOrderBase, where the history page passes
 * true.
 */
using BRIVETO.CP.Auftrag.Pages.Base;
using BRIVETO.CP.Auftrag.ResourceFiles;

namespace BRIVETO.CP.Auftrag.Pages
{
	public partial class OpenOrdersPage : ViewOrderBase
    {
        public OpenOrdersPage() : base(false)
        {
            InitializeComponent();
            Title = AppResources.OpenOrders;
        }
    }
}
