using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using ZentaLio.DeviceManagement;

namespace ZentaLio.Ethernet
{
	/// <summary>
	/// One instance serves one device. A single background worker owns the socket: it opens the
	/// connection, drains MsgQueue in order, sends each message with up to 11 attempts and hands
	/// replies to csReFLXCommunications. Other threads only add messages through the request
	/// methods, which take queueLock only while they enqueue.
	/// </summary>
	public class clsEthernetComm
	{
        // One pair per connection, so a connect or send finishing on one connection cannot
        // release another connection's wait.
        private AutoResetEvent connectDone = new AutoResetEvent(false);
        private AutoResetEvent sendDone = new AutoResetEvent(false);

        /// <summary>
        /// The worker tests ++retries &gt; limit, so a message gets 11 attempts in all.
        /// </summary>
        private const int MAX_MSG_RETRIES = 10;
        public const int NORMAL_MSG_TIMEOUT = 2000;
        private const int CONNECTION_ATTEMPT_TIMEOUT = 2000;
        /// <summary>
        /// Used as a port count: ports SERVER_PORTS_START to SERVER_PORTS_START + 9 are tried.
        /// </summary>
        public const int MAX_CONNECTIONS = 10;
        public const int SERVER_PORTS_START = 50000;

        private readonly object queueLock = new object();  // Lock for proper sharing of the MsgQueue between threads

        private Socket ethernetSocket;
        Thread communicationsThread;

        private bool communicationsThreadAborted;

        int intPortNo;
        CONNECTION_STATE intConnectionState;
        Queue<clsReFLXCommunications.clsMsg> MsgQueue;
        private bool blnDeviceConnected;

        private bool blnDeviceJustConnected;

        private clsEthernetConnection csThisConnection;
        private byte intMsgSequenceNo;

        /// <summary>
        /// The worker moves from CONNECTION_NOT_OPEN to COMMUNICATING_WITH_DEVICE after a connect,
        /// and to OFFLINE_ERROR after a failed port scan or exhausted retries. It never leaves
        /// OFFLINE_ERROR on its own, and only setConnectionState moves it out.
        /// </summary>
        public enum CONNECTION_STATE : int
        {
            CONNECTION_NOT_OPEN = 0,
            COMMUNICATING_WITH_DEVICE,
            OFFLINE_ERROR,
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public clsEthernetComm(clsEthernetConnection _csConnection)
        {
            this.csThisConnection = _csConnection;

            lock (queueLock)
            {
                MsgQueue = new Queue<clsReFLXCommunications.clsMsg>();
                MsgQueue.Clear();
            }

            intConnectionState = CONNECTION_STATE.CONNECTION_NOT_OPEN;

            intPortNo = SERVER_PORTS_START;

            blnDeviceConnected = false;
            blnDeviceJustConnected = false;

            // The queue, state and port must be set before this call, because the worker reads
            // them about 100 ms later when it makes its first connection attempt.
            StartCommunicationsThread();
        }

        /// <summary>
        /// Disposes the used resources for the clsEthernetComm prior to finalization by the GC
        /// </summary>
        /// <note type="implement">
        /// <list type="number">
        /// <item>
        /// <description>Call the possibly overloaded Dispose method with (bool disposing=true) passed in.</description>
        /// </item>
        /// <item>
        /// <description>Call GC.SuppressFinalize to ensure that the clsEthernetComm destructor doesn't attempt to be called again by the GC.</description>
        /// </item>
        /// </list>
        /// </note>
        /// <seealso cref="Dispose(bool)"/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the resources used by the object when garbage collection is invoked and assures that finalize is not called again for this object context
        /// </summary>
        /// <param name="disposing">"True" since managed resources having their Dispose() methods explicitly called are being disposed</param>
        /// <remarks>
        /// Standard base-class design 
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            // The flag ends the worker loop at its next check even if the abort is not delivered
            // at once. The abort also breaks out of a Sleep in progress.
            if (disposing)
            {
                communicationsThreadAborted = true;
                communicationsThread.Abort();
            }
        }

        /// <summary>
        /// The flag is stored inverted. Passing true clears the just-connected flag so that idle
        /// cycles poll status. Passing false sets it, so the next idle cycle requests
        /// configuration, clock and load test info again. blnDeviceConnected is not changed.
        /// </summary>
        public void setDeviceConnected(bool blnState)
        {
            blnDeviceJustConnected = !blnState;
        }

        /// <summary>
        /// isDeviceConnected - returns true if device is connected, and false if not connected
        /// </summary>
        public bool isDeviceConnected()
        {
            // Set by the worker after a successful connect and cleared by closeEthernetSocket.
            return blnDeviceConnected;
        }

        /// <summary>
        /// Runs on a thread-pool thread when the connect finishes. If EndConnect throws, for
        /// example on a refused connection, connectDone is not set and openConnection waits out its
        /// full 2000 ms.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket sckTemp = (Socket)ar.AsyncState;
                
                sckTemp.EndConnect(ar);
                connectDone.Set();
                if (sckTemp.Connected)
                        Console.WriteLine("Socket connected to {0} at {1}", 
                        sckTemp.RemoteEndPoint.ToString(),
                        DateTime.Now.ToString("HH:mm:ss:fff"));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// openConnection - open a connection to a device
        /// </summary>
        private bool openConnection(string strIPAddress, int intPortNo)
        {
            // Creates a new socket on each call and waits at most CONNECTION_ATTEMPT_TIMEOUT for
            // the asynchronous connect. Returns true only if the socket then reports connected. A
            // bad address string, a refusal or a timeout gives false.
            bool blnResult = false;

            try
            {
                IPAddress IPAdr = IPAddress.Parse(strIPAddress);
                IPEndPoint remoteEndPoint = new IPEndPoint(IPAdr, intPortNo);

                ethernetSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // These 500 ms limits govern the synchronous Receive in GetDeviceResponse. The
                // connect and send are asynchronous and use their own waits.
                ethernetSocket.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,500);
                ethernetSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 500);

                Console.WriteLine("Attempting connection to {0}:{1} at {2}", 
                    strIPAddress, intPortNo, DateTime.Now.ToString("HH:mm:ss:fff"));
                // A set left by an earlier attempt's late callback must not end this wait.
                connectDone.Reset();
                ethernetSocket.BeginConnect(remoteEndPoint, new AsyncCallback(ConnectCallback), ethernetSocket);

                // Wait for the connection to take place
                if (connectDone.WaitOne(CONNECTION_ATTEMPT_TIMEOUT))
                {
                    // the connection finished within the specified wait time
                    if (ethernetSocket.Connected)
                    {
                        blnResult = true;
                    }
                }
                else
                {
                    // Timed out waiting for connection, so kill the attempt
                    Console.WriteLine("Connection attempt timed out at {0}", DateTime.Now.ToString("HH:mm:ss:fff"));
                }

                // A refused or timed out attempt's socket is closed before the next attempt makes a new one.
                if (!blnResult)
                    ethernetSocket.Close();

            }
            catch (ArgumentNullException ae)
            {
                Console.WriteLine("ArgumentNullException : {0}", ae.ToString());
            }
            catch (SocketException se)
            {
                Console.WriteLine("SocketException : {0} at {1}", se.ToString(), DateTime.Now.ToString());
            }
            catch (Exception e)
            {
                Console.WriteLine("Unexpected exception : {0}", e.ToString());
            }

            return blnResult;
        }

        /// <summary>
        /// closeEthernetSocket - close an open ethernet comm socket
        /// </summary>
        public void closeEthernetSocket()
        {
            // Does nothing when there is no socket. Otherwise it drops the socket, clears both
            // connection flags, reports CONNECTION_NOT_OPEN to the port, empties the queue and
            // disposes this object, which stops the worker. StartCommunicationsThread is called
            // only from the constructor, so a new instance is needed to connect again.
            try
            {
                if(ethernetSocket != null)
                {
                    // Shutdown runs only on a connected socket. Close runs and the reference is
                    // cleared either way.
                    if (ethernetSocket.Connected)
                    {
                        ethernetSocket.Shutdown(SocketShutdown.Both);
                    }
                    ethernetSocket.Close();
                    ethernetSocket = null;

                    blnDeviceConnected = false;
                    blnDeviceJustConnected = false;

                    csThisConnection.csEthernetPort.setConnectionState(CONNECTION_STATE.CONNECTION_NOT_OPEN);

                    lock (queueLock)
                    {
                        MsgQueue.Clear();
                    }

                    Dispose();
                }
            }
            catch (ArgumentNullException ae)
            {
                Console.WriteLine("ArgumentNullException : {0}", ae.ToString());
            }
            catch (SocketException se)
            {
                Console.WriteLine("SocketException : {0}", se.ToString());
            }
            catch (Exception e)
            {
                Console.WriteLine("Unexpected exception : {0}", e.ToString());
            }
        }

        /// <summary>
        /// If EndSend throws, sendDone is not set, so sendDeviceMsg waits the full
        /// NORMAL_MSG_TIMEOUT and returns false.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object
                Socket sckTemp = (Socket)ar.AsyncState;
                // Complete sending the data to the remote device
                sckTemp.EndSend(ar);
                sendDone.Set();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// sendDeviceMsg - sends a message to the device
        /// </summary>
        bool sendDeviceMsg(ref clsReFLXCommunications.clsMsg msg)
        {
            // Returns false without touching the message state when the socket is null or not
            // connected. The worker counts that as a failed attempt.
            bool blnResult = false;

            try
            {
                if (ethernetSocket != null)
                {
                    if (ethernetSocket.Connected)
                    {
                        // Clear up the buffer to receive all of the response
                        Array.Clear(msg.bytReceiveMsgData, 0, msg.bytReceiveMsgData.Length);
                        // The receive buffer and parser state are reset before every send, retries
                        // included, so no bytes from an earlier attempt are mixed into the new
                        // response.
                        csThisConnection.csReFLXCommunications.resetRcvCommState();
                        // Begin sending the data to the remote device

                        ethernetSocket.BeginSend(msg.bytTransmitMsgData, 0, msg.intTransmitMsgLength, SocketFlags.None, new AsyncCallback(SendCallback), ethernetSocket);
                        // True means only that the send completed within NORMAL_MSG_TIMEOUT, and
                        // the reply is awaited separately. The 500 ms SendTimeout set in
                        // openConnection applies to synchronous sends, not to this asynchronous
                        // one.
                        blnResult = sendDone.WaitOne(NORMAL_MSG_TIMEOUT);

                        if (blnResult)
                        {
                            msg.intMsgState = clsReFLXCommunications.MSG_STATE.WAITING_FOR_RESPONSE;
                        }
                        else
                        {
                            msg.intMsgState = clsReFLXCommunications.MSG_STATE.ERROR;
                        }
                    }
                }
            }
            catch (ArgumentNullException ae)
            {
                Console.WriteLine("ArgumentNullException : {0}", ae.ToString());
            }
            catch (SocketException se)
            {
                Console.WriteLine("SocketException : {0}", se.ToString());
            }
            catch (Exception e)
            {
                Console.WriteLine("Unexpected exception : {0}", e.ToString());
            }

            return blnResult;
        }

        /// <summary>
        /// GetDeviceResponse - Get the response from the device upon a previously sent command
        /// </summary>
        bool GetDeviceResponse(ref clsReFLXCommunications.clsMsg msg)
        {
            // Reads one byte at a time and passes each to processReceivedChar until it reports
            // RESPONSE_RECEIVED. The 2000 ms limit runs from entry and is not restarted when a
            // byte arrives or a stale reply is dropped, so it bounds the whole wait. Returns false
            // on timeout, on a missing or closed socket, or on any exception.
            bool blnResult = false;
            bool blnExitLoop = false;
            byte[] bytReceiveChar = new byte[1];
            DateTime tmStartTimer = System.DateTime.Now;

            try
            {
                while (blnExitLoop == false)
                {
                    if (ethernetSocket == null)
                    {
                        blnExitLoop = true;
                    }
                    else if (ethernetSocket.Connected == false)
                    {
                        blnExitLoop = true;
                    }
                    else if (ethernetSocket.Poll(0, SelectMode.SelectRead) == false)
                    {
                        // Poll with a zero timeout returns at once, so this loop spins without
                        // sleeping until data arrives or the time runs out.
                        if (System.DateTime.Now.Subtract(tmStartTimer).TotalMilliseconds > NORMAL_MSG_TIMEOUT)
                        {
                            blnExitLoop = true;  // Exit due to timeout
                        }
                    }
                    else
                    {
                        // Receive the next character from the device ethernet port. Zero bytes
                        // means the device closed its end, so no reply can come.
                        if (ethernetSocket.Receive(bytReceiveChar, 0, 1, SocketFlags.None) == 0)
                            break;

                        csThisConnection.csReFLXCommunications.processReceivedChar(ref msg, bytReceiveChar[0]);

                        // Check to see if a complete response is received
                        if (clsReFLXCommunications.MSG_STATE.RESPONSE_RECEIVED == msg.intMsgState)
                        {
                            // Byte 0 of a received response is compared with the sequence number
                            // at FIRST_PAYLOAD_BYTE of the sent frame, so that a late reply to an
                            // earlier attempt or message is not taken as the answer to this one.
                            byte bytRspSequenceNo = msg.bytReceiveMsgData[0];
                            int intTxSequenceNo = msg.bytTransmitMsgData[clsReFLXCommunications.FIRST_PAYLOAD_BYTE];

                            if (bytRspSequenceNo != intTxSequenceNo)
                            {
                                // A mismatched reply is dropped and parsing restarts from a clean
                                // state. The wait goes on within the same time limit.
                                csThisConnection.csReFLXCommunications.resetRcvCommState();
                                msg.intMsgState = clsReFLXCommunications.MSG_STATE.WAITING_FOR_RESPONSE;
                                System.Diagnostics.Debug.WriteLine("{0} got Rsp sequence no {1} for Tx sequence no {2}",
                                             csThisConnection.csDeviceInfo.strDeviceName,
                                             bytRspSequenceNo,
                                             intTxSequenceNo);
                            }
                            else
                            {
                                blnResult = true;
                                blnExitLoop = true;
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException te) { }
            catch (Exception ex)
            {
                Console.WriteLine("Unexpected exception : {0}", ex.ToString());
            }

            return (blnResult);
        }

        /// <summary>
        /// CreateAndQueueMsg - Creates a new clsMsg item and enqueues the item onto the tail of the Message Queue
        /// </summary>
        /// <param name="intCmdCode">- command byte of new command</param>
        /// <param name="bytPayload">- an array of new command's data</param>
        /// <param name="intPayloadLength">- the count of the array of new command's data</param>
        /// /// <param name="intExpectedResponseLength">- the expected response length from the device</param>
        /// <returns>- a reference to the newly formed clsMsg item</returns>
        private clsReFLXCommunications.clsMsg CreateAndQueueMsg(clsReFLXCommunications.HOST_CMD_CODES intCmdCode, byte[] bytPayload, int intPayloadLength, int intExpectedResponseLength)
        {
            int idx = 0;
            UInt16 intChksumAccumulator = 0;
            int i;

            // Construct the clsMsg for consumption by the device
            clsReFLXCommunications.clsMsg msg = new clsReFLXCommunications.clsMsg(intMsgSequenceNo, (clsReFLXCommunications.MSG_OVERHEAD + intPayloadLength), intExpectedResponseLength);

            msg.bytTransmitMsgData[idx++] = clsReFLXCommunications.MSG_HEADER;
            msg.bytTransmitMsgData[idx++] = (byte)((intPayloadLength + 2) & 0x00ff);
            msg.bytTransmitMsgData[idx++] = (byte)(((intPayloadLength + 2) >> 8) & 0x00ff);
            // The value passed to the clsMsg constructor above is read before this increment, so
            // the message and the frame carry the same sequence number. In the default unchecked
            // context the byte wraps from 255 to 0, so numbers repeat every 256 messages.
            msg.bytTransmitMsgData[idx++] = this.intMsgSequenceNo++;
            msg.bytTransmitMsgData[idx++] = (byte)(intCmdCode);

            // With a length of 0 the payload array is never read, which is why requests without
            // data pass null.
            for (i = 0; i < intPayloadLength; i++)
            {
                msg.bytTransmitMsgData[idx++] = bytPayload[i];
            }

            // Calculate output checksum 
            for (i = 1; i < idx; i++)
            {
                intChksumAccumulator += msg.bytTransmitMsgData[i];
            }
            msg.bytTransmitMsgData[idx] = (byte)(intChksumAccumulator & 0x00FF);

            // The worker holds queueLock only while it takes a message off the queue, so a caller
            // on another thread does not wait for its connects, sends or replies.
            lock (queueLock)
            {
                MsgQueue.Enqueue(msg);
            }


            return msg;
        }

        /// <summary>
        /// firmwareVersionRequest - enqueues a firmware version request message to the queue
        /// </summary>
        void firmwareVersionRequest()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_FIRMWARE_VERSION,   // Command Code
                null, 0,  // message data and length
                7);  // Reponse Length
        }

        /// <summary>
        /// statusRequest - enqueues a status request message to the queue
        /// </summary>
        void statusRequest()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.STATUS_REQUEST,   // Command Code
                null, 0,  // message data and length
                50);  // Reponse Length
        }

        /// <summary>
        /// identifyDevice - enqueues an identify device request message to the queue, and the device will reply by lighting an LED on the device
        /// </summary>
        public void identifyDevice()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.IDENTIFY,   // Command Code
                null, 0,  // message data and length
                50);  // Reponse Length
        }

        /// <summary>
        /// getSystemConfiguration - enqueues a request to the queue for the device's system configuration
        /// </summary>
        void getSystemConfiguration()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_SYSTEM_CONFIGURATION,   // Command Code
                null, 0,  // message data and length
                150);  // Reponse Length
        }

        /// <summary>
        /// getLoadTestInfo - enqueues a request to the queue for the device's load test info
        /// </summary>
        void getLoadTestInfo()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_LOAD_TEST_INFO,   // Command Code
                null, 0,  // message data and length
                15);  // Reponse Length
        }

        /// <summary>
        /// getLoadTestResult - enqueues a request to the queue for the device's load test results
        /// </summary>
        public void getLoadTestResults()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_LOAD_TEST_RESULTS,   // Command Code
                null, 0,  // message data and length
                100);  // Reponse Length
        }

        /// <summary>
        /// setDebugData enqueues a message to send 2 float values to the debug data area of the device's firmware
        /// </summary>
        public void setDebugData(float sngValue1, float sngValue2)
        {
            int idx = 0;
            byte[] bytData = new byte[20];  // two floats, 4 bytes each

            byte[] bytDebugData = BitConverter.GetBytes(sngValue1);
            for (int i = 0; i < 4; i++)
            {
                bytData[idx++] = bytDebugData[i];
            }

            bytDebugData = BitConverter.GetBytes(sngValue2);
            for (int i = 0; i < 4; i++)
            {
                bytData[idx++] = bytDebugData[i];
            }

            // Only idx bytes, 8 here, are sent, and the rest of the 20-byte buffer is not
            // transmitted.
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_DEBUG_DATA,   // Command Code
                    bytData, idx,  // message data and length
                    15);  // Reponse Length
        }

        /// <summary>
        /// setSystemConfiguration - enqueues a system configuration message to the queue
        /// </summary>
        public void setSystemConfiguration(clsDeviceInfo.SYSTEM_CONFIGURATION systemCfg)
        {
            // Payload layout: device name in 16 bytes, static IP flag in 2 bytes, then IP address,
            // subnet mask and gateway as text in 16 bytes each, then the two thresholds as 4-byte
            // floats, 74 bytes in all. Every field stays at a fixed offset only while each string
            // encodes to at most 16 UTF-8 bytes.
            int i;
            int idx = 0;
            byte[] bytData = new byte[100];

            // Send the new Device Name
            byte[] bytDeviceName = System.Text.Encoding.UTF8.GetBytes(systemCfg.strDeviceName);
            for (i = 0; i < bytDeviceName.Length; i++)
            {
                bytData[idx++] = bytDeviceName[i];
            }
            // Padding continues from the string's byte count, so a 9-byte name is followed by 7
            // zero bytes.
            for (; i < clsDeviceInfo.MAX_NAME_STRING; i++)
            {
                bytData[idx++] = 0;
            }

            // Send the Static IP Enable flag
            byte[] bytStaticIPEnabled = BitConverter.GetBytes(systemCfg.intUseStaticIP);
            // Only the first two bytes of the BitConverter output are sent. On a little-endian
            // machine these are the low 16 bits.
            bytData[idx++] = bytStaticIPEnabled[0];
            bytData[idx++] = bytStaticIPEnabled[1];

            // Send the new Static IP Address
            byte[] bytStaticIPAddress = System.Text.Encoding.UTF8.GetBytes(systemCfg.strStaticIPAddr);
            for (i = 0; i < bytStaticIPAddress.Length; i++)
            {
                bytData[idx++] = bytStaticIPAddress[i];
            }
            for (; i < clsDeviceInfo.MAX_IP_ADDR; i++)
            {
                bytData[idx++] = 0;
            }

            // Send the new Static IP Subnet Mask
            byte[] bytStaticIPSubnetMask = System.Text.Encoding.UTF8.GetBytes(systemCfg.strStaticIPSubnetMask);
            for (i = 0; i < bytStaticIPSubnetMask.Length; i++)
            {
                bytData[idx++] = bytStaticIPSubnetMask[i];
            }
            for (; i < clsDeviceInfo.MAX_IP_ADDR; i++)
            {
                bytData[idx++] = 0;
            }

            // Send the new Static IP Gateway
            byte[] bytStaticIPGateway = System.Text.Encoding.UTF8.GetBytes(systemCfg.strStaticIPGateway);
            for (i = 0; i < bytStaticIPGateway.Length; i++)
            {
                bytData[idx++] = bytStaticIPGateway[i];
            }
            for (; i < clsDeviceInfo.MAX_IP_ADDR; i++)
            {
                bytData[idx++] = 0;
            }

            // Send the new Overtemp Warning Threshold
            byte[] bytOvertempWarningThreshold = BitConverter.GetBytes(systemCfg.fltOvertempWarningThreshold);
            for (i = 0; i < 4; i++)
            {
                bytData[idx++] = bytOvertempWarningThreshold[i];
            }

            // Send the new Overtemp Shutdown Threshold
            byte[] bytOvertempShutdownThreshold = BitConverter.GetBytes(systemCfg.fltOvertempShutdownThreshold);
            for (i = 0; i < 4; i++)
            {
                bytData[idx++] = bytOvertempShutdownThreshold[i];
            }

            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_SYSTEM_CONFIGURATION,   // Command Code
                bytData, idx,  // message data and length
                50);  // Reponse Length

        }

        public void sendBootloaderModeCmd()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GO_TO_BOOTLOADER_MODE,   // Command Code
                null, 0,  // message data and length
                10);  // Reponse Length
        }

        /// <summary>
        /// getDeviceModel - enqueues a request to get the device model
        /// </summary>
        void getDeviceModel()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_DEVICE_MODEL,   // Command Code
                null, 0,  // message data and length
                7);  // Reponse Length
        }

        /// <summary>
        /// setDeviceModel - enqueues a message to set the device to a new model (but the units still require a power cycle to come back up as the new model)
        /// </summary>
        public void setDeviceModel(DeviceManagement.DeviceType intDeviceType)
        {
            int idx = 0;
            byte[] bytData = new byte[1];

            bytData[idx++] = (byte)intDeviceType;

            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_DEVICE_MODEL,   // Command Code
                bytData, idx,  // message data and length
                10);  // Reponse Length
        }

        /// <summary>
        /// sendResetRVCPotCalibrationCmd - enqueues a reset RVC pot calibration message to the queue
        /// </summary>
        public void sendResetRVCPotCalibrationCmd()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.RESET_REMOTE_VOLUME_POT_CALIBRATION,   // Command Code
                null, 0,  // message data and length
                10);  // Reponse Length
        }

        /// <summary>
        /// setLoadTestAlarmThreshold - enqueues a message to set the load test alarm threshold.
        /// </summary>
        public void setLoadTestAlarmThreshold(float sngValue)
        {
            int idx = 0;
            byte[] bytData = new byte[4];

            byte[] bytThreshold = BitConverter.GetBytes(sngValue);
            for (int i = 0; i < 4; i++)
            {
                bytData[idx++] = bytThreshold[i];
            }

            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_LOAD_TEST_ALARM_THRESHOLD,   // Command Code
                bytData, idx,  // message data and length
                10);  // Reponse Length
        }

        /// <summary>
        /// softReboot - enqueues a Soft Reboot request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg softReboot()
        {
            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SOFT_REBOOT,   // Command Code
                null, 0,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// getDeviceID - enqueues a Get Device ID request message to the queue, when complete the data is transferred to csDeviceInfo
        /// </summary>
        public clsReFLXCommunications.clsMsg getDeviceID()
        {
            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_DEVICE_ID,   // Command Code
                null, 0,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// getCurrentProgram - enqueues a get current program request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getCurrentProgram()
        {
            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_CURRENT_PROGRAM,   // Command Code
                null, 0,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// setCurrentProgram - enqueues a set current program request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setCurrentProgram(int intNewProgramNo)
        {
            int idx = 0;
            byte[] bytData = new byte[1];

            // The cast keeps only the low 8 bits, so 256 is sent as 0. The same holds for every
            // channel, mode and attenuation value that is sent as one byte.
            bytData[idx++] = (byte)intNewProgramNo;

            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_CURRENT_PROGRAM,   // Command Code
                bytData, bytData.Length, // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// getDSPValue - enqueues a get DSP value request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getDSPValue(UInt32 intDSPAddress)
        {
            // All four address bytes are sent here, whereas setDSPValue sends two.
            byte[] bytData = BitConverter.GetBytes(intDSPAddress);

            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.READ_DSP_VALUE,   // Command Code
                bytData, bytData.Length,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// setDSPValue - enqueues a set DSP value request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setDSPValue(UInt32 intDSPAddressIndex, UInt32 intDSPValue)
        {
            int idx = 0;
            byte[] bytData = new byte[1 + 1 + 4];
            byte[] bytTemp;

            // Only bytes 0 and 1 of the address index are sent, the low half on a little-endian
            // machine. An index of 0x00012345 goes out as 45 23. With the 4-byte value the payload
            // is 6 bytes, which matches the buffer size.
            bytTemp = BitConverter.GetBytes(intDSPAddressIndex);
            bytData[idx++] = bytTemp[0];
            bytData[idx++] = bytTemp[1];

            bytTemp = BitConverter.GetBytes(intDSPValue);
            for (int i = 0; i < 4; i++)
            {
                bytData[idx++] = bytTemp[i];
            }

            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.WRITE_DSP_VALUE,   // Command Code
                bytData, bytData.Length,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// setPhantomPower - enqueues a set phantom power request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg updatePhantomPower()
        {
            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.UPDATE_PHANTOM_POWER,   // Command Code
                null, 0,  // message data and length
                10));  // Reponse Length
        }

        public clsReFLXCommunications.clsMsg getDSPValues(int intProgramNo, int intStartingRegisterIndex)
        {
            int idx = 0;
            byte[] bytData = new byte[3];
            byte[] bytTemp;

            // Payload is 3 bytes: the program number, then the low two bytes of the starting
            // register index.
            bytData[idx++] = (byte)intProgramNo;

            bytTemp = BitConverter.GetBytes(intStartingRegisterIndex);
            bytData[idx++] = bytTemp[0];
            bytData[idx++] = bytTemp[1];

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.READ_DSP_VALUES,   // Command Code
              bytData, bytData.Length,  // message data and length
              300));  // Reponse Length
        }

        /// <summary>
        /// setDSPValues - enqueue a set DSP values request message to hte queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setDSPValues(UInt32 intStartingAddressIndex, UInt32[] intDSPValues)
        {
            int i;
            int idx = 0;
            // Payload is 2 bytes of start index plus 4 bytes per value. Ten values give 42 bytes
            // and a length field of 44. The 16-bit length field allows at most 16382 values. An
            // empty array sends only the start index.
            byte[] bytData = new byte[2 + intDSPValues.Length * 4];
            byte[] bytTemp;

            // Starting address index
            bytTemp = BitConverter.GetBytes(intStartingAddressIndex);
            bytData[idx++] = bytTemp[0];
            bytData[idx++] = bytTemp[1];

            for (i = 0; i < intDSPValues.Length; i++)
            {
                bytTemp = BitConverter.GetBytes(intDSPValues[i]);
                for (int j = 0; j < 4; j++)
                {
                    bytData[idx++] = bytTemp[j];
                }
            }

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.WRITE_DSP_VALUES,   // Command Code
              bytData, bytData.Length,  // message data and length
              9));  // Reponse Length
        }

        /// <summary>
        /// storeDSPValues - enqueues a set DSP values request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg storeDSPValues(int intProgramNo)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intProgramNo;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.STORE_DSP_VALUES,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getAmplifierMode - enqueues a get amplifier mode request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getAmplifierMode()
        {
            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_AMPLIFIER_MODE,   // Command Code
                null, 0,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// setAmplifierMode - enqueues a set amplifier mode request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setAmplifierMode(int intNewMode)
        {
            int idx = 0;
            byte[] bytData = new byte[1];

            bytData[idx++] = (byte)intNewMode;

            return (CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_AMPLIFIER_MODE,   // Command Code
                bytData, bytData.Length,  // message data and length
                10));  // Reponse Length
        }

        /// <summary>
        /// remoteOutputAttenuationDecrease3dB - enqueues a remote output attenuation decrease 3dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteOutputAttenuationDecrease3dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_DECREASE_3dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteOutputAttenuationIncrease3dB - enqueues a remote output attenuation increase 3dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteOutputAttenuationIncrease3dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_INCREASE_3dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteOutputAttenuationDecrease1dB - enqueues a remote output attenuation decrease 1dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteOutputAttenuationDecrease1dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_DECREASE_1dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteOutputAttenuationIncrease1dB - enqueues a remote output attenuation increase 1dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteOutputAttenuationIncrease1dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_INCREASE_1dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteSetOutputAttenuationDiscrete - enqueues a remote set output attenuation discrete request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteSetOutputAttenuationDiscrete(int intChannel, int intAttenuationValue)
        {
            byte[] bytData = new byte[2];

            bytData[0] = (byte)intChannel;
            bytData[1] = (byte)intAttenuationValue;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_ATTENUATION_DISCRETE,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteGetOutputAttenuation - enqueues a remote output discrete attenuation request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteGetOutputAttenuation(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_GET_OUTPUT_ATTENUATION,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remotePremixAttenuationDecrease3dB - enqueues a remote premix attenuation decrease 3dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remotePremixAttenuationDecrease3dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_DECREASE_3dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remotePremixAttenuationIncrease3dB - enqueues a remote premix attenuation increase 3dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remotePremixAttenuationIncrease3dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_INCREASE_3dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remotePremixAttenuationDecrease1dB - enqueues a remote premix attenuation decrease 1dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remotePremixAttenuationDecrease1dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_DECREASE_1dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remotePremixAttenuationIncrease1dB - enqueues a remote premix attenuation increase 1dB request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remotePremixAttenuationIncrease1dB(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_INCREASE_1dB,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteSetPremixAttenuationDiscrete - enqueues a remote set premix discrete attenuation request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteSetPremixAttenuationDiscrete(int intChannel, int intAttenuationValue)
        {
            byte[] bytData = new byte[2];

            bytData[0] = (byte)intChannel;
            bytData[1] = (byte)intAttenuationValue;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_ATTENUATION_DISCRETE,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// remoteGetPremixAttenuation - enqueues a remote premix attenuation request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg remoteGetPremixAttenuation(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_GET_PREMIX_ATTENUATION,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getRS232MuteStatus - enqueues a get rs232 mute status message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getRS232MuteStatus(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            // Builds the same command and payload as getRemoteOutputMuteStatus.
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_STATUS,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getRS232Attenuation - eqnueues a get rs232 attenaution message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getRS232Attenuation(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            // Builds the same command and payload as remoteGetOutputAttenuation.
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_GET_OUTPUT_ATTENUATION,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// resetRS232Settings - enqueues a reset RS232 settings request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg resetRS232Settings(int intChannel)
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.RESET_REMOTE_SETTINGS,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getCurrentRVC - enqueues a get current remote volume control request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getCurrentRVC()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.GET_CURRENT_REMOTE_VOLUME_POT,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getRVCMax - enqueues a get remote volume control max request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getRVCMax()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.GET_REMOTE_VOLUME_POT_MAX,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getRVCMin - enqueues a get remote volume control min request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getRVCMin()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.GET_REMOTE_VOLUME_POT_MIN,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// calibrateRVCMax - enqueues a calibrate remote volume control max request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg calibrateRVCMax()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.CALIBRATE_REMOTE_VOLUME_POT_MAX,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// calibrateRVCMin - enqueues a calibrate remote volume control min request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg calibrateRVCMin()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.CALIBRATE_REMOTE_VOLUME_POT_MIN,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getStaticIPInfo - enqueues a get the static IP info request message to the queue
        /// </summary>
        void getStaticIPInfo()
        {
            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.GET_STATIC_IP_INFO,   // Command Code
                null, 0,  // message data and length
                54);  // Reponse Length
        }

        void setClock()
        {
            int idx = 0;
            byte[] bytData = new byte[6];

            // Local time is sent, seconds first. The year goes out as an offset from 2000 in one
            // byte, so 2024 is sent as 24, and only years 2000 to 2255 fit.
            DateTime dtCurrentDateTime = DateTime.Now;

            bytData[idx++] = (byte)dtCurrentDateTime.Second;
            bytData[idx++] = (byte)dtCurrentDateTime.Minute;
            bytData[idx++] = (byte)dtCurrentDateTime.Hour;
            bytData[idx++] = (byte)dtCurrentDateTime.Day;
            bytData[idx++] = (byte)dtCurrentDateTime.Month;
            bytData[idx++] = (byte)(dtCurrentDateTime.Year - 2000);

            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.SET_CLOCK,   // Command Code
                bytData, bytData.Length,  // message data and length
                6);  // Reponse Length
        }

        /// <summary>
        /// startLoadTest - enqueues a start load test request message to the queue
        /// </summary>
        public void startLoadTest(int intTestType, float sngAlarmThreshold)
        {
            int idx = 0;
            // Payload is the test type byte followed by the threshold as a 4-byte float, 5 bytes.
            byte[] bytData = new byte[1 + 4];  // one byte + 1 float, 4 bytes each

            bytData[idx++] = (byte)intTestType;

            byte[] bytThreshold = BitConverter.GetBytes(sngAlarmThreshold);
            for (int i = 0; i < 4; i++)
            {
                bytData[idx++] = bytThreshold[i];
            }

            CreateAndQueueMsg(
                clsReFLXCommunications.HOST_CMD_CODES.LOAD_TEST,   // Command Code
                    bytData, bytData.Length,  // message data and length
                    50);  // Reponse Length
        }

        /// <summary>
        /// setRemoteOutputMuteOn - enqueues a remote output mute ON request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setRemoteOutputMuteOn(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_ON,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// setRemoteOutputMuteOff - enqueues a remote output mute OFF request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setRemoteOutputMuteOff(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_OFF,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// toggleRemoteOutputMute - enqueues a remote output mute TOGGLED request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg toggleRemoteOutputMute(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_TOGGLE,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getRemoteOutputMuteStatus - enqueues a get remote output mute status request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getRemoteOutputMuteStatus(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_OUTPUT_MUTE_STATUS,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// setRemotePremixMuteOn - enqueues a remote premix mute ON request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setRemotePremixMuteOn(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_MUTE_ON,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// setRemotePremixMuteOff - enqueues a remote premix mute OFF request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg setRemotePremixMuteOff(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_MUTE_OFF,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// toggleRemotePremixMute - enqueues a remote premix mute TOGGLED request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg toggleRemotePremixMute(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_MUTE_TOGGLE,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getRemotePremixMuteStatus - enqueues a get remote premix mute status request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getRemotePremixMuteStatus(int intChannel)
        {
            byte[] bytData = new byte[1];

            bytData[0] = (byte)intChannel;

            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.REMOTE_PREMIX_MUTE_STATUS,   // Command Code
              bytData, bytData.Length,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// resetRemoteSettings - enqueues a reset remote settings request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg resetRemoteSettings()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.RESET_REMOTE_SETTINGS,   // Command Code
              null, 0,  // message data and length
              10));  // Reponse Length
        }

        /// <summary>
        /// getEthernetStatus - enqueues a get the ethernet status request message to the queue
        /// </summary>
        public clsReFLXCommunications.clsMsg getEthernetStatus()
        {
            return (CreateAndQueueMsg(
              clsReFLXCommunications.HOST_CMD_CODES.GET_ETHERNET_STATUS,   // Command Code
              null, 0,  // message data and length
              50));  // Reponse Length
        }

        /// <summary>
        /// getDeviceInformation enqueues a number of messages to obtain all the information about the device needed to update the csDeviceInfo
        /// </summary>
        void getDeviceInformation()
        {
            // The worker drains the queue first in, first out, so these requests are sent in this
            // order.
            getSystemConfiguration();
            setClock();

            getLoadTestInfo();
        }

        /// <summary>
        /// The main thread work where the events, buffers, and device pointers are tracked and passed to the clsReflxCommunications class
        /// </summary>
        void CommunicationsThread_Worker()
        {
            try
            {
                // Thread stays running until object's Dispose() is called

                while (communicationsThreadAborted == false)
                {
                    // Each cycle starts with this sleep, so port attempts and idle status polls
                    // are at least 100 ms apart.
                    Thread.Sleep(100); //Wait 100 milliseconds before next processing cycle

                    // queueLock is taken only around Dequeue below, not for connection attempts,
                    // sends or response waits, so other threads can queue messages meanwhile.
                    {
                        try
                        {
                            switch (intConnectionState)
                            {
                                case CONNECTION_STATE.CONNECTION_NOT_OPEN:
                                    // One port is tried per cycle, counting up from
                                    // SERVER_PORTS_START. After MAX_CONNECTIONS failures (ports
                                    // 50000 to 50009) the port goes back to 50000 and the state
                                    // becomes OFFLINE_ERROR. Each failed try can take the full
                                    // 2000 ms wait plus the 100 ms sleep, so a full scan can last
                                    // about 21 seconds.
                                    if (openConnection(csThisConnection.csDeviceInfo.strIPAddress, intPortNo))
                                    {
                                        csThisConnection.csDeviceInfo.intPortNo = intPortNo;
                                        blnDeviceConnected = ethernetSocket.Connected;
                                        // Setting the just-connected flag makes the next idle
                                        // cycle queue configuration, clock and load test requests
                                        // instead of status polling. The flag stays set until
                                        // setDeviceConnected(true) clears it.
                                        blnDeviceJustConnected = blnDeviceConnected;
                                        intConnectionState = CONNECTION_STATE.COMMUNICATING_WITH_DEVICE;
                                    }
                                    else
                                    {
                                        // Couldn't open on the current port, so try the next port
                                        if (++intPortNo >= (SERVER_PORTS_START + MAX_CONNECTIONS))
                                        {
                                            intPortNo = SERVER_PORTS_START;
                                            intConnectionState = CONNECTION_STATE.OFFLINE_ERROR;  // goto the OFFLINE_ERROR state
                                        }
                                    }
                                    break;

                                case CONNECTION_STATE.COMMUNICATING_WITH_DEVICE:
                                    if (blnDeviceConnected)
                                    {
                                        // Queue is empty, so enqueue the next requests
                                        if (MsgQueue.Count == 0)
                                        {
                                            if (blnDeviceJustConnected)
                                            {
                                                getDeviceInformation(); // get the system configuration, set the clock and get the load test info
                                            }
                                            else
                                            {
                                                // While connected and idle, these two requests are
                                                // queued on every cycle, so the device is polled
                                                // about every 100 ms plus the round-trip times.
                                                statusRequest();  // This will get the current state of the unit
                                                getEthernetStatus();  // This will get info about the Ethernet port
                                            }
                                        }

                                        // Connection is open, so manage the Queue
                                        while (MsgQueue.Count != 0)
                                        {
                                            // The message is removed before sending and never
                                            // re-queued. Every retry resends the same frame with
                                            // the same sequence number and checksum.
                                            clsReFLXCommunications.clsMsg msg;
                                            lock (queueLock)
                                            {
                                                msg = MsgQueue.Dequeue();
                                            }

                                            bool blnExitLoop = false;

                                            while (blnExitLoop == false)
                                            {
                                                // A failed send (no socket, not connected, or no
                                                // send completion within 2000 ms) uses up the same
                                                // retry budget as a missing reply.
                                                if (sendDeviceMsg(ref msg) == false)
                                                {
                                                    if (++msg.intMsgRetries > MAX_MSG_RETRIES) // Tried to send command 11 times and still no response, so error out
                                                    {
                                                        blnExitLoop = true;
                                                        // The new state only takes effect after this loop
                                                        // ends. Any messages still queued are each tried in
                                                        // turn before the worker reaches the OFFLINE_ERROR
                                                        // case.
                                                        intConnectionState = CONNECTION_STATE.OFFLINE_ERROR;
                                                    }
                                                    else
                                                    {
                                                        msg.intMsgState = clsReFLXCommunications.MSG_STATE.WAITING_TO_BE_SENT;
                                                    }
                                                }
                                                else if (GetDeviceResponse(ref msg) == true)
                                                {
                                                    // Only a reply whose sequence number matches reaches
                                                    // this point.
                                                    csThisConnection.csReFLXCommunications.ProcessDeviceResponse(ref msg);
                                                    blnExitLoop = true;
                                                }
                                                else      // no response to the command
                                                {
                                                    if (++msg.intMsgRetries > MAX_MSG_RETRIES) // Tried to send command 11 times and still no response, so error out
                                                    {
                                                        blnExitLoop = true;
                                                        intConnectionState = CONNECTION_STATE.OFFLINE_ERROR;
                                                    }
                                                    else
                                                    {
                                                        msg.intMsgState = clsReFLXCommunications.MSG_STATE.WAITING_TO_BE_SENT;
                                                    }
                                                }
                                            } // while (blnExitLoop == false)
                                        } // while (MsgQueue.Count!=0)
                                    }
                                    else
                                    {
                                        System.Console.WriteLine("Device: {0} blnDeviceConnected is false", csThisConnection.csDeviceInfo.strDeviceName);
                                    }
                                    break;

                                case CONNECTION_STATE.OFFLINE_ERROR:
                                    // Just sit here until some other code terminates the thread
                                    break;

                                default:
                                    // Any value outside the three defined states restarts the port
                                    // scan. The port counter is not reset here.
                                    intConnectionState = CONNECTION_STATE.CONNECTION_NOT_OPEN;
                                    break;
                            }
                        }
                        catch (ThreadAbortException te) { }
                        catch (Exception e)
                        {
                            Console.WriteLine("Unexpected exception : {0}", e.ToString());
                        }

                    } // one cycle
                }  // while (threadAborted == false)
            }
            catch (ThreadAbortException te)
            {
                System.Diagnostics.Debug.WriteLine("Abort CommunicationsThread_Worker");
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Creates the comm thread worker thread as a background thread and starts it.
        /// </summary>
        private void StartCommunicationsThread()
        {
            communicationsThread = new Thread(new ThreadStart(CommunicationsThread_Worker));
            communicationsThread.Name = "CommunicationsThread";
            // A background thread does not keep the process alive on exit.
            communicationsThread.IsBackground = true;
            communicationsThread.Start();
        }

        /// <summary>
        /// getConnectionState - gets the comm state of the FLXCommunications module
        /// </summary>
        public CONNECTION_STATE getConnectionState()
        {
            return intConnectionState;
        }

        /// <summary>
        /// setConnectionState - sets the comm state of the FLXCommunications module
        /// </summary>
        public void setConnectionState(CONNECTION_STATE intNewState)
        {
            // The worker reads this on its next cycle. Setting CONNECTION_NOT_OPEN restarts the
            // port scan from the current port value.
            intConnectionState = intNewState;
        }

        /// <summary>
        /// CvtresponseToByte - converts a raw response message in the passed into to a byte
        /// </summary>
        public ushort CvtResponseToByte(clsReFLXCommunications.clsMsg Msg)
        {
            // Response data starts at byte 2 of the receive buffer, and byte 0 holds the sequence
            // number checked in GetDeviceResponse. The single byte is returned widened to ushort.
            return (Msg.bytReceiveMsgData[2]);
        }

        /// <summary>
        /// CvtresponseToUInt16 - converts a raw response message in the passed into to a UInt16
        /// </summary>
        public UInt16 CvtResponseToUInt16(clsReFLXCommunications.clsMsg Msg)
        {
            // Reads bytes 2 and 3 in the machine's byte order.
            return (BitConverter.ToUInt16(Msg.bytReceiveMsgData, 2));
        }

        /// <summary>
        /// CvtresponseToInt16 - converts a raw response message in the passed into to a Int16
        /// </summary>
        public Int16 CvtResponseToInt16(clsReFLXCommunications.clsMsg Msg)
        {
            return (BitConverter.ToInt16(Msg.bytReceiveMsgData, 2));
        }

        /// <summary>
        /// CvtresponseToUInt32 - converts a raw response message in the passed into to a UInt32
        /// </summary>
        public UInt32 CvtResponseToUInt32(clsReFLXCommunications.clsMsg Msg)
        {
            // The receive buffer must hold at least 6 bytes, or BitConverter throws.
            return (BitConverter.ToUInt32(Msg.bytReceiveMsgData, 2));
        }

        /// <summary>
        /// CvtresponseToBool - converts a raw response message in the passed into to a bool
        /// </summary>
        public bool CvtResponseToBool(clsReFLXCommunications.clsMsg Msg)
        {
            // Any nonzero value in byte 2 reads as true.
            return (BitConverter.ToBoolean(Msg.bytReceiveMsgData, 2));
        }

    }
}
