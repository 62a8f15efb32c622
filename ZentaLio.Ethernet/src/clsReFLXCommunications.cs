/*
 * Implements the host side of a framed byte protocol with a device: a byte-at-a-time receive state
 * machine assembles a reply frame into a clsMsg, and a dispatcher decodes the reply payload by
 * command code into the connection's device status and info objects. Each received byte goes to
 * processReceivedChar, which marks the message RESPONSE_RECEIVED or ERROR when the checksum byte
 * arrives. ProcessDeviceResponse then resets the receiver, checks the echoed sequence number and
 * runs the matching parser. Both methods share the receive state under one lock. Most replies
 * leave the message IDLE, some groups leave RESPONSE_RECEIVED, and failures show as warning
 * message boxes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


using ZentaLio.DeviceManagement;

namespace ZentaLio.Ethernet
{
	public class clsReFLXCommunications
	{

		/// <summary>
		/// Both processReceivedChar and ProcessDeviceResponse take this lock, so parsing a reply,
		/// and its reset of the receive state, cannot interleave with a byte being fed into the
		/// same state machine.
		/// </summary>
		private readonly object msgLock = new object(); // synchronize access to message processing

		public const byte MSG_HEADER = 0x1e; // Hex 1E, time demarcation point for beginning of message - SOM = start of message

        /// <summary>
        /// The receive buffer, by contrast, stores payload only, so the echoed sequence number
        /// there sits at index 0 and the command code at index 1.
        /// </summary>
        public const int FIRST_PAYLOAD_BYTE = 3; // message sequence number
		public const int MSG_OVERHEAD = 6; // bytes = Hdr + Length(2 bytes) + Checksum(Tx and Rx)

        /// <summary>
        /// In this code the clsMsg constructor sets WAITING_TO_BE_SENT, processReceivedChar sets
        /// RESPONSE_RECEIVED on a matching checksum or ERROR on a mismatch, and
        /// ProcessDeviceResponse sets IDLE for most replies.
        /// </summary>
        public enum MSG_STATE
        {
            IDLE,
            WAITING_TO_BE_SENT,
            WAITING_FOR_RESPONSE,
            RESPONSE_RECEIVED,
            ERROR
        }

        // These command codes describe the serial transfer of information to and from the host application

        public enum HOST_CMD_CODES
        {
			/// <summary>
			/// Each code fits in one byte; a reply echoes it at payload index 1, and
			/// ProcessDeviceResponse switches on that byte against these values. MAX_CMD_CODES
			/// takes the next implicit value, 0x5E, one past the last code.
			/// </summary>
			VALID_CMD_RESPONSE = 0x01,
			INVALID_CMD_RESPONSE = 0x02,
			INVALID_PARAMETER_RESPONSE = 0x03,
			GET_FIRMWARE_VERSION = 0x04,
			STATUS_REQUEST = 0x05,
			IDENTIFY = 0x06,
			GO_TO_BOOTLOADER_MODE = 0x07,

			GET_DEVICE_MODEL = 0x08,
			SET_DEVICE_MODEL = 0x09,
			GET_IP_ADDR = 0x0A,
			SET_CODEC_DATA = 0x0B,
			GET_CODEC_DATA = 0x0C,
			SET_LOCAL_CHANNEL_TRIM = 0x0D,
			GET_LOCAL_CHANNEL_TRIM = 0x0E,
			GET_TOTAL_CHANNEL_TRIM = 0x0F,
			SET_CHANNEL_MUTE = 0x10,
			GET_CHANNEL_MUTE = 0x11,
			STATUS_UPDATE_REQUEST = 0x12,
			RESET_REMOTE_UNUSED = 0x13,
			AMP_CONTROL = 0x14,
			SET_SYSTEM_STANDBY = 0x15,
			SET_NAME_STRINGS = 0x16,
			GET_NAME_STRINGS = 0x17,
			SET_AUTOSLEEP_TIME = 0x18,
			GET_AUTOSLEEP_TIME = 0x19,
			SET_SPEAKER_IMPEDANCE = 0x1A,
			GET_SPEAKER_IMPEDANCE = 0x1B,
			SET_POWER_ALLOCATION = 0x1C,
			GET_POWER_ALLOCATION = 0x1D,
			SET_SIGNAL_THRESHOLD_LEVEL = 0x1E,
			GET_SIGNAL_THRESHOLD_LEVEL = 0x1F,

			GET_DEBUG_DATA = 0x20,
			SET_STATIC_IP_INFO = 0x21,
			GET_STATIC_IP_INFO = 0x22,
			SET_CLOCK = 0x23,
			GET_CLOCK = 0x24,
			START_EVENT_LOG_UPLOAD = 0x25,
			GET_NEXT_EVENT_RECORD = 0x26,
			ERASE_EVENT_LOG = 0x27,
			SET_OVERTEMP_WARNING_THRESHOLD = 0x28,
			GET_OVERTEMP_WARNING_THRESHOLD = 0x29,
			LOAD_TEST = 0x2A,
			SET_LOAD_TEST_ALARM_THRESHOLD = 0x2B,
			GET_LOAD_TEST_INFO = 0x2C,
			SET_METERING_MODE = 0x2D,

			REMOTE_OUTPUT_ATTENUATION_DECREASE_3dB = 0x2E,
			REMOTE_OUTPUT_ATTENUATION_INCREASE_3dB = 0x2F,
			REMOTE_OUTPUT_ATTENUATION_DECREASE_1dB = 0x30,
			REMOTE_OUTPUT_ATTENUATION_INCREASE_1dB = 0x31,
			REMOTE_OUTPUT_ATTENUATION_DISCRETE = 0x32,
			REMOTE_GET_OUTPUT_ATTENUATION = 0x33,

			SET_OVERTEMP_SHUTDOWN_THRESHOLD = 0x34,
			GET_OVERTEMP_SHUTDOWN_THRESHOLD = 0x35,
			SET_DEBUG_DATA = 0x36,
			GET_DEVICE_ID = 0x37,
			GET_CURRENT_PROGRAM = 0x38,
			SET_CURRENT_PROGRAM = 0x39,
			SOFT_REBOOT = 0x3A,
			READ_DSP_VALUE = 0x3B,
			WRITE_DSP_VALUE = 0x3C,
			UPDATE_PHANTOM_POWER = 0x3D,
			READ_DSP_VALUES = 0x3E,

			WRITE_DSP_VALUES = 0x3F,
			STORE_DSP_VALUES = 0x40,
			GET_AMPLIFIER_MODE = 0x41,
			SET_AMPLIFIER_MODE = 0x42,

			GET_REMOTE_MUTE_STATUS_UNUSED = 0x43,
			GET_REMOTE_OUTPUT_ATTENUATION_UNUSED = 0x44,

			REMOTE_OUTPUT_MUTE_TOGGLE = 0x45,
			RESET_REMOTE_SETTINGS = 0x46,
			GET_CURRENT_REMOTE_VOLUME_POT = 0x47,
			GET_REMOTE_VOLUME_POT_MAX = 0x48,
			GET_REMOTE_VOLUME_POT_MIN = 0x49,
			CALIBRATE_REMOTE_VOLUME_POT_MAX = 0x4A,
			CALIBRATE_REMOTE_VOLUME_POT_MIN = 0x4B,
			GET_SYSTEM_CONFIGURATION = 0x4C,
			SET_SYSTEM_CONFIGURATION = 0x4D,
			RESET_REMOTE_VOLUME_POT_CALIBRATION = 0x4E,
			GET_LOAD_TEST_RESULTS = 0x4F,
			
			REMOTE_OUTPUT_MUTE_ON = 0x50,
			REMOTE_OUTPUT_MUTE_OFF = 0x51,
			REMOTE_OUTPUT_MUTE_STATUS = 0x52,

			GET_ETHERNET_STATUS = 0x53,

			REMOTE_PREMIX_ATTENUATION_DECREASE_3dB = 0x54,
			REMOTE_PREMIX_ATTENUATION_INCREASE_3dB = 0x55,
			REMOTE_PREMIX_ATTENUATION_DECREASE_1dB = 0x56,
			REMOTE_PREMIX_ATTENUATION_INCREASE_1dB = 0x57,
			REMOTE_PREMIX_ATTENUATION_DISCRETE = 0x58,

			REMOTE_PREMIX_MUTE_TOGGLE = 0x59,
			REMOTE_PREMIX_MUTE_ON = 0X5A,
			REMOTE_PREMIX_MUTE_OFF = 0x5B,

			REMOTE_GET_PREMIX_ATTENUATION = 0x5C,
			REMOTE_PREMIX_MUTE_STATUS = 0x5D,

			MAX_CMD_CODES
		}

		// Communications state tracking
		private enum RCV_COMM_STATE : int
		{
			WAITING_FOR_HEADER = 0,
			WAITING_FOR_LENGTH_BYTE1 = 1,
			WAITING_FOR_LENGTH_BYTE2 = 2,
			RECEIVING_PAYLOAD = 3,
			WAITING_FOR_CHECKSUM = 4,
			MSG_READY = 5
		}
		/// <summary>
		/// Its default value is 0, WAITING_FOR_HEADER, so a new instance starts by hunting for a
		/// header byte without any call to resetRcvCommState.
		/// </summary>
		private RCV_COMM_STATE intRcvCommState;
		/// <summary>
		/// Running sum of both length bytes and every payload byte. Only the low 8 bits are
		/// compared, so the 16-bit sum wrapping on a long payload does not change the result,
		/// because 65536 is a multiple of 256.
		/// </summary>
		private ushort uintRcvMsgChecksum;

        public enum METERING_MODE : int
        {
            INPUT_METER,
            OUTPUT_METER,
        }


		/// <summary>
		/// One request and its reply: the caller fills the transmit bytes, processReceivedChar
		/// writes the reply payload into bytReceiveMsgData and its announced length into
		/// intReceiveMsgLength, and ProcessDeviceResponse reads the payload back by index.
		/// </summary>
		public class clsMsg
		{
			public byte intMsgNo;

			public byte[] bytTransmitMsgData;
			public int intTransmitMsgLength;

			public MSG_STATE intMsgState;

			public byte[] bytReceiveMsgData;
			public int intReceiveMsgIndex;
			public int intReceiveMsgLength;

			public int intMsgRetries;



			/// <summary>
			/// The receive buffer is sized by the expected response length, and that size caps how
			/// many payload bytes are stored; a frame announcing more payload than the buffer holds
			/// is dropped by the receiver.
			/// </summary>
			public clsMsg(byte _intMsgNo, int intOutputDataLength, int intExpectedResponseLength)
			{
				intMsgNo = _intMsgNo;

				bytTransmitMsgData = new byte[intOutputDataLength];
				intTransmitMsgLength = intOutputDataLength;

				bytReceiveMsgData = new byte[intExpectedResponseLength];
				intReceiveMsgLength = 0;
				intReceiveMsgIndex = 0;

				intMsgRetries = 0;

				// set initial value for local message state variable
				intMsgState = MSG_STATE.WAITING_TO_BE_SENT;
			}
		}

		private const int RCV_QUEUE_SIZE = 1000;
		/// <summary>
		/// Upper bound on the 16-bit length announced in a frame; a larger value sends the receiver
		/// back to waiting for a header before any payload byte is stored.
		/// </summary>
		private const int MAX_RECEIVE_MSG_LENGTH = 400;

        private clsEthernetConnection csThisConnection;

        /// <summary>
        /// Every parser below writes through this connection's csDeviceStatus and csDeviceInfo
        /// objects, and a failure while doing so is caught and reported by that parser.
        /// </summary>
        public clsReFLXCommunications(clsEthernetConnection _csConnection)
        {
            csThisConnection = _csConnection;
        }

        // reset reception state variables
        public void resetRcvCommState()
		{
			// Only the state is reset; the checksum, receive index and length are set again when
			// the next frame's first length byte arrives, so nothing of a dropped frame carries
			// over.
			intRcvCommState = RCV_COMM_STATE.WAITING_FOR_HEADER;
		}

		/// <summary>
		/// Reads the status payload in this order: program number (1 byte), amplifier and MCU
		/// temperatures (4-byte floats in the host's byte order, as BitConverter uses), device
		/// model (1 byte), then one state byte per amplifier, so 10 + MAX_AMPS bytes after the
		/// command code.
		/// </summary>
		private void ProcessStatusResponse(byte[] bytMsg, int intStartingIndex)
		{
			int i = intStartingIndex;
			int intProgramNo;

			try
			{
				intProgramNo = bytMsg[i++];

                csThisConnection.csDeviceStatus.sngAmpTemp = BitConverter.ToSingle(bytMsg, i);
                i += 4;

                csThisConnection.csDeviceStatus.sngMCUTemp = BitConverter.ToSingle(bytMsg, i);
                i += 4;

                csThisConnection.csDeviceInfo.intDeviceModel = (DeviceType)bytMsg[i++];

                for (int index = 0; index < clsDeviceInfo.MAX_AMPS; index++)
				{
                    csThisConnection.csDeviceStatus.intAmpState[index] = (clsDeviceStatus.AMP_STATE)bytMsg[i++];
				}

				if (csThisConnection.frmDeviceStatus != null) // Only if the port has been selected
				{
					// ChangeProgram_AfterRead runs only when the reported program differs from the
					// stored current program; the status fields above are written whether or not
					// the form exists.
					if (intProgramNo != csThisConnection.csDeviceStatus.intCurrentProgramNo)
					{
						csThisConnection.frmDeviceStatus.ChangeProgram_AfterRead(intProgramNo);
					}

					csThisConnection.frmDeviceStatus.UpdateTemps();

                }
            }
			catch (Exception ex)
			{
				// A reply too short for this layout throws here; fields written before the failing
				// read keep their new values.
				MessageBox.Show(ex.Message, "Process Status Response", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Layout after the status byte: load-test type, six timestamp bytes (second, minute, hour,
		/// day, month, year), then for each channel three 16-bit values, baseline, reference and
		/// load test, interleaved per channel, so 7 + 6 × MAX_CHANNELS bytes in all.
		/// </summary>
		private void ProcessLoadTestResults(byte[] bytMsgData, int intStartingIndex)
		{
			try
			{
                csThisConnection.csDeviceStatus.intLoadTestType = bytMsgData[intStartingIndex++];

				// Timestamp of test stored on microcontroller
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intSecond = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMinute = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intHour = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intDay = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMonth = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intYear = bytMsgData[intStartingIndex++];

				for (int j = 0; j < clsDeviceInfo.MAX_CHANNELS; j++)
				{
                    csThisConnection.csDeviceStatus.intBaselineValues[j] = BitConverter.ToInt16(bytMsgData, intStartingIndex);
					intStartingIndex += 2;
					
					csThisConnection.csDeviceStatus.intReferenceValues[j] = BitConverter.ToInt16(bytMsgData, intStartingIndex);
					intStartingIndex += 2;
					
					csThisConnection.csDeviceStatus.intLoadTestValues[j] = BitConverter.ToInt16(bytMsgData, intStartingIndex);
					intStartingIndex += 2;
				}

				// Set only after every channel has been read, so a reply that ends early throws
				// before this line and does not raise the flag.
				csThisConnection.csDeviceStatus.blnLoadTestResultsAvailable = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Process Load Test Results", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Uses the same six-byte timestamp as the load test results, but preceded by the
		/// change-notification threshold as a 4-byte float instead of a type byte.
		/// </summary>
		private void ProcessLoadTestInfo(byte[] bytMsgData, int intStartingIndex)
		{
			try
			{
                csThisConnection.csDeviceStatus.sngLoadTestChangeNotificationThreshold = BitConverter.ToSingle(bytMsgData, intStartingIndex);
				intStartingIndex += 4; // shift to next value

                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intSecond = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMinute = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intHour = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intDay = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMonth = bytMsgData[intStartingIndex++];
                csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intYear = bytMsgData[intStartingIndex++];
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Process Load Test Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Payload is a channel byte then a mute byte, where 0 reads as OFF and any other value as
		/// ON; the text goes into strRemoteStatus and blnRemoteStatusAvailable marks it as new.
		/// </summary>
		private void ProcessRemoteOutputMuteStatus(byte[] bytMsgData, int intStartingIndex)
		{
			try
			{
				int intChannel = bytMsgData[intStartingIndex++];
				string strMuteStatus = (bytMsgData[intStartingIndex++] == 0) ? "OFF\n" : "ON";

                csThisConnection.csDeviceStatus.strRemoteStatus = String.Format("Channel {0} Output Mute {1}", intChannel, strMuteStatus);
                csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Process Remote Output Mute Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Same two-byte layout and on/off rule as the output mute parser, with Premix in the text.
		/// </summary>
		private void ProcessRemotePremixMuteStatus(byte[] bytMsgData, int intStartingIndex)
		{
			try
			{
				int intChannel = bytMsgData[intStartingIndex++];
				string strMuteStatus = (bytMsgData[intStartingIndex++] == 0) ? "OFF\n" : "ON";

                csThisConnection.csDeviceStatus.strRemoteStatus = String.Format("Channel {0} Premix Mute {1}", intChannel, strMuteStatus);
                csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Process Remote Premix Mute Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void ProcessEthernetStatus(byte[] bytMsgData, int intStartingIndex)
		{
			int i;

			try
			{
				// Reads one status byte for each of the unit's MAX_CONNECTIONS server ports.
				for (i = 0; i < clsEthernetComm.MAX_CONNECTIONS; i++)
				{
                    csThisConnection.csDeviceStatus.intEthernetStatus[i] = (clsDeviceStatus.ETHERNET_STATE)bytMsgData[intStartingIndex++];
				}
			}
			catch(Exception ex)
			{
				// A reply shorter than MAX_CONNECTIONS bytes throws partway, leaving earlier ports
				// updated and the rest unchanged.
				MessageBox.Show(ex.Message, "Process Ethernet Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The level byte is shown as a negative decibel value: bytes 2 and 6 give "Channel 2
		/// Output Attenuation at -6 dB" followed by a newline.
		/// </summary>
		private void ProcessRemoteOutputAttenuation(byte[] bytMsgData, int intStartingIndex)
		{
            try
			{
				int intChannel = bytMsgData[intStartingIndex++];
				int intAttenuationLevel = bytMsgData[intStartingIndex++];

                csThisConnection.csDeviceStatus.strRemoteStatus = String.Format("Channel {0} Output Attenuation at -{1} dB\n", intChannel, intAttenuationLevel);
                csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = true;
			}
			catch (Exception ex)
			{
                // Unlike most parsers here, errors go through the status form's displayMessageBox
                // instead of MessageBox.Show.
                this.csThisConnection.frmDeviceStatus.displayMessageBox(ex.Message, "Process Get Remote Output Attenuation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Same channel-then-level layout and negative-dB text as the output attenuation parser,
		/// with Premix in the text.
		/// </summary>
		private void ProcessRemotePremixAttenuation(byte[] bytMsgData, int intStartingIndex)
		{
			try
			{
				int intChannel = bytMsgData[intStartingIndex++];
				int intAttenuationLevel = bytMsgData[intStartingIndex++];

                csThisConnection.csDeviceStatus.strRemoteStatus = String.Format("Channel {0} Premix Attenuation at -{1} dB\n", intChannel, intAttenuationLevel);
                csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = true;
			}
			catch (Exception ex)
			{
                this.csThisConnection.frmDeviceStatus.displayMessageBox(ex.Message, "Process Get Remote Premix Attenuation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}


		// process last message received from Test Panel unit
		public void ProcessDeviceResponse(ref clsMsg Msg)
		{
			// Offsets into the payload-only receive buffer: 0 is the echoed sequence number, 1 the
			// command code, and each handler starts at 2.
			int intMsgIndex = 0; // start index at beginning of response payload

			lock (msgLock)
			{
				try
				{
					// Resetting first releases the receiver from MSG_READY, where it ignores
					// incoming bytes, so the next frame can be taken in; this happens even when
					// the reply is then dropped or fails to parse.
					resetRcvCommState();

					int rxSequenceNumber = Msg.bytReceiveMsgData[intMsgIndex++];
					// The transmit buffer holds the sequence number at FIRST_PAYLOAD_BYTE, after
					// the header and two length bytes. A reply whose echoed number does not match
					// is logged and then dropped.
					int txSequenceNumber = Msg.bytTransmitMsgData[FIRST_PAYLOAD_BYTE];
					if (rxSequenceNumber != txSequenceNumber)
					{
						// A mismatch still falls through to the IDLE assignment at the end,
						// closing the exchange without using its payload.
						Console.WriteLine($"Ignoring Msg: Rx Seq#: {rxSequenceNumber}, Tx Seq#: {txSequenceNumber}");
					}
					else
					{
						// The command byte is compared against the enum values; intMsgIndex is now
						// 2, where every case reads its own fields.
						switch (Msg.bytReceiveMsgData[intMsgIndex++])
						{
							case (int)HOST_CMD_CODES.VALID_CMD_RESPONSE: break; // currently no action, apparently response is ignored

							case (int)HOST_CMD_CODES.GET_STATIC_IP_INFO: break;
							case (int)HOST_CMD_CODES.INVALID_CMD_RESPONSE:
								MessageBox.Show("Invalid command response from device", "Communications Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							case (int)HOST_CMD_CODES.INVALID_PARAMETER_RESPONSE:
								MessageBox.Show("Invalid parameter response from device", "Communications Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							case (int)HOST_CMD_CODES.GET_FIRMWARE_VERSION:
								// A firmware version reply marks the port's device as connected.
								char cVersionMajor = (char)Msg.bytReceiveMsgData[intMsgIndex++];
								char cVersionMinor = (char)Msg.bytReceiveMsgData[intMsgIndex++];
								csThisConnection.csEthernetPort.setDeviceConnected(true);
								break;
							case (int)HOST_CMD_CODES.STATUS_REQUEST:
								ProcessStatusResponse(Msg.bytReceiveMsgData, intMsgIndex);
								break;

							case (int)HOST_CMD_CODES.IDENTIFY:
								// Acknowledgement replies carry one status byte after the code,
								// where 1 means success; any other value raises a warning. The
								// index is not advanced.
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Identify", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.GET_DEVICE_MODEL:
	                            // One byte after the code is stepped over, so the model comes from
	                            // payload index 3.
	                            intMsgIndex++;

								csThisConnection.csDeviceInfo.intDeviceModel = (DeviceType)Msg.bytReceiveMsgData[intMsgIndex++];
								break;

							case (int)HOST_CMD_CODES.SET_DEVICE_MODEL:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Set Device Model", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.SET_CLOCK:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Set Clock", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.GET_SYSTEM_CONFIGURATION:
	                            // The configuration layout is parsed by csDeviceInfo; like the
	                            // firmware reply, a configuration reply also marks the device
	                            // connected.
	                            csThisConnection.csDeviceInfo.ProcessSystemConfiguration(Msg.bytReceiveMsgData, intMsgIndex);
	                            csThisConnection.csEthernetPort.setDeviceConnected(true);
								break;

							case (int)HOST_CMD_CODES.SET_SYSTEM_CONFIGURATION:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Set System Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.LOAD_TEST:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device.\nVerify device is ready.", "Perform Load Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.SET_LOAD_TEST_ALARM_THRESHOLD:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Set Load Test Alarm Threshold", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.GET_LOAD_TEST_INFO:
								ProcessLoadTestInfo(Msg.bytReceiveMsgData, intMsgIndex);
								break;

							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_DECREASE_3dB:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_INCREASE_3dB:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_DECREASE_1dB:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_INCREASE_1dB:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_DISCRETE:
							case (int)HOST_CMD_CODES.REMOTE_GET_OUTPUT_ATTENUATION:
								ProcessRemoteOutputAttenuation(Msg.bytReceiveMsgData, intMsgIndex);
								// Kept in RESPONSE_RECEIVED, as below, because DeviceBridge reads
								// these replies back.
								return;

							case (int)HOST_CMD_CODES.SET_DEBUG_DATA:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Set Debug Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.RESET_REMOTE_VOLUME_POT_CALIBRATION:
								if (1 != Msg.bytReceiveMsgData[intMsgIndex])
								{
									MessageBox.Show("Error response from device", "Reset Remote Volume Control Pot Calibration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;

							case (int)HOST_CMD_CODES.GET_LOAD_TEST_RESULTS:
								// Only a status byte of 1 leads to parsing, and the pre-increment
								// starts the results at the byte after it, index 3; any other
								// status leaves the stored results and their flag untouched.
								if (1 == Msg.bytReceiveMsgData[intMsgIndex])
								{
									ProcessLoadTestResults(Msg.bytReceiveMsgData, ++intMsgIndex);
								}
								break;

							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_TOGGLE:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_ON:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_OFF:
							case (int)HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_STATUS:
								ProcessRemoteOutputMuteStatus(Msg.bytReceiveMsgData, intMsgIndex);
								return;

							case (int)HOST_CMD_CODES.GET_ETHERNET_STATUS:
								ProcessEthernetStatus(Msg.bytReceiveMsgData, intMsgIndex);
								break;

							case (int)HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_DECREASE_3dB:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_INCREASE_3dB:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_DECREASE_1dB:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_INCREASE_1dB:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_DISCRETE:
							case (int)HOST_CMD_CODES.REMOTE_GET_PREMIX_ATTENUATION:
								// The premix groups break rather than return, so their messages
								// end IDLE.
								ProcessRemotePremixAttenuation(Msg.bytReceiveMsgData, intMsgIndex);
								break;

							case (int)HOST_CMD_CODES.REMOTE_PREMIX_MUTE_TOGGLE:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_MUTE_ON:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_MUTE_OFF:
							case (int)HOST_CMD_CODES.REMOTE_PREMIX_MUTE_STATUS:
								ProcessRemotePremixMuteStatus(Msg.bytReceiveMsgData, intMsgIndex);
								break;

							// No defined action when received
							case (int)HOST_CMD_CODES.GET_DEVICE_ID:
							case (int)HOST_CMD_CODES.GET_CURRENT_PROGRAM:
							case (int)HOST_CMD_CODES.SET_CURRENT_PROGRAM:
							case (int)HOST_CMD_CODES.SOFT_REBOOT:
							case (int)HOST_CMD_CODES.READ_DSP_VALUE:
							case (int)HOST_CMD_CODES.WRITE_DSP_VALUE:
							case (int)HOST_CMD_CODES.UPDATE_PHANTOM_POWER:
							case (int)HOST_CMD_CODES.READ_DSP_VALUES:
							case (int)HOST_CMD_CODES.WRITE_DSP_VALUES:
							case (int)HOST_CMD_CODES.STORE_DSP_VALUES:
							case (int)HOST_CMD_CODES.GET_AMPLIFIER_MODE:
							case (int)HOST_CMD_CODES.SET_AMPLIFIER_MODE:
							case (int)HOST_CMD_CODES.RESET_REMOTE_SETTINGS:
							case (int)HOST_CMD_CODES.GET_CURRENT_REMOTE_VOLUME_POT:
							case (int)HOST_CMD_CODES.GET_REMOTE_VOLUME_POT_MAX:
							case (int)HOST_CMD_CODES.GET_REMOTE_VOLUME_POT_MIN:
							case (int)HOST_CMD_CODES.CALIBRATE_REMOTE_VOLUME_POT_MAX:
							case (int)HOST_CMD_CODES.CALIBRATE_REMOTE_VOLUME_POT_MIN:
								// This return, like those of the remote output attenuation and
								// mute groups, skips setting the message to IDLE below, so the
								// message keeps the RESPONSE_RECEIVED state set during reception.
								return;

							default:
								// A code with no case, such as GET_CLOCK, raises this warning and
								// the message still goes IDLE.
								MessageBox.Show("Unknown response from device", "Communications Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
						}
					}
				}
				catch (Exception e)
				{
					// A parse failure is reported here and then falls through to the IDLE
					// assignment, so an exception also closes the exchange.
					MessageBox.Show("ProcessDeviceResponse Error: " + e.ToString(), "Host Communications Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Reached after every break, a sequence mismatch or an exception; only the return
				// statements above skip it.
				Msg.intMsgState = MSG_STATE.IDLE;
			}
		}

		// process received characters while waiting for response
		public void processReceivedChar(ref clsMsg Msg, byte bytNewByte)
		{
			// Frame: 0x1E header, length low byte, length high byte, payload, then a checksum byte
			// equal to the low 8 bits of the sum of both length bytes and all payload bytes.
			// Example: length bytes 03 00 and payload 05 12 34 sum to 0x4E, so the frame must end
			// with 4E.
			lock (msgLock)
			{
				// Any exception is swallowed without a report, so the byte that caused it is lost
				// silently.
				try
				{
					switch (intRcvCommState)
					{
						case RCV_COMM_STATE.WAITING_FOR_HEADER:
							// Any other byte while hunting is discarded, which also resynchronises
							// after a dropped frame.
							if (MSG_HEADER == bytNewByte)
                                intRcvCommState = RCV_COMM_STATE.WAITING_FOR_LENGTH_BYTE1;
							break;

						case RCV_COMM_STATE.WAITING_FOR_LENGTH_BYTE1:
							uintRcvMsgChecksum = bytNewByte;

							// Clearing the index at the start of each frame means bytes from an
							// abandoned frame are overwritten, not appended to.
							Msg.intReceiveMsgIndex = 0;
							Msg.intReceiveMsgLength = bytNewByte; // initially, this stores the least significant byte
							intRcvCommState = RCV_COMM_STATE.WAITING_FOR_LENGTH_BYTE2;
							break;

						case RCV_COMM_STATE.WAITING_FOR_LENGTH_BYTE2:
							uintRcvMsgChecksum += bytNewByte;

							// The length is little-endian: 2C 01 gives 0x012C = 300 and is
							// accepted, while 91 01 gives 401, above MAX_RECEIVE_MSG_LENGTH, and
							// the frame is dropped.
							Msg.intReceiveMsgLength += (bytNewByte << 8);
							if (Msg.intReceiveMsgLength > MAX_RECEIVE_MSG_LENGTH)
							{
								// This drop leaves Msg.intMsgState unchanged; only a checksum
								// mismatch reports ERROR.
								resetRcvCommState();
							}
							else
							{
								intRcvCommState = RCV_COMM_STATE.RECEIVING_PAYLOAD;
							}
							break;

						case RCV_COMM_STATE.RECEIVING_PAYLOAD:
							// The length test below comes before the buffer-full test, so a
							// payload that exactly fills the buffer, say 10 bytes in a 10-byte
							// buffer, still reaches the checksum step; only a longer announced
							// length hits the reset.
							Msg.bytReceiveMsgData[Msg.intReceiveMsgIndex++] = bytNewByte;
							uintRcvMsgChecksum += bytNewByte;

							// check to see if more payload bytes are needed
							if (Msg.intReceiveMsgIndex >= Msg.intReceiveMsgLength)
                                intRcvCommState = RCV_COMM_STATE.WAITING_FOR_CHECKSUM;
							else if (Msg.intReceiveMsgIndex >= Msg.bytReceiveMsgData.Length)
							{
								// force error if buffer is filled but message is not done
								//	this prevents a debug error
								resetRcvCommState();
							}
							break;

						case RCV_COMM_STATE.WAITING_FOR_CHECKSUM:
							uintRcvMsgChecksum &= 0xFF;

							if (uintRcvMsgChecksum == bytNewByte)
							{
								// MSG_READY holds until ProcessDeviceResponse calls
								// resetRcvCommState, so this reply must be processed before the
								// next frame can be received.
								intRcvCommState = RCV_COMM_STATE.MSG_READY;
								Msg.intMsgState = MSG_STATE.RESPONSE_RECEIVED;
							}
							else
							{
								// message has been received but checksums were not equal
								resetRcvCommState();
								// The receiver is already hunting for the next header after this
								// reset, without any call to ProcessDeviceResponse.
								Msg.intMsgState = MSG_STATE.ERROR;
							}
							break;

						case RCV_COMM_STATE.MSG_READY:
							// Bytes arriving while a reply waits to be processed are logged and
							// discarded.
							Console.WriteLine("PRC ran with msg state of MSG_READY.");
							break;

						default:
							// Resets on any state value outside the cases above.
							resetRcvCommState();
							break;
					}
				}
				catch (Exception) { }
			}
		}
	}

}
