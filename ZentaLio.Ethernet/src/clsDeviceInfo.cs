/*
 * Builds a record of one discovered device from a discovery reply already split into string
 * tokens, and later decodes a binary configuration block into stSystemConfiguration. The
 * constructor fills only the identity fields. stSystemConfiguration stays at its default until
 * ProcessSystemConfiguration is given a message buffer and the offset where the block starts. Both
 * methods catch any parse failure and show a warning box instead of throwing, so callers can end
 * up holding a partly filled object.
 */
using System;
using System.Windows.Forms;
using System.Text;
using ZentaLio.DeviceManagement;  // For DeviceType enumeration

namespace ZentaLio.Ethernet
{
    public class clsDeviceInfo
    {

        #region Constants
        /// <summary>
        /// Number of amplifiers per device; it sizes clsDeviceStatus.intAmpState to a single entry.
        /// </summary>
        public const int MAX_AMPS = 1;
        /// <summary>
        /// Number of channels per device; it sizes the baseline, reference and load-test arrays in
        /// clsDeviceStatus to four entries each.
        /// </summary>
        public const int MAX_CHANNELS = 4;
        /// <summary>
        /// Fixed byte width of the device name field in the configuration block, read in full even
        /// when the name is shorter.
        /// </summary>
        public const int MAX_NAME_STRING = 16;
        /// <summary>
        /// Fixed byte width of each of the three address strings in the configuration block.
        /// </summary>
        public const int MAX_IP_ADDR = 16;
        #endregion

        #region Structures
        /// <summary>
        /// Fields are in the order ProcessSystemConfiguration reads them, and the block is 86 bytes
        /// long: 2+2 version, 16 name, 2 static flag, 3×16 addresses, 4+4 thresholds, then four
        /// 2-byte values ending with the checksum.
        /// </summary>
        public struct SYSTEM_CONFIGURATION
        {
            public UInt16 intFirmwareVersionMinor;
            public UInt16 intFirmwareVersionMajor;
            public string strDeviceName;
            public UInt16 intUseStaticIP;
            public string strStaticIPAddr;
            public string strStaticIPSubnetMask;
            public string strStaticIPGateway;
            public Single fltOvertempWarningThreshold;
            public Single fltOvertempShutdownThreshold;
            public UInt16 intCurrentProgramNo;
            public UInt16 intRVCCalMin;
            public UInt16 intRVCCalMax;
            public UInt16 intChecksum;
        }
        #endregion

        #region Public Variables
        // Device Discovery Broadcast Information
        public string strIPAddress;
        public string strMACAddress;
        public string strHostName;
        public string strDeviceName;
        public DeviceType intDeviceModel;
        public string strDeviceFirmwareVersion;
        public Int32 intPortNo;
        public SYSTEM_CONFIGURATION stSystemConfiguration;
        #endregion

        public clsDeviceInfo(string[] strDeviceDiscoveryInfo)
        {
            try
            {
                // An array with fewer than four tokens throws IndexOutOfRangeException and goes to
                // the catch, so fields after the failing one stay null.
                this.strIPAddress = strDeviceDiscoveryInfo[0];
                this.strMACAddress = strDeviceDiscoveryInfo[1];
                this.strHostName = strDeviceDiscoveryInfo[3];
                // Sub-token 0 is the firmware version, 1 the model number and 2 the name; fewer
                // than three sub-tokens throws.
                string[] strDeviceInfo = strDeviceDiscoveryInfo[2].Split('\t');  // Continue splitting the string into tokens
                this.strDeviceName = strDeviceInfo[2];
                // The model arrives as decimal text, for example "3", which becomes (DeviceType)3;
                // non-numeric text throws FormatException.
                this.intDeviceModel = (DeviceType)(int.Parse(strDeviceInfo[1]));
                this.strDeviceFirmwareVersion = strDeviceInfo[0];
                // The discovery tokens carry no port number, so it starts at zero.
                this.intPortNo = 0;
            }
            catch (Exception ex)
            {
                // The message lists the token count and every token so the warning shows which
                // input failed; fields assigned before the failure keep their values.
                string s = string.Empty;
                s += string.Format("\nNo. of string tokens: {0}",strDeviceDiscoveryInfo.Length);

                for (int i = 0; i < strDeviceDiscoveryInfo.Length; i++)
                {
                    s += string.Format("\nToken[ {0} ]: {1}", i, strDeviceDiscoveryInfo[i]);
                }

                MessageBox.Show((ex.Message + s), "clsDeviceInfo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #region Sample Device Discovery Broadcast String
            //------------------------------------------------------------------------------------
            // Sample Device Discovery Broadcast String:
            // clsDeviceDiscoveryInfo []
            //    [0]: "[IP Address]"
            //    [1]: "[MAC Address]"
            //    [2]: "[Firmware Version]   [Device Version]   [User Assigned Device Name]"
            //    [3]: "[Host Name]"
            //------------------------------------------------------------------------------------
            #endregion
        }

        #region Processing System Configuration
        public void ProcessSystemConfiguration(byte[] bytMsg, int intStartingIndex)
        {
            // i is a running cursor that advances by each field's width, so the reads must keep
            // this exact order to match the block layout.
            System.Int32 i = intStartingIndex;
            try
            {
                // BitConverter uses the machine's byte order, which is little-endian on typical
                // Windows hardware, so bytes 0x02 0x00 decode to 2.
                stSystemConfiguration.intFirmwareVersionMinor = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
                stSystemConfiguration.intFirmwareVersionMajor = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
                // All 16 bytes are decoded, so padding bytes such as zeros stay in the string as
                // characters and are not trimmed.
                stSystemConfiguration.strDeviceName = System.Text.Encoding.UTF8.GetString(bytMsg, i, MAX_NAME_STRING);
                i += MAX_NAME_STRING;
                stSystemConfiguration.intUseStaticIP = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
                stSystemConfiguration.strStaticIPAddr = System.Text.Encoding.UTF8.GetString(bytMsg, i, MAX_IP_ADDR);
                i += MAX_IP_ADDR;
                stSystemConfiguration.strStaticIPSubnetMask = System.Text.Encoding.UTF8.GetString(bytMsg, i, MAX_IP_ADDR);
                i += MAX_IP_ADDR;
                stSystemConfiguration.strStaticIPGateway = System.Text.Encoding.UTF8.GetString(bytMsg, i, MAX_IP_ADDR);
                i += MAX_IP_ADDR;
                // Each threshold is a 4-byte IEEE single-precision float.
                stSystemConfiguration.fltOvertempWarningThreshold = BitConverter.ToSingle(bytMsg, i);
                i += 4;
                stSystemConfiguration.fltOvertempShutdownThreshold = BitConverter.ToSingle(bytMsg, i);
                i += 4;
                stSystemConfiguration.intCurrentProgramNo = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
                stSystemConfiguration.intRVCCalMin = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
                stSystemConfiguration.intRVCCalMax = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
                stSystemConfiguration.intChecksum = BitConverter.ToUInt16(bytMsg, i);
                i += 2;
            }
            catch (Exception ex)
            {
                // A buffer holding fewer than 86 bytes from the starting index throws partway
                // through; fields read before the failure are updated and later ones keep their
                // previous values.
                MessageBox.Show(ex.Message, "Process System Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
