// Stand-in for one FLX-E amplifier unit (the device itself cannot be had here). It serves the
// unit's framed TCP protocol on ports 50000 to 50009 of its own loopback address, one client per
// port, and answers each command from the unit's state. Temperatures, amp state, remote volume
// pot and channel loads are inputs that the person running it (or a test) sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FLX_E_DeviceStandIn
{
    public class clsSimulatedUnit
    {
        private const int SERVER_PORTS_START = 50000;
        private const int MAX_CONNECTIONS = 10;
        private const byte MSG_HEADER = 0x1E;
        private const int TCPIP_WAIT_FOR_CONNECTION = 3, TCPIP_SERVING_CONNECTION = 4;
        private const byte VALID_CMD_RESPONSE = 0x01, INVALID_CMD_RESPONSE = 0x02;

        public readonly object unitLock = new object();

        // Identity, as the discovery reply carries it
        public string strIPAddress, strMACAddress, strDeviceName, strHostName;
        public string strFirmwareVersion = "1.05";
        public byte intModel;
        public ushort intDeviceID;

        // Inputs the person running the stand-in controls
        public float sngAmpTemp = 35.0F, sngMCUTemp = 30.0F;
        public byte intAmpState = 1;
        public ushort intRemoteVolumePot = 512;
        public short[] intChannelLoads = { 1000, 1000, 1000, 1000 };

        // Stored configuration
        public ushort intUseStaticIP;
        public string strStaticIPAddr = "", strStaticIPSubnetMask = "", strStaticIPGateway = "";
        public float sngOvertempWarningThreshold = 70.0F, sngOvertempShutdownThreshold = 85.0F;
        public byte intCurrentProgramNo, intAmplifierMode;
        public ushort intRVCCalMin = 0, intRVCCalMax = 1023;
        private DateTime dtClock = DateTime.Now, dtClockSetAt = DateTime.Now;

        // Load test
        public float sngLoadTestAlarmThreshold = 50.0F;
        public byte intLoadTestType;
        public byte[] bytReferenceTimestamp = new byte[6];
        public short[] intBaselineValues = new short[4], intReferenceValues = new short[4], intLoadTestValues = new short[4];

        // Remote control, by channel byte
        public byte[] intOutputAttenuation = new byte[256], intPremixAttenuation = new byte[256];
        public bool[] blnOutputMute = new bool[256], blnPremixMute = new bool[256];

        // DSP registers: the live set and each program's stored set
        public uint[] intLiveDSPValues = new uint[65536 + 64];
        public Dictionary<int, uint[]> dictStoredDSPValues = new Dictionary<int, uint[]>();

        /// <summary>Every command code received, in order.</summary>
        public List<byte> listCommandsReceived = new List<byte>();

        private readonly int[] intEthernetStatus = Enumerable.Repeat(TCPIP_WAIT_FOR_CONNECTION, MAX_CONNECTIONS).ToArray();
        private readonly List<TcpListener> listListeners = new List<TcpListener>();
        private volatile bool blnStopped;

        public clsSimulatedUnit(string _strIPAddress, string _strDeviceName, byte _intModel, string _strHostName = null)
        {
            strIPAddress = _strIPAddress;
            byte[] bytAddress = IPAddress.Parse(strIPAddress).GetAddressBytes();
            strMACAddress = string.Format("00:04:A3:{0:X2}:{1:X2}:{2:X2}", bytAddress[1], bytAddress[2], bytAddress[3]);
            strDeviceName = _strDeviceName;
            intModel = _intModel;
            strHostName = _strHostName ?? string.Format("FLX-E-{0:X2}{1:X2}", bytAddress[2], bytAddress[3]);
            intDeviceID = (ushort)(4000 + bytAddress[3]);
        }

        /// <summary>The discovery reply: IP, MAC, "firmware\tmodel\tname", host name, by '\n'.</summary>
        public string getDiscoveryReply()
        {
            lock (unitLock)
                return string.Format("{0}\n{1}\n{2}\t{3}\t{4}\n{5}", strIPAddress, strMACAddress, strFirmwareVersion, intModel, strDeviceName, strHostName);
        }

        public void Start()
        {
            for (int i = 0; i < MAX_CONNECTIONS; i++)
            {
                int intPortIndex = i;
                new Thread(() => ServePort_Worker(intPortIndex)) { IsBackground = true, Name = strIPAddress + ":" + (SERVER_PORTS_START + i) }.Start();
            }
        }

        /// <summary>
        /// The unit goes away, as when its power is cut: it answers nothing more, and its ports
        /// refuse new clients. A connection ends when its client closes it.
        /// </summary>
        public void Stop()
        {
            blnStopped = true;
            lock (listListeners)
                listListeners.ForEach(listener => listener.Stop());
        }

        /// <summary>
        /// While a client is served the port's listener is closed, so a second client is refused
        /// and moves on to the next port.
        /// </summary>
        private void ServePort_Worker(int intPortIndex)
        {
            while (!blnStopped)
            {
                TcpListener listener = new TcpListener(IPAddress.Parse(strIPAddress), SERVER_PORTS_START + intPortIndex);
                TcpClient client = null;
                try
                {
                    listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    lock (listListeners)
                    {
                        if (blnStopped) return;
                        listener.Start(1);
                        listListeners.Add(listener);
                    }
                    client = listener.AcceptTcpClient();
                    lock (listListeners)
                    {
                        listener.Stop();
                        listListeners.Remove(listener);
                    }
                    intEthernetStatus[intPortIndex] = TCPIP_SERVING_CONNECTION;
                    ServeClient(client.GetStream());
                }
                catch (Exception e)
                {
                    if (!blnStopped) Console.WriteLine("{0}:{1} {2}", strIPAddress, SERVER_PORTS_START + intPortIndex, e.Message);
                    Thread.Sleep(100);
                }
                finally
                {
                    intEthernetStatus[intPortIndex] = TCPIP_WAIT_FOR_CONNECTION;
                    listener.Stop();
                    client?.Close();
                    lock (listListeners) listListeners.Remove(listener);
                }
            }
        }

        /// <summary>
        /// Reads request frames (header, length, seq, cmd, payload, checksum) until the client goes
        /// and answers each one with a reply frame that echoes its seq and cmd.
        /// </summary>
        private void ServeClient(NetworkStream stream)
        {
            while (true)
            {
                int intHeader = stream.ReadByte();
                if (intHeader < 0) return;
                if (intHeader != MSG_HEADER) continue;

                byte[] bytLength = readBytes(stream, 2);
                int intLength = bytLength[0] | (bytLength[1] << 8);
                byte[] bytBody = readBytes(stream, intLength);
                byte intChecksum = readBytes(stream, 1)[0];
                if (blnStopped)
                    continue;
                if ((byte)(bytLength[0] + bytLength[1] + bytBody.Sum(b => b)) != intChecksum)
                {
                    Console.WriteLine("{0}: checksum error, frame dropped", strIPAddress);
                    continue;
                }

                byte intCmd = bytBody[1];
                byte[] bytReply;
                lock (unitLock)
                {
                    listCommandsReceived.Add(intCmd);
                    bytReply = processCommand(ref intCmd, bytBody.Skip(2).ToArray());
                }
                byte[] bytFrame = buildFrame(bytBody[0], intCmd, bytReply);
                stream.Write(bytFrame, 0, bytFrame.Length);
            }
        }

        private static byte[] readBytes(NetworkStream stream, int intCount)
        {
            byte[] bytData = new byte[intCount];
            for (int i = 0; i < intCount; )
            {
                int intRead = stream.Read(bytData, i, intCount - i);
                if (intRead <= 0) throw new SocketException((int)SocketError.ConnectionReset);
                i += intRead;
            }
            return bytData;
        }

        private static byte[] buildFrame(byte intSeq, byte intCmd, byte[] bytData)
        {
            int intLength = 2 + bytData.Length;
            List<byte> listFrame = new List<byte> { MSG_HEADER, (byte)(intLength & 0xFF), (byte)(intLength >> 8), intSeq, intCmd };
            listFrame.AddRange(bytData);
            listFrame.Add((byte)listFrame.Skip(1).Sum(b => b));
            return listFrame.ToArray();
        }

        private DateTime getClock()
        {
            return dtClock + (DateTime.Now - dtClockSetAt);
        }

        /// <summary>Works one command on the unit's state and returns the reply data.</summary>
        private byte[] processCommand(ref byte intCmd, byte[] bytData)
        {
            byte[] OK = { 1 };
            switch (intCmd)
            {
                case 0x05: // STATUS_REQUEST
                    return new[] { intCurrentProgramNo }.Concat(BitConverter.GetBytes(sngAmpTemp)).Concat(BitConverter.GetBytes(sngMCUTemp)).Concat(new[] { intModel, intAmpState }).ToArray();
                case 0x53: // GET_ETHERNET_STATUS
                    return intEthernetStatus.Select(intState => (byte)intState).ToArray();
                case 0x06: // IDENTIFY
                    Console.WriteLine("{0}: IDENTIFY - the unit's LED blinks", strIPAddress);
                    return OK;
                case 0x07: // GO_TO_BOOTLOADER_MODE
                    Console.WriteLine("{0}: GO_TO_BOOTLOADER_MODE", strIPAddress);
                    intCmd = VALID_CMD_RESPONSE;
                    return new byte[0];
                case 0x09: // SET_DEVICE_MODEL
                    intModel = bytData[0];
                    return OK;
                case 0x23: // SET_CLOCK: second, minute, hour, day, month, year - 2000
                    dtClock = new DateTime(2000 + bytData[5], bytData[4], bytData[3], bytData[2], bytData[1], bytData[0]);
                    dtClockSetAt = DateTime.Now;
                    return OK;
                case 0x4C: // GET_SYSTEM_CONFIGURATION
                    string[] strVersion = strFirmwareVersion.Split('.');
                    return BitConverter.GetBytes(ushort.Parse(strVersion[1])).Concat(BitConverter.GetBytes(ushort.Parse(strVersion[0])))
                        .Concat(toField(strDeviceName)).Concat(BitConverter.GetBytes(intUseStaticIP))
                        .Concat(toField(strStaticIPAddr)).Concat(toField(strStaticIPSubnetMask)).Concat(toField(strStaticIPGateway))
                        .Concat(BitConverter.GetBytes(sngOvertempWarningThreshold)).Concat(BitConverter.GetBytes(sngOvertempShutdownThreshold))
                        .Concat(BitConverter.GetBytes((ushort)intCurrentProgramNo)).Concat(BitConverter.GetBytes(intRVCCalMin))
                        .Concat(BitConverter.GetBytes(intRVCCalMax)).Concat(BitConverter.GetBytes((ushort)0)).ToArray();
                case 0x4D: // SET_SYSTEM_CONFIGURATION
                    strDeviceName = fromField(bytData, 0);
                    intUseStaticIP = BitConverter.ToUInt16(bytData, 16);
                    strStaticIPAddr = fromField(bytData, 18);
                    strStaticIPSubnetMask = fromField(bytData, 34);
                    strStaticIPGateway = fromField(bytData, 50);
                    sngOvertempWarningThreshold = BitConverter.ToSingle(bytData, 66);
                    sngOvertempShutdownThreshold = BitConverter.ToSingle(bytData, 70);
                    Console.WriteLine("{0}: SET_SYSTEM_CONFIGURATION name \"{1}\", static IP {2} {3} {4} {5}", strIPAddress, strDeviceName, intUseStaticIP, strStaticIPAddr, strStaticIPSubnetMask, strStaticIPGateway);
                    return OK;
                case 0x2B: // SET_LOAD_TEST_ALARM_THRESHOLD
                    sngLoadTestAlarmThreshold = BitConverter.ToSingle(bytData, 0);
                    return OK;
                case 0x2C: // GET_LOAD_TEST_INFO
                    return BitConverter.GetBytes(sngLoadTestAlarmThreshold).Concat(bytReferenceTimestamp).ToArray();
                case 0x2A: // LOAD_TEST: type 0 baseline, 1 reference, 2 test
                    intLoadTestType = bytData[0];
                    short[] intTarget = new[] { intBaselineValues, intReferenceValues, intLoadTestValues }[intLoadTestType];
                    Array.Copy(intChannelLoads, intTarget, 4);
                    if (intLoadTestType == 1)
                    {
                        DateTime dtNow = getClock();
                        bytReferenceTimestamp = new[] { (byte)dtNow.Second, (byte)dtNow.Minute, (byte)dtNow.Hour, (byte)dtNow.Day, (byte)dtNow.Month, (byte)(dtNow.Year - 2000) };
                    }
                    return OK;
                case 0x4F: // GET_LOAD_TEST_RESULTS
                    List<byte> listResults = new List<byte> { 1, intLoadTestType };
                    listResults.AddRange(bytReferenceTimestamp);
                    for (int j = 0; j < 4; j++)
                        listResults.AddRange(BitConverter.GetBytes(intBaselineValues[j]).Concat(BitConverter.GetBytes(intReferenceValues[j])).Concat(BitConverter.GetBytes(intLoadTestValues[j])));
                    return listResults.ToArray();
                case 0x2E: return attenuation(intOutputAttenuation, bytData[0], -3);
                case 0x2F: return attenuation(intOutputAttenuation, bytData[0], 3);
                case 0x30: return attenuation(intOutputAttenuation, bytData[0], -1);
                case 0x31: return attenuation(intOutputAttenuation, bytData[0], 1);
                case 0x32: intOutputAttenuation[bytData[0]] = bytData[1]; return attenuation(intOutputAttenuation, bytData[0], 0);
                case 0x33: return attenuation(intOutputAttenuation, bytData[0], 0);
                case 0x54: return attenuation(intPremixAttenuation, bytData[0], -3);
                case 0x55: return attenuation(intPremixAttenuation, bytData[0], 3);
                case 0x56: return attenuation(intPremixAttenuation, bytData[0], -1);
                case 0x57: return attenuation(intPremixAttenuation, bytData[0], 1);
                case 0x58: intPremixAttenuation[bytData[0]] = bytData[1]; return attenuation(intPremixAttenuation, bytData[0], 0);
                case 0x5C: return attenuation(intPremixAttenuation, bytData[0], 0);
                case 0x50: blnOutputMute[bytData[0]] = true; return mute(blnOutputMute, bytData[0]);
                case 0x51: blnOutputMute[bytData[0]] = false; return mute(blnOutputMute, bytData[0]);
                case 0x45: blnOutputMute[bytData[0]] = !blnOutputMute[bytData[0]]; return mute(blnOutputMute, bytData[0]);
                case 0x52: return mute(blnOutputMute, bytData[0]);
                case 0x5A: blnPremixMute[bytData[0]] = true; return mute(blnPremixMute, bytData[0]);
                case 0x5B: blnPremixMute[bytData[0]] = false; return mute(blnPremixMute, bytData[0]);
                case 0x59: blnPremixMute[bytData[0]] = !blnPremixMute[bytData[0]]; return mute(blnPremixMute, bytData[0]);
                case 0x5D: return mute(blnPremixMute, bytData[0]);
                case 0x46: // RESET_REMOTE_SETTINGS
                    intOutputAttenuation = new byte[256]; intPremixAttenuation = new byte[256];
                    blnOutputMute = new bool[256]; blnPremixMute = new bool[256];
                    return OK;
                case 0x36: // SET_DEBUG_DATA
                case 0x3A: // SOFT_REBOOT
                case 0x3D: // UPDATE_PHANTOM_POWER
                    return OK;
                case 0x4E: // RESET_REMOTE_VOLUME_POT_CALIBRATION
                    intRVCCalMin = 0; intRVCCalMax = 1023;
                    return OK;
                case 0x37: return BitConverter.GetBytes(intDeviceID); // GET_DEVICE_ID
                case 0x38: return BitConverter.GetBytes((ushort)intCurrentProgramNo); // GET_CURRENT_PROGRAM
                case 0x39: intCurrentProgramNo = bytData[0]; return OK; // SET_CURRENT_PROGRAM
                case 0x3B: return BitConverter.GetBytes(intLiveDSPValues[BitConverter.ToUInt32(bytData, 0) & 0xFFFF]); // READ_DSP_VALUE
                case 0x3C: intLiveDSPValues[BitConverter.ToUInt16(bytData, 0)] = BitConverter.ToUInt32(bytData, 2); return OK; // WRITE_DSP_VALUE
                case 0x3F: // WRITE_DSP_VALUES: UInt16 start, then the values
                    for (int i = 2; i + 4 <= bytData.Length; i += 4)
                        intLiveDSPValues[BitConverter.ToUInt16(bytData, 0) + (i - 2) / 4] = BitConverter.ToUInt32(bytData, i);
                    return OK;
                case 0x40: dictStoredDSPValues[bytData[0]] = (uint[])intLiveDSPValues.Clone(); return OK; // STORE_DSP_VALUES
                case 0x3E: // READ_DSP_VALUES: program, UInt16 start; 64 values
                    uint[] intStored = dictStoredDSPValues.ContainsKey(bytData[0]) ? dictStoredDSPValues[bytData[0]] : new uint[intLiveDSPValues.Length];
                    return intStored.Skip(BitConverter.ToUInt16(bytData, 1)).Take(64).SelectMany(BitConverter.GetBytes).ToArray();
                case 0x41: return new[] { intAmplifierMode }; // GET_AMPLIFIER_MODE
                case 0x42: intAmplifierMode = bytData[0]; return OK; // SET_AMPLIFIER_MODE
                case 0x47: return BitConverter.GetBytes(intRemoteVolumePot); // GET_CURRENT_REMOTE_VOLUME_POT
                case 0x48: return BitConverter.GetBytes(intRVCCalMax); // GET_REMOTE_VOLUME_POT_MAX
                case 0x49: return BitConverter.GetBytes(intRVCCalMin); // GET_REMOTE_VOLUME_POT_MIN
                case 0x4A: intRVCCalMax = intRemoteVolumePot; return BitConverter.GetBytes(intRVCCalMax); // CALIBRATE_REMOTE_VOLUME_POT_MAX
                case 0x4B: intRVCCalMin = intRemoteVolumePot; return BitConverter.GetBytes(intRVCCalMin); // CALIBRATE_REMOTE_VOLUME_POT_MIN
                default:
                    Console.WriteLine("{0}: unknown command 0x{1:X2}", strIPAddress, intCmd);
                    intCmd = INVALID_CMD_RESPONSE;
                    return new byte[0];
            }
        }

        private static byte[] attenuation(byte[] intLevels, byte intChannel, int intStep)
        {
            intLevels[intChannel] = (byte)Math.Max(0, Math.Min(255, intLevels[intChannel] + intStep));
            return new[] { intChannel, intLevels[intChannel] };
        }

        private static byte[] mute(bool[] blnMutes, byte intChannel)
        {
            return new[] { intChannel, (byte)(blnMutes[intChannel] ? 1 : 0) };
        }

        /// <summary>A 16-byte text field, padded with NUL bytes.</summary>
        private static byte[] toField(string strValue)
        {
            byte[] bytField = new byte[16];
            byte[] bytText = Encoding.UTF8.GetBytes(strValue);
            Array.Copy(bytText, bytField, Math.Min(16, bytText.Length));
            return bytField;
        }

        private static string fromField(byte[] bytData, int intStart)
        {
            return Encoding.UTF8.GetString(bytData, intStart, 16).TrimEnd('\0');
        }
    }
}
