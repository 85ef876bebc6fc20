/*
 * Plain holder of an order's ID, date text and position count for display, with no logic.
 */
using Framework.Portable.CP.Models;

namespace BRIVETO.CP.Auftrag.ViewModels
{
    public class OrderViewModel
    {

        public int PositionCount { get; set; }
        public string OrderDate { get; set; }
        public string OrderID { get; set; }
        public OrderViewModel()
        {
        }
    }
}
