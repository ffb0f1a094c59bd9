/*
 * One order record, used as the element type of OrderListResult.records; with no JsonProperty
 * attributes, JSON keys are matched to these property names.
 */
using System;

namespace cashier_core.valrora.client.Result
{
    public class OrderInfoResult
    {
        public string ifCode { get; set; }

        public string payOrderId { get; set; }
        public string wayName { get; set; }
        public string mchOrderNo { get; set; }
        public string subject { get; set; }
        public string channelOrderNo { get; set; }
        public string body { get; set; }
        /// <summary>
        /// Counts, states, modes and flags are Int32, while most other fields, times included, stay
        /// strings.
        /// </summary>
        public Int32 refundTimes { get; set; }
        public string createdAt { get; set; }
        public string appId { get; set; }
        public string successTime { get; set; }
        public string currency { get; set; }
        public Int32 divisionState { get; set; }
        /// <summary>
        /// state and refundState are numeric here, unlike the string state in PayQueryResult.
        /// </summary>
        public Int32 state { get; set; }
        public string stateName { get; set; }
        public string refundStateName { get; set; }
        public string returnUrl { get; set; }
        public string mchNo { get; set; }
        public Int32 refundAmount { get; set; }
        public string updatedAt { get; set; }
        public Int32 mchFeeAmount { get; set; }
        public Int32 refundState { get; set; }
        /// <summary>
        /// amount is a string but refundAmount and mchFeeAmount are Int32, so comparing or summing
        /// them needs a conversion first.
        /// </summary>
        public string amount { get; set; }
        public string mchName { get; set; }

        /// <summary>
        /// 1 wx支付宝 链接 银联 网关
        /// 2 条码支付
        /// </summary>
        public string wayCode { get; set; }
        /// <summary>
        /// storeId is Int32 here, while PayParam and TerminalInfoResult carry it as a string.
        /// </summary>
        public Int32 storeId { get; set; }
        public string expiredTime { get; set; }
        public string mchFeeRate { get; set; }
        public Int32 notifyState { get; set; }
        public Int32 mchType { get; set; }
        public string clientIp { get; set; }
        public string channelUser { get; set; }
        public string notifyUrl { get; set; }
        public Int32 divisionMode { get; set; }
    }
}
