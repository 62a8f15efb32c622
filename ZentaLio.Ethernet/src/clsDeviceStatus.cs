/*
 * Holds the latest reported state of one device as public fields with no behaviour of its own, so
 * callers write and read them directly. Array fields are allocated at construction, with lengths
 * taken from constants in clsDeviceInfo and clsEthernetComm. They are never null unless a caller
 * replaces them.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace ZentaLio.Ethernet
{
    /// <summary>
    /// clsDeviceStatus stores the actual system status of a device
    /// </summary>
    public class clsDeviceStatus
    {

        #region Structures
        /// <summary>
        /// Every member has an explicit number, so values stay the same if members are reordered; a
        /// raw integer outside 0 to 27 can still be cast to this type.
        /// </summary>
        public enum AMP_STATE
        {
            POWER_UP = 0,
            NORMAL = 1,
            AMP_OVERTEMP_WARNING = 2,
            AMP_OVERTEMP_SHUTDOWN = 3,
            AMP_OVERTEMP_SHUTDOWN_RECOVERY_DELAY = 4,
            AMP_OVERLOAD_SHUTDOWN = 5,
            CHANNEL_RESET_DELAY = 6,
            CHANNELS_DISABLED = 7,
            CHANNELS_RESET_TO_NORMAL = 8,
            SYSTEM_WAKEUP = 9,
            SYSTEM_LOAD_TEST = 10,
            SYSTEM_IN_OVERTEMP_WARNING = 11,
            SYSTEM_IN_OVERTEMP_SHUTDOWN = 12,
            AMP_IN_OVERLOAD_DISABLE = 13,
            CHANNEL_CLIPPING = 14,
            AMPS_RUNNING = 15,
            WARNING_CLIPPING = 16,
            FAULT_CLIPPING = 17,
            WARNING_HIGH_TEMP = 18,
            FAULT_HIGH_TEMP = 19,
            SQUELCHED = 20,
            FAULT_MAJOR = 21,
            FAULT_MINOR = 22,
            WARNING_MINOR_FAULT = 23,
            DISCONNECTED = 24,
            MANUAL_INIT = 25,
            WARNING_MUTE = 26,
            WARNING_IDLE = 27
        }

        /// <summary>
        /// Connection states of one device server port, numbered 0 to 6.
        /// </summary>
        public enum ETHERNET_STATE
        {
            TCPIP_WAIT_INIT = 0, TCPIP_WAIT_FOR_IP = 1,
            TCPIP_OPENING_SERVER = 2, TCPIP_WAIT_FOR_CONNECTION = 3,
            TCPIP_SERVING_CONNECTION = 4, TCPIP_CLOSING_CONNECTION = 5,
            TCPIP_ERROR = 6
        }

        /// <summary>
        /// Six one-byte fields, so each part holds 0 to 255, which also limits the year to a value
        /// that fits in a byte.
        /// </summary>
        public struct TIMESTAMP
        {
            public System.Byte intSecond;
            public System.Byte intMinute;
            public System.Byte intHour;
            public System.Byte intDay;
            public System.Byte intMonth;
            public System.Byte intYear;
        }
        #endregion

        public float sngAmpTemp;
        public float sngMCUTemp;
        /// <summary>
        /// Its length is MAX_AMPS, and elements start as POWER_UP because that member is value 0.
        /// </summary>
        public AMP_STATE[] intAmpState = new AMP_STATE[clsDeviceInfo.MAX_AMPS];
        /// <summary>
        /// The baseline, reference and load-test arrays each hold one Int16 per channel, four
        /// entries, all zero until filled.
        /// </summary>
        public Int16[] intBaselineValues = new Int16[clsDeviceInfo.MAX_CHANNELS];
        public Int16[] intReferenceValues = new Int16[clsDeviceInfo.MAX_CHANNELS];
        public Int16[] intLoadTestValues = new Int16[clsDeviceInfo.MAX_CHANNELS];
        public bool blnEventLogFull;
        public Int32 intCurrentProgramNo;
        public float sngLoadTestChangeNotificationThreshold;
        public Int32 intLoadTestType;
        public TIMESTAMP stLoadTestReferenceValuesTimestamp;
        public bool blnLoadTestResultsAvailable;
        public bool blnRemoteStatusAvailable;
        /// <summary>
        /// Starts empty rather than null so it can be shown or compared without a null check.
        /// </summary>
        public string strRemoteStatus = string.Empty;
        /// <summary>
        /// One entry per server port of the unit, independent of the amp and channel counts.
        /// </summary>
        public ETHERNET_STATE[] intEthernetStatus = new ETHERNET_STATE[clsEthernetComm.MAX_CONNECTIONS];
    }

}
