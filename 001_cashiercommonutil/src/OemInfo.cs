using System;

namespace cashier_common.util
{

    /// <summary>
    /// Serializable so the settings object can be saved and passed around whole.
    /// The terminal (Config.terminal): the merchant, store and app that activation bound it to,
    /// its gateway and merchant API addresses and its secrets (DES-encrypted, see
    /// Common.DecryptDES).
    /// </summary>
    [Serializable]
    public class OemInfo
    {
        public string ShortcutCode { get; set; }
        public string ShortcutName { get; set; }
        public string headAppSecret { get; set; }

        public string mchUrl { get; set; }

        /// <summary>激活码</summary>
        public string code { get; set; }
        /// <summary>支付网关地址</summary>
        public string payUrl { get; set; }
        /// <summary>商户号</summary>
        public string mchNo { get; set; }
        /// <summary>商户名称</summary>
        public string mchName { get; set; }
        /// <summary>商户全称</summary>
        public string merchantFullName { get; set; }
        /// <summary>门店ID</summary>
        public string storeId { get; set; }
        /// <summary>门店名称</summary>
        public string storeName { get; set; }
        /// <summary>终端名称</summary>
        public string trmName { get; set; }
        /// <summary>终端编号</summary>
        public string uin { get; set; }
        /// <summary>应用ID</summary>
        public string appId { get; set; }
        /// <summary>应用密钥（DES加密）</summary>
        public string appSecret { get; set; }
        /// <summary>线路提供商</summary>
        public string provider { get; set; }
        /// <summary>商品标题</summary>
        public string subject { get; set; }
        /// <summary>商品描述</summary>
        public string body { get; set; }
        /// <summary>终端有效（未停用、未过期）</summary>
        public bool Validity { get; set; } = true;
        /// <summary>退款密码</summary>
        public string RefundPwd { get; set; }
    }
}
