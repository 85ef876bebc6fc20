/*
 * Display model for one past order's details; every field, including dates and position count, is
 * a string, so any formatting happens before values are assigned.
 */
namespace BRIVETO.CP.Auftrag.VALVAFEN.ViewModels
{
    public class OrderHistoryDetailViewModelVALVAFEN
    {
        public string CustomerNo { get; set; }
        public string Name_1 { get; set; }
        public string Street { get; set; }
        public string PostalAndCity { get; set; }
        public string AddressCountryRegionId { get; set; }
        public string OrderType { get; set; }
        public string OrderDate { get; set; }
        public string DeliveryType { get; set; }
        public string DeliveryDate { get; set; }
        public string PositionCount { get; set; }
    }
}
