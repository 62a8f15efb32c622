/*
 * Sends remote attenuation, mute and reset commands over an Ethernet connection and logs the
 * device's replies in a read-only text box. Every command handler follows one pattern: it clears
 * the shared blnRemoteStatusAvailable flag on the connection's device status, enables
 * timerRemoteStatus, then calls a command method on the connection's Ethernet port with the
 * channel picked in numericUpDownRemoteCtlChannel. The timer polls that flag and, once something
 * else sets it, appends strRemoteStatus to the log and stops itself.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZentaLio.Ethernet;


namespace ZentaLio
{
    public partial class FormRemoteControl : Form
    {
        #region CLASS_FIELD_VARIABLES

        /// <summary>
        /// Every handler reads this connection's device status and Ethernet port. It stays null
        /// unless the one-argument constructor supplies it.
        /// </summary>
        clsEthernetConnection csThisConnection = null;


        #endregion

        /// <summary>
        /// Builds the controls without a connection. Every handler below reads csThisConnection, so
        /// only the other constructor gives a form whose buttons can send commands.
        /// </summary>
        public FormRemoteControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the connection before building the controls. The form's Dispose releases only
        /// designer components, not this connection.
        /// </summary>
        public FormRemoteControl(clsEthernetConnection csConnection)
        {
            this.csThisConnection = csConnection;
            InitializeComponent();
        }


        #region BUTTON_EVENTS

#region UPDATE RMT ATTEN : 3dB INCREMENT DISCRETE CHANNEL
        /// <summary>
        /// Asks for output attenuation on the selected channel to go up by 3 dB. The designer
        /// limits the channel box to 0 through 8.
        /// </summary>
        private void btnOutputAttnInc3dB_Click(object sender, EventArgs e)
        {
            // Cleared before the command goes out, so a status left over from an earlier reply is
            // not logged as this command's answer.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            // Starts polling for the reply. The designer sets no Interval, so the WinForms default
            // of 100 ms applies, and the timer keeps ticking with no timeout until the flag turns
            // true.
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationIncrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UPDATE RMT ATTEN : 3dB DECREMENT DISCRETE CHANNEL
        private void btnOutputAttnDec3dB_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationDecrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UPDATE RMT ATTEN : 1dB INCREMENT DISCRETE CHANNEL
        private void btnOutputAttnInc1dB_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationIncrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UPDATE RMT ATTEN : 1dB DECREMENT DISCRETE CHANNEL
        private void btnOutputAttnDec1dB_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationDecrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT SET OUTPUT ATTEN
        private void btnSetOutputAttn_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            // Sends the channel and the absolute level together: channel 3 with the level box at
            // 20 calls remoteSetOutputAttenuationDiscrete(3, 20). The designer caps this level box
            // at 80.
            this.csThisConnection.csEthernetPort.remoteSetOutputAttenuationDiscrete(
                    (int)this.numericUpDownRemoteCtlChannel.Value,
                    (int)this.numericUpDownSetRemoteOutputAttn.Value
                );
        }
#endregion

#region RMT GET OUTPUT ATTEN
        private void btnGetOutputAttn_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteGetOutputAttenuation((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT OUTPUT MUTE ON
        private void btnOutputMuteOn_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemoteOutputMuteOn((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT OUTPUT MUTE OFF
        private void btnOutputMuteOff_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemoteOutputMuteOff((int)this.numericUpDownRemoteCtlChannel.Value);
        }

#endregion

#region RMT OUTPUT MUTE TOGGLE
        private void btnOutputMuteToggle_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.toggleRemoteOutputMute((int)this.numericUpDownRemoteCtlChannel.Value);
        }

#endregion

#region RMT OUT MUTE DISPLAY
        private void btnOutputMuteStatus_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.getRemoteOutputMuteStatus((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

        #endregion

        #region TIMER_EVENTS
#region TMR RMT MUTE STATUS

        /// <summary>
        /// A WinForms Timer ticks on the UI thread, so it can touch the text box directly. If a
        /// second command is clicked before the first reply, that click clears the flag again, and
        /// only a reply that sets it afterward gets logged.
        /// </summary>
        private void timerRemoteStatus_Tick(object sender, EventArgs e)
        {
            if (this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable)
            {
                // Reset first so the same strRemoteStatus is not appended again on later ticks.
                this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;

                // Each status becomes one line, and ScrollToCaret keeps the newest line in view.
                this.txtRemoteStatus.AppendText(csThisConnection.csDeviceStatus.strRemoteStatus + Environment.NewLine);
                this.txtRemoteStatus.ScrollToCaret();
                
                // Stops polling; the next command click enables the timer again.
                this.timerRemoteStatus.Enabled = false;
            }

        }
#endregion
        #endregion

#region UPDATE RMT PREMIX ATTEN : 3dB INCREMENT DISCRETE CHANNEL

        /// <summary>
        /// The premix handlers mirror the output ones but call the premix command methods. They
        /// share the same flag, timer and log, so replies from both groups land in one list.
        /// </summary>
        private void btnPremixAttnInc3dB_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationIncrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UPDATE RMT PREMIX ATTEN : 3dB DECREMENT DISCRETE CHANNEL
        private void btnPremixAttnDec3dB_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationDecrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UPDATE RMT PREMIX ATTEN : 1dB INCREMENT DISCRETE CHANNEL
        private void btnPremixAttnInc1dB_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationIncrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UPDATE RMT PREMIX ATTEN : 1dB DECREMENT DISCRETE CHANNEL
        private void btnPremixAttnDec1dB_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationDecrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT SET PREMIX ATTEN
        /// <summary>
        /// The premix level box keeps the NumericUpDown default range of 0 to 100, unlike the
        /// output box capped at 80. For example, channel 2 with level 45 calls
        /// remoteSetPremixAttenuationDiscrete(2, 45).
        /// </summary>
        private void btnSetPremixAttn_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteSetPremixAttenuationDiscrete(
                    (int)this.numericUpDownRemoteCtlChannel.Value,
                    (int)this.numericUpDownSetRemotePremixAttn.Value
                );
        }
#endregion

#region RMT GET PREMIX ATTEN
        private void btnGetPremixAttn_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteGetPremixAttenuation((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT PREMIX MUTE ON
        private void btnPremixMuteOn_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemotePremixMuteOn((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT PREMIX MUTE TOGGLE
        private void btnPremixMuteToggle_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.toggleRemotePremixMute((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT PREMIX MUTE OFF
        private void btnPremixMuteOff_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemotePremixMuteOff((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region RMT PREMIX MUTE DISPLAY
        private void btnPremixMuteStatus_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.getRemotePremixMuteStatus((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

        /// <summary>
        /// Empties only the log and leaves the flag and timer untouched, so a reply still pending
        /// appears after clearing.
        /// </summary>
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            this.txtRemoteStatus.Clear();
        }




        #region RESET RMT SETTINGS
        /// <summary>
        /// Sends a reset with no channel argument, but its reply still reaches the log through the
        /// same flag-and-timer path as the per-channel commands.
        /// </summary>
        private void btnResetRemoteSettings_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.resetRemoteSettings();
        }
        #endregion





    }
}
