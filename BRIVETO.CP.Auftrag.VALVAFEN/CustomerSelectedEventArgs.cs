/*
 * Event data carrying one chosen bpartners record; CurrentOrderPageVALVAFEN receives it through
 * the customer selection page's handler.
 */
using System;
using Framework.Portable.CP.Models;

namespace BRIVETO.CP.Auftrag.VALVAFEN
{
    public class CustomerSelectedEventArgs : EventArgs
    {
        public CustomerSelectedEventArgs(bpartners customer)
        {
            Customer = customer;
        }

        public bpartners Customer { get; set; }
    }
}
