/*
 * Looks up the OrderType record matching an order's Auftragsart through a new MasterDataDb.
 */
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Models;

namespace BRIVETO.CP.Auftrag.Helpers
{
    public static class OrderHelper
    {
        public static OrderType GetOrderType(OrderModel order)
        {
            MasterDataDb masterDataDb = new MasterDataDb();
            return masterDataDb.GetOrderTypeByID(order.Auftragsart);
        }
    }
}
