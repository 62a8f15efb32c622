/*
 * Checks the firmware update path. The menu item refuses to run when no unit is ticked.
 * updateFirmware, called directly by reflection, accepts or rejects a hex file and writes its
 * verdict as the first line of RESULTS_FILE. Message boxes are answered by AnswerMessageBox, which
 * is armed before the click that shows them.
 */
using System;
using System.IO;
using FLX_E_DeviceStandIn;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;
using COL = ZentaLio.FormSystemStatus.SYSTEM_STATUS_COLUMNS;

namespace ZentaLio.Tests
{
    public class FirmwareTests
    {
        private const string RESULTS_FILE = "C:\\ValvoRa\\FLX_E\\\\ProgramResult.txt";
        private const string VALID_HEX = ":0400000001020304F2\n:00000001FF\n";

        [Fact]
        public void NoUnitTickedAsksForOne()
        {
            clsSimulatedUnit unit = NewUnit("Firmware");
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram("StoneMode");
                WaitConnected(frm, unit);
                Func<string> message = AnswerMessageBox();
                Click(frm, "updateFirmwareOnSelectedDevicesToolStripMenuItem_Click");
                Assert.Equal("Select a device.", message());
                frm.Close();
            }
        }

        [Theory]
        [InlineData(VALID_HEX, true, "Program success")]
        [InlineData(":0400000001020304F3\n:00000001FF\n", false, "Error: line 1: checksum error")]
        public void UpdateUtilityJudgesTheHexFile(string strHex, bool blnSuccess, string strResult)
        {
            // Relative paths used while updating then resolve against the test assembly's folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string strHexFile = Path.GetTempFileName();
            File.WriteAllText(strHexFile, strHex);
            clsSimulatedUnit unit = NewUnit("Firmware");
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram("StoneMode");
                int intRow = WaitConnected(frm, unit);
                frm.fpSpread1.ActiveSheet.Cells[intRow, (int)COL.SELECTED_COL].Value = true;
                // As the menu item runs it for a ticked unit, once the hex file is chosen.
                Get<System.Collections.Generic.List<Ethernet.clsEthernetConnection>>(frm, "listOfConnections")[0].csEthernetPort.sendBootloaderModeCmd();
                // updateFirmware takes the unit's IP address and the hex file path and returns
                // whether programming succeeded.
                Assert.Equal(blnSuccess, Call(frm, "updateFirmware", unit.strIPAddress, strHexFile));
                Assert.Equal(strResult, File.ReadAllLines(RESULTS_FILE)[0]);
                // 0x07 is the command byte the bootloader call above delivers to the unit.
                WaitFor(() => Received(unit, 0x07), "the bootloader command");
                frm.Close();
            }
        }
    }
}
