/*
 * Keeps the current cart as a shared static OrderModel in Order, reads articles and customers from
 * MasterDataDb, and persists orders through LocalDataDb. Most mutating calls end in
 * SaveAndNewOrder(false), which writes the order only when it has positions. Many members
 * dereference Order and Order.OrderPositions directly, so one of LoadShoppingCart, NewOrder or
 * AddArticleToOrderPos should run first. ValidateLabelAddress is the one network path: it
 * registers the label contact through the web service and records the returned location id.
 */
using Framework.Portable.CP.DataBase;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Helpers;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Models.BRIVETO365;
using Framework.Portable.CP.Shared;
using BRIVETO.CP.Auftrag.DataBase;
using BRIVETO.CP.Auftrag.ResourceFiles;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.Helpers
{
    public class ShoppingCartHelper
    {
        private static MasterDataDb masterDataDB;
        private static LocalDataDb orderDB;
        /// <summary>
        /// Read only by ValidateLabelAddress; when false, the order's label location is cleared
        /// instead of validated.
        /// </summary>
        public static bool IsLabelOrderForCustomer { get; set; } = true;

        static ShoppingCartHelper()
        {
            masterDataDB = new MasterDataDb();
            orderDB = new LocalDataDb();
        }

        public static OrderModel Order { get; set; }

        /// <summary>
        /// Any lookup exception is turned into null, so callers cannot tell a missing EAN from a
        /// failed query.
        /// </summary>
        public static Article GetArticleByEAN(string ean)
        {
            Article result = null;
            try
            {
                result = masterDataDB.GetArticleByEAN(ean);
            }
            catch (Exception)
            {
                return null;
            }

            return result;
        }

        public static OrderPos GetOrderPosInCart(string artNo)
        {
            foreach (var orderPos in Order.OrderPositions)
            {
                if (orderPos.ArtNo == artNo) return orderPos;
            }
            return null;
        }

        public static OrderPos GetOrderPosByIdentifier(string identifier)
        {
            return Order.OrderPositions.FirstOrDefault(o => o.ArticlePosIdentifier == identifier);
        }

        public static OrderPos GetOrderPosByArticleNo(string articleNo)
        {
            return Order.OrderPositions.FirstOrDefault(o => o.ArtNo == articleNo);
        }

        /// <summary>
        /// Despite the name, this queries master data by article number; the cart is not consulted.
        /// </summary>
        public static Article GetArticleInCartIfExists(string artNo)
        {
            Article result = null;
            try
            {
                result = masterDataDB.GetArticleByNumber(artNo);
            }
            catch (Exception)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Returns the quantity of the first position with that article number, or 0 when none
        /// matches.
        /// </summary>
        public static int GetArticleAmount(string articleNo)
        {
            if (Order.OrderPositions.Any(p => p.ArtNo == articleNo))
            {
                return Order.OrderPositions.First(p => p.ArtNo == articleNo).Menge;
            }

            return 0;
        }

        /// <summary>
        /// Sets the quantity and persists the order; compare UpdateOrderPos, which only changes the
        /// in-memory value.
        /// </summary>
        public static void UpdateOrderPosAmount(OrderPos orderPos, int amount)
        {
            orderPos.Menge = amount;
            SaveAndNewOrder(false);
        }

        /// <summary>
        /// With checkExist true, an existing position is merged: a Menge of 4 plus an amount of 2
        /// gives 6. With checkExist false, a second position for the same article is always added,
        /// through OrderModel.AddOrderPos rather than this class's AddOrderPos.
        /// </summary>
        public static OrderPos AddArticleToOrderPos(Article article, int amount, bool checkExist = true)
        {
            OrderPos orderPos = null;
            if (Order == null) Order = new OrderModel();
            if (Order.OrderPositions == null) Order.OrderPositions = new System.Collections.ObjectModel.ObservableCollection<OrderPos>();

            if (Order.OrderPositions.Any(p => p.ArtNo == article.art_no) && checkExist)
            {
                orderPos = Order.OrderPositions.First(p => p.ArtNo == article.art_no);
                orderPos.Menge += amount;
            }
            else
            {
                orderPos = article.Copy().ConvertArticle2OrderPos();
                orderPos.Menge = amount;
                Order.AddOrderPos(orderPos);
            }

            SaveAndNewOrder(false);
            return orderPos;
        }

        /// <summary>
        /// Pos becomes the highest existing Pos plus 1 (positions 1, 2 and 5 give 6), or 1 in an
        /// empty cart. Unlike AddArticleToOrderPos, Order and its position list must already exist.
        /// </summary>
        public static void AddOrderPos(OrderPos orderPos)
        {
            orderPos.Pos = 1;
            if (Order.OrderPositions.Any())
            {
                orderPos.Pos = Order.OrderPositions.OrderByDescending(p => p.Pos).First().Pos + 1;
            }

            orderPos.ArticlePosIdentifier = Guid.NewGuid().ToString();
            orderPos.OrderID = Order.ID;
            Order.OrderPositions.Add(orderPos);
            SaveAndNewOrder(false);
        }

        /// <summary>
        /// No save happens here, so the change is lost unless a later call persists the order.
        /// </summary>
        public static void UpdateOrderPos(OrderPos orderPos, int amount)
        {
            orderPos.Menge = amount;
        }

        /// <summary>
        /// An order with a null or empty position list is not written. For customer orders the
        /// stored orders are deleted before the insert, so the insert must stay second.
        /// createNewOrder defaults to true, which replaces Order after the save.
        /// </summary>
        public static void SaveAndNewOrder(bool createNewOrder = true)
        {
            if (Order != null)
            {
                if (Order.OrderPositions?.Count > 0)
                {
                    if (GlobalParameter.IsCustomerOrder) ClearOpenOrders();
                    orderDB.InsertOrUpdateOrder(Order);
                }
            }

            if (createNewOrder) NewOrder();
        }

        /// <summary>
        /// Saves whenever a customer number is set, even with no positions, and the new order also
        /// gets the user name as UPN.
        /// </summary>
        public static void SaveAndNewOrderVALVAFEN(bool createNewOrder = true)
        {
            if (Order != null && !string.IsNullOrEmpty(Order.Kundennummer)) orderDB.InsertOrUpdateOrder(Order);
            if (createNewOrder) NewOrderVALVAFEN();
        }

        public static void LoadOrder(string orderID)
        {
            Order = orderDB.GetOrderModelById(orderID);
        }

        public static void SaveShoppingCart()
        {
            SaveAndNewOrder(false);
        }

        /// <summary>
        /// Order is reassigned before the stored orders are cleared, so the loaded order survives
        /// in memory and is written back by SaveAndNewOrder when it has positions. With nothing
        /// stored, the existing Order is kept, or an empty one is created.
        /// </summary>
        public static void LoadShoppingCart()
        {
            var orders = orderDB.GetOrderModels(false);

            if (orders == null || orders.Count == 0)
            {
                if (Order == null) Order = new OrderModel();
                return;
            }

            Order = orders.LastOrDefault();
            ClearOpenOrders();
            SaveAndNewOrder(false);
        }

        public static void NewOrder()
        {
            Order = new OrderModel();
            if (!GlobalParameter.IsCustomerOrder) return;
            SetOrderCustomerNo();
        }

        public static void NewOrderVALVAFEN()
        {
            NewOrder();
            // Application.Current.Properties must contain "userName"; the indexer throws when the
            // key is absent.
            Order.UPN = Application.Current.Properties["userName"].ToString();
        }

        /// <summary>
        /// Only the in-memory list is cleared; nothing is deleted from or saved to the database
        /// here.
        /// </summary>
        public static void EmptyShoppingCart()
        {
            Order.OrderPositions.Clear();
        }

        public static void SetOrderCustomerNo()
        {
            // Test runs get a toast, and the customer fields stay unset.
            if (GlobalParameter.IsTestRun)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NotPossibleWithTestUser, 2000);
                return;
            }

            try
            {
                // Any exception is swallowed. Kundennummer is assigned before Name, so a null
                // customer leaves the number set and the name unchanged.
                var customer = masterDataDB.GetCustomerByNumber(Application.Current.Properties["userName"].ToString());
                Order.Kundennummer = Application.Current.Properties["userName"].ToString();
                Order.Name = customer.Name_1;
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Only loads the stored order into Order, the same as LoadOrder; nothing is sent from
        /// here.
        /// </summary>
        public static void PlaceOrder(string orderID)
        {
            Order = orderDB.GetOrderModelById(orderID);
        }

        public static bool HasCurrentOrderPositions()
        {
            if (Order == null) return false;
            if (Order.OrderPositions == null) return false;
            return Order.OrderPositions.Count != 0;
        }

        public static void DeleteOrderPos(OrderPos orderPos)
        {
            // Removal, database delete and save run in that order, and an exception skips the
            // remaining steps silently.
            try
            {
                Order.OrderPositions.Remove(orderPos);
                orderDB.DeleteModel(orderPos);
                SaveAndNewOrder(false);
            }
            catch
            {

            }
        }

        public static void DeleteOrderPosByArtNo(string artNo)
        {
            try
            {
                var orderPos = Order.OrderPositions.FirstOrDefault(p => p.ArtNo == artNo);
                if (orderPos == null) return;
                DeleteOrderPos(orderPos);
            }
            catch
            {

            }
        }

        public static void ClearOpenOrders()
        {
            try
            {
                orderDB.DeleteOrders(false);
            }
            catch
            {

            }
        }

        public static async Task<bool> ValidateLabelAddress()
        {
            // Returns false only when the web service yields no location id. When labels are not
            // for the customer, or both ids are already present, it returns true without a network
            // call.
            if (!IsLabelOrderForCustomer)
                Order.LabelLocationId = string.Empty;
            else if (string.IsNullOrEmpty(Order.LabelLocationId) || string.IsNullOrEmpty(Order.labelContact.LOCATIONID))
            {
                // The primary flag is cleared and saved before the upload, so it stays cleared
                // even when the upload then fails.
                if (Order.labelContact.PRIMARY_CONTACT == 1)
                {
                    Order.labelContact.PRIMARY_CONTACT = 0;
                    new MasterDataDb().SaveCustomerContact(Order.labelContact);
                }

                PartyLocationPostalAddressV2 result = await new WebserviceHelper().AddOrModifyPostalAddress(Order.labelContact.ToPostalAddressPostModel);
                if (result is null || (string.IsNullOrEmpty(result.locationId))) return false;

                Order.LabelLocationId = result.locationId;
                Order.labelContact.LOCATIONID = result.locationId;
                new MasterDataDb().SaveCustomerContact(Order.labelContact);
            }

            return true;
        }
    }
}
