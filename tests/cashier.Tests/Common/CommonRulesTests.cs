/*
 * Pins down Common's conversions between fen and yuan strings, its recognition of payment codes by
 * prefix and length, and its DES decryption of stored secrets, each with sample inputs and
 * expected outputs.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using cashier_common.util;
using Xunit;

namespace cashier.Tests.CashierCommon
{
    /// <summary>
    /// The money, payment-code and secret rules that payments and refunds rest on.
    /// </summary>
    public class CommonRulesTests
    {
        [Fact]
        public void MoneyConvertsFenToYuanAndYuanToFen()
        {
            // MONEY reads fen and writes yuan with two decimals, and text that is not a number
            // gives "0.00".
            Assert.Equal("12.50", Common.MONEY("1250"));
            Assert.Equal("0.01", Common.MONEY("1"));
            Assert.Equal("0.00", Common.MONEY("abc"));
            // MONEYTOFEN trims spaces, and a half fen rounds up: 0.015 yuan is 1.5 fen, which
            // gives "2". An empty string gives "0".
            Assert.Equal("1250", Common.MONEYTOFEN("12.5"));
            Assert.Equal("1", Common.MONEYTOFEN(" 0.01 "));
            Assert.Equal("2", Common.MONEYTOFEN("0.015"));
            Assert.Equal("0", Common.MONEYTOFEN(""));
            // What a refund sends back must be the amount the ticket showed.
            Assert.Equal("98765", Common.MONEYTOFEN(Common.MONEY("98765")));
        }

        [Fact]
        public void PaymentCodesAreRecognisedByPrefixAndLength()
        {
            // The accepted codes are 18 digits starting 13, 16 or 24 digits starting 28, and 19
            // digits starting 62. One digit short or over, a letter, or the prefix 99 gives NONE,
            // while an empty code gives NOT_FOUND.
            Assert.Equal(PayType.WXPay, Common.ValidateCode("134567890123456789"));
            Assert.Equal(PayType.AliPay, Common.ValidateCode("2812345678901234"));
            Assert.Equal(PayType.AliPay, Common.ValidateCode("281234567890123456789012"));
            Assert.Equal(PayType.UnionPay, Common.ValidateCode("6212345678901234567"));
            Assert.Equal(PayType.NONE, Common.ValidateCode("13456789012345678"));
            Assert.Equal(PayType.NONE, Common.ValidateCode("2812345678901234567890123"));
            Assert.Equal(PayType.NONE, Common.ValidateCode("13456789012345678A"));
            Assert.Equal(PayType.NONE, Common.ValidateCode("994567890123456789"));
            Assert.Equal(PayType.NOT_FOUND, Common.ValidateCode(""));
        }

        [Fact]
        public void DecryptDESReadsTheSecretAsTheConfigKeepsIt()
        {
            byte[] key = Encoding.ASCII.GetBytes("C4shD3sK");
            string cipher;
            // The same eight bytes serve as both key and IV, with the provider's default CBC mode
            // and PKCS7 padding. The cipher text is stored as Base64.
            using (var des = new DESCryptoServiceProvider())
            using (var encryptor = des.CreateEncryptor(key, key))
            {
                byte[] data = Encoding.UTF8.GetBytes("app-secret-密钥-0123456789");
                cipher = Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
            Assert.Equal("app-secret-密钥-0123456789", Common.DecryptDES(cipher));
            // A secret that is not DES text is handed back as it is.
            Assert.Equal("plain", Common.DecryptDES("plain"));
        }
    }
}
