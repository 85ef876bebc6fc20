/*
 * Order row with a flag marking the order for sending.
 */
namespace BRIVETO.CP.Auftrag.VALVAFEN.ViewModels
{
    public class OpenOrdersViewVALVAFEN : OrderBaseViewVALVAFEN
    {

        public bool OrderMarkedForSend { get; set; }


    }
}
