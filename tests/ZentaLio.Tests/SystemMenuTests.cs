/*
 * Exercises the main window's system menu against simulated units: the configuration dialog,
 * identify, the remote control dialog, and the rules for which ticked rows a command accepts.
 * Results are judged by what the simulated unit records. Received checks that a command byte
 * arrived and Count how many times, both under the unit's lock. The dialogs are modal, so their
 * checks run in WhenShown callbacks and message boxes are answered by AnswerMessageBox, each armed
 * before the click that opens the window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FLX_E_DeviceStandIn;
using IPAddressControlLib;
using Iocomp.Instrumentation.Standard;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;
using COL = ZentaLio.FormSystemStatus.SYSTEM_STATUS_COLUMNS;

namespace ZentaLio.Tests
{
    public class SystemMenuTests
    {
        /// <summary>
        /// Counts how often the unit received one command byte; used where a command must arrive
        /// exactly once.
        /// </summary>
        private static int Count(clsSimulatedUnit unit, byte intCmd)
        {
            lock (unit.unitLock)
                return unit.listCommandsReceived.Count(intReceived => intReceived == intCmd);
        }

        [Fact]
        public void SystemConfigurationShowsTheUnitAndSendsOnlyAValidSave()
        {
            // Command bytes as the unit records them: the configuration save and identify.
            const byte SET_SYSTEM_CONFIGURATION = 0x4D, IDENTIFY = 0x06;
            clsSimulatedUnit unit = NewUnit("Stage Left", 1);
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram("StoneMode");
                WaitConnected(frm, unit);
                clsWhenShown run = WhenShown<FormSystemConfiguration>(f =>
                {
                    ComboBox cbModel = Get<ComboBox>(f, "cbFLXModel");
                    // The dialog opens with the unit's current name and model, model 1 being list
                    // index 1.
                    Assert.Equal("Stage Left", f.editStringDeviceName.Value.AsString);
                    Assert.True(cbModel.Enabled);
                    Assert.Equal(1, cbModel.SelectedIndex);
                    // The overtemperature threshold shown on opening, compared to three decimal
                    // places.
                    Assert.Equal(70.0, Get<EditDouble>(f, "editDoubleOvertempWarningThreshold").Value.AsDouble, 3);
                    // The amp temperature is read live from the unit, which reports 35.0 here.
                    WaitFor(() => Get<DisplayDouble>(f, "displayDoubleAmpTemp").Value.AsDouble == 35.0, "the live amp temperature");

                    // Resetting the RVC pot calibration sends 0x4E at once, before any save.
                    Get<Button>(f, "btnResetRVCPotCal").PerformClick();
                    WaitFor(() => Received(unit, 0x4E), "the reset RVC pot calibration command");

                    // -1 is what Load leaves when the unit has sent no name yet.
                    foreach (int intIndex in new[] { -1, 0 })
                    {
                        cbModel.SelectedIndex = intIndex;
                        Func<string> unknown = AnswerMessageBox();
                        Get<Button>(f, "btnSave").PerformClick();
                        Assert.Equal("You can't set the Model to Unknown.", unknown());
                    }

                    // Index 3 is a valid model, but static IP with no address is still rejected.
                    cbModel.SelectedIndex = 3;
                    Get<RadioButton>(f, "rbStaticIP").Checked = true;
                    Func<string> message = AnswerMessageBox();
                    Get<Button>(f, "btnSave").PerformClick();
                    Assert.Equal("You must enter an IP address", message());

                    // With the name, address, mask, gateway and threshold filled in, this save
                    // passes the checks above.
                    f.editStringDeviceName.Value.AsString = "Front Fill";
                    Get<IPAddressControl>(f, "ipAddressControlIPAddress").Text = "127.0.0.60";
                    Get<IPAddressControl>(f, "ipAddressControlSubnetMask").Text = "255.0.0.0";
                    Get<IPAddressControl>(f, "ipAddressControlDefaultGateway").Text = "127.0.0.1";
                    Get<EditDouble>(f, "editDoubleOvertempWarningThreshold").Value.AsDouble = 65;
                    Get<Button>(f, "btnSave").PerformClick();
                });
                Click(frm, "systemConfigurationToolStripMenuItem_Click");
                run.Rethrow();

                // The test waits for 0x09 before reading the fields the unit stored.
                WaitFor(() => Received(unit, 0x09), "the model");
                lock (unit.unitLock)
                {
                    // The unit stored each value: static IP on as 1, the threshold as 65.0 and
                    // list index 3 as model 3.
                    Assert.Equal(new object[] { "Front Fill", (ushort)1, "127.0.0.60", "255.0.0.0", "127.0.0.1", 65.0F, (byte)3 },
                        new object[] { unit.strDeviceName, unit.intUseStaticIP, unit.strStaticIPAddr, unit.strStaticIPSubnetMask, unit.strStaticIPGateway, unit.sngOvertempWarningThreshold, unit.intModel });
                }
                // Only the final save sent the configuration command; the three rejected saves
                // sent none.
                Assert.Equal(1, Count(unit, SET_SYSTEM_CONFIGURATION));

                frm.btnRefreshDeviceList.PerformClick();
                // After refresh, the row shows the saved name as read back from the unit.
                WaitFor(() => RowOf(frm, unit) >= 0 && "Front Fill".Equals(Cell(frm, RowOf(frm, unit), COL.DEVICE_NAME_COL)), "the new name in the list");
                // Waits for the new connection so the next menu commands reach the unit.
                WaitConnected(frm, unit);

                // Cancel sends nothing: the identify sent after it is the next command the unit gets.
                run = WhenShown<FormSystemConfiguration>(f => Get<Button>(f, "btnCancel").PerformClick());
                Click(frm, "systemConfigurationToolStripMenuItem_Click");
                run.Rethrow();
                Click(frm, "identifySelectedDeviceToolStripMenuItem_Click");
                WaitFor(() => Received(unit, IDENTIFY), "identify");
                // The count is still 1, so cancel sent no configuration.
                Assert.Equal(1, Count(unit, SET_SYSTEM_CONFIGURATION));
                frm.Close();
            }
        }

        [Fact]
        public void IdentifyReachesTheOnlyUnitListed()
        {
            clsSimulatedUnit unit = NewUnit("Identify");
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram();
                WaitConnected(frm, unit);
                // With only one unit listed, identify needs no ticked row.
                Click(frm, "identifySelectedDeviceToolStripMenuItem_Click");
                WaitFor(() => Received(unit, 0x06), "identify");

                // While the worker resends to a unit that stopped answering, identify still returns at once.
                unit.Stop();
                // Clicks identify every 100 ms for 3 seconds, and each click must return within
                // one second.
                for (DateTime dtEnd = DateTime.Now.AddSeconds(3); DateTime.Now < dtEnd; System.Threading.Thread.Sleep(100))
                {
                    DateTime dtClick = DateTime.Now;
                    Click(frm, "identifySelectedDeviceToolStripMenuItem_Click");
                    Assert.True(DateTime.Now - dtClick < TimeSpan.FromSeconds(1), "identify waited for the worker");
                }
                frm.Close();
            }
        }

        [Fact]
        public void RemoteControlLogsEachAnswerOfTheUnit()
        {
            clsSimulatedUnit unit = NewUnit("Remote");
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram("StoneMode");
                WaitConnected(frm, unit);
                clsWhenShown run = WhenShown<FormRemoteControl>(f =>
                {
                    TextBox txtLog = Get<TextBox>(f, "txtRemoteStatus");
                    // Clicks a button, then waits until the log shows the unit's answer.
                    Action<string, string> press = (strButton, strAnswer) =>
                    {
                        Get<Button>(f, strButton).PerformClick();
                        WaitFor(() => txtLog.Text.Contains(strAnswer), strAnswer);
                    };
                    Get<NumericUpDown>(f, "numericUpDownRemoteCtlChannel").Value = 2;
                    Get<NumericUpDown>(f, "numericUpDownSetRemoteOutputAttn").Value = 12;
                    // Attenuation is shown as negative: setting 12 gives -12 dB, +3 dB makes it
                    // -15, and -1 dB brings it back to -14.
                    press("btnSetOutputAttn", "Channel 2 Output Attenuation at -12 dB");
                    press("btnOutputAttnInc3dB", "Channel 2 Output Attenuation at -15 dB");
                    press("btnOutputAttnDec1dB", "Channel 2 Output Attenuation at -14 dB");
                    // Mute on, then a toggle, turns the output mute off again.
                    press("btnOutputMuteOn", "Channel 2 Output Mute ON");
                    press("btnOutputMuteToggle", "Channel 2 Output Mute OFF");
                    Get<NumericUpDown>(f, "numericUpDownSetRemotePremixAttn").Value = 6;
                    press("btnSetPremixAttn", "Channel 2 Premix Attenuation at -6 dB");
                    // The premix mute starts off here, so one toggle turns it on.
                    press("btnPremixMuteToggle", "Channel 2 Premix Mute ON");

                    Get<Button>(f, "btnResetRemoteSettings").PerformClick();
                    // 0x46 is the reset command; reading the output attenuation afterwards returns
                    // -0 dB.
                    WaitFor(() => Received(unit, 0x46), "reset remote settings");
                    press("btnGetOutputAttn", "Channel 2 Output Attenuation at -0 dB");

                    Get<Button>(f, "btnClearLog").PerformClick();
                    // Clear log empties the log box.
                    Assert.Equal(string.Empty, txtLog.Text);
                });
                Click(frm, "remoteCtlOnSelectedDeviceToolStripMenuItem_Click");
                run.Rethrow();
                frm.Close();
            }
        }

        [Fact]
        public void SelectionRulesPickExactlyOneConnectedUnit()
        {
            clsSimulatedUnit unitOn = NewUnit("On"), unitOff = NewUnit("Off");
            using (new clsDeviceStandIn(unitOn, unitOff))
            {
                // The unit is stopped before the program starts, yet it still gets a row, shown as
                // offline.
                unitOff.Stop();
                FormSystemStatus frm = StartProgram();
                int intRowOn = WaitConnected(frm, unitOn);
                WaitFor(() => RowOf(frm, unitOff) >= 0, "the offline unit's row");
                int intRowOff = RowOf(frm, unitOff);
                // Ticks the two rows as given, clicks identify, and returns the message box's
                // text.
                Func<bool, bool, string> identify = (blnOn, blnOff) =>
                {
                    frm.fpSpread1.ActiveSheet.Cells[intRowOn, (int)COL.SELECTED_COL].Value = blnOn;
                    frm.fpSpread1.ActiveSheet.Cells[intRowOff, (int)COL.SELECTED_COL].Value = blnOff;
                    Func<string> message = AnswerMessageBox();
                    Click(frm, "identifySelectedDeviceToolStripMenuItem_Click");
                    return message();
                };

                Assert.Equal("No device selected.", identify(false, false));
                Assert.Equal("You can only select one device at a time.", identify(true, true));
                // Ticking only the offline unit is refused as offline.
                Assert.Equal("Device is offline.", identify(false, true));
                frm.Close();
            }
        }
    }
}
