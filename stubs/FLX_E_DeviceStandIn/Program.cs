// Stand-in for FLX-E units, run as a console program. Each argument is one unit:
//   ip[,device name[,model number[,host name]]]   e.g.  127.0.0.2,Stage Left,1 127.0.0.3
// Lines on standard input change a unit's inputs:  <ip> amptemp|mcutemp|state|pot|program <value>,
// <ip> load <channel 1-4> <value>, <ip> stop.  An empty line or end of input quits.
using System;
using System.Globalization;
using System.Linq;

namespace FLX_E_DeviceStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            clsSimulatedUnit[] units = args.Select(strArg =>
            {
                string[] strFields = strArg.Split(',');
                return new clsSimulatedUnit(strFields[0], strFields.Length > 1 ? strFields[1] : "FLX-E Unit",
                    strFields.Length > 2 ? byte.Parse(strFields[2]) : (byte)1, strFields.Length > 3 ? strFields[3] : null);
            }).ToArray();

            using (new clsDeviceStandIn(units))
            {
                foreach (clsSimulatedUnit unit in units)
                    Console.WriteLine("Unit {0} {1} \"{2}\" model {3} host {4}", unit.strIPAddress, unit.strMACAddress, unit.strDeviceName, unit.intModel, unit.strHostName);

                string strLine;
                while (!string.IsNullOrEmpty(strLine = Console.ReadLine()))
                {
                    string[] strWords = strLine.Split(' ');
                    clsSimulatedUnit unit = units.FirstOrDefault(u => u.strIPAddress == strWords[0]);
                    if (unit == null || strWords.Length < 2)
                    {
                        Console.WriteLine("Unknown unit or command: {0}", strLine);
                        continue;
                    }
                    try
                    {
                        lock (unit.unitLock)
                        {
                            switch (strWords[1])
                            {
                                case "amptemp": unit.sngAmpTemp = float.Parse(strWords[2], CultureInfo.InvariantCulture); break;
                                case "mcutemp": unit.sngMCUTemp = float.Parse(strWords[2], CultureInfo.InvariantCulture); break;
                                case "state": unit.intAmpState = byte.Parse(strWords[2]); break;
                                case "pot": unit.intRemoteVolumePot = ushort.Parse(strWords[2]); break;
                                case "program": unit.intCurrentProgramNo = byte.Parse(strWords[2]); break;
                                case "load": unit.intChannelLoads[int.Parse(strWords[2]) - 1] = short.Parse(strWords[3]); break;
                                case "stop": unit.Stop(); break;
                                default: Console.WriteLine("Unknown command: {0}", strWords[1]); break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("{0}: {1}", strLine, e.Message);
                    }
                }
            }
        }
    }
}
