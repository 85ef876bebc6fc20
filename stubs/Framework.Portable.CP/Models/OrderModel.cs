// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the order header that
// the cart keeps in LocalDataDb; its positions and label contact are kept out of its table.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Framework.Portable.CP.Shared;
using SQLite;

namespace Framework.Portable.CP.Models
{
    public class OrderModel
    {
        public OrderModel()
        {
            ID = Guid.NewGuid();
            Erstelldatum = DateTime.Now;
            Auftragsart = (int)GlobalParameter.Auftragsart.Order;
            OrderPositions = new ObservableCollection<OrderPos>();
        }

        [PrimaryKey]
        public Guid ID { get; set; }
        public string Kundennummer { get; set; }
        public string Name { get; set; }
        public string UPN { get; set; }
        public int Auftragsart { get; set; }
        public int LieferArt { get; set; }
        public DateTime? Erstelldatum { get; set; }
        public DateTime? AuftragsDatum { get; set; }
        public DateTime? LieferTermin { get; set; }
        public string ExternalOrdNo { get; set; }
        public string KundeBestelltext { get; set; }
        public string LabelLocationId { get; set; }
        public bool IsOrderComplete { get; set; }
        public bool IsMarkedForSend { get; set; }

        [Ignore]
        public ObservableCollection<OrderPos> OrderPositions { get; set; }

        [Ignore]
        public ContactsModel labelContact { get; set; }

        public void AddOrderPos(OrderPos orderPos)
        {
            orderPos.OrderID = ID;
            orderPos.Pos = OrderPositions.Any() ? OrderPositions.Max(p => p.Pos) + 1 : 1;
            OrderPositions.Add(orderPos);
        }
    }
}
