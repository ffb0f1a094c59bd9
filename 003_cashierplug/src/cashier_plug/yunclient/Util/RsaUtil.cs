using System;
using System.Security.Cryptography;
using System.Text;
using cashier_common.util;

namespace cashier_plug.yunclient.Util
{
    public class RsaUtil
    {
        /// <summary>
        /// Base64 SHA256withRSA signature of the UTF-8 content with the private key in
        /// Config.yunPrint.PrivateKey (RSAKeyValue XML).
        /// </summary>
        public static string sign(string content)
        {
            using (RSA rsa = RSA.Create())
            {
                rsa.FromXmlString(Config.yunPrint.PrivateKey);
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }
    }
}
