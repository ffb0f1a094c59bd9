using System;

namespace cashier_common.util
{

    /// <summary>
    /// Serializable so the settings object can be saved and passed around whole.
    /// </summary>
    [Serializable]
    public class OemInfo
    {
        public string ShortcutCode { get; set; }
        public string ShortcutName { get; set; }
        public string headAppSecret { get; set; }

        public string mchUrl { get; set; }
    }
}
