/*
 * Checks that double-clicking a unit's row opens its status screen, and that the screen keeps
 * following the unit's live state. ShownStatusScreen returns the first visible MainForm_Template
 * among the open forms, or null, so each step can test whether a screen is up. The double-click
 * handler is private, so it is called by reflection with a constructed event argument.
 */
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FLX_E_DeviceStandIn;
using ZentaLio.SAForms;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;

namespace ZentaLio.Tests
{
    public class StatusScreenTests
    {
        private static MainForm_Template ShownStatusScreen()
        {
            return Application.OpenForms.OfType<MainForm_Template>().FirstOrDefault(f => f.Visible);
        }

        [Fact]
        public void DoubleClickOpensTheUnitsStatusScreenWhichFollowsTheUnit()
        {
            clsSimulatedUnit unit = NewUnit("Balcony", 6);
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram();
                int intRow = WaitConnected(frm, unit);

                // A double-click on row 0 with the last argument true opens no screen.
                Call(frm, "fpSpread1_CellDoubleClick", frm.fpSpread1, new CellClickEventArgs(0, 0, true));
                Assert.Null(ShownStatusScreen());

                Call(frm, "fpSpread1_CellDoubleClick", frm.fpSpread1, new CellClickEventArgs(intRow, 0, false));
                WaitFor(() => ShownStatusScreen() != null, "the status screen");
                MainForm_Template frmStatus = ShownStatusScreen();
                // Model 6 appears in the title under this name.
                Assert.Contains("FLX-E-80-4-LZ Dante", frmStatus.Text);
                WaitFor(() => frmStatus.Controls[0].Text.Contains("Device: Balcony") && frmStatus.Controls[0].Text.Contains("Program: 0"), "name and program");

                // The program number and amp temperature change on the running unit under its
                // lock.
                lock (unit.unitLock)
                {
                    unit.intCurrentProgramNo = 4;
                    unit.sngAmpTemp = 61.5F;
                }
                WaitFor(() => frmStatus.Controls[0].Text.Contains("Program: 4") && frmStatus.Controls[0].Text.Contains("Amp: 61.5 °C"), "the new program and temperature");

                frmStatus.Close();
                Assert.Null(ShownStatusScreen());
                Call(frm, "fpSpread1_CellDoubleClick", frm.fpSpread1, new CellClickEventArgs(intRow, 0, false));
                // Reopening shows the very same form instance that was closed.
                WaitFor(() => ShownStatusScreen() == frmStatus, "the status screen again");
                frm.Close();
            }
        }
    }
}
