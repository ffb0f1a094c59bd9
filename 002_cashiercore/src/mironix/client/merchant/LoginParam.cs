/*
 * Login request with userName and password; it implements IParam directly, so it carries none of
 * the BaseParam fields.
 */
using cashier_core.util;
using cashier_core.util.core;

namespace cashier_core.mironix.client.merchant
{
    public class LoginParam : IParam
    {
        [HttpParamTag("userName")]
        public string userName { get; set; }

        [HttpParamTag("password")]
        public string password { get; set; }
    }
}
