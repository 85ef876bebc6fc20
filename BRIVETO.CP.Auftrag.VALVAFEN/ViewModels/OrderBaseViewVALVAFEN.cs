/*
 * Base row for order lists: order ID, customer number, name, order type and position count.
 */
using System;

namespace BRIVETO.CP.Auftrag.VALVAFEN.ViewModels
{
    public class OrderBaseViewVALVAFEN
    {

        public Guid OrderID { get; set; }
        public string CustomerNo { get; set; }
        public string Name { get; set; }
        public string OrderType  { get; set; }
        public int PositionCount { get; set; }
    }
}
