using cashier_common.util;
using cashier_core.payment;
using cashier_core.payment.param;
using Xunit;

namespace cashier.Tests.Core
{
    [Collection("Config")]
    public class SignatureTests
    {
        /// <summary>
        /// The query as the pay poll sends it, signed as HttpClient signs it. Expected by hand from
        /// the rule: pairs but sign sorted by key, unset ones left out, "&amp;key=" and the plain
        /// secret last, upper-case MD5:
        /// md5("appId=app01&amp;mchNo=M1001&amp;payOrderId=P123&amp;reqTime=1700000000&amp;signType=MD5&amp;version=1.0&amp;key=S3cret").
        /// </summary>
        [Fact]
        public void GetSign_SignsTheSortedSetPairsWithTheDecryptedSecret()
        {
            Config.terminal.appSecret = GatewayFixture.EncryptDES("S3cret");
            var param = new PayQueryParam { mchNo = "M1001", appId = "app01", reqTime = "1700000000", version = "1.0", signType = "MD5", payOrderId = "P123" };

            var settings = new RequestSettings();
            settings.SetRequestParamsObject(param, "/api/pay/query");

            Assert.Equal("1EEDB0B46D9B6970B64D51AD58A3D8CB", param.sign);
            Assert.Equal("1EEDB0B46D9B6970B64D51AD58A3D8CB", settings.RequestParams["sign"]);
        }
    }
}
