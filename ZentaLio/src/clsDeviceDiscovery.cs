using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZentaLio
{
    /// <summary>
    /// Sends the discovery datagram to the address and port set in the program's config file and
    /// hands each unit's reply, as text, to the system status form. Replies are received on a
    /// background thread; updateDiscoveredDeviceList moves them to the UI thread itself.
    /// </summary>
    public class clsDeviceDiscovery
    {
        private const string DISCOVERY_MESSAGE = "Discovery: Who is out there?";

        private FormSystemStatus frmSystemStatus;
        private UdpClient udpDiscovery;
        private IPEndPoint ipDiscoveryEndPoint;

        public clsDeviceDiscovery(FormSystemStatus _frmSystemStatus)
        {
            frmSystemStatus = _frmSystemStatus;
            ipDiscoveryEndPoint = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["DiscoveryAddress"]),
                int.Parse(ConfigurationManager.AppSettings["DiscoveryPort"]));

            udpDiscovery = new UdpClient(0) { EnableBroadcast = true };
            new Thread(ReceiveReplies_Worker) { Name = "DeviceDiscoveryThread", IsBackground = true }.Start();
        }

        /// <summary>
        /// Sends the discovery datagram; every unit that hears it answers once.
        /// </summary>
        public void sendDiscoveryMessage()
        {
            byte[] bytMessage = Encoding.ASCII.GetBytes(DISCOVERY_MESSAGE);
            udpDiscovery.Send(bytMessage, bytMessage.Length, ipDiscoveryEndPoint);
        }

        private void ReceiveReplies_Worker()
        {
            IPEndPoint ipRemoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    byte[] bytReply = udpDiscovery.Receive(ref ipRemoteEndPoint);
                    frmSystemStatus.updateDiscoveredDeviceList(Encoding.ASCII.GetString(bytReply));
                }
                catch (Exception e)
                {
                    // A reply that cannot be handed on, e.g. after the form has closed, is dropped.
                    Console.WriteLine("Device discovery: {0}", e.Message);
                }
            }
        }
    }
}
