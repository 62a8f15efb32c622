/*
 * Fills a list box with one line per entry of the bound connection's
 * csDeviceStatus.intEthernetStatus, each labelled with its port number. The whole list is rebuilt
 * when a connection is bound, on each change of visibility, and every 500 ms while the form is
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZentaLio.Ethernet;

namespace ZentaLio
{
    /// <summary>
    /// Shows the state of each of a unit's ten server ports, as the connection's worker keeps
    /// polling them. One viewer is reused: setConnection rebinds it, and closing it only hides it.
    /// </summary>
    public class FormEthernetState : Form
    {
        private clsEthernetConnection csThisConnection;
        public ListBox lbEthernetState;
        private Timer timerEthernetStateUpdate;

        public FormEthernetState()
        {
            lbEthernetState = new ListBox() { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F) };
            Controls.Add(lbEthernetState);
            ClientSize = new Size(360, 180);
            Text = "Ethernet Data";

            // Refreshes only while the viewer is shown.
            timerEthernetStateUpdate = new Timer() { Interval = 500 };
            timerEthernetStateUpdate.Tick += (sender, e) => displayEthernetState();
            VisibleChanged += (sender, e) =>
            {
                // The immediate redraw brings a newly shown viewer up to date without waiting half
                // a second for the first tick.
                timerEthernetStateUpdate.Enabled = Visible;
                displayEthernetState();
            };
            FormClosing += (sender, e) =>
            {
                // Only a close by the person becomes a hide; closes from application exit or
                // system shutdown go through.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        public void setConnection(clsEthernetConnection csConnection)
        {
            csThisConnection = csConnection;
            displayEthernetState();
        }

        private void displayEthernetState()
        {
            // Until setConnection is called, the list and title stay as they are and timer ticks
            // do nothing.
            if (csThisConnection == null)
                return;

            Text = "Ethernet Data - " + csThisConnection.csDeviceInfo.strIPAddress;
            // BeginUpdate holds repainting until EndUpdate, so clearing and refilling does not
            // redraw the list once per item.
            lbEthernetState.BeginUpdate();
            lbEthernetState.Items.Clear();
            for (int i = 0; i < csThisConnection.csDeviceStatus.intEthernetStatus.Length; i++)
            {
                // Entry i is shown as port SERVER_PORTS_START + i, so the list keeps the status
                // array's order.
                lbEthernetState.Items.Add(string.Format("Port {0}: {1}", clsEthernetComm.SERVER_PORTS_START + i, csThisConnection.csDeviceStatus.intEthernetStatus[i]));
            }
            lbEthernetState.EndUpdate();
        }
    }
}
