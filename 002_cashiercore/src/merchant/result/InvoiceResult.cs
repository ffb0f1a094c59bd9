/*
 * Holds a uuid and a url pair for an invoice.
 */
namespace cashier_core.merchant.result
{
    public class InvoiceResult
    {
        public string uuid { get; set; }

        public string url { get; set; }
    }
}
