using System;
using System.Collections.Generic;
using ZentaLio.Ethernet;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FLX_E_DeviceStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZentaLio.Tests
{
    /// <summary>
    /// Starts the program's main window as Program does, against units of the device stand-in,
    /// and drives its private handlers and modal dialogs on the test's own thread.
    /// </summary>
    public static class clsTestHelpers
    {
        private static int intNextUnitAddress = 10;

        /// <summary>A new unit on its own loopback address, so no two tests share a unit's ports.</summary>
        public static clsSimulatedUnit NewUnit(string strName, byte intModel = 1, string strHostName = null)
        {
            return new clsSimulatedUnit("127.0.0." + intNextUnitAddress++, strName, intModel, strHostName);
        }

        public static FormSystemStatus StartProgram(params string[] strArgs)
        {
            FormSystemStatus frmSystemStatus = new FormSystemStatus(strArgs);
            frmSystemStatus.Show();
            return frmSystemStatus;
        }

        /// <summary>Pumps the message loop until the condition holds; fails after the bound.</summary>
        public static void WaitFor(Func<bool> condition, string strWhat, int intSeconds = 40)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(intSeconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < dtEnd, "Timed out waiting for " + strWhat);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Cell(FormSystemStatus frm, int intRow, FormSystemStatus.SYSTEM_STATUS_COLUMNS intColumn)
        {
            return frm.fpSpread1.ActiveSheet.Cells[intRow, (int)intColumn].Value;
        }

        public static int RowOf(FormSystemStatus frm, clsSimulatedUnit unit)
        {
            for (int i = 0; i < frm.fpSpread1.ActiveSheet.RowCount; i++)
                if ((string)Cell(frm, i, FormSystemStatus.SYSTEM_STATUS_COLUMNS.MAC_ADDR_COL) == unit.strMACAddress)
                    return i;
            return -1;
        }

        /// <summary>
        /// Waits until the unit's row shows it connected (its port is in the IP cell) and its first
        /// status reply, which comes after the configuration and load test info, has arrived.
        /// </summary>
        public static int WaitConnected(FormSystemStatus frm, clsSimulatedUnit unit)
        {
            WaitFor(() => RowOf(frm, unit) >= 0 && ((string)Cell(frm, RowOf(frm, unit), FormSystemStatus.SYSTEM_STATUS_COLUMNS.IP_ADDR_COL)).Contains(":500")
                && Get<List<clsEthernetConnection>>(frm, "listOfConnections").Exists(c => c.csDeviceInfo.strMACAddress == unit.strMACAddress && c.csDeviceStatus.sngMCUTemp == unit.sngMCUTemp),
                unit.strIPAddress + " connected");
            return RowOf(frm, unit);
        }

        public static T Get<T>(object obj, string strField)
        {
            return (T)obj.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static object Call(object obj, string strMethod, params object[] args)
        {
            return obj.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        public static void Click(object frm, string strMenuHandler)
        {
            Call(frm, strMenuHandler, null, EventArgs.Empty);
        }

        public static bool Received(clsSimulatedUnit unit, byte intCmd)
        {
            lock (unit.unitLock)
                return unit.listCommandsReceived.Contains(intCmd);
        }

        /// <summary>
        /// Runs act on the first shown form that matches, from a timer tick, so it also runs inside
        /// a modal dialog's loop. The form is closed afterwards; an exception is kept for Rethrow.
        /// </summary>
        public class clsWhenShown
        {
            private Exception exCaught;
            public bool blnDone;

            public clsWhenShown(Func<Form, bool> match, Action<Form> act)
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                    if (frm == null)
                        return;
                    timer.Stop();
                    try { act(frm); }
                    catch (Exception ex) { exCaught = ex; }
                    finally
                    {
                        blnDone = true;
                        if (!frm.IsDisposed && frm.Visible) frm.Close();
                    }
                };
                timer.Start();
            }

            public void Rethrow()
            {
                Assert.True(blnDone, "The expected window was not shown");
                if (exCaught != null) throw new Exception("In the dialog: " + exCaught.Message, exCaught);
            }
        }

        public static clsWhenShown WhenShown<T>(Action<T> act) where T : Form
        {
            return new clsWhenShown(f => f is T, f => act((T)f));
        }

        /// <summary>Answers the next message box with its first button (OK) and keeps its text.</summary>
        public static Func<string> AnswerMessageBox()
        {
            string strText = null;
            new clsWhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                strText = Get<string>(f, "msgbox_text");
                Get<Button[]>(f, "buttons")[0].PerformClick();
            });
            return () => strText;
        }
    }
}
