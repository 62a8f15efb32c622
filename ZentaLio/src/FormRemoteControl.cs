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
        /// This is shared with the caller. Both the reply flag and the status text read by the
        /// timer live on its csDeviceStatus.
        /// </summary>
        clsEthernetConnection csThisConnection = null;


        #endregion

        /// <summary>
        /// csThisConnection stays null here, so any command button used on a form built this way
        /// will fail when it reaches the connection.
        /// </summary>
        public FormRemoteControl()
        {
            InitializeComponent();
        }

        public FormRemoteControl(clsEthernetConnection csConnection)
        {
            // Every handler dereferences csThisConnection without a null check, so the form can
            // send commands only when it is built through this constructor. The form uses the
            // connection but does not dispose it. The Dispose override releases only the designer
            // components.
            this.csThisConnection = csConnection;
            InitializeComponent();
        }


        #region BUTTON_EVENTS

#region UI_MSPL02_027 UPDATE RMT ATTEN : 3dB INCREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 :  update remote attenuation : 3dB increment discrete channel 
***Object ID -->: btnOutputAttnInc3dB_Click 
***Description -->: UI_27: Actions for UPDATE Remote Output Attenuation : 3dB INCREMENT. 
    Add the button to the Remote Control Dialog that will increase the 3dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnOutputAttnInc3dB_Click(object sender, EventArgs e)
        {
            // Every command handler follows the same order: clear the reply flag, start polling,
            // then send. The flag must be false before the send so that the tick cannot log a
            // stale reply from an earlier command. If the flag were cleared after the send, a
            // reply flagged in between could be wiped and never logged.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            // Enabling a timer that is already running has no effect. A second click before a
            // reply arrives therefore shares the same polling run, with the flag cleared again.
            this.timerRemoteStatus.Enabled = true;
            // The channel comes from the spinner, which the designer caps at 8. Its decimal value
            // is cast to int, so it goes out as a whole number.
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationIncrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_027 UPDATE RMT ATTEN : 3dB DECREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 : update remote attenuation : 3dB decrement discrete channel 
***Object ID -->: btnOutputAttnDec3dB : 3dB decrement discrete channel 
***Description -->: UI_27: Actions for UPDATE Remote Output Attenuation : 3dB DECREMENT. 
    Add the button to the Remote Control Dialog that will decrease the 3dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnOutputAttnDec3dB_Click(object sender, EventArgs e)
        {
            // This uses the same order as the other handlers, clearing the flag before the send so
            // the tick only logs a reply that comes after this command.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationDecrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_027 UPDATE RMT ATTEN : 1dB INCREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 : update remote attenuation : 1dB increment discrete channel 
***Object ID -->: btnOutputAttnInc1dB : 1dB increment discrete channel 
***Description -->: UI_27: Actions for UPDATE Remote Output Attenuation : 1dB INCREMENT. 
    Add the button to the Remote Control Dialog that will increase the 1dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnOutputAttnInc1dB_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the send so that an earlier reply is not shown as the
            // answer to this step.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationIncrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_027 UPDATE RMT ATTEN : 1dB DECREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 : update remote attenuation : 1dB decrement discrete channel 
***Object ID -->: btnOutputAttnDec1dB : 1dB decrement discrete channel 
***Description -->: UI_27: Actions for UPDATE Remote Output Attenuation : 1dB DECREMENT. 
    Add the button to the Remote Control Dialog that will decrease the 1dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnOutputAttnDec1dB_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the send so that an earlier reply is not shown as the
            // answer to this step.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteOutputAttenuationDecrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_033 RMT SET OUTPUT ATTEN
/*
***REQ ID --> UI_MSPL02_033 : REMOTE SET OUTPUT ATTENUATION
***Object ID -->: btnSetOutputAttn : REMOTE SET OUTPUT ATTENUATION 
***Description -->: UI_33: Actions to REMOTE SET OUTPUT ATTENUATION for channel1-8.
    Add a button to the Remote Control Dialog that will allow the user to provide an integer in dB 
    from 0 to 80 that should be set for the currently selected "Remote Control Channel = X ", where 
    X = channel and X=1-8. 
*/
        private void btnSetOutputAttn_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            // The output level comes from a spinner limited to 0 to 80 dB with no decimal places,
            // so the int cast is exact. Channel and level are sent together in one command.
            this.csThisConnection.csEthernetPort.remoteSetOutputAttenuationDiscrete(
                    (int)this.numericUpDownRemoteCtlChannel.Value,
                    (int)this.numericUpDownSetRemoteOutputAttn.Value
                );
        }
#endregion

#region UI_MSPL02_028 RMT GET OUTPUT ATTEN
/*
***REQ ID --> UI_MSPL02_028 : REMOTE OUTPUT ATTENUATION DISPLAY
***Object ID -->: btnGetOutputAttn : REMOTE OUTPUT ATTENUATION DISPLAY
***Description -->: UI_28: Actions for REMOTE OUTPUT ATTENUATION DISPLAY - Channel
    Add the button to the Remote Control Dialog that will display the current Remote Output Attenuation 
    for channel: "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnGetOutputAttn_Click(object sender, EventArgs e)
        {
            // The reading comes back only through strRemoteStatus and is logged as text. Nothing
            // on the form is updated from it.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteGetOutputAttenuation((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_021 RMT OUTPUT MUTE ON
/*
***REQ ID --> UI_MSPL02_021 : TURN RMT OUT MUTE ON
***Object ID -->: btnOutputMuteOn : TURN RMT OUT MUTE ON
***Description -->: UI_21: Actions for TURN REMOTE OUT MUTE ON - Channel
    Add the button to the Remote Control Dialog that updates the device object in memory such that Mute=ON for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnOutputMuteOn_Click(object sender, EventArgs e)
        {
            // The mute commands take only the channel. Their result is known only from the reply
            // text in the log.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemoteOutputMuteOn((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_020 RMT OUTPUT MUTE OFF
/*
***REQ ID --> UI_MSPL02_020 : TURN RMT OUT MUTE OFF
***Object ID -->: btnOutputMuteOff : TURN RMT OUT MUTE OFF
***Description -->: UI_20: Actions for TURN REMOTE OUT MUTE OFF - Channel
    Add the button to the Remote Control Dialog that updates the device object in memory such that Mute=OFF for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnOutputMuteOff_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemoteOutputMuteOff((int)this.numericUpDownRemoteCtlChannel.Value);
        }

#endregion

#region UI_MSPL02_023 RMT OUTPUT MUTE TOGGLE
/*
***REQ ID --> UI_MSPL02_023 : RMT OUT MUTE TOGGLE
***Object ID -->: btnOutputMuteToggle: RMT OUT MUTE TOGGLE
***Description -->: UI_23: Actions for RMT OUT MUTE TOGGLE - Channel
    Add the button to the Remote Control Dialog that updates the device object in memory such that 
    Mute Toggles (ON/OFF) for channel: "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnOutputMuteToggle_Click(object sender, EventArgs e)
        {
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.toggleRemoteOutputMute((int)this.numericUpDownRemoteCtlChannel.Value);
        }

#endregion

#region UI_MSPL02_022 RMT OUT MUTE DISPLAY
/*
***REQ ID --> UI_MSPL02_022 : REMOTE OUT MUTE DISPLAY
***Object ID -->: btnOutputMuteStatus : REMOTE OUT MUTE DISPLAY
***Description -->: UI_22: Actions for REMOTE OUT MUTE DISPLAY - Output or Premix
    Add the button to the Remote Control Dialog that will display the current Remote Output Mute Status 
    for channel: "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnOutputMuteStatus_Click(object sender, EventArgs e)
        {
            // Like the attenuation read, the mute state is shown only as the logged reply string.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.getRemoteOutputMuteStatus((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

        #endregion

        #region TIMER_EVENTS
#region UI_MSPL02_020 UI_MSPL02_022 TMR RMT MUTE STATUS
/*
***REQ ID --> UI_MSPL02_021,UI_MSPL02_020 : TMR RMT MUTE STATUS
***Object ID -->: timerRemoteStatus_Tick : TMR RMT MUTE STATUS
***Description -->: UI_20: Actions for UI - Output Mute Control - Turn OFF
    Add this code to the Timer object in the Remote Output Mute Control UI Dialog. This timer 
    will wait for the response from the device for any specified remote command and will display 
    the response in the external UI response box when the object blnRemoteStatusAvailable is TRUE. 
    The device object class will be updated with a command response by the EthernetPort class. 
      
***REQ ID --> UI_MSPL02_027 : UPDATE RMT ATTEN : 3dB INCREMENT DISCRETE CHANNE
***Object ID -->: timerRemoteStatus_Tick : UPDATE RMT ATTEN : 3dB INCREMENT DISCRETE CHANNE
***Description -->: UI_33: Actions to UPDATE Remote Output Attenuation : 3dB INCREMENT.
    Add this code to the Timer object in the Remote Output Mute Control UI Dialog. This timer 
    will wait for the response from the device for any specified remote command and will display 
    the response in the external UI response box when the object blnRemoteStatusAvailable is TRUE. 
    The device object class will be updated with a command response by the EthernetPort class. 
       
***REQ ID --> UI_MSPL02_027 : UPDATE RMT ATTEN : 3dB DECREMENT DISCRETE CHANNEL
***Object ID -->: timerRemoteStatus_Tick : UPDATE RMT ATTEN : 3dB DECREMENT DISCRETE CHANNEL
***Description -->: UI_33: Actions to UPDATE Remote Output Attenuation : 3dB DECREMENT.
    Add this code to the Timer object in the Remote Output Mute Control UI Dialog. This timer 
    will wait for the response from the device for any specified remote command and will display 
    the response in the external UI response box when the object blnRemoteStatusAvailable is TRUE. 
    The device object class will be updated with a command response by the EthernetPort class. 
 
***REQ ID --> UI_MSPL02_027 : UPDATE RMT ATTEN : 1dB INCREMENT DISCRETE CHANNEL
***Object ID -->: timerRemoteStatus_Tick : UPDATE RMT ATTEN : 1dB INCREMENT DISCRETE CHANNEL
***Description -->: UI_33: Actions to UPDATE Remote Output Attenuation : 1dB INCREMENT.
    Add this code to the Timer object in the Remote Output Mute Control UI Dialog. This timer 
    will wait for the response from the device for any specified remote command and will display 
    the response in the external UI response box when the object blnRemoteStatusAvailable is TRUE. 
    The device object class will be updated with a command response by the EthernetPort class. 
      
***REQ ID --> UI_MSPL02_027 : UPDATE RMT ATTEN : 1dB DECREMENT DISCRETE CHANNEL
***Object ID -->: timerRemoteStatus_Tick : UPDATE RMT ATTEN : 1dB DECREMENT DISCRETE CHANNEL
***Description -->: UI_33: Actions to UPDATE Remote Output Attenuation : 1dB DECREMENT.
    Add this code to the Timer object in the Remote Output Mute Control UI Dialog. This timer 
    will wait for the response from the device for any specified remote command and will display 
    the response in the external UI response box when the object blnRemoteStatusAvailable is TRUE. 
    The device object class will be updated with a command response by the EthernetPort class. 
*/

        private void timerRemoteStatus_Tick(object sender, EventArgs e)
        {
            // Tick is raised on the UI thread, so the text box can be written here without Invoke.
            // No Interval is set in the designer, so the check repeats at the Timer default of 100
            // ms for as long as the timer is enabled.
            if (this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable)
            {
                // Clearing the flag before the text is appended keeps the same reply from being
                // logged twice, even if the timer were still running on the next tick.
                this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;

                // Only the string held in strRemoteStatus when the flag is seen gets logged. If a
                // second command was sent before the first reply, the first reply is never shown
                // on its own.
                this.txtRemoteStatus.AppendText(csThisConnection.csDeviceStatus.strRemoteStatus + Environment.NewLine);
                // AppendText leaves the caret at the end, so this keeps the newest reply in view
                // in the fixed-height log.
                this.txtRemoteStatus.ScrollToCaret();
                
                // Polling stops after one reply. Each command handler enables the timer again, so
                // each command gets its own wait.
                this.timerRemoteStatus.Enabled = false;
            }

        }
#endregion
        #endregion

#region UI_MSPL02_027 UPDATE RMT PREMIX ATTEN : 3dB INCREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 :  update remote attenuation : 3dB increment discrete channel 
***Object ID -->: btnPremixAttnInc3dB_Click 
***Description -->: UI_27: Actions for UPDATE Remote Premix Attenuation : 3dB INCREMENT. 
    Add the button to the Remote Control Dialog that will increase the 3dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/

        private void btnPremixAttnInc3dB_Click(object sender, EventArgs e)
        {
            // The premix handlers share one flag and one timer with the output handlers, so a
            // premix reply and an output reply cannot be told apart by anything but their text.
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationIncrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_027 UPDATE RMT PREMIX ATTEN : 3dB DECREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 : update remote attenuation : 3dB decrement discrete channel 
***Object ID -->: btnPremixAttnDec3dB_Click : 3dB decrement discrete channel 
***Description -->: UI_27: Actions for UPDATE Remote Premix Attenuation : 3dB DECREMENT. 
    Add the button to the Remote Control Dialog that will decrease the 3dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnPremixAttnDec3dB_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the send so that an earlier reply is not shown as the
            // answer to this step.
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationDecrease3dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_027 UPDATE RMT PREMIX ATTEN : 1dB INCREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 : update remote attenuation : 1dB increment discrete channel 
***Object ID -->: btnPremixtAttnInc1dB : 1dB increment discrete channel 
***Description -->: UI_27: Actions for UPDATE Remote Premix Attenuation : 1dB INCREMENT. 
    Add the button to the Remote Control Dialog that will increase the 1dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnPremixtAttnInc1dB_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the send so that an earlier reply is not shown as the
            // answer to this step.
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationIncrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_027 UPDATE RMT PREMIX ATTEN : 1dB DECREMENT DISCRETE CHANNEL
/*
***REQ ID --> UI_MSPL02_027 : update remote attenuation : 1dB decrement discrete channel 
***Object ID -->: btnPremixAttnDec1dB : 1dB decrement discrete channel 
***Description -->: UI_27: Actions for UPDATE Remote Premix Attenuation : 1dB DECREMENT. 
    Add the button to the Remote Control Dialog that will decrease the 1dB for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnPremixAttnDec1dB_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the send so that an earlier reply is not shown as the
            // answer to this step.
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remotePremixAttenuationDecrease1dB((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_033 RMT SET PREMIX ATTEN
/*
***REQ ID --> UI_MSPL02_033 : REMOTE SET PREMIX ATTENUATION
***Object ID -->: btnSetPremixAttn : REMOTE SET PREMIX ATTENUATION 
***Description -->: UI_33: Actions to REMOTE SET PREMIX ATTENUATION for channel1-8.
    Add a button to the Remote Control Dialog that will allow the user to provide an integer in dB 
    that should be set for the currently selected "Remote Control Channel = X ", where 
    X = channel and X=1-8. 
*/
        private void btnSetPremixAttn_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            // The premix spinner keeps the NumericUpDown default limits of 0 to 100, so it accepts
            // a wider range than the output spinner's 80 dB.
            this.csThisConnection.csEthernetPort.remoteSetPremixAttenuationDiscrete(
                    (int)this.numericUpDownRemoteCtlChannel.Value,
                    (int)this.numericUpDownSetRemotePremixAttn.Value
                );
        }
#endregion

#region UI_MSPL02_028 RMT GET PREMIX ATTEN
/*
***REQ ID --> UI_MSPL02_028 : REMOTE PREMIX ATTENUATION DISPLAY
***Object ID -->: btnGetPremixAttn_Click : REMOTE PREMIX ATTENUATION DISPLAY
***Description -->: UI_28: Actions for REMOTE PREMIX ATTENUATION DISPLAY - Channel
    Add the button to the Remote Control Dialog that will display the current Remote Premix Attenuation 
    for channel: "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnGetPremixAttn_Click(object sender, EventArgs e)
        {
            // The reading comes back only as the logged reply string.
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.remoteGetPremixAttenuation((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_021 RMT PREMIX MUTE ON
/*
***REQ ID --> UI_MSPL02_021 : TURN RMT PREMIX MUTE ON
***Object ID -->: btnPremixMuteOn_Click : TURN RMT PREMIX MUTE ON
***Description -->: UI_21: Actions for TURN REMOTE PREMIX MUTE ON - Channel
    Add the button to the Remote Control Dialog that updates the device object in memory such that Mute=ON for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnPremixMuteOn_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemotePremixMuteOn((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_023 RMT PREMIX MUTE TOGGLE
/*
***REQ ID --> UI_MSPL02_023 : RMT PREMIX MUTE TOGGLE
***Object ID -->: btnPremixMuteToggle_Click: RMT PREMIX MUTE TOGGLE
***Description -->: UI_23: Actions for RMT PREMIX MUTE TOGGLE - Channel
    Add the button to the Remote Control Dialog that updates the device object in memory such that 
    Mute Toggles (ON/OFF) for channel: "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnPremixMuteToggle_Click(object sender, EventArgs e)
        {
            // A toggle depends on the unit's current state, so its outcome is visible only in the
            // logged reply.
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.toggleRemotePremixMute((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_020 RMT PREMIX MUTE OFF
/*
***REQ ID --> UI_MSPL02_020 : TURN RMT PREMIX MUTE OFF
***Object ID -->: btnPremixMuteOff_Click : TURN RMT PREMIX MUTE OFF
***Description -->: UI_20: Actions for TURN REMOTE PREMIX MUTE OFF - Channel
    Add the button to the Remote Control Dialog that updates the device object in memory such that Mute=OFF for channel: 
    "Remote Control Channel = X ", where X = channel and X=1-8.
*/
        private void btnPremixMuteOff_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.setRemotePremixMuteOff((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

#region UI_MSPL02_022 RMT PREMIX MUTE DISPLAY
/*
***REQ ID --> UI_MSPL02_022 : REMOTE PREMIX MUTE DISPLAY
***Object ID -->: btnPremixMuteStatus_Click : REMOTE PREMIX MUTE DISPLAY
***Description -->: UI_22: Actions for REMOTE OUT MUTE DISPLAY - Output or Premix
    Add the button to the Remote Control Dialog that will display the current Remote Premix Mute Status 
    for channel: "Remote Control Channel = X ", where X = channel and X=1-8. 
*/
        private void btnPremixMuteStatus_Click(object sender, EventArgs e)
        {
            csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.getRemotePremixMuteStatus((int)this.numericUpDownRemoteCtlChannel.Value);
        }
#endregion

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            // Clearing the log leaves the timer and the flag alone. A reply that is still pending
            // will appear in the emptied log when it arrives.
            this.txtRemoteStatus.Clear();
        }




        #region UI_MSPL03_016/UI_MSPL03_017 - RESET RMT SETTINGS
        /*
        ***REQ ID --> UI_MSPL03_016/UI_MSPL03_017 : RESET RMT SETTINGS
        ***Object ID -->: btnResetRemoteSettings_Click : RESET RMT SETTINGS
        ***Description -->: UI_16 and UI_17: Actions for Actions for Reset Remote Settings -Device;
            Add the button to the Remote Control Dialog that resets the remote settings of the device.

            Details
            When the interface is used in remote mode, a command can be sent to ethernet interface to reset the 
            instrument back to local mode. This command will also be used to reset all remote settings back to default 
            for the device.
        */
        private void btnResetRemoteSettings_Click(object sender, EventArgs e)
        {
            // This command sends no channel, so it acts on the whole unit rather than the selected
            // channel. Its reply is logged the same way as any other command.
            this.csThisConnection.csDeviceStatus.blnRemoteStatusAvailable = false;
            this.timerRemoteStatus.Enabled = true;
            this.csThisConnection.csEthernetPort.resetRemoteSettings();
        }
        #endregion





    }
}
