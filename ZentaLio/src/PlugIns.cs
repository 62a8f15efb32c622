using ZentaLio.Ethernet;
using ZentaLio.SAForms;

namespace ZentaLio
{
    /// <summary>
    /// Builds the status screen for a device model name, as FormSystemStatus maps it from
    /// DeviceType (e.g. "FLX-E-80-4-LZ" or "FLX-E-80-4-LZ Dante").
    /// </summary>
    public class PlugIns
    {
        private static readonly string[] strFLXEModelNames =
        {
            "FLX-E-80-4-LZ", "FLX-E-80-4-CV", "FLX-E-160-2-LZ", "FLX-E-160-2-CV", "FLX-E-320-1-CV",
            "FLX-E-80-4-LZ Dante", "FLX-E-80-4-CV Dante", "FLX-E-160-2-LZ Dante", "FLX-E-160-2-CV Dante", "FLX-E-320-1-CV Dante"
        };

        /// <summary>
        /// Returns null for a name that has no status screen.
        /// </summary>
        public MainForm_Template OpenDeviceInterface(string strDeviceName, clsEthernetConnection csConnection, string strOptions)
        {
            if (System.Array.IndexOf(strFLXEModelNames, strDeviceName) < 0)
            {
                return null;
            }

            return new MainForm_Template(csConnection, strDeviceName);
        }
    }
}
