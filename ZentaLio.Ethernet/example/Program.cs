/*
 * Runs a short command-line exercise of DeviceBridge against one unit: it builds a connection from
 * discovery-style tokens, waits for the link, opens the bridge and prints the result of each call.
 * The exit code is 1 when Open fails, and 0 after every call has run and the socket is closed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZentaLio.Ethernet;

namespace ZentaLio.Ethernet.Example
{
    /// <summary>
    /// Connects to the unit at the address on the command line, as the program does, and runs a
    /// few DeviceBridge calls against it.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string strIPAddress = (args.Length > 0) ? args[0] : "127.0.0.2";
            // The same tokens a discovery reply carries: IP, MAC, "firmware\tmodel\tname", host name
            clsEthernetConnection csConnection = new clsEthernetConnection(new clsDeviceInfo(new[] { strIPAddress, "", "1.05\t1\tExample", "FLX-E" }));
            DeviceBridge bridge = new DeviceBridge(csConnection);

            DateTime dtStart = DateTime.Now;
            // Polls every 100 ms for at most 30 seconds. A timeout does not exit here, so Open
            // still decides whether the unit answers.
            while (csConnection.csEthernetPort.getConnectionState() != clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE
                && (DateTime.Now - dtStart).TotalSeconds < 30)
            {
                Thread.Sleep(100);
            }
            if (!bridge.Open())
            {
                Console.WriteLine("No unit answers at {0}", strIPAddress);
                return 1;
            }

            Console.WriteLine("Device ID: {0}", bridge.GetDeviceID());
            // C# evaluates arguments left to right, so each read in these lines runs after the
            // write before it and shows that write's effect.
            Console.WriteLine("Switch to program 3: {0}, current program: {1}", bridge.SwitchActiveProgram(3), bridge.GetCurrentProgram());
            Console.WriteLine("Write live DSP value 10 = 1234: {0}, read back: {1}", bridge.SetLiveDSPValue(10, 1234), bridge.ReadLiveDSPValue(10));
            Console.WriteLine("Send DSP registers 64..66: {0}, store in program 3: {1}", bridge.SendDSPRegisters(64, new uint[] { 7, 8, 9 }), bridge.StoreDSPRegisters(3));
            List<uint> listPage = new List<uint>();
            // StreamReadPage fills listPage through ref before string.Join runs. GetRange(0, 4)
            // needs at least four values in the list.
            Console.WriteLine("Stream page 1 of program 3: {0}, first values: {1}", bridge.StreamReadPage(3, 1, ref listPage, 0), string.Join(", ", listPage.GetRange(0, 4)));
            Console.WriteLine("Set amplifier mode 2: {0}, mode: {1}", bridge.SetAmplifierMode(2), bridge.ReadAmplifierMode());
            Console.WriteLine("Toggle RS232 mute on channel 2: {0}, mute: {1}, attenuation: {2}", bridge.ToggleRS232Mute(2), bridge.ReadRS232Mute(2), bridge.ReadRS232Attenuation(2));
            Console.WriteLine("Remote volume pot: {0}, calibration min {1}, max {2}", bridge.ReadCurrentRVC(), bridge.ReadRVCMin(), bridge.ReadRVCMax());

            csConnection.csEthernetPort.closeEthernetSocket();
            return 0;
        }
    }
}
