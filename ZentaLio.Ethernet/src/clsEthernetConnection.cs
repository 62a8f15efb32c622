/*
 * Groups one device connection: its discovery info, a new status record, and the protocol and
 * Ethernet port objects, each of which receives this object as its owner.
 */
using System.Windows.Forms;
using ZentaLio.SAForms;                      // For MainForm_Template
namespace ZentaLio.Ethernet
{
    public class clsEthernetConnection
    {
        public clsDeviceInfo csDeviceInfo;
        public clsDeviceStatus csDeviceStatus;
        public clsEthernetComm csEthernetPort;
        public clsReFLXCommunications csReFLXCommunications;
        public MainForm_Template frmDeviceStatus;
        #region Constructor
        /// <summary>
        /// Info and status are assigned before the two communication objects are built with this,
        /// so their constructors see both already set; the status form starts null.
        /// </summary>
        public clsEthernetConnection(clsDeviceInfo _csDeviceInfo)
        {
            csDeviceInfo = _csDeviceInfo;
            csDeviceStatus = new clsDeviceStatus();
            frmDeviceStatus = null;
            csReFLXCommunications = new clsReFLXCommunications(this);
            csEthernetPort = new clsEthernetComm(this);
        }
        #endregion
    }
}
