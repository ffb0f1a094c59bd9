/*
 * Request fields for a payment: auth_code, the merchant-side third_order_id and amount, plus
 * optional descriptive, device, store and location fields. It inherits service, merchant_id,
 * nonce_str and sign from BaseParam. Every value is a string, amount included, so any number or
 * date formatting must be done by the caller before the request is built. A property left unset
 * stays null.
 */
using cashier_core.util.core;

namespace cashier_core.mironix.client.Params
{
    public class PayParam : BaseParam
    {
        [HttpParamTag("auth_code")]
        public string auth_code {
            get; set;
        }
        /// <summary>
        /// Merchant-side order id; queries and refunds refer back to the order by this id or by the
        /// mironix order id.
        /// </summary>
        [HttpParamTag("third_order_id")]
        public string third_order_id
        {
            get; set;
        }
        /// <summary>
        /// Plain text with no parsing or range check in this class; the unit and decimal format are
        /// whatever the caller writes here.
        /// </summary>
        [HttpParamTag("amount")]
        public string amount
        {
            get; set;
        }
        /// <summary>
        /// Kept separate from the synchronous reply; this class only carries the address and does
        /// not check it.
        /// </summary>
        [HttpParamTag("notify_url")]
        public string notify_url
        {
            get; set;
        }
        [HttpParamTag("client_ip")]
        public string client_ip
        {
            get; set;
        }
        [HttpParamTag("body")]
        public string body
        {
            get; set;
        }
        [HttpParamTag("shop_no")]
        public string shop_no
        {
            get; set;
        }
        [HttpParamTag("pos_no")]
        public string pos_no
        {
            get; set;
        }
        [HttpParamTag("attach")]
        public string attach
        {
            get; set;
        }
        [HttpParamTag("limit_pay")]
        public string limit_pay
        {
            get; set;
        }
        [HttpParamTag("goods_tag")]
        public string goods_tag
        {
            get; set;
        }
        /// <summary>
        /// A single string, so any structured goods list must already be serialized to text before
        /// it is assigned.
        /// </summary>
        [HttpParamTag("goods_detail")]
        public string goods_detail
        {
            get; set;
        }
        [HttpParamTag("hb_fq_num")]
        public string hb_fq_num
        {
            get; set;
        }
        /// <summary>
        /// Also one string; nested business data must be serialized by the caller first.
        /// </summary>
        [HttpParamTag("extend_business_params")]
        public string extend_business_params
        {
            get; set;
        }

        [HttpParamTag("device_info")]
        public string device_info
        {
            get; set;
        }

        [HttpParamTag("store_id")]
        public string store_id
        {
            get; set;
        }

        /// <summary>
        /// Sent as it stands; this class gives the field no meaning of its own.
        /// </summary>
        [HttpParamTag("ass_merchant_id")]
        public string ass_merchant_id
        {
            get; set;
        }
        /// <summary>
        /// 渠道机构号
        /// </summary>
        [HttpParamTag("pnrins_id_cd")]
        public string pnrins_id_cd
        {
            get; set;
        }
        /// <summary>
        /// 地理位置经纬度
        /// </summary>
        [HttpParamTag("gps_info")]
        public string gps_info
        {
            get; set;
        }
        /// <summary>
        /// 基站信息
        /// </summary>
        [HttpParamTag("bs_info")]
        public string bs_info
        {
            get; set;
        }
        /// <summary>
        /// 来源类型
        /// </summary>
        [HttpParamTag("source_type")]
        public string source_type
        {
            get; set;
        }
        /// <summary>
        /// 操作员名称
        /// </summary>
        [HttpParamTag("user_name")]
        public string user_name
        {
            get; set;
        }

    }
}
