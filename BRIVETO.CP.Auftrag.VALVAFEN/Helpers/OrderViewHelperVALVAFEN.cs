/*
 * Reads stored orders from the local database and turns each into a view model for the order
 * lists, looking up the customer name by customer number and the order type description by type ID
 * in the master data. GetOrders passes its filter straight to GetOrderModels, while GetOpenOrders
 * always asks for unfinished orders (false) and also copies the mark-for-send flag. Both reuse one
 * MasterDataDb for every lookup in the loop.
 */
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.Helpers;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.VALVAFEN.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Helpers
{
    public class OrderViewHelperVALVAFEN
    {
        /// <summary>
        /// The filter is handed to GetOrderModels unchanged, so what null means is decided there.
        /// </summary>
        public static List<OrderBaseViewVALVAFEN> GetOrders(bool? finishedOrders)
        {
            var storedOrders = new List<OrderBaseViewVALVAFEN>();
            var orderModels = new LocalDataDb().GetOrderModels(finishedOrders);
            var masterDataDb = new MasterDataDb();
            foreach (var model in orderModels)
            {
                var customer = masterDataDb.GetCustomerByNumber(model.Kundennummer);
                storedOrders.Add(new OrderBaseViewVALVAFEN()
                {
                    CustomerNo = model.Kundennummer,
                    Name = customer.Name_1,
                    PositionCount = model.OrderPositions.Count,
                    OrderID = model.ID,
                    OrderType = masterDataDb.GetOrderTypeByID(model.Auftragsart).Order_Desc_Language,
                });
            }

            return storedOrders;
        }

        public static ObservableCollection<OpenOrdersViewVALVAFEN> GetOpenOrders()
        {
            // An ObservableCollection lets a list bound to it follow later adds and removes.
            var storedOrders = new ObservableCollection<OpenOrdersViewVALVAFEN>();
            var orderModels = new LocalDataDb().GetOrderModels(false);
            var masterDataDb = new MasterDataDb();
            foreach (var model in orderModels)
            {
                var customer = masterDataDb.GetCustomerByNumber(model.Kundennummer);
                storedOrders.Add(new OpenOrdersViewVALVAFEN()
                {
                    CustomerNo = model.Kundennummer,
                    Name = customer.Name_1,
                    PositionCount = model.OrderPositions.Count,
                    OrderID = model.ID,
                    OrderType = masterDataDb.GetOrderTypeByID(model.Auftragsart).Order_Desc_Language,
                    OrderMarkedForSend = model.IsMarkedForSend
                });
            }

            return storedOrders;
        }
    }
}
