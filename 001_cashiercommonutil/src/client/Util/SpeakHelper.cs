using System;
using System.Speech.Synthesis;
using cashier_common.client.Model;
using cashier_common.util;

namespace cashier_common.client.Util
{
    /// <summary>
    /// Speaks the payment and order notices. One notice is spoken at a time.
    /// </summary>
    public static class SpeakHelper
    {
        private static readonly object speakLock = new object();

        /// <summary>
        /// Speaks text; when text is empty, the notice of voiceType (a VoiceType) with amount in
        /// yuan.
        /// </summary>
        public static void Speak(string text, int voiceType, string amount)
        {
            if (string.IsNullOrEmpty(text))
            {
                switch ((VoiceType)voiceType)
                {
                    case VoiceType.Payment:
                        text = string.Format("成功收款{0}元", amount);
                        break;
                    case VoiceType.OnlinePayment:
                        text = string.Format("云支付收款{0}元", amount);
                        break;
                    case VoiceType.OnlineNewOrder:
                        text = "您有新的线上自提订单";
                        break;
                    case VoiceType.OnlineTakeOutOrder:
                        text = "您有新的线上外送订单";
                        break;
                }
            }
            Say(text);
        }

        /// <summary>
        /// Speaks a refund notice.
        /// </summary>
        public static void SpeakRefund(string text)
        {
            Say(text);
        }

        private static void Say(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            try
            {
                lock (speakLock)
                {
                    using (var synthesizer = new SpeechSynthesizer())
                    {
                        synthesizer.Speak(text);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[语音播报异常]", ex);
            }
        }
    }
}
