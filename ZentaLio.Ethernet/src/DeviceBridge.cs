/*
 * Wraps an Ethernet device connection in blocking request and reply calls. Each command method
 * asks csEthernetPort to build and send a message. GetResponse then polls that message's state
 * every 100 ms for about three seconds. When a reply arrives, a CvtResponseTo helper or a direct
 * read of the received bytes turns it into the result. Open and getRTS turn SA_ETHERNET_EXCEPTION
 * into DEVICE_BRIDGE_EXCEPTION, several methods catch everything and return a default value, and
 * the rest let exceptions through. One lock makes the live DSP reads and writes, phantom power and
 * page streaming wait for each other, while the other commands run without it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ZentaLio.Ethernet
{
    public class DeviceBridge
    {
        /// <summary>
        /// Held only by ReadLiveDSPValue, SetLiveDSPValue, UpdatePhantomPower and StreamReadPage,
        /// so just those four wait on each other; every other command sends without taking it.
        /// </summary>
        readonly object DEVICE_LOCK = new object();

        private clsEthernetConnection EthernetConnection;

        /// <summary>
        /// Stores the connection as given. Most methods check it for null and then return their
        /// failure value without sending anything.
        /// </summary>
        public DeviceBridge(clsEthernetConnection newConnection)
        {
            this.EthernetConnection = newConnection;
        }

        //Returns true if the connection is communicating with the device
        public bool Open()
        {
            // Only reports the current state and sends nothing to the device. An
            // SA_ETHERNET_EXCEPTION from the query is rethrown as DEVICE_BRIDGE_EXCEPTION with the
            // original as its inner exception, and other exception types pass through unchanged.
            try
            {
                return EthernetConnection.csEthernetPort.getConnectionState() == clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE;
            }
            catch (SA_ETHERNET_EXCEPTION ex)
            {
                throw new DEVICE_BRIDGE_EXCEPTION("Exception trying to open connection", ex);
            }
        }

        public void Close()
        {
        }

        public bool getRTS()
        {
            try
            {
                // Makes the same comparison as Open, so it is true exactly when the port is in
                // COMMUNICATING_WITH_DEVICE; only the wrapping message differs.
                return EthernetConnection.csEthernetPort.getConnectionState() == clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE;
            }
            catch (SA_ETHERNET_EXCEPTION ex)
            {
                throw new DEVICE_BRIDGE_EXCEPTION("Unable to getRTS.", ex);
            }
        }

        public void FlushBuffer()
        {
        }

        //Returns true if the port reports it is open
        public bool isOpen()
        {
            if (EthernetConnection == null)
            {
                return false;
            }

            // Asks the port's isDeviceConnected rather than comparing the connection state as Open
            // does, so the two methods answer from different checks.
            return EthernetConnection.csEthernetPort.isDeviceConnected();
        }

        /// <summary>
        /// Checking response from verbose command
        /// </summary>
        private bool GetResponse(ref clsReFLXCommunications.clsMsg Msg)
        {
            // Completed ends the loop, and ResponseReceived is the result. ResponseReceived turns
            // true only on RESPONSE_RECEIVED, so IDLE, ERROR and the timeout all give false.
            bool Completed = false;
            bool ResponseReceived = false;

            DateTime Timestamp = DateTime.Now;

            //Wait for any relevent response from message now
            while (!Completed)
            {
                // Sleeping before the first check means every call waits at least 100 ms, even if
                // the reply is already in.
                Thread.Sleep(100);

                // Any state other than the three handled below leaves Completed false, so polling
                // goes on until one of them appears or the timeout is hit.
                switch (Msg.intMsgState)
                {
                    case clsReFLXCommunications.MSG_STATE.IDLE:  //command did not produce any output
                        Completed = true;
                        break;

                    case clsReFLXCommunications.MSG_STATE.RESPONSE_RECEIVED:
                        Completed = true;
                        ResponseReceived = true;
                        //Reset back to idle state, response yielded the variables
                        Msg.intMsgState = clsReFLXCommunications.MSG_STATE.IDLE;
                        // Because the state is reset to IDLE, a second GetResponse on the same
                        // message sees IDLE and returns false.
                        break;
                    case clsReFLXCommunications.MSG_STATE.ERROR:
                        Completed = true;
                        break;
                }

                // Checked after the state, so a reply seen on the last poll still counts. Example:
                // if a message never reaches a handled state, it is polled about 30 times and
                // given up at the first check past 3.0 s.
                if (DateTime.Now.Subtract(Timestamp).TotalSeconds > 3.0)
                {
                    Completed = true;
                }

            }

            return ResponseReceived;
        }

        public bool SoftReboot()
        {
            if (EthernetConnection == null)
            {
                return false;
            }

            var message = this.EthernetConnection.csEthernetPort.softReboot();
            // The && short-circuits, so CvtResponseToBool runs only after a reply arrived. No
            // reply and a false reply both give false.
            return (GetResponse(ref message) && EthernetConnection.csEthernetPort.CvtResponseToBool(message));
        }

        public int GetDeviceID()
        {
            // 0 stands for no connection or no reply.
            int result = 0;
            if (this.EthernetConnection != null)
            {
                var message = EthernetConnection.csEthernetPort.getDeviceID();

                if (this.GetResponse(ref message))
                {
                    result = EthernetConnection.csEthernetPort.CvtResponseToUInt16(message);
                }
            }
            return result;
        }

        public int GetCurrentProgram()
        {
            // -1 marks no connection or no reply here, while GetDeviceID uses 0 for the same
            // cases.
            int result = -1;
            if (this.EthernetConnection != null)
            {
                var message = EthernetConnection.csEthernetPort.getCurrentProgram();

                if (this.GetResponse(ref message))
                {
                    result = EthernetConnection.csEthernetPort.CvtResponseToUInt16(message);
                }
            }
            return result;
        }

        public bool SwitchActiveProgram(int new_index)
        {
            if (EthernetConnection == null)
            {
                return false;
            }

            var message = EthernetConnection.csEthernetPort.setCurrentProgram(new_index);
            return (GetResponse(ref message) &&
                    EthernetConnection.csEthernetPort.CvtResponseToBool(message));
        }

        public double GetDeviceFirmwareVersion()
        {
            if (EthernetConnection != null)
            {
                // This reads cached device info and sends no command. The firmware's text uses a
                // dot, so it is parsed with the invariant culture; it throws if it is not a number.
                return Double.Parse(EthernetConnection.csDeviceInfo.strDeviceFirmwareVersion, System.Globalization.CultureInfo.InvariantCulture);
            }

            // 0.0 stands for no connection.
            return 0.0;
        }

        public bool DisableTimers() 
        {
            return true;
        }

        public uint ReadLiveDSPValue(uint DSP_address)
        {
            // UInt32.MaxValue is the failure value on every path: no connection, no reply, or an
            // exception, which is only written to the console.
            try
            {
                // Holding the lock across both the send and the wait keeps the other locked calls
                // from sending their own command while this reply is pending.
                lock (DEVICE_LOCK)
                {
                    if (EthernetConnection == null) return UInt32.MaxValue;

                    var message = EthernetConnection.csEthernetPort.getDSPValue(DSP_address);
                    if (GetResponse(ref message))
                    {
                        return EthernetConnection.csEthernetPort.CvtResponseToUInt32(message);
                    }

                    return UInt32.MaxValue;
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("Exception in Read_Live_DSP_Value: " + err.Message);
            }

            return UInt32.MaxValue;
        }

        public bool SetLiveDSPValue(uint DSP_AddressIndex, uint DSP_Value)
        {
            // There is no try/catch here, so exceptions reach the caller; the lock statement still
            // releases DEVICE_LOCK when they do.
            lock (DEVICE_LOCK)
            {
                if (EthernetConnection == null) return false;
                var message = EthernetConnection.csEthernetPort.setDSPValue(DSP_AddressIndex, DSP_Value);

                if (GetResponse(ref message))
                {
                    return EthernetConnection.csEthernetPort.CvtResponseToBool(message);
                }

                return false;
            }
        }

        public bool UpdatePhantomPower()
        {
            // Any exception is swallowed and reported as false, the same value as no connection or
            // no reply.
            try
            {
                lock (DEVICE_LOCK)
                {
                    if (EthernetConnection == null)
                    {
                        return false;
                    }

                    var message = this.EthernetConnection.csEthernetPort.updatePhantomPower();
                    if (GetResponse(ref message))
                    {
                        return EthernetConnection.csEthernetPort.CvtResponseToBool(message);
                    }

                    return false;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }

        public bool StreamReadPage(int prog_num, int page_num, ref List<uint> FLASH_READ_VALUES, int index_offset)
        {
            lock (DEVICE_LOCK)
            {
                if (EthernetConnection == null) return false;
                // Pages are 64 values wide, so the start offset is page_num * 64. For example,
                // page 3 starts at value 192.
                var message = EthernetConnection.csEthernetPort.getDSPValues(prog_num, (page_num * 64));
                if (!GetResponse(ref message)) return false;

                uint val;
                // The first two reply bytes are skipped. The 64 values follow as 4-byte words at
                // offsets 2, 6, up to 254, so the buffer needs at least 258 bytes, or BitConverter
                // throws after some values have already been added.
                int index = 2;
                for (int x = 0; x < 64; x++)
                {                    
                    // Read in the machine's byte order, which is little-endian on x86 and x64.
                    val = BitConverter.ToUInt32(message.bytReceiveMsgData, index);
                    // Values are appended, so reading pages in order builds one continuous list;
                    // the list passed in must already exist.
                    FLASH_READ_VALUES.Add(val);
                    index += 4;
                }

                return true;
            }
        }
        public bool SendDSPRegisters(ushort intStartingRegisterNo, uint[] intRegisterValues)
        {
            if (EthernetConnection == null)
            {
                return false;
            }

            // Sends the whole array, starting at intStartingRegisterNo, as one message and takes
            // no lock, unlike the live DSP calls.
            var message = EthernetConnection.csEthernetPort.setDSPValues(intStartingRegisterNo, intRegisterValues);
            return (GetResponse(ref message) &&
                    EthernetConnection.csEthernetPort.CvtResponseToBool(message));
        }

        public bool StoreDSPRegisters(int intProgramNo)
        {
            if (EthernetConnection == null)
            {
                return false;
            }

            // True only when a reply arrives within the timeout and converts to true; no lock is
            // taken.
            var message = EthernetConnection.csEthernetPort.storeDSPValues(intProgramNo);
            return (GetResponse(ref message) &&
                    EthernetConnection.csEthernetPort.CvtResponseToBool(message));
        }
        public int ReadAmplifierMode()
        {
            int result = 0;
            if (this.EthernetConnection != null)
            {
                var message = EthernetConnection.csEthernetPort.getAmplifierMode();

                if (this.GetResponse(ref message))
                {
                    // Converted by the byte helper; 0 also comes back when there is no connection
                    // or no reply.
                    result = EthernetConnection.csEthernetPort.CvtResponseToByte(message);
                }
            }
            return result;
        }

        public bool SetAmplifierMode(int newMode) 
        {
            if (EthernetConnection == null)
            {
                return false;
            }      

            // newMode is passed to the port as given.
            var message = EthernetConnection.csEthernetPort.setAmplifierMode(newMode);
            return (GetResponse(ref message) &&
                    EthernetConnection.csEthernetPort.CvtResponseToBool(message));
        }

        public bool ReadRS232Mute(int intChannel)
        {
            bool result = false;
            try
            {
                if (this.EthernetConnection != null)
                {
                    // Callers number channels from 1, but the request takes intChannel - 1, so
                    // channel 1 is sent as 0.
                    var message = EthernetConnection.csEthernetPort.getRS232MuteStatus(intChannel - 1);

                    // The reply carries the channel at byte 2 and the mute state at byte 3.
                    if (this.GetResponse(ref message))
                    {
                        // Any nonzero state byte counts as muted. Every failure gives false,
                        // including an exception such as a reply shorter than four bytes.
                        result = (message.bytReceiveMsgData[3] != 0);
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        public int ReadRS232Attenuation(int intChannel)
        {
            int result = 0;

            try
            {
                if (EthernetConnection != null)
                {
                    var message = EthernetConnection.csEthernetPort.getRS232Attenuation(intChannel - 1);
                    // The reply carries the channel at byte 2 and the level at byte 3.
                    if (this.GetResponse(ref message))
                    {
                        // The level is a single byte, so it is 0–255.
                        return message.bytReceiveMsgData[3];
                    }
                }

                return result;
            }
            catch (Exception)
            {
            }
            // -1 is reached only when an exception is thrown; no connection or no reply returns 0
            // from inside the try.
            return -1;
        }

        public bool ToggleRS232Mute(int intChannel)
        {
            try
            {
                if (EthernetConnection == null)
                {
                    return false;
                }

                // This toggles rather than sets and returns the new mute state from byte 3 of the
                // reply. ReadRS232Mute can read the state back.
                var message = this.EthernetConnection.csEthernetPort.toggleRemoteOutputMute(intChannel - 1);
                // With no reply or an exception, false is returned, which looks the same as an
                // unmuted result.
                if (GetResponse(ref message))
                {
                    return (message.bytReceiveMsgData[3] != 0);
                }

                return false;
            }
            catch (Exception)
            {
            }

            return false;
        }

        public bool ResetRS232Settings(int intChannel)
        {
            try
            {
                if (EthernetConnection == null) return false;

                // Uses the same 1-based channel as the other RS232 calls. False covers no
                // connection, no reply, a false reply and any exception.
                var message = EthernetConnection.csEthernetPort.resetRS232Settings(intChannel - 1);
                if (GetResponse(ref message))
                {
                    return EthernetConnection.csEthernetPort.CvtResponseToBool(message);
                }

                return false;
            }
            catch (Exception)
            {
            }

            return false;
        }


        public string ReadCurrentRVC()
        {
            // The empty string means no connection, no reply or an exception.
            string result = string.Empty;

            try
            {
                if (this.EthernetConnection != null)
                {
                    var message = EthernetConnection.csEthernetPort.getCurrentRVC();

                    if (this.GetResponse(ref message))
                    {
                        int index = 2;
                        // Reads two bytes at offset 2 in the machine's byte order. On
                        // little-endian hardware, bytes 0x34 and 0x12 give 4660, returned as the
                        // text "4660".
                        UInt16 val = BitConverter.ToUInt16(message.bytReceiveMsgData, index);
                        result = val.ToString();
                    }
                }
                return result;                
            }
            catch (Exception)
            {
            }

            return result;
        }

        public int ReadRVCMax()
        {
            // 0 stands for no connection, no reply or an exception.
            int result = 0;

            try
            {
                if (EthernetConnection != null)
                {
                    var message = EthernetConnection.csEthernetPort.getRVCMax();

                    if (GetResponse(ref message))
                    {
                        return EthernetConnection.csEthernetPort.CvtResponseToUInt16(message);
                    }
                }
                return result;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public int ReadRVCMin()
        {
            // 0 stands for no connection, no reply or an exception, as in ReadRVCMax.
            int result = 0;

            try
            {
                if (EthernetConnection != null)
                {
                    var message = EthernetConnection.csEthernetPort.getRVCMin();

                    if (GetResponse(ref message))
                    {
                        return EthernetConnection.csEthernetPort.CvtResponseToUInt16(message);
                    }
                }
                return result;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public int CalibrateUpperRVC()
        {
            int result = 0;

            try
            {
                if (this.EthernetConnection != null)
                {
                    // Returns the 16-bit value from the reply to the upper calibration request; 0
                    // means no connection, no reply or an exception.
                    var message = EthernetConnection.csEthernetPort.calibrateRVCMax();

                    if (GetResponse(ref message))
                    {
                        return EthernetConnection.csEthernetPort.CvtResponseToUInt16(message);
                    }
                }
                return result;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public int CalibrateLowerRVC()
        {
            int result = 0;

            try
            {
                if (this.EthernetConnection != null)
                {
                    // Works like CalibrateUpperRVC for the lower end, with the same 0 failure
                    // value.
                    var message = EthernetConnection.csEthernetPort.calibrateRVCMin();

                    if (this.GetResponse(ref message))
                    {
                        result = EthernetConnection.csEthernetPort.CvtResponseToUInt16(message);
                    }
                }
                return result;
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// The sleep-mode methods send nothing to the device and return fixed values.
        /// </summary>
        public bool ReadSleepModeEnable()
        {
            return false;
        }

        public bool SetSleepModeEnable(bool newMode)
        {
            return true;
        }

        public short ReadSleepModeSeconds()
        {
            return 0;
        }

        public bool SetSleepModeSeconds(int newSeconds)
        {
            return true;
        }
    }
}
