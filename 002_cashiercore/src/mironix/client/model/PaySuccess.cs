/*
 * Holds six payment fields, pay_way, the two order ids, pay_time, settlement_amount and
 * channel_datetime, each under the same name as in PayResult.
 */
namespace cashier_core.mironix.client.model
{
    public  class PaySuccess
    {
        public string pay_way { get; set; }
        public string third_order_id { get; set; }
        public string mironix_order_id { get; set; }
        public string pay_time { get; set; }
        public string settlement_amount { get; set; }
        public string channel_datetime { get; set; }
    }
}
