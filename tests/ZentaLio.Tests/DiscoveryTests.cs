/*
 * Runs the program's main window against simulated units and checks the device list: which units
 * discovery adds, what each row shows, how a row's status follows the unit's state, and how
 * refresh drops and rebuilds the list. Each test builds its units with NewUnit and serves them
 * through a clsDeviceStandIn that is disposed at the end of its using block. It then starts
 * FormSystemStatus and waits on the sheet, because rows and cells fill in as replies arrive. Rows
 * are found by MAC address through RowOf, so no test assumes a row order.
 */
using System.Collections.Generic;
using System.Drawing;
using FLX_E_DeviceStandIn;
using ZentaLio.Ethernet;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;
using COL = ZentaLio.FormSystemStatus.SYSTEM_STATUS_COLUMNS;

namespace ZentaLio.Tests
{
    public class DiscoveryTests
    {
        [Fact]
        public void ListsEachFLXEUnitOnceAndIgnoresOtherHosts()
        {
            // Models 1 and 8, plus a third unit with host name OTHER-HOST that must never get a
            // row.
            clsSimulatedUnit unitLeft = NewUnit("Stage Left", 1), unitRight = NewUnit("Stage Right", 8), unitOther = NewUnit("Other", 1, "OTHER-HOST");
            using (clsDeviceStandIn standIn = new clsDeviceStandIn(unitLeft, unitOther, unitRight))
            {
                FormSystemStatus frm = StartProgram();
                // Exactly two rows: the OTHER-HOST unit is left out, and each of the other units
                // appears once.
                WaitFor(() => frm.fpSpread1.ActiveSheet.RowCount == 2, "two rows");
                int intRow = RowOf(frm, unitRight);
                // The IP cell holds "address:port", so only the part before the colon is compared.
                Assert.Equal(unitRight.strIPAddress, ((string)Cell(frm, intRow, COL.IP_ADDR_COL)).Split(':')[0]);
                Assert.Equal(unitRight.strHostName, Cell(frm, intRow, COL.HOST_NAME_COL));
                Assert.Equal("Stage Right", Cell(frm, intRow, COL.DEVICE_NAME_COL));
                // Model code 8 is shown as this model name.
                Assert.Equal("FLX E 160 2 LZ Dante", Cell(frm, intRow, COL.DEVICE_MODEL_COL));
                Assert.Equal("1.05", Cell(frm, intRow, COL.FIRMWARE_VER_COL));
                Assert.Equal(-1, RowOf(frm, unitOther));

                // A unit that joins before the second discovery is listed after the others'
                // replies, which are not listed again.
                clsSimulatedUnit unitNew = NewUnit("Late", 2);
                unitNew.Start();
                standIn.listUnits.Add(unitNew);
                // Resends discovery directly through the form's private DeviceDiscovery field,
                // fetched by reflection.
                Get<clsDeviceDiscovery>(frm, "DeviceDiscovery").sendDiscoveryMessage();
                WaitFor(() => RowOf(frm, unitNew) >= 0, "the new unit's row");
                // Three rows, not five: the first two units answered again but were not added a
                // second time.
                Assert.Equal(3, frm.fpSpread1.ActiveSheet.RowCount);
                frm.Close();
            }
        }

        [Fact]
        public void RowShowsLiveStatusUntilTheUnitGoesAway()
        {
            // The second unit has model code 0; its row is checked below for a red model cell.
            clsSimulatedUnit unit = NewUnit("Hot", 1), unitInvalid = NewUnit("Unset", 0);
            unit.sngAmpTemp = 72.5F;
            using (new clsDeviceStandIn(unit, unitInvalid))
            {
                FormSystemStatus frm = StartProgram();
                int intRow = WaitConnected(frm, unit);
                // The MCU figure comes from the unit's own defaults, since only the amp
                // temperature was set above.
                WaitFor(() => "MCU: 30.0 °C, Amp: 72.5 °C".Equals(Cell(frm, intRow, COL.TEMPS_COL)), "the unit's temperatures");
                // Code 1 (NORMAL) is neither a warning nor a system-wide mode.
                WaitFor(() => "SQUELCHED".Equals(Cell(frm, intRow, COL.STATUS_COL)), "SQUELCHED");

                // The amp state is changed under unitLock, the lock the tests take around a
                // running unit's fields.
                lock (unit.unitLock) unit.intAmpState = (byte)clsDeviceStatus.AMP_STATE.WARNING_HIGH_TEMP;
                WaitFor(() => "WARNING HIGH TEMP".Equals(Cell(frm, intRow, COL.STATUS_COL)), "WARNING HIGH TEMP");
                // A warning state colours the status cell yellow.
                Assert.Equal(Color.Yellow, frm.fpSpread1.ActiveSheet.Cells[intRow, (int)COL.STATUS_COL].BackColor);

                int intInvalidRow = WaitConnected(frm, unitInvalid);
                // Only the model-0 unit's model cell turns red.
                Assert.Equal(Color.Red, frm.fpSpread1.ActiveSheet.Cells[intInvalidRow, (int)COL.DEVICE_MODEL_COL].BackColor);
                Assert.NotEqual(Color.Red, frm.fpSpread1.ActiveSheet.Cells[intRow, (int)COL.DEVICE_MODEL_COL].BackColor);

                unit.Stop();
                // After Stop the row stays but reads "Device unavailable"; here the wait bound is
                // 90 seconds rather than the default 40.
                WaitFor(() => "Device unavailable".Equals(Cell(frm, RowOf(frm, unit), COL.STATUS_COL)), "Device unavailable", 90);
                frm.Close();
            }
        }

        [Fact]
        public void RefreshClosesEveryConnectionAndListsTheUnitsAgain()
        {
            clsSimulatedUnit unitA = NewUnit("A"), unitB = NewUnit("B");
            using (new clsDeviceStandIn(unitA, unitB))
            {
                FormSystemStatus frm = StartProgram();
                WaitConnected(frm, unitA);
                WaitConnected(frm, unitB);
                // The list is copied before refresh, so the old connection objects can still be
                // checked after the form's list changes.
                List<clsEthernetConnection> listOld = new List<clsEthernetConnection>(Get<List<clsEthernetConnection>>(frm, "listOfConnections"));

                frm.btnRefreshDeviceList.PerformClick();
                // Refresh empties the sheet before any unit answers again.
                Assert.Equal(0, frm.fpSpread1.ActiveSheet.RowCount);
                // Every connection from before the refresh must report its port disconnected.
                Assert.All(listOld, csConnection => Assert.False(csConnection.csEthernetPort.isDeviceConnected()));

                WaitConnected(frm, unitA);
                WaitConnected(frm, unitB);
                // Both units come back, each in one row.
                Assert.Equal(2, frm.fpSpread1.ActiveSheet.RowCount);
                frm.Close();
            }
        }
    }
}
