/*
 * Drives the load test window, opened from the main menu, against one simulated unit. Each test
 * arms WhenShown<FormLoadTest> before invoking the menu handler, so its checks run inside the
 * window's modal loop and the window is closed afterwards. Rethrow then reports a window that
 * never opened or an assertion that failed inside it. The first test sets the change threshold,
 * takes reference readings, raises one channel's load and checks the deviation and its highlight.
 * The second checks how many rows a two-channel model fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FLX_E_DeviceStandIn;
using Iocomp.Instrumentation.Standard;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;

namespace ZentaLio.Tests
{
    public class LoadTestTests
    {
        /// <summary>
        /// Column indexes of the results sheet, whose rows are the unit's channels.
        /// </summary>
        private const int CHANGE_COL = 1, REFERENCE_VALUE_COL = 2, LOAD_TEST_VALUE_COL = 3;

        [Fact]
        public void LoadTestShowsTheDeviationFromTheReferenceAndHighlightsAChangedChannel()
        {
            clsSimulatedUnit unit = NewUnit("Load", 1);
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram("StoneMode");
                WaitConnected(frm, unit);
                clsWhenShown run = WhenShown<FormLoadTest>(f =>
                {
                    SheetView sheet = f.fpSpreadLoadTestResults.ActiveSheet;
                    EditDouble editThreshold = Get<EditDouble>(f, "editDoubleLoadTestChangeNotificationThreshold");
                    // 50.0 is the threshold the window shows when it opens.
                    Assert.Equal(50.0, editThreshold.Value.AsDouble);
                    Assert.True(f.btnTakeBaselineValues.Visible);
                    editThreshold.Value.AsDouble = 40;
                    // The edited threshold is sent to the unit, whose stored value becomes 40.
                    WaitFor(() => unit.sngLoadTestAlarmThreshold == 40.0F, "the new threshold on the unit");

                    Func<string> confirm = AnswerMessageBox();
                    Get<Button>(f, "btnTakeReferenceValues").PerformClick();
                    // Taking reference values first asks to confirm the overwrite;
                    // AnswerMessageBox presses OK.
                    Assert.Contains("overwrite current reference values", confirm());
                    // A value in row 3 marks the reference readings as arrived.
                    WaitFor(() => sheet.Cells[3, REFERENCE_VALUE_COL].Value != null, "the reference readings");
                    byte[] bytStamp = unit.bytReferenceTimestamp;
                    // The unit's timestamp bytes hold second, minute and hour at indexes 0 to 2.
                    // Indexes 4 and 3 fill the first two date fields, and index 5 is a year offset
                    // added to 2000.
                    Assert.Equal(string.Format("{0:D2}/{1:D2}/{2:D4} {3:D2}:{4:D2}:{5:D2}", bytStamp[4], bytStamp[3], bytStamp[5] + 2000, bytStamp[2], bytStamp[1], bytStamp[0]),
                        Get<DisplayString>(f, "displayStringReferenceValuesTimestamp").Value.AsString);

                    // Raises channel 2's load on the unit; the load test then reads this value.
                    lock (unit.unitLock) unit.intChannelLoads[2] = 1045;
                    Get<Button>(f, "btnLoadTest").PerformClick();
                    WaitFor(() => sheet.Cells[2, CHANGE_COL].Value != null, "the test readings");
                    // The load test value is stored in the cell as a short.
                    Assert.Equal((short)1045, sheet.Cells[2, LOAD_TEST_VALUE_COL].Value);
                    // Row 2 shows a change of 45.0, above the threshold of 40 set earlier, and its
                    // change cell turns yellow. Row 0, left untouched, shows 0.0 and keeps its
                    // colour.
                    Assert.Equal(45.0, sheet.Cells[2, CHANGE_COL].Value);
                    Assert.Equal(0.0, sheet.Cells[0, CHANGE_COL].Value);
                    Assert.Equal(Color.Yellow, sheet.Cells[2, CHANGE_COL].BackColor);
                    Assert.NotEqual(Color.Yellow, sheet.Cells[0, CHANGE_COL].BackColor);
                });
                Click(frm, "loadTestOnSelectedDeviceToolStripMenuItem_Click");
                run.Rethrow();
                frm.Close();
            }
        }

        [Fact]
        public void ATwoChannelModelFillsTwoRows()
        {
            clsSimulatedUnit unit = NewUnit("Two", 3);
            using (new clsDeviceStandIn(unit))
            {
                FormSystemStatus frm = StartProgram();
                WaitConnected(frm, unit);
                clsWhenShown run = WhenShown<FormLoadTest>(f =>
                {
                    SheetView sheet = f.fpSpreadLoadTestResults.ActiveSheet;
                    // Here the baseline button is hidden, unlike in the test above.
                    Assert.False(f.btnTakeBaselineValues.Visible);
                    Get<Button>(f, "btnLoadTest").PerformClick();
                    WaitFor(() => sheet.Cells[1, LOAD_TEST_VALUE_COL].Value != null, "the test readings");
                    // Model 3 fills rows 0 and 1 only, and row 2 stays empty.
                    Assert.Null(sheet.Cells[2, LOAD_TEST_VALUE_COL].Value);
                });
                Click(frm, "loadTestOnSelectedDeviceToolStripMenuItem_Click");
                run.Rethrow();
                frm.Close();
            }
        }
    }
}
