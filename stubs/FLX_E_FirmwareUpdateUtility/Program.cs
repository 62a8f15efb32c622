// Stand-in for the maker's FLX-E firmware update utility, which cannot be had. It takes one
// argument "IP,hexfile", checks the hex file as Intel HEX (start code, byte count and checksum of
// every record) and writes the results file that the program reads: "Program success" as its
// first line when the file is valid, otherwise what failed. No device is programmed.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FLX_E_FirmwareUpdateUtility
{
    static class Program
    {
        private const string RESULTS_FILE = "C:\\ValvoRa\\FLX_E\\\\ProgramResult.txt";

        static int Main(string[] args)
        {
            string[] strArguments = (args.Length > 0 ? args[0] : string.Empty).Split(new[] { ',' }, 2);
            string strResult = (strArguments.Length < 2) ? "Usage: FLX_E_FirmwareUpdateUtility \"IP,hexfile\"" : checkHexFile(strArguments[1]);
            if (strArguments.Length == 2)
                Console.WriteLine("Device {0}, hex file {1}", strArguments[0], strArguments[1]);
            Console.WriteLine(strResult);
            File.WriteAllText(RESULTS_FILE, strResult + Environment.NewLine);
            return strResult == "Program success" ? 0 : 1;
        }

        private static string checkHexFile(string strHexFilename)
        {
            if (!File.Exists(strHexFilename))
                return "Error: hex file not found: " + strHexFilename;

            string[] strLines = File.ReadAllLines(strHexFilename);
            for (int i = 0; i < strLines.Length; i++)
            {
                string strRecord = strLines[i].Trim();
                if (strRecord.Length == 0)
                    continue;
                if (strRecord[0] != ':')
                    return string.Format("Error: line {0}: missing start code", i + 1);

                byte[] bytRecord;
                try
                {
                    bytRecord = Enumerable.Range(0, (strRecord.Length - 1) / 2)
                        .Select(j => byte.Parse(strRecord.Substring(1 + 2 * j, 2), NumberStyles.HexNumber)).ToArray();
                }
                catch (FormatException)
                {
                    return string.Format("Error: line {0}: not hexadecimal", i + 1);
                }
                if (strRecord.Length % 2 == 0 || bytRecord.Length < 5 || bytRecord.Length != bytRecord[0] + 5)
                    return string.Format("Error: line {0}: byte count does not match the record", i + 1);
                if ((byte)bytRecord.Sum(b => b) != 0)
                    return string.Format("Error: line {0}: checksum error", i + 1);
            }
            return "Program success";
        }
    }
}
