/*
 * Shows every networked amplifier unit found by broadcast discovery as a row in a spreadsheet
 * grid, polls each unit's connection and amplifier state into that row, and runs per-device
 * actions from the menus. Discovery replies arrive through updateDiscoveredDeviceList, which adds
 * one clsEthernetConnection to listOfConnections and one grid row per new MAC address. Grid rows
 * and list entries are linked only by MAC address, because users can sort the grid and change the
 * row order. A repeating timer calls updateSystemStatus, which recolours the status and model
 * cells. Menu handlers resolve the checked row to a connection, refuse units that are not
 * communicating, and then open a dialog or send a command. Refresh and form closing tear every
 * connection down through closeDownAllConnections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using IPAddressControlLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using ZentaLio.Ethernet;
using ZentaLio.DeviceManagement;

namespace ZentaLio
{
    /// <summary>
    /// Main window form. It owns the connection list, the grid that mirrors it, and the two timers
    /// that drive status polling and deferred screen selection.
    /// </summary>
    public class FormSystemStatus : Form
    {
        // private fields
        clsDeviceDiscovery DeviceDiscovery;
        /// <summary>
        /// One entry per discovered unit, in discovery order. The entry index is not a grid row
        /// index; getConnectionIndex maps a row to an entry by matching the MAC column.
        /// </summary>
        List<clsEthernetConnection> listOfConnections = new List<clsEthernetConnection>();
        /// <summary>
        /// Set by the double-click handler just before timerSelectDeviceStatus starts and read on
        /// that timer's tick. Two double-clicks before one tick leave only the later index.
        /// </summary>
        int intSelectedConnectionIndex;

        /// <summary>
        /// Set only by the constructor when the first argument is "StoneMode". It controls whether
        /// the remote-control and Ethernet-data menu items are shown, and it is passed to the load
        /// test and system configuration dialogs.
        /// </summary>
        public bool blnAdminMode;
        /// <summary>
        /// Set by the constructor for the "StoneMode" or "update" first argument. It is false when
        /// the program runs with no arguments.
        /// </summary>
        public bool blnFirmwareUpdateEnabled;
        /// <summary>
        /// Created once in the Load handler and reused on every request. displayEthernetData points
        /// it at a different connection each time instead of building a new form.
        /// </summary>
        FormEthernetState frmEthernetState;

        /// <summary>
        /// Container that the designer code gives to both timers. Dispose releases it together with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each member's numeric value is used as a grid column index. The order must match the
        /// nine column headers set in InitializeComponent, so inserting or moving a member shifts
        /// every cell that the code reads or writes.
        /// </summary>
        public enum SYSTEM_STATUS_COLUMNS
        {
            IP_ADDR_COL,
            MAC_ADDR_COL,
            HOST_NAME_COL,
            DEVICE_NAME_COL,
            DEVICE_MODEL_COL,
            FIRMWARE_VER_COL,
            STATUS_COL,
            TEMPS_COL,
            /// <summary>
            /// Index 8, the check-box column. Every handler that counts selections casts this
            /// cell's value to bool, so each new row is given false when it is added.
            /// </summary>
            SELECTED_COL
        };

        #region Constant
        // private constants
        private const string FIRMWARE_UPDATE_RESULTS_FILE = "C:\\ValvoRa\\FLX_E\\\\ProgramResult.txt";
        /// <summary>
        /// A discovery reply is accepted only when its fourth line contains this text. Replies from
        /// other host types are ignored without any message.
        /// </summary>
        private const string DEVICE_HOST_NAME = "FLX-E";       

        #endregion

        /// <summary>
        /// Only the first argument is examined. "StoneMode" turns on both flags, "update" turns on
        /// only the firmware flag, and any other value or an empty array leaves both false.
        /// </summary>
        public FormSystemStatus(string[] strCommandLineArgs)
        {
            // check the command line options
            if (strCommandLineArgs.Length >= 1)
            {
                // stone mode enables all features
                if ("StoneMode" == strCommandLineArgs[0])
                {
                    // Admin mode also shows the remote-control and Ethernet-data menu items when
                    // the form loads.
                    blnAdminMode = true;
                    blnFirmwareUpdateEnabled = true;
                }
                // firmware update only
                if ("update" == strCommandLineArgs[0])
                {
                    // Only this flag changes here; admin-only menu items stay hidden.
                    blnFirmwareUpdateEnabled = true;
                }
            }

            // The designer layout is built after the flags are set. The flags are read only later,
            // in the Load handler.
            InitializeComponent();
        }

        #region Methods
        // methods
        private void FormSystemStatus_Load(object sender, EventArgs e)
        {
            // Any failure during start-up, such as a directory that cannot be created or an error
            // from the discovery call, is shown in full and stops the remaining steps. In that
            // case the status timer is never enabled.
            try
            {
                // show the form
                this.Show();

                // make sure the HexFile directory exists
                if (!Directory.Exists("C:\\ValvoRa\\FLX_E\\HexFiles\\"))
                {
                    // This is the folder that the firmware update dialog opens first, so it is
                    // created in advance to give that dialog a valid starting point.
                    Directory.CreateDirectory("C:\\ValvoRa\\FLX_E\\HexFiles\\");
                }

                // default setting
                fpSpread1.Sheets[0].Columns[(int)SYSTEM_STATUS_COLUMNS.IP_ADDR_COL].AllowAutoSort = true;
                fpSpread1.Sheets[0].Columns[(int)SYSTEM_STATUS_COLUMNS.MAC_ADDR_COL].AllowAutoSort = true;                  
                fpSpread1.Sheets[0].Columns[(int)SYSTEM_STATUS_COLUMNS.DEVICE_NAME_COL].AllowAutoSort = true;
                fpSpread1.Sheets[0].Columns[(int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].AllowAutoSort = true;
                fpSpread1.Sheets[0].Columns[(int)SYSTEM_STATUS_COLUMNS.FIRMWARE_VER_COL].AllowAutoSort = true;
                // Host name, temperature and selection columns are left without auto-sort. Sorting
                // any other column reorders rows but not listOfConnections, which is why lookups
                // match by MAC address rather than by position.
                fpSpread1.Sheets[0].Columns[(int)SYSTEM_STATUS_COLUMNS.STATUS_COL].AllowAutoSort = true;

                // show context menu, if stone mode
                remoteCtlOnSelectedDeviceToolStripMenuItem.Visible = blnAdminMode;
                // Both menu items start hidden in the designer, so they appear only in admin mode.
                getBoxEthernetDataToolStripMenuItem.Visible = blnAdminMode;

                // instantiate device discovery object
                DeviceDiscovery = new clsDeviceDiscovery(this);
                // send discovery message
                DeviceDiscovery.sendDiscoveryMessage();
                // instantiate the Ethernet viewer form
                frmEthernetState = new FormEthernetState();

                // Polling starts last, after the discovery object and the Ethernet viewer exist.
                // Until replies arrive the grid has no rows and each tick does nothing.
                timerUpdateSystemStatus.Enabled = true;
            }
            catch (Exception ex)
            {
                // show the exception
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Each pass closes the connection for the first entry's MAC and then removes that entry,
        /// so the list shrinks by one every pass and ends empty. For a list of three units the loop
        /// runs three times.
        /// </summary>
        private void closeDownAllConnections()
        {
            // closeDownConnection does not remove entries itself. Without the RemoveAt below, this
            // loop would never end.
            while (listOfConnections.Count != 0)
            {
                // remove all amp status gui forms
                closeDownConnection(listOfConnections[0].csDeviceInfo.strMACAddress);
                // remove from list
                listOfConnections.RemoveAt(0);
            }
        }

        /// <summary>
        /// Public, so other forms can close one unit by MAC. The socket is closed and the status
        /// form is discarded, but the entry stays in listOfConnections and its grid row stays too.
        /// </summary>
        public void closeDownConnection(string strMACAddress)
        {
            // Every entry with a matching MAC is closed, not only the first one. Because discovery
            // adds at most one entry per MAC, this is normally a single entry.
            try
            {
                // need to find the amp status form corresponding to the given mac address
                for (int i = 0; i < listOfConnections.Count; i++)
                {
                    // if we've found the correct mac address...
                    if (strMACAddress == listOfConnections[i].csDeviceInfo.strMACAddress)
                    {
                        // close the ethernet connection
                        listOfConnections[i].csEthernetPort.closeEthernetSocket();


                        // close the amp status gui form, and
                        if(listOfConnections[i].frmDeviceStatus != null)
                        {
                            // The status form is set to null after closing. The double-click
                            // handler treats null as the signal to build a new form through the
                            // plug-ins.
                            listOfConnections[i].frmDeviceStatus.Close();
                            // and nullify it so we know to recreate a new amp status gui form                    
                            listOfConnections[i].frmDeviceStatus = null;
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, "Closing Connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Closing Connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        

        /// <summary>
        /// Closes every socket and status form before the window goes away. Any error is shown, but
        /// the form still closes because the event is never cancelled.
        /// </summary>
        private void FormSystemStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // This also empties listOfConnections, so no later status poll finds a connection.
                closeDownAllConnections();
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, "Closing Form", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }           
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Closing Program", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Takes one discovery reply as newline-separated text. When called from another thread it
        /// reposts itself to the UI thread and returns at once, so the grid is only changed on the
        /// thread that owns it.
        /// </summary>
        public void updateDiscoveredDeviceList(string strDeviceDiscoveryInfo)
        {
            // if called from a different thread
            if (this.InvokeRequired)
            {
                // post the message to this form's message queue; please try again!
                this.BeginInvoke((MethodInvoker)(() => updateDiscoveredDeviceList(strDeviceDiscoveryInfo)));
                // done here, let's wait to be called...
                return;
            }
            // A reply that clsDeviceInfo cannot parse raises an exception that is caught below and
            // shown. In that case nothing is added to the list or the grid.
            try
            {
                // extract the device's info
                string[] strDeviceInfoLines = strDeviceDiscoveryInfo.Split('\n');
                // only add amp's to the list
                if (strDeviceInfoLines.Length > 3 && strDeviceInfoLines[3].Contains(DEVICE_HOST_NAME))
                {
                    // load all the device's data; raise an exception if one is found
                    clsDeviceInfo csDeviceInfo = new clsDeviceInfo(strDeviceInfoLines);
                    // check to see if a device with the same mac address is already connected
                    bool blnKnownDevice = false;
                    // blnKnownDevice is set true when this MAC is already in the list, and a row is
                    // added only while it stays false. Repeated replies from one unit, such as
                    // after a second discovery broadcast, therefore never add a second row.
                    for (int i = 0; i < listOfConnections.Count; i++)
                    {
                        // each device will have a unique mac address
                        if (csDeviceInfo.strMACAddress == listOfConnections[i].csDeviceInfo.strMACAddress)
                        {
                            blnKnownDevice = true;
                            break;
                        }
                    }

                    // for each new device...
                    if (false == blnKnownDevice)
                    {
                        // add the device to the list of connections
                        listOfConnections.Add(new clsEthernetConnection(csDeviceInfo));

                        // add the device's details to the device list
                        int intNewRowIndex = fpSpread1.ActiveSheet.RowCount;
                        // The new row always goes at the end. After a sort it may therefore sit
                        // below rows in sorted order until the user sorts again.
                        fpSpread1.ActiveSheet.AddRows(intNewRowIndex, 1);
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.IP_ADDR_COL].Value = csDeviceInfo.strIPAddress;
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.MAC_ADDR_COL].Value = csDeviceInfo.strMACAddress;
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.HOST_NAME_COL].Value = csDeviceInfo.strHostName;
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.DEVICE_NAME_COL].Value = csDeviceInfo.strDeviceName;
                        // The model enum name is shown with underscores turned into spaces; for
                        // example, a name A_B_C is shown as "A B C".
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].Value = csDeviceInfo.intDeviceModel.ToString().Replace('_', ' ');
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.FIRMWARE_VER_COL].Value = csDeviceInfo.strDeviceFirmwareVersion;
                        // Status and temperature start as a single space. The first poll that
                        // finds the unit communicating replaces them.
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].Value = " ";
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.TEMPS_COL].Value = " ";
                        // Initialises the check box to false, which the selection counting loops
                        // rely on when they cast the cell value to bool.
                        fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value = false;

                        // Red device name field if the device type is INVALID_DEVICE_TYPE
                        if (DeviceType.INVALID_DEVICE_TYPE == csDeviceInfo.intDeviceModel)
                        {
                            // A red model cell marks an unrecognised model. updateSystemStatus
                            // applies the same colouring on each poll while the unit is
                            // communicating.
                            fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].BackColor = System.Drawing.Color.Red;
                            fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].ResetBackColor();
                            fpSpread1.ActiveSheet.Cells[intNewRowIndex, (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].ResetForeColor();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateDiscoveredDeviceList", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }  
        }

        /// <summary>
        /// Shows the about box modally and disposes it when it closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // local fields
            AboutBox1 frmAbout1 = new AboutBox1();

            frmAbout1.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            frmAbout1.Dispose();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the window raises FormClosing, which tears down all connections.
            this.Close();
        }
        
        /// <summary>
        /// Opens or brings forward the status screen of the unit in the clicked row. Nothing
        /// happens unless the row maps to a connection that is communicating, and header
        /// double-clicks are ignored.
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // For a header double-click the row is not a data row, so it must not be used for the
            // lookup.
            if (true == e.ColumnHeader)     // don't process double clicks on column headers
                return;            

            // get the row's connection index
            int intConnectIndex = getConnectionIndex(e.Row);
            // if the connection index is valid...
            if (-1 != intConnectIndex)
            {
                // if the device is connected
                if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE == listOfConnections[intConnectIndex].csEthernetPort.getConnectionState())
                {
                    // if the form hasn't been built...
                    if (null == listOfConnections[intConnectIndex].frmDeviceStatus)
                    {
                        // look for the appropriate form by the device's model
                        string deviceName = listOfConnections[intConnectIndex].csDeviceInfo.intDeviceModel.ToString();
                        // Units with an unrecognised model get no status form, so the double-click
                        // has no further effect.
                        if ("INVALID_DEVICE_TYPE" != deviceName)
                        {
                            // Converts the enum name to the name passed to the plug-in lookup. For
                            // example, a name X_Y_Dante becomes "X-Y-Dante" after this line and
                            // "X-Y Dante" after the next one.
                            deviceName = deviceName.Replace('_', '-');
                            deviceName = deviceName.Replace("-Dante", " Dante");
                            // The form returned here is cached on the connection, so later
                            // double-clicks reuse it until closeDownConnection sets it back to
                            // null. If no plug-in matches and null is returned, the check below
                            // skips the selection step.
                            listOfConnections[intConnectIndex].frmDeviceStatus = plugIns.OpenDeviceInterface(deviceName, listOfConnections[intConnectIndex], "");
                        }
                    }
                    // if the form has been built...
                    if (null != listOfConnections[intConnectIndex].frmDeviceStatus)
                    {
                        // send a message to the selected device to show its status screen
                        intSelectedConnectionIndex = intConnectIndex;
                        // The status screen is selected on the timer's next tick rather than
                        // inside this handler. The tick stops the timer, so this acts as a single
                        // delayed call.
                        timerSelectDeviceStatus.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the grid first, then closes and forgets every connection, and then broadcasts a
        /// new discovery. Replies arriving afterwards rebuild both the grid and the list from
        /// nothing.
        /// </summary>
        private void btnRefreshDeviceList_Click(object sender, EventArgs e)
        {
            // clear the spreadsheet
            if (fpSpread1.ActiveSheet.RowCount > 0)
                fpSpread1.ActiveSheet.RemoveRows(0, fpSpread1.ActiveSheet.RowCount);

            // Writes only to the console; this does not change the window.
            Console.WriteLine("Refreshing");

            // close all sockets and delete the list of connections
            closeDownAllConnections();
            
            // send a new device discovery message
            DeviceDiscovery.sendDiscoveryMessage();
        }

        /// <summary>
        /// Stops the timer first, so each Start from the double-click handler produces exactly one
        /// selection.
        /// </summary>
        private void timerSelectDeviceStatus_Tick(object sender, EventArgs e)
        {
            // stop the timer
            timerSelectDeviceStatus.Stop();
            // if the form is still there...
            if (null != listOfConnections[intSelectedConnectionIndex].frmDeviceStatus)
            {
                // show it
                listOfConnections[intSelectedConnectionIndex].frmDeviceStatus.selectDeviceStatusScreen();
            }
        }

        /// <summary>
        /// Linear search of the grid for a MAC address. It returns the first matching row index, or
        /// -1 when no row holds that MAC.
        /// </summary>
        private int getDeviceSystemStatusRow(string strMACAddr)
        {
            // search for the device's mac address in the system status spreadsheet
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                // mac addresses are unique; return device's row when found
                if (strMACAddr == (string)fpSpread1.ActiveSheet.Cells[i, (int)SYSTEM_STATUS_COLUMNS.MAC_ADDR_COL].Value)
                    return i;
            }

            // error - device was not found
            return -1;
        }

        /// <summary>
        /// Reads the MAC address in the given grid row and returns the index of the connection
        /// whose MAC matches, or -1 when none does. This lets grid rows and connections stay linked
        /// after the grid is sorted.
        /// </summary>
        private int getConnectionIndex(int intSystemStatusRow)
        {
            // get the current mac address
            string strRowMACAddress = (string)fpSpread1.ActiveSheet.Cells[intSystemStatusRow, (int)SYSTEM_STATUS_COLUMNS.MAC_ADDR_COL].Value;
            // search for the connection index which matches the current mac address
            for (int i = 0; i < listOfConnections.Count; i++)
            {
                // if the mac addresses are the same...
                if (strRowMACAddress == listOfConnections[i].csDeviceInfo.strMACAddress)
                    return i;
            }

            // error - device was not found
            return -1;
        }

        /// <summary>
        /// Public setter for one row's device name cell. The caller passes the grid row index, not
        /// a connection index.
        /// </summary>
        public void updateDeviceName(int intDeviceRow, string strName)
        {
            fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.DEVICE_NAME_COL].Value = strName;
        }

        /// <summary>
        /// Each of the MAX_AMPS amplifier states is checked; with one amplifier only entry 0 is
        /// read. It returns the first clipping, high temperature or idle state found. SQUELCHED
        /// stands for "none found", and the caller tests for it.
        /// </summary>
        private clsDeviceStatus.AMP_STATE anyWarning(int intConnectionIndex)
        {
           for (int intAmpIndex = 0; intAmpIndex < clsDeviceInfo.MAX_AMPS; intAmpIndex++)
            {
                // Example with two amplifier states: if entry 0 is DISCONNECTED and entry 1 is
                // WARNING_CLIPPING, the switch skips entry 0 and returns WARNING_CLIPPING from
                // entry 1.
                switch (listOfConnections[intConnectionIndex].csDeviceStatus.intAmpState[intAmpIndex])
                {
                    case clsDeviceStatus.AMP_STATE.WARNING_CLIPPING:
                    case clsDeviceStatus.AMP_STATE.FAULT_CLIPPING:
                    case clsDeviceStatus.AMP_STATE.WARNING_HIGH_TEMP:
                    case clsDeviceStatus.AMP_STATE.FAULT_HIGH_TEMP:
                    case clsDeviceStatus.AMP_STATE.WARNING_IDLE:
                        return listOfConnections[intConnectionIndex].csDeviceStatus.intAmpState[intAmpIndex];
                }
            }

            // no warnings
            return clsDeviceStatus.AMP_STATE.SQUELCHED;
        }

        /// <summary>
        /// Checked only after anyWarning finds nothing. It reads only amplifier 0 and returns its
        /// state if that state affects the whole unit; otherwise it returns SQUELCHED, which
        /// displaySystemStatus shows with default colours.
        /// </summary>
        private clsDeviceStatus.AMP_STATE anySystemWideMode(int intConnectionIndex, int intStatusRow)
        {
            // Only amplifier 0 is examined, so a disconnected, muted or manual-init state on any
            // other entry is not reported here.
            switch (listOfConnections[intConnectionIndex].csDeviceStatus.intAmpState[0])
            {
                case clsDeviceStatus.AMP_STATE.DISCONNECTED:
                case clsDeviceStatus.AMP_STATE.WARNING_MUTE:
                case clsDeviceStatus.AMP_STATE.MANUAL_INIT:
                    return listOfConnections[intConnectionIndex].csDeviceStatus.intAmpState[0];
            }

            // if we get to here, show the blank color
            return clsDeviceStatus.AMP_STATE.SQUELCHED;
        }

        /// <summary>
        /// Colours the status cell for a state and then writes the state name, with underscores as
        /// spaces, into the cell. For example, WARNING_HIGH_TEMP gives a yellow cell reading
        /// "WARNING HIGH TEMP".
        /// </summary>
        private void displaySystemStatus(clsDeviceStatus.AMP_STATE intSystemStatus, int intStatusRow)
        {
            // Yellow is used for warnings, mute and idle. Red is used for clipping and temperature
            // faults, major faults and manual init. Every other listed state restores the default
            // colours.
            switch (intSystemStatus)
            {
                case clsDeviceStatus.AMP_STATE.CHANNEL_CLIPPING:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetBackColor();
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetForeColor();
                    break;
                case clsDeviceStatus.AMP_STATE.AMPS_RUNNING:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetBackColor();
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetForeColor();
                    break;
                case clsDeviceStatus.AMP_STATE.WARNING_CLIPPING:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Yellow;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.FAULT_CLIPPING:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Red;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.WARNING_HIGH_TEMP:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Yellow;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.FAULT_HIGH_TEMP:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Red;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.SQUELCHED:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetBackColor();
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetForeColor();
                    break;
                case clsDeviceStatus.AMP_STATE.FAULT_MAJOR:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Red;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.FAULT_MINOR:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetBackColor();
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetForeColor();
                    break;
                case clsDeviceStatus.AMP_STATE.WARNING_MINOR_FAULT:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetBackColor();
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetForeColor();
                    break;
                case clsDeviceStatus.AMP_STATE.DISCONNECTED:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetBackColor();
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ResetForeColor();
                    break;
                case clsDeviceStatus.AMP_STATE.MANUAL_INIT:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Red;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.WARNING_MUTE:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Yellow;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                case clsDeviceStatus.AMP_STATE.WARNING_IDLE:
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Yellow;
                    fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                    break;
                // For a state not listed above, the method returns before writing any text, so the
                // cell keeps its previous text and colours.
                default:
                    return;
            }
            // update the device status
            fpSpread1.ActiveSheet.Cells[intStatusRow, (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].Value = intSystemStatus.ToString().Replace('_', ' ');
        }

        /// <summary>
        /// Runs on each status timer tick. Like updateDiscoveredDeviceList, it reposts itself when
        /// called off the UI thread. It walks the grid rather than the list, so every visible row
        /// is refreshed whatever its sort position.
        /// </summary>
        private void updateSystemStatus()
        {
            // if called from a different thread
            if (this.InvokeRequired)
            {
                // post the message to this form's message queue; please try again!
                this.BeginInvoke((MethodInvoker)(() => updateSystemStatus()));
                // done here, let's wait to be called...
                return;
            }
            // for every row in the system status spreadsheet...
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                // search for the device's mac address in the connections list
                int intConnectionIndex = getConnectionIndex(i);

                // Rows with no matching connection are skipped and left unchanged.
                if (-1 != intConnectionIndex)
                {
                    // Connection states other than the three handled below leave the row unchanged
                    // for this tick.
                    switch (listOfConnections[intConnectionIndex].csEthernetPort.getConnectionState())
                    {
                        // Marks the row yellow with fixed text. The previous temperature and model
                        // values stay in place.
                        case clsEthernetComm.CONNECTION_STATE.CONNECTION_NOT_OPEN:
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Yellow;
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].Value = "Device unavailable";
                            break;

                        // While a unit is communicating, the IP cell shows address and port, the
                        // temperature cell is rewritten, the status cell takes the
                        // highest-priority amplifier state, and the model cell is recoloured.
                        case clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE:

                            // update the port number
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.IP_ADDR_COL].Value =
                                listOfConnections[intConnectionIndex].csDeviceInfo.strIPAddress + ":" +
                                listOfConnections[intConnectionIndex].csDeviceInfo.intPortNo.ToString();


                            // update the temperature fields
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.TEMPS_COL].Value =
                                string.Format("MCU: {0:F1} °C, Amp: {1:F1} °C",
                                listOfConnections[intConnectionIndex].csDeviceStatus.sngMCUTemp,
                                listOfConnections[intConnectionIndex].csDeviceStatus.sngAmpTemp);

                            // find the highest priority amp state available - look for a warning
                            clsDeviceStatus.AMP_STATE intDeviceStatus = anyWarning(intConnectionIndex);
                            // Warnings take priority; the system-wide check runs only when
                            // anyWarning finds nothing. For example, amplifier 0 MANUAL_INIT with
                            // no warnings gives a red "MANUAL INIT" cell.
                            if (clsDeviceStatus.AMP_STATE.SQUELCHED == intDeviceStatus)
                            {
                                // no warnings, look for a system wide amp state
                                intDeviceStatus = anySystemWideMode(intConnectionIndex, i);
                            }

                            // update status screen with the warning or system-wide color
                            displaySystemStatus(intDeviceStatus, i);

                            // update the device type
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].Value =
                                listOfConnections[intConnectionIndex].csDeviceInfo.intDeviceModel.ToString().Replace('_', ' ');

                            // Red device name field if the device type is INVALID_DEVICE_TYPE
                            if (DeviceType.INVALID_DEVICE_TYPE == listOfConnections[intConnectionIndex].csDeviceInfo.intDeviceModel)
                            {
                                fpSpread1.ActiveSheet.Cells[i,
                                    (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].BackColor = System.Drawing.Color.Red;
                                fpSpread1.ActiveSheet.Cells[i,
                                    (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].ForeColor = System.Drawing.Color.Black;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[i,
                                    (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].ResetBackColor();
                                fpSpread1.ActiveSheet.Cells[i,
                                    (int)SYSTEM_STATUS_COLUMNS.DEVICE_MODEL_COL].ResetForeColor();
                            }
                            break;

                        // An offline unit is shown like one whose connection is not open. If its
                        // socket is still connected, it is also closed, which discards its status
                        // form.
                        case clsEthernetComm.CONNECTION_STATE.OFFLINE_ERROR:
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].BackColor = System.Drawing.Color.Yellow;
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].ForeColor = System.Drawing.Color.Black;
                            fpSpread1.ActiveSheet.Cells[i,
                                (int)SYSTEM_STATUS_COLUMNS.STATUS_COL].Value = "Device unavailable";
                            // if the ethernet port is connected...
                            if (listOfConnections[intConnectionIndex].csEthernetPort.isDeviceConnected())
                            {
                                // Closing by MAC leaves the list entry and the grid row in place.
                                // The row therefore keeps showing "Device unavailable" on later
                                // ticks.
                                closeDownConnection(listOfConnections[intConnectionIndex].csDeviceInfo.strMACAddress);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The timer is given no Interval in InitializeComponent, so it ticks at the Windows Forms
        /// timer default for as long as the form is open.
        /// </summary>
        private void timerUpdateSystemStatus_Tick(object sender, EventArgs e)
        {
            updateSystemStatus();
        }

        

        /// <summary>
        /// Reads the results file written by the update utility. It returns true only if the file
        /// exists and its first line contains "Program success". A missing file, an empty file, or
        /// a different first line gives false.
        /// </summary>
        private bool firmwareUpdateSuccessful()
        {
            // local fields
            FileStream fs = null;
            StreamReader sr = null;

            // local constants
            const string FIRMWARE_UPDATE_SUCCESSFUL = "Program success";

            bool blnUpdateSuccessful = false;

            try
            {
                // Returning from inside the try still runs the finally block. Both stream
                // variables are null at this point, so that block closes nothing.
                if (!File.Exists(FIRMWARE_UPDATE_RESULTS_FILE))
                    return false;

                fs = new FileStream(FIRMWARE_UPDATE_RESULTS_FILE, FileMode.Open);
                sr = new StreamReader(fs);

                string line;
                // Only the first line is read; success text on any later line is not seen.
                if (null != (line = sr.ReadLine()))
                {
                    if (true == line.Contains(FIRMWARE_UPDATE_SUCCESSFUL))
                    {
                        // successful update
                        blnUpdateSuccessful = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Read Firmware Update Results File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The reader is closed before the file stream it wraps. The finally block runs on
                // success, on failure, and on an early return.
                if (sr != null)
                    sr.Close();
                if (fs != null)
                    fs.Close();
            }

            return blnUpdateSuccessful;
        }

        /// <summary>
        /// Runs the update utility from the program's current working directory. It waits until the
        /// utility exits and then decides success from the results file. It returns false when the
        /// process cannot be started or read, and otherwise returns the result of
        /// firmwareUpdateSuccessful.
        /// </summary>
        private bool updateFirmware(string strIPAddress, string strHexFilename)
        {
            // local fields
            bool blnUpdateSuccessful = true;
            // The utility is looked up in the current working directory, which need not be the
            // folder the program was started from.
            string strDirectory = Environment.CurrentDirectory;
            string strArguments;
            string strFilename = "FLX_E_FirmwareUpdateUtility.exe";
            // The address and hex file are joined with a comma and wrapped in double quotes, so
            // the utility receives one argument: for address A and file F, the argument text is
            // "A,F" including the quotes.
            string strFullPathname = Path.Combine(strDirectory, strFilename);
            // pass address and hex file as a single quoted argument
            strArguments = "\"" + strIPAddress + "," + strHexFilename + "\"";

            // clear results file
            if (File.Exists(FIRMWARE_UPDATE_RESULTS_FILE))
                File.Delete(FIRMWARE_UPDATE_RESULTS_FILE);

            // configure for silent execution
            ProcessStartInfo process = new ProcessStartInfo()
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = strFullPathname,
                WindowStyle = ProcessWindowStyle.Normal,
                Arguments = strArguments,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };

            // The results file was deleted before this point, so a success line left by an earlier
            // run cannot make this run look successful.
            try
            {
                // start the executable; capture the output
                using (Process proc = Process.Start(process))
                {
                    // Standard error is drained in the background and standard output is read to
                    // its end before waiting, so neither pipe can fill and stall the utility.
                    // WaitForExit blocks the UI thread until the utility exits. The exit code is
                    // not read; success is judged only from the results file.
                    proc.BeginErrorReadLine();
                    using (StreamReader reader = proc.StandardOutput)
                    {
                        reader.ReadToEnd();
                    }
                    proc.WaitForExit();
                    proc.Close();
                }

            }
            catch (Exception)
            {
                // Any failure to start or read the utility counts as a failed update. The results
                // file is then not checked.
                blnUpdateSuccessful = false;
            }
            // The results file is read only after the utility has exited.
            if (false == blnUpdateSuccessful)
                return false;

            // now check for success
            return firmwareUpdateSuccessful();
        }

        /// <summary>
        /// Opens system configuration for one unit. With exactly one grid row, that row is used
        /// whether or not it is checked. Otherwise exactly one row must be checked; zero or several
        /// checked rows get a message instead.
        /// </summary>
        private void systemConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intDeviceRow = 0;
            try
            {
                // if we only have 1 row...
                if (1 == fpSpread1.ActiveSheet.RowCount)
                {
                    // update the device's system configuration

                    // if the device is not connected...
                    if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(0)].csEthernetPort.getConnectionState())
                        MessageBox.Show("Device is offline.", "Set System Configuration", MessageBoxButtons.OK);
                    else
                        updateSystemConfiguration(0);
                    // we're done
                    return;
                }

                // count the number of devices checked
                int intNoOfSelectedDevices = 0;
                // First pass: count the checked rows. For three rows with rows 0 and 2 checked,
                // the count is 2, which falls to the default case below.
                for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                {
                    if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                        intNoOfSelectedDevices++;
                }

                // none selected
                switch (intNoOfSelectedDevices)
                {
                    // No row is checked; nothing is sent.
                    case 0:
                        MessageBox.Show("No device selected.", "Set System Configuration", MessageBoxButtons.OK);
                        break;

                    case 1:
                        // make sure the row corresponds to a device
                        for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                        {
                            if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                                break;
                        }
                        // if the device is not connected...
                        if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(intDeviceRow)].csEthernetPort.getConnectionState())
                        {
                            MessageBox.Show("Device is offline.", "Set System Configuration", MessageBoxButtons.OK);
                            break;
                        }

                        updateSystemConfiguration(intDeviceRow);
                        break;

                    // More than one row is checked; the action is refused rather than applied to
                    // several units.
                    default:
                        MessageBox.Show("You can only select one device at a time.", "Set System Configuration", MessageBoxButtons.OK);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "System Configuration", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Opens the load test dialog modally for the row's connection and disposes it afterwards.
        /// A row with no matching connection does nothing.
        /// </summary>
        private void loadTest(int intDeviceRow)
        {
            int index = getConnectionIndex(intDeviceRow);
            if (-1 != index)
            {
                FormLoadTest frmLoadTest = new FormLoadTest(listOfConnections[index], blnAdminMode);
                frmLoadTest.ShowDialog();
                frmLoadTest.Dispose();
            }
        }

        /// <summary>
        /// Follows the same selection rules as system configuration: a single grid row is used
        /// directly, otherwise exactly one checked row is required, and the unit must be
        /// communicating.
        /// </summary>
        private void loadTestOnSelectedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intDeviceRow = 0;
            try
            {
                // if we only have 1 row...
                if (1 == fpSpread1.ActiveSheet.RowCount)
                {
                    // send load test command to the device

                    // if the device is not connected...
                    if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(0)].csEthernetPort.getConnectionState())
                        MessageBox.Show("Device is offline.", "Load Test", MessageBoxButtons.OK);
                    else
                        loadTest(0);

                    // we're done
                    return;
                }

                // count the number of devices checked
                int intNoOfSelectedDevices = 0;
                // Counts the checked rows; the switch below then acts on zero, one, or several.
                for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                {
                    if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                        intNoOfSelectedDevices++;
                }

                // none selected
                switch (intNoOfSelectedDevices)
                {
                    case 0:
                        MessageBox.Show("No device selected.", "Load Test", MessageBoxButtons.OK);
                        break;

                    // Finds the one checked row. The count above guarantees that the loop stops on
                    // a checked row.
                    case 1:
                        // make sure the row corresponds to a device
                        for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                        {
                            if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                                break;
                        }
                        // if the device is not connected...
                        if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(intDeviceRow)].csEthernetPort.getConnectionState())
                        {
                            MessageBox.Show("Device is offline.", "Load Test", MessageBoxButtons.OK);
                            break;
                        }

                        loadTest(intDeviceRow);
                        break;

                    default:
                        MessageBox.Show("You can only select one device at a time.", "Load Test", MessageBoxButtons.OK);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Test", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Unlike the single-device actions, this works on every checked row, even when the grid
        /// has only one row. One hex file is chosen once and programmed into each checked unit in
        /// grid order.
        /// </summary>
        private void updateFirmwareOnSelectedDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // count the number of devices checked
                int intNoOfSelectedDevices = 0;
                // With no rows checked, the file dialog is never shown.
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    if (true == (bool)fpSpread1.ActiveSheet.Cells[i, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                        intNoOfSelectedDevices++;
                }

                // Cancelling the file dialog also ends the action without contacting any unit.
                if (0 == intNoOfSelectedDevices)
                    MessageBox.Show("Select a device.", "Update Firmware", MessageBoxButtons.OK);

                else
                {
                    // obtain the hex file's name
                    OpenFileDialog openFileDialog1 = new OpenFileDialog()
                    {
                        InitialDirectory = "C:\\ValvoRa\\FLX_E\\HexFiles",
                        FileName = string.Empty,
                        Filter = "Hex files (*.hex)|*.hex",
                        FilterIndex = 1,
                        Multiselect = false,
                        RestoreDirectory = true
                    };

                    // loop through all the selected devices...
                    if (DialogResult.OK == openFileDialog1.ShowDialog())
                    {
                        // Units are programmed one after another on the UI thread. Each one blocks
                        // the window for the one-second pause plus the utility's run time.
                        for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                        {
                            if (true == (bool)fpSpread1.ActiveSheet.Cells[i, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                            {
                                // make sure the row corresponds to a device
                                int intConnectionIndex = getConnectionIndex(i);
                                // Checked rows with no matching connection are skipped without a
                                // message. Offline units get a message, and the loop moves on to
                                // the next row.
                                if (-1 != intConnectionIndex)
                                {
                                    // if the device is not connected...
                                    if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(i)].csEthernetPort.getConnectionState())
                                        MessageBox.Show("Device is offline.", "Update Firmware", MessageBoxButtons.OK);
                                    else
                                    {
                                        // tell the device to switch to bootloader mode, 
                                        listOfConnections[intConnectionIndex].csEthernetPort.sendBootloaderModeCmd();
                                        // Pauses one second after the bootloader command and
                                        // before the utility is started.
                                        Thread.Sleep(1000);

                                        // use the firmware update utility to program the device
                                        if (false == updateFirmware(listOfConnections[intConnectionIndex].csDeviceInfo.strIPAddress,
                                            openFileDialog1.FileName))
                                        {
                                            // The first failed update stops the whole loop, so
                                            // later checked units are left untouched.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Update Firmware", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sends the identify command to one unit, using the same single-row and single-checked-row
        /// rules as the other single-device actions.
        /// </summary>
        private void identifySelectedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intDeviceRow = 0;
            try
            {
                // if we only have 1 row...
                if (1 == fpSpread1.ActiveSheet.RowCount)
                {
                    // identify the device

                    // if the device is not connected...
                    if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(0)].csEthernetPort.getConnectionState())
                        MessageBox.Show("Device is offline.", "Identify", MessageBoxButtons.OK);
                    else
                        listOfConnections[0].csEthernetPort.identifyDevice();

                    // we're done
                    return;
                }

                // count the number of devices checked
                int intNoOfSelectedDevices = 0;
                for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                {
                    if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                        intNoOfSelectedDevices++;
                }

                // none selected
                switch (intNoOfSelectedDevices)
                {
                    case 0:
                        MessageBox.Show("No device selected.", "Identify", MessageBoxButtons.OK);
                        break;

                    case 1:
                        // make sure the row corresponds to a device
                        for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                        {
                            if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                                break;
                        }
                        // if the device is not connected...
                        if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(intDeviceRow)].csEthernetPort.getConnectionState())
                        {
                            MessageBox.Show("Device is offline.", "Identify", MessageBoxButtons.OK);
                            break;
                        }

                        // identify the device
                        listOfConnections[getConnectionIndex(intDeviceRow)].csEthernetPort.identifyDevice();
                        break;

                    default:
                        MessageBox.Show("You can only select one device at a time.", "Identify", MessageBoxButtons.OK);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Identify", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Opens the remote control dialog modally for the row's connection and disposes it
        /// afterwards. This path can be reached only when admin mode has made its menu item
        /// visible.
        /// </summary>
        private void remoteControl(int intDeviceRow)
        {
            int index = getConnectionIndex(intDeviceRow);
            if (-1 != index)
            {
                FormRemoteControl frmRemoteControl = new FormRemoteControl(listOfConnections[index]);
                frmRemoteControl.ShowDialog();
                frmRemoteControl.Dispose();
            }
        }

        /// <summary>
        /// Same selection rules as the other single-device actions. The menu item is visible only
        /// in admin mode.
        /// </summary>
        private void remoteCtlOnSelectedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intDeviceRow = 0;
            try
            {
                // if we only have 1 row...
                if (1 == fpSpread1.ActiveSheet.RowCount)
                {
                    // bring up the remote control

                    // if the device is not connected...
                    if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(0)].csEthernetPort.getConnectionState())
                        MessageBox.Show("Device is offline.", "Remote Control", MessageBoxButtons.OK);
                    else
                        remoteControl(0);
                    // we're done
                    return;
                }

                // count the number of devices checked
                int intNoOfSelectedDevices = 0;
                for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                {
                    if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                        intNoOfSelectedDevices++;
                }

                // none selected
                switch (intNoOfSelectedDevices)
                {
                    case 0:
                        MessageBox.Show("No device selected.", "Remote Control", MessageBoxButtons.OK);
                        break;

                    case 1:
                        // make sure the row corresponds to a device
                        for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                        {
                            if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                                break;
                        }
                        // if the device is not connected...
                        if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(intDeviceRow)].csEthernetPort.getConnectionState())
                        {
                            MessageBox.Show("Device is offline.", "Remote Control", MessageBoxButtons.OK);
                            break;
                        }

                        remoteControl(intDeviceRow);
                        break;

                    default:
                        MessageBox.Show("You can only select one device at a time.", "Remote Control", MessageBoxButtons.OK);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Remote Control", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Points the one shared Ethernet viewer at the row's connection and shows it. The viewer
        /// is not modal, so the main window stays usable and the viewer keeps any earlier position.
        /// </summary>
        private void displayEthernetData(int intDeviceRow)
        {
            // The viewer is null if start-up failed before creating it; in that case the request
            // does nothing.
            if (null != frmEthernetState)
            {
                int index = getConnectionIndex(intDeviceRow);
                if (-1 != index)
                {
                    // The connection is switched before the viewer is made visible, so it never
                    // appears showing the previous unit.
                    frmEthernetState.setConnection(listOfConnections[index]);
                    frmEthernetState.Visible = true;
                }
            }
        }

        /// <summary>
        /// Same selection rules as the other single-device actions. The menu item is visible only
        /// in admin mode.
        /// </summary>
        private void ethernetDataOnSelectedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intDeviceRow = 0;
            try
            {
                // if we only have 1 row...
                if (1 == fpSpread1.ActiveSheet.RowCount)
                {
                    // display the current ethernet data

                    // if the device is not connected...
                    if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(0)].csEthernetPort.getConnectionState())
                        MessageBox.Show("Device is offline.", "Ethernet Data", MessageBoxButtons.OK);
                    else
                        displayEthernetData(0);
                    // we're done
                    return;
                }

                // count the number of devices checked
                int intNoOfSelectedDevices = 0;
                for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                {
                    if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                        intNoOfSelectedDevices++;
                }

                // none selected
                switch (intNoOfSelectedDevices)
                {
                    case 0:
                        MessageBox.Show("No device selected.", "Ethernet Data", MessageBoxButtons.OK);
                        break;

                    case 1:
                        // make sure the row corresponds to a device
                        for (intDeviceRow = 0; intDeviceRow < fpSpread1.ActiveSheet.RowCount; intDeviceRow++)
                        {
                            if (true == (bool)fpSpread1.ActiveSheet.Cells[intDeviceRow, (int)SYSTEM_STATUS_COLUMNS.SELECTED_COL].Value)
                                break;
                        }
                        // if the device is not connected...
                        if (clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE != listOfConnections[getConnectionIndex(intDeviceRow)].csEthernetPort.getConnectionState())
                        {
                            MessageBox.Show("Device is offline.", "Ethernet Data", MessageBoxButtons.OK);
                            break;
                        }

                        displayEthernetData(intDeviceRow);
                        break;

                    default:
                        MessageBox.Show("You can only select one device at a time.", "Ethernet Data", MessageBoxButtons.OK);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ethernet Data", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Nothing is sent unless the dialog returns OK. System configuration is sent first, from
        /// csDeviceInfo, then the model the dialog chose: the status poll keeps writing the unit's
        /// own model into csDeviceInfo, so it is not read back from there.
        /// </summary>
        private void updateSystemConfiguration(int intDeviceRow)
        {
            // Maps the grid row to a connection; an unmatched row opens nothing.
            int index = getConnectionIndex(intDeviceRow);
            if (-1 != index)
            {
                FormSystemConfiguration frmSysConfig = new FormSystemConfiguration(listOfConnections[index], blnAdminMode);
                frmSysConfig.ShowDialog();
                // Any result other than OK, including closing the dialog, sends nothing to the
                // unit.
                if (DialogResult.OK == frmSysConfig.DialogResult)
                {
                    // send system configuration to FLX-E
                    listOfConnections[index].csEthernetPort.setSystemConfiguration(listOfConnections[index].csDeviceInfo.stSystemConfiguration);
                    // The combo box index is cast straight to DeviceType, so item order in that
                    // combo box must match the enum's numeric order.
                    listOfConnections[index].csEthernetPort.setDeviceModel((DeviceType)frmSysConfig.cbFLXModel.SelectedIndex);
                }
                frmSysConfig.Dispose();
            }
        }
        #endregion

        #region Generated
        /// <summary>
        /// Releases the container that holds both timers, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The grid sheet is created with nine columns whose headers follow
        /// SYSTEM_STATUS_COLUMNS, the last column uses check-box cells, the remote-control item
        /// starts hidden, and neither timer is given an Interval. A top padding of 100 keeps the
        /// filled grid below the menu, button and logo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemStatus));
            this.btnRefreshDeviceList = new System.Windows.Forms.Button();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTestOnSelectedDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFirmwareOnSelectedDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.identifySelectedDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteCtlOnSelectedDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getBoxEthernetDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblConnectingToDevice = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timerSelectDeviceStatus = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateSystemStatus = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefreshDeviceList
            // 
            this.btnRefreshDeviceList.Location = new System.Drawing.Point(3, 39);
            this.btnRefreshDeviceList.Name = "btnRefreshDeviceList";
            this.btnRefreshDeviceList.Size = new System.Drawing.Size(143, 23);
            this.btnRefreshDeviceList.TabIndex = 0;
            this.btnRefreshDeviceList.Text = "Refresh";
            this.btnRefreshDeviceList.UseVisualStyleBackColor = true;
            this.btnRefreshDeviceList.Click += new System.EventHandler(this.btnRefreshDeviceList_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 100);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1254, 333);
            this.fpSpread1.TabIndex = 6;
            this.fpSpread1.TitleInfo.Text = "Double-click to select FLX-E";
            this.fpSpread1.TitleInfo.Value = "Double-click to select FLX-E";
            this.fpSpread1.TitleInfo.Visible = true;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            this.fpSpread1.SetActiveViewport(0, 1, 0);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 9;
            this.fpSpread1_Sheet1.RowCount = 0;
            this.fpSpread1_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread1_Sheet1.ActiveRowIndex = -1;
            this.fpSpread1_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Colorful2;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "IP Addr";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "MAC Addr";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Host Name";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Device Name";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Model";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Firmware Version";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Status";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Temps";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Selected";
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ColumnHeader.Rows.Get(0).Height = 43F;
            this.fpSpread1_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = "IP Addr";
            this.fpSpread1_Sheet1.Columns.Get(0).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(0).SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 149F;
            this.fpSpread1_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "MAC Addr";
            this.fpSpread1_Sheet1.Columns.Get(1).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(1).SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 149F;
            this.fpSpread1_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "Host Name";
            this.fpSpread1_Sheet1.Columns.Get(2).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 89F;
            this.fpSpread1_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(3).Label = "Device Name";
            this.fpSpread1_Sheet1.Columns.Get(3).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(3).SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(4).Label = "Model";
            this.fpSpread1_Sheet1.Columns.Get(4).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(4).SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 149F;
            this.fpSpread1_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(5).Label = "Firmware Version";
            this.fpSpread1_Sheet1.Columns.Get(5).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(5).SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 117F;
            this.fpSpread1_Sheet1.Columns.Get(6).Label = "Status";
            this.fpSpread1_Sheet1.Columns.Get(6).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(6).SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 184F;
            this.fpSpread1_Sheet1.Columns.Get(7).Label = "Temps";
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 149F;
            this.fpSpread1_Sheet1.Columns.Get(8).CellType = checkBoxCellType4;
            this.fpSpread1_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(8).Label = "Selected";
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 76F;
            this.fpSpread1_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.fpSpread1_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.fpSpread1_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.fpSpread1_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programToolStripMenuItem,
            this.systemToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(130, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // programToolStripMenuItem
            // 
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.programToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.programToolStripMenuItem.Text = "Program";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemConfigurationToolStripMenuItem,
            this.loadTestOnSelectedDeviceToolStripMenuItem,
            this.updateFirmwareOnSelectedDevicesToolStripMenuItem,
            this.identifySelectedDeviceToolStripMenuItem,
            this.remoteCtlOnSelectedDeviceToolStripMenuItem,
            this.getBoxEthernetDataToolStripMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.systemToolStripMenuItem.Text = "System";
            // 
            // systemConfigurationToolStripMenuItem
            // 
            this.systemConfigurationToolStripMenuItem.Name = "systemConfigurationToolStripMenuItem";
            this.systemConfigurationToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.systemConfigurationToolStripMenuItem.Text = "Set System Configuration on Selected Device";
            this.systemConfigurationToolStripMenuItem.Click += new System.EventHandler(this.systemConfigurationToolStripMenuItem_Click);
            // 
            // loadTestOnSelectedDeviceToolStripMenuItem
            // 
            this.loadTestOnSelectedDeviceToolStripMenuItem.Name = "loadTestOnSelectedDeviceToolStripMenuItem";
            this.loadTestOnSelectedDeviceToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.loadTestOnSelectedDeviceToolStripMenuItem.Text = "Load Test on Selected Device";
            this.loadTestOnSelectedDeviceToolStripMenuItem.Click += new System.EventHandler(this.loadTestOnSelectedDeviceToolStripMenuItem_Click);
            // 
            // updateFirmwareOnSelectedDevicesToolStripMenuItem
            // 
            this.updateFirmwareOnSelectedDevicesToolStripMenuItem.Name = "updateFirmwareOnSelectedDevicesToolStripMenuItem";
            this.updateFirmwareOnSelectedDevicesToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.updateFirmwareOnSelectedDevicesToolStripMenuItem.Text = "Update Firmware on Selected Devices";
            this.updateFirmwareOnSelectedDevicesToolStripMenuItem.Click += new System.EventHandler(this.updateFirmwareOnSelectedDevicesToolStripMenuItem_Click);
            // 
            // identifySelectedDeviceToolStripMenuItem
            // 
            this.identifySelectedDeviceToolStripMenuItem.Name = "identifySelectedDeviceToolStripMenuItem";
            this.identifySelectedDeviceToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.identifySelectedDeviceToolStripMenuItem.Text = "Identify Selected Device";
            this.identifySelectedDeviceToolStripMenuItem.Click += new System.EventHandler(this.identifySelectedDeviceToolStripMenuItem_Click);
            // 
            // remoteCtlOnSelectedDeviceToolStripMenuItem
            // 
            this.remoteCtlOnSelectedDeviceToolStripMenuItem.Name = "remoteCtlOnSelectedDeviceToolStripMenuItem";
            this.remoteCtlOnSelectedDeviceToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.remoteCtlOnSelectedDeviceToolStripMenuItem.Text = "Remote Ctl on Selected Device";
            this.remoteCtlOnSelectedDeviceToolStripMenuItem.Visible = false;
            this.remoteCtlOnSelectedDeviceToolStripMenuItem.Click += new System.EventHandler(this.remoteCtlOnSelectedDeviceToolStripMenuItem_Click);
            // 
            // getBoxEthernetDataToolStripMenuItem
            // 
            this.getBoxEthernetDataToolStripMenuItem.Name = "getBoxEthernetDataToolStripMenuItem";
            this.getBoxEthernetDataToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.getBoxEthernetDataToolStripMenuItem.Text = "Ethernet Data on Selected Device";
            this.getBoxEthernetDataToolStripMenuItem.Click += new System.EventHandler(this.ethernetDataOnSelectedDeviceToolStripMenuItem_Click);
            // 
            // lblConnectingToDevice
            // 
            this.lblConnectingToDevice.AutoSize = true;
            this.lblConnectingToDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectingToDevice.Location = new System.Drawing.Point(193, 42);
            this.lblConnectingToDevice.Name = "lblConnectingToDevice";
            this.lblConnectingToDevice.Size = new System.Drawing.Size(494, 25);
            this.lblConnectingToDevice.TabIndex = 8;
            this.lblConnectingToDevice.Text = "Connecting to selected device - Please wait...";
            this.lblConnectingToDevice.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1049, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 44);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // timerSelectDeviceStatus
            // 
            this.timerSelectDeviceStatus.Tick += new System.EventHandler(this.timerSelectDeviceStatus_Tick);
            // 
            // timerUpdateSystemStatus
            // 
            this.timerUpdateSystemStatus.Tick += new System.EventHandler(this.timerUpdateSystemStatus_Tick);
            // 
            // FormSystemStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1254, 433);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblConnectingToDevice);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.btnRefreshDeviceList);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSystemStatus";
            this.Padding = new System.Windows.Forms.Padding(0, 100, 0, 0);
            this.Text = "ValvoRa FLX-E System Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSystemStatus_FormClosing);
            this.Load += new System.EventHandler(this.FormSystemStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Looks up and creates a unit's status form by model name on double-click. It is created
        /// together with the form and kept for the form's lifetime.
        /// </summary>
        private PlugIns plugIns = new PlugIns();

        /// <summary>
        /// Public, so code outside this form can reach the refresh button.
        /// </summary>
        public Button btnRefreshDeviceList;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem programToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem systemToolStripMenuItem;
        /// <summary>
        /// Public; the grid's cells are the only place where the row-to-MAC mapping is kept.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        private Label lblConnectingToDevice;
        private PictureBox pictureBox1;
        /// <summary>
        /// Works as a one-shot delay: started by a double-click and stopped on its first tick.
        /// </summary>
        private System.Windows.Forms.Timer timerSelectDeviceStatus;
        /// <summary>
        /// Enabled once in the Load handler and never stopped in this form, so it keeps polling
        /// until the window closes.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateSystemStatus;
        private ToolStripMenuItem updateFirmwareOnSelectedDevicesToolStripMenuItem;
        private ToolStripMenuItem systemConfigurationToolStripMenuItem;
        private ToolStripMenuItem loadTestOnSelectedDeviceToolStripMenuItem;
        private ToolStripMenuItem identifySelectedDeviceToolStripMenuItem;
        private ToolStripMenuItem remoteCtlOnSelectedDeviceToolStripMenuItem;
        private ToolStripMenuItem getBoxEthernetDataToolStripMenuItem;
        #endregion
    }
}
