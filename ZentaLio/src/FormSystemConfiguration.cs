/*
 * Edits a connected device's system settings (name, model, IP mode and addresses, overtemperature
 * thresholds) in a dialog. Load copies the connection's device info into the controls. Save checks
 * the entries, writes them back into that same shared object and closes with DialogResult.OK; the
 * form sends nothing for these settings itself. A 500 ms timer shows amp and MCU temperatures from
 * the connection's status, and the reset button sends its command straight over the connection's
 * port.
 */
using System;
using System.Windows.Forms;
using ZentaLio.Ethernet;
using ZentaLio.DeviceManagement;

namespace ZentaLio
{
    public partial class FormSystemConfiguration : Form
    {
        /// <summary>
        /// Set only by the two-argument constructor, yet Load, Save, the reset button and the timer
        /// all dereference it, so the form needs that constructor.
        /// </summary>
        private clsEthernetConnection csThisConnection = null;
        private bool blnAdminMode = false;

        public FormSystemConfiguration()
        {
            InitializeComponent();
        }

        public FormSystemConfiguration(clsEthernetConnection _csConnection, bool _blnAdminMode)
        {
            InitializeComponent();

            //Save this device's comm info
            csThisConnection = _csConnection;

            blnAdminMode = _blnAdminMode;
        }

        private void FormSystemConfiguration_Load(object sender, EventArgs e)
        {
            char[] CharsToRemove = { '\0' };

            // Only admin mode enables the model combo; otherwise it stays disabled as the designer
            // leaves it.
            cbFLXModel.Enabled = blnAdminMode;

            // When the name is null nothing is copied, so every control keeps its designer
            // default: DHCP checked, addresses "...", model index -1.
            if (csThisConnection.csDeviceInfo.stSystemConfiguration.strDeviceName != null)
            {
                // Trailing NUL padding is stripped, so "Amp1\0\0\0" shows as "Amp1".
                editStringDeviceName.Value.AsString = (csThisConnection.csDeviceInfo.stSystemConfiguration.strDeviceName).TrimEnd(CharsToRemove);
                // SelectedIndex accepts only -1 to 10 for these 11 items; any other model value
                // throws ArgumentOutOfRangeException.
                cbFLXModel.SelectedIndex = (int)csThisConnection.csDeviceInfo.intDeviceModel;

                // Only 1 means static. Both radio buttons share a group box, so checking static
                // unchecks DHCP; otherwise DHCP stays checked from the designer.
                rbStaticIP.Checked = (csThisConnection.csDeviceInfo.stSystemConfiguration.intUseStaticIP == 1);
                ipAddressControlIPAddress.Text = csThisConnection.csDeviceInfo.stSystemConfiguration.strStaticIPAddr;
                ipAddressControlSubnetMask.Text = csThisConnection.csDeviceInfo.stSystemConfiguration.strStaticIPSubnetMask;
                ipAddressControlDefaultGateway.Text = csThisConnection.csDeviceInfo.stSystemConfiguration.strStaticIPGateway;

                editDoubleOvertempWarningThreshold.Value.AsDouble = csThisConnection.csDeviceInfo.stSystemConfiguration.fltOvertempWarningThreshold;
                editDoubleOvertempShutdownThreshold.Value.AsDouble = csThisConnection.csDeviceInfo.stSystemConfiguration.fltOvertempShutdownThreshold;
            }
        }

        /// <summary>
        /// Shows an error and returns false for the first static field still at "...", the IP
        /// control's blank text. Only blankness is tested. In DHCP mode all fields pass.
        /// </summary>
        private bool validIPInfoEntered()
        {
            if (true == rbStaticIP.Checked)
            {
                if ("..." == ipAddressControlIPAddress.Text)
                {
                    MessageBox.Show("You must enter an IP address", "Data Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if ("..." == ipAddressControlSubnetMask.Text)
                {
                    MessageBox.Show("You must enter a subnet mask", "Data Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if ("..." == ipAddressControlDefaultGateway.Text)
                {
                    MessageBox.Show("You must enter an gateway address", "Data Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    //All address fields contain some value
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Index 0 is "Unknown", and -1 (no model, as Load leaves it when the unit has sent no
            // name) is refused alike. Combo indexes are cast straight to and from DeviceType, so
            // the item order must match that enum.
            if (cbFLXModel.SelectedIndex <= 0)
            {
                MessageBox.Show("You can't set the Model to Unknown.", "Model Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On failure the dialog stays open and nothing is written back.
            if (validIPInfoEntered())
            {
                csThisConnection.csDeviceInfo.stSystemConfiguration.strDeviceName = editStringDeviceName.Value.AsString;

                csThisConnection.csDeviceInfo.intDeviceModel = (DeviceType)cbFLXModel.SelectedIndex;

                //Save IP Address Settings
                if (true == rbStaticIP.Checked)
                {
                    csThisConnection.csDeviceInfo.stSystemConfiguration.intUseStaticIP = 1;
                }
                else
                {
                    csThisConnection.csDeviceInfo.stSystemConfiguration.intUseStaticIP = 0;
                }
                // Addresses are stored in both modes, so under DHCP the last typed values, even
                // "...", are kept.
                csThisConnection.csDeviceInfo.stSystemConfiguration.strStaticIPAddr = ipAddressControlIPAddress.Text;
                csThisConnection.csDeviceInfo.stSystemConfiguration.strStaticIPSubnetMask = ipAddressControlSubnetMask.Text;
                csThisConnection.csDeviceInfo.stSystemConfiguration.strStaticIPGateway = ipAddressControlDefaultGateway.Text;

                // Save Thermal Thresholds
                csThisConnection.csDeviceInfo.stSystemConfiguration.fltOvertempWarningThreshold = (float)editDoubleOvertempWarningThreshold.Value.AsDouble;
                csThisConnection.csDeviceInfo.stSystemConfiguration.fltOvertempShutdownThreshold = (float)editDoubleOvertempShutdownThreshold.Value.AsDouble;

                //Send result back to the parent form
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnResetRVCPotCal_Click(object sender, EventArgs e)
        {
            csThisConnection.csEthernetPort.sendResetRVCPotCalibrationCmd();
        }

        /// <summary>
        /// The designer enables the timer, so this runs from load onward. It shows whatever status
        /// values the connection last holds and requests none itself.
        /// </summary>
        private void timerStatusUpdate_Tick(object sender, EventArgs e)
        {
            displayDoubleAmpTemp.Value.AsDouble = csThisConnection.csDeviceStatus.sngAmpTemp;
            displayDoubleMCUTemp.Value.AsDouble = csThisConnection.csDeviceStatus.sngMCUTemp;
        }

    }
}
