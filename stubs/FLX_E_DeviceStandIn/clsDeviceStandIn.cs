// Stand-in for a network of FLX-E units: it answers the program's discovery datagram, on the
// port the program's config file sets, with one reply per simulated unit.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FLX_E_DeviceStandIn
{
    /// <summary>
    /// Starts each unit and lists it; a background thread answers any datagram on the discovery
    /// port with one reply per unit, and ends when Dispose closes the socket or it fails.
    /// </summary>
    public class clsDeviceStandIn : IDisposable
    {
        public readonly List<clsSimulatedUnit> listUnits = new List<clsSimulatedUnit>();
        private readonly UdpClient udpDiscovery;

        public clsDeviceStandIn(params clsSimulatedUnit[] units)
        {
            udpDiscovery = new UdpClient(new IPEndPoint(IPAddress.Any, int.Parse(ConfigurationManager.AppSettings["DiscoveryPort"])));
            foreach (clsSimulatedUnit unit in units)
            {
                listUnits.Add(unit);
                unit.Start();
            }
            new Thread(AnswerDiscovery_Worker) { IsBackground = true, Name = "DiscoveryStandIn" }.Start();
        }

        private void AnswerDiscovery_Worker()
        {
            IPEndPoint ipRemoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    udpDiscovery.Receive(ref ipRemoteEndPoint);
                    foreach (clsSimulatedUnit unit in listUnits)
                    {
                        byte[] bytReply = Encoding.ASCII.GetBytes(unit.getDiscoveryReply());
                        udpDiscovery.Send(bytReply, bytReply.Length, ipRemoteEndPoint);
                    }
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        public void Dispose()
        {
            udpDiscovery.Close();
            listUnits.ForEach(unit => unit.Stop());
        }
    }
}
