/*
 * Runs a device load test from a form and shows its readings in a grid. A button picks the mode
 * (baseline, reference or load test values), clears the grid, clears the connection's
 * results-available flag, sends the start command with the current threshold and starts a 500 ms
 * timer. Each tick asks the device for results until that flag turns true; then the grid is filled
 * once and the timer stops. Every handler reads the connection, so the form must be built with the
 * two-argument constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZentaLio.DeviceManagement;
using ZentaLio.Ethernet;

namespace ZentaLio
{
    public partial class FormLoadTest : Form
    {
        /// <summary>
        /// Supplies both the device status fields read here and the port used to send commands;
        /// only the two-argument constructor assigns it.
        /// </summary>
        private clsEthernetConnection csThisConnection = null;
        /// <summary>
        /// Read only in Load, where it decides whether the baseline button is shown.
        /// </summary>
        private bool blnAdminMode = false;

        public FormLoadTest()
        {
            InitializeComponent();
        }

        public FormLoadTest(clsEthernetConnection csConnection, bool _blnAdminMode)
        {
            this.csThisConnection = csConnection;
            this.blnAdminMode = _blnAdminMode;

            InitializeComponent();
        }

        /// <summary>
        /// The device stores the year as an offset from 2000, so intYear 24 prints as 2024, and D2
        /// pads single digits, giving for example 03/07/2024 09:05:00.
        /// </summary>
        private void FormLoadTest_Load(object sender, EventArgs e)
        {
            btnTakeBaselineValues.Visible = blnAdminMode;

            //Get reference timestamp from device and update display
            displayStringReferenceValuesTimestamp.Value.AsString = string.Format("{0:D2}/{1:D2}/{2:D4} {3:D2}:{4:D2}:{5:D2}",
               this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMonth,
               this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intDay,
               this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intYear + 2000,
               this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intHour,
               this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMinute,
               this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intSecond);

            //Get threshold from device and update display
            editDoubleLoadTestChangeNotificationThreshold.Value.AsDouble = this.csThisConnection.csDeviceStatus.sngLoadTestChangeNotificationThreshold;
        }

        /// <summary>
        /// The clear starts at column 1 and spans ColumnCount - 1 columns, so columns 1 to 4 are
        /// emptied while the channel numbers 1 to 4 set in the designer stay in column 0.
        /// </summary>
        private void clearLoadTestDisplay()
        {
            //Clear data
            fpSpreadLoadTestResults.ActiveSheet.ClearRange(0, 1, fpSpreadLoadTestResults.ActiveSheet.RowCount, fpSpreadLoadTestResults.ActiveSheet.ColumnCount - 1, true);
            // The timestamp is blanked here and written again only when displayLoadTestResults
            // runs.
            displayStringReferenceValuesTimestamp.Value.AsString = string.Empty;
            //Clear Highlighting
            for (int intRow = 0; intRow < fpSpreadLoadTestResults.ActiveSheet.RowCount; intRow++)
            {
                // Highlighting is removed in its own loop; only the change column is ever
                // coloured, so it is the only column reset.
                fpSpreadLoadTestResults.ActiveSheet.Cells[intRow, (int)LOAD_TEST_COLUMNS.CHANGE_COL].ResetBackColor();
            }
        }

        /// <summary>
        /// The flag is cleared before the start command is sent, so a true value left from an
        /// earlier test cannot end polling on the first tick and show stale values.
        /// </summary>
        private void btnLoadTest_Click(object sender, EventArgs e)
        {
            clearLoadTestDisplay();

            //Initiate Load Test
            csThisConnection.csDeviceStatus.blnLoadTestResultsAvailable = false;
            csThisConnection.csEthernetPort.startLoadTest((int)LOAD_TEST_TYPE.TAKE_LOAD_TEST_VALUES, (float)editDoubleLoadTestChangeNotificationThreshold.Value.AsDouble);
            timerLoadTestStatus.Enabled = true;
        }

        private void btnTakeReferenceValues_Click(object sender, EventArgs e)
        {
            // Nothing is cleared or sent unless the user confirms with OK; Cancel leaves the grid
            // and the device untouched.
            if(DialogResult.OK == MessageBox.Show("This will overwrite current reference values.\nAre you sure?", "Take New Reference Values", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                clearLoadTestDisplay();

                //Initiate Load Test
                csThisConnection.csDeviceStatus.blnLoadTestResultsAvailable = false;
                csThisConnection.csEthernetPort.startLoadTest((int)LOAD_TEST_TYPE.TAKE_REFERENCE_VALUES, (float)editDoubleLoadTestChangeNotificationThreshold.Value.AsDouble);
                timerLoadTestStatus.Enabled = true;
            }
        }

        /// <summary>
        /// Follows the same sequence as the reference handler but with the baseline mode; the
        /// button can only be clicked in admin mode because Load hides it otherwise.
        /// </summary>
        private void btnTakeBaselineValues_Click(object sender, EventArgs e)
        {
            if(DialogResult.OK == MessageBox.Show("This will overwrite current baseline values.\nAre you sure?", "Take New Baseline Values", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                clearLoadTestDisplay();

                //Initiate Load Test
                csThisConnection.csDeviceStatus.blnLoadTestResultsAvailable = false;
                csThisConnection.csEthernetPort.startLoadTest((int)LOAD_TEST_TYPE.TAKE_BASELINE_VALUES, (float)editDoubleLoadTestChangeNotificationThreshold.Value.AsDouble);
                timerLoadTestStatus.Enabled = true;
            }
        }

        /// <summary>
        /// Each value change is sent to the device at once as a float; the same edit value is also
        /// passed with every start command and used locally for highlighting.
        /// </summary>
        private void editDoubleLoadTestChangeNotificationThreshold_ValueChanged(object sender, Iocomp.Classes.ValueDoubleEventArgs e)
        {
            //Send threshold to device
            csThisConnection.csEthernetPort.setLoadTestAlarmThreshold((float)editDoubleLoadTestChangeNotificationThreshold.Value.AsDouble);
        }

        /// <summary>
        /// Gives the number of grid rows to fill for the connected model, and so the number of
        /// array entries read. The compact power supply and any model not listed return 0, which
        /// fills no rows. For example, FLX_E_160_2_LZ returns 2, so rows 0 and 1 are written. The
        /// largest count, 4, equals the grid's row count.
        /// </summary>
        private int testsPerModel()
        {
            switch (this.csThisConnection.csDeviceInfo.intDeviceModel)
            {
                //This will be used as the exit condition so it is ok to return 0 for devices we don't want to display for
                case DeviceType.SA_COMPACT_POWER_SUPPLY:
                    {
                        return(0);
                    }
                case DeviceType.SA_HDR_BASE_3_SLOT:
                case DeviceType.SA_LDR_BASE_3_SLOT:    
                case DeviceType.FLX_E_320_1_CV:
                case DeviceType.FLX_E_320_1_CV_Dante:
                    {
                        return(1);
                    }
                case DeviceType.SA_HDR_BASE_10_SLOT:
                case DeviceType.SA_LDR_BASE_10_SLOT:
                case DeviceType.SA_MLDR_BASE_3_SLOT:
                case DeviceType.SA_MLDR_BASE_10_SLOT:
                case DeviceType.FLX_E_160_2_LZ:
                case DeviceType.FLX_E_160_2_CV:
                case DeviceType.FLX_E_160_2_LZ_Dante:
                case DeviceType.FLX_E_160_2_CV_Dante:
                    {
                        return(2);
                    }
                case DeviceType.SA_FLX_BASE_3_SLOT:
                case DeviceType.SA_FLX_BASE_10_SLOT:
                case DeviceType.SA_FLX_E_BASE_3_SLOT:
                case DeviceType.SA_FLX_E_BASE_10_SLOT:
                case DeviceType.FLX_E_80_4_LZ:
                case DeviceType.FLX_E_80_4_CV:
                case DeviceType.FLX_E_80_4_LZ_Dante:
                case DeviceType.FLX_E_80_4_CV_Dante:
                    {
                        return(4);
                    }
                default:
                    {
                        return(0);
                    }
            }
        }

        /// <summary>
        /// Any exception raised while filling the grid is shown in a message box instead of leaving
        /// the timer tick that calls this method.
        /// </summary>
        private void displayLoadTestResults()
        {
            try
            {
                //Get reference timestamp from device and update display
                displayStringReferenceValuesTimestamp.Value.AsString = string.Format("{0:D2}/{1:D2}/{2:D4} {3:D2}:{4:D2}:{5:D2}",
                    this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMonth,
                    this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intDay,
                    this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intYear + 2000,
                    this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intHour,
                    this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intMinute,
                    this.csThisConnection.csDeviceStatus.stLoadTestReferenceValuesTimestamp.intSecond);

                //Update values
                for (int intRowIndex = 0, intMaxRows = this.testsPerModel(); intRowIndex < intMaxRows; intRowIndex++)
                {
                    fpSpreadLoadTestResults.ActiveSheet.Cells[intRowIndex, (int)LOAD_TEST_COLUMNS.BASELINE_VALUE_COL].Value = this.csThisConnection.csDeviceStatus.intBaselineValues[intRowIndex];
                    fpSpreadLoadTestResults.ActiveSheet.Cells[intRowIndex, (int)LOAD_TEST_COLUMNS.REFERENCE_VALUE_COL].Value = this.csThisConnection.csDeviceStatus.intReferenceValues[intRowIndex];
                    fpSpreadLoadTestResults.ActiveSheet.Cells[intRowIndex, (int)LOAD_TEST_COLUMNS.LOAD_TEST_VALUE_COL].Value = this.csThisConnection.csDeviceStatus.intLoadTestValues[intRowIndex];
                    // The change column is filled only when the device reports that the last test
                    // was a load test run; after a baseline or reference run it stays empty from
                    // the earlier clear.
                    if ((int)LOAD_TEST_TYPE.TAKE_LOAD_TEST_VALUES == this.csThisConnection.csDeviceStatus.intLoadTestType)
                    {
                        // The subtraction is done in integers and then widened. For example, a
                        // test reading of 1050 and a reference of 1000 give 50.
                        double dblChange = this.csThisConnection.csDeviceStatus.intLoadTestValues[intRowIndex] - this.csThisConnection.csDeviceStatus.intReferenceValues[intRowIndex];
                        fpSpreadLoadTestResults.ActiveSheet.Cells[intRowIndex, (int)LOAD_TEST_COLUMNS.CHANGE_COL].Value = dblChange;

                        //Highlight change if over threshold
                        if (Math.Abs(dblChange) >= editDoubleLoadTestChangeNotificationThreshold.Value.AsDouble)
                        {
                            fpSpreadLoadTestResults.ActiveSheet.Cells[intRowIndex, (int)LOAD_TEST_COLUMNS.CHANGE_COL].BackColor = Color.Yellow;
                        }
                        else  //Don't Highlight
                        {
                            fpSpreadLoadTestResults.ActiveSheet.Cells[intRowIndex, (int)LOAD_TEST_COLUMNS.CHANGE_COL].ResetBackColor();
                        }
                    }
                }
            }  //try
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Display Load Test Results", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// While the flag is false, each tick sends a new results request. Once it is true, the
        /// flag is cleared, the grid is filled and the timer is stopped, so one start produces one
        /// display.
        /// </summary>
        private void timerLoadTestStatus_Tick(object sender, EventArgs e)
        {
            if (csThisConnection.csDeviceStatus.blnLoadTestResultsAvailable == true)
            {
                csThisConnection.csDeviceStatus.blnLoadTestResultsAvailable = false;
                displayLoadTestResults();
                timerLoadTestStatus.Enabled = false;
            }
            else
                csThisConnection.csEthernetPort.getLoadTestResults();
        }
    }
}
