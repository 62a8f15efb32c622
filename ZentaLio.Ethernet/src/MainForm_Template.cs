using System;
using System.Drawing;
using System.Windows.Forms;
using ZentaLio.Ethernet;

namespace ZentaLio.SAForms
{
    /// <summary>
    /// A unit's status screen, opened by a double-click in the main window. The status and
    /// attenuation parsers call it from the connection's worker thread, so every display change is
    /// posted to the screen's own UI thread, and nothing is posted once the screen is gone.
    /// </summary>
    public class MainForm_Template : Form
    {
        private clsEthernetConnection csThisConnection;
        private string strModelName;
        private Label lblDeviceStatus;

        public MainForm_Template(clsEthernetConnection _csConnection, string _strModelName)
        {
            csThisConnection = _csConnection;
            strModelName = _strModelName;

            lblDeviceStatus = new Label() { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 12F) };
            Controls.Add(lblDeviceStatus);
            ClientSize = new Size(360, 140);
            Text = strModelName + " - " + csThisConnection.csDeviceInfo.strDeviceName;
            Load += (sender, e) => displayDeviceStatus();
            // While the unit is connected, a person closing the screen only hides it, so the
            // connection's reference stays usable and the next double-click shows it again.
            FormClosing += (sender, e) =>
            {
                if (csThisConnection.csEthernetPort.isDeviceConnected())
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        /// <summary>
        /// Records the program the unit reports, so the status parser calls this only on a change.
        /// </summary>
        public void ChangeProgram_AfterRead(int intProgramNo)
        {
            csThisConnection.csDeviceStatus.intCurrentProgramNo = intProgramNo;
            invokeOnUIThread(displayDeviceStatus);
        }

        public void UpdateTemps()
        {
            invokeOnUIThread(displayDeviceStatus);
        }

        public void displayMessageBox(string strText, string strCaption, MessageBoxButtons intButtons, MessageBoxIcon intIcon)
        {
            invokeOnUIThread(() => MessageBox.Show(this, strText, strCaption, intButtons, intIcon));
        }

        public void selectDeviceStatusScreen()
        {
            Show();
            WindowState = FormWindowState.Normal;
            BringToFront();
            Activate();
        }

        private void displayDeviceStatus()
        {
            lblDeviceStatus.Text = string.Format("Device: {0}\nModel: {1}\nProgram: {2}\nAmp: {3:F1} °C, MCU: {4:F1} °C",
                csThisConnection.csDeviceInfo.strDeviceName,
                strModelName,
                csThisConnection.csDeviceStatus.intCurrentProgramNo,
                csThisConnection.csDeviceStatus.sngAmpTemp,
                csThisConnection.csDeviceStatus.sngMCUTemp);
        }

        /// <summary>
        /// Posts to the UI thread while the screen has a window. Until it is first shown there is
        /// nothing to update (Load shows the current values), and after it is disposed nothing is
        /// posted.
        /// </summary>
        private void invokeOnUIThread(MethodInvoker method)
        {
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(method);
                }
            }
            catch (InvalidOperationException)
            {
                // The window was destroyed between the check and the post.
            }
        }
    }
}
