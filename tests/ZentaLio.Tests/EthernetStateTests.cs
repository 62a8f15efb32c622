/*
 * Checks two menu items of the main window: the Ethernet state viewer for the ticked unit and the
 * About box. The viewer test ticks a row's SELECTED_COL and invokes the private menu handler with
 * Click. It then waits on the form the main window keeps in its frmEthernetState field. The About
 * box is modal, so WhenShown is armed before the click and its checks run from a timer inside the
 * dialog's loop.
 */
using System.Linq;
using FLX_E_DeviceStandIn;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;
using COL = ZentaLio.FormSystemStatus.SYSTEM_STATUS_COLUMNS;

namespace ZentaLio.Tests
{
    public class EthernetStateTests
    {
        [Fact]
        public void ViewerShowsTheSelectedUnitsPortStates()
        {
            clsSimulatedUnit unitA = NewUnit("A"), unitB = NewUnit("B");
            using (new clsDeviceStandIn(unitA, unitB))
            {
                FormSystemStatus frm = StartProgram("StoneMode");
                int intRowA = WaitConnected(frm, unitA), intRowB = WaitConnected(frm, unitB);
                frm.fpSpread1.ActiveSheet.Cells[intRowA, (int)COL.SELECTED_COL].Value = true;
                Click(frm, "ethernetDataOnSelectedDeviceToolStripMenuItem_Click");

                FormEthernetState frmViewer = Get<FormEthernetState>(frm, "frmEthernetState");
                // The port after the colon in the IP cell is the one that serves this connection.
                string strPort = ((string)Cell(frm, intRowA, COL.IP_ADDR_COL)).Split(':')[1];
                WaitFor(() => frmViewer.Visible && frmViewer.lbEthernetState.Items.Contains("Port " + strPort + ": TCPIP_SERVING_CONNECTION"), "the serving port");
                // Ten ports are listed: the serving one and nine waiting for a connection.
                Assert.Equal(10, frmViewer.lbEthernetState.Items.Count);
                Assert.Equal(9, frmViewer.lbEthernetState.Items.Cast<string>().Count(strItem => strItem.EndsWith("TCPIP_WAIT_FOR_CONNECTION")));
                // The viewer's title names the selected unit's IP address.
                Assert.Contains(unitA.strIPAddress, frmViewer.Text);

                frmViewer.Close();
                frm.fpSpread1.ActiveSheet.Cells[intRowA, (int)COL.SELECTED_COL].Value = false;
                frm.fpSpread1.ActiveSheet.Cells[intRowB, (int)COL.SELECTED_COL].Value = true;
                Click(frm, "ethernetDataOnSelectedDeviceToolStripMenuItem_Click");
                // The same viewer instance read earlier is shown again, now titled with unit B's
                // address.
                WaitFor(() => frmViewer.Visible && frmViewer.Text.Contains(unitB.strIPAddress), "the viewer for the other unit");
                frm.Close();
            }
        }

        [Fact]
        public void AboutBoxOpensAndCloses()
        {
            FormSystemStatus frm = StartProgram();
            clsWhenShown about = WhenShown<AboutBox1>(f => Assert.Contains("ZentaLio", f.Text));
            Click(frm, "aboutToolStripMenuItem_Click");
            // Fails if the About box never appeared, and rethrows any assertion made inside it.
            about.Rethrow();
            frm.Close();
        }
    }
}
