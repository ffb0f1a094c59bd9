using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace cashier_plug.util
{
    /// <summary>
    /// The printers installed on this machine.
    /// </summary>
    public static class Printers
    {
        /// <summary>
        /// Names of the installed printers.
        /// </summary>
        public static IEnumerable<string> GetLocalPrinters()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }
    }
}
