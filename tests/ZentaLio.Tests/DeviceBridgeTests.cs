using System;
using System.Collections.Generic;
using FLX_E_DeviceStandIn;
using ZentaLio.Ethernet;
using Xunit;
using static ZentaLio.Tests.clsTestHelpers;

namespace ZentaLio.Tests
{
    /// <summary>One unit and one connection, made as a program built on the library makes them.</summary>
    public class clsBridgeFixture : IDisposable
    {
        public clsSimulatedUnit unit = NewUnit("Bridge");
        public clsDeviceStandIn standIn;
        public clsEthernetConnection csConnection;
        public DeviceBridge bridge;

        public clsBridgeFixture()
        {
            standIn = new clsDeviceStandIn(unit);
            // Splitting the discovery reply on '\n' gives four fields: IP, MAC,
            // "firmware\tmodel\tname" and host name. This is the same layout the last test writes
            // out by hand.
            csConnection = new clsEthernetConnection(new clsDeviceInfo(unit.getDiscoveryReply().Split('\n')));
            bridge = new DeviceBridge(csConnection);
            // Blocks until the port reports COMMUNICATING_WITH_DEVICE, so each test starts on a
            // live connection.
            WaitFor(() => csConnection.csEthernetPort.getConnectionState() == clsEthernetComm.CONNECTION_STATE.COMMUNICATING_WITH_DEVICE, "the connection");
        }

        public void Dispose()
        {
            csConnection.csEthernetPort.closeEthernetSocket();
            standIn.Dispose();
        }
    }

    public class DeviceBridgeTests : IClassFixture<clsBridgeFixture>
    {
        private readonly clsBridgeFixture fixture;
        private DeviceBridge bridge => fixture.bridge;

        public DeviceBridgeTests(clsBridgeFixture _fixture)
        {
            fixture = _fixture;
        }

        [Fact]
        public void SwitchesTheProgramAndReadsTheDeviceID()
        {
            Assert.True(bridge.Open());
            Assert.True(bridge.SwitchActiveProgram(3));
            Assert.Equal(3, bridge.GetCurrentProgram());
            Assert.Equal(fixture.unit.intDeviceID, bridge.GetDeviceID());
        }

        [Fact]
        public void WritesStoresAndStreamsDSPRegisters()
        {
            Assert.True(bridge.SetLiveDSPValue(10, 1234));
            Assert.Equal(1234u, bridge.ReadLiveDSPValue(10));

            // Registers 65, 66 and 67 get 7, 8 and 9. StoreDSPRegisters(2) then copies the whole
            // live set as program 2's stored set, which is the set the page read returns.
            Assert.True(bridge.SendDSPRegisters(65, new uint[] { 7, 8, 9 }));
            Assert.True(bridge.StoreDSPRegisters(2));
            List<uint> listPage = new List<uint>();
            Assert.True(bridge.StreamReadPage(2, 1, ref listPage, 0));
            Assert.Equal(64, listPage.Count);
            Assert.Equal(new uint[] { 0, 7, 8, 9 }, listPage.GetRange(0, 4));
        }

        [Fact]
        public void SetsAndReadsTheAmplifierMode()
        {
            Assert.True(bridge.SetAmplifierMode(2));
            Assert.Equal(2, bridge.ReadAmplifierMode());
        }

        [Fact]
        public void ReadsAndTogglesAnRS232MuteAndReadsItsAttenuation()
        {
            // The fixture is shared, so the mute is set here rather than assumed. The lock keeps
            // these writes from racing a serving thread.
            lock (fixture.unit.unitLock)
            {
                fixture.unit.blnOutputMute[1] = true;
                fixture.unit.intOutputAttenuation[1] = 12;
            }
            // The bridge's channel 2 is expected to reach the unit as channel byte 1, the element
            // set above.
            Assert.True(bridge.ReadRS232Mute(2));
            Assert.False(bridge.ToggleRS232Mute(2));
            Assert.False(bridge.ReadRS232Mute(2));
            Assert.Equal(12, bridge.ReadRS232Attenuation(2));
        }

        [Fact]
        public void CalibratesTheRemoteVolumePot()
        {
            lock (fixture.unit.unitLock) fixture.unit.intRemoteVolumePot = 900;
            // The current pot reading is expected back as text. Calibrating copies that reading
            // into the max, and later into the min.
            Assert.Equal("900", bridge.ReadCurrentRVC());
            Assert.Equal(900, bridge.CalibrateUpperRVC());
            Assert.Equal(900, bridge.ReadRVCMax());
            lock (fixture.unit.unitLock) fixture.unit.intRemoteVolumePot = 40;
            Assert.Equal(40, bridge.CalibrateLowerRVC());
            Assert.Equal(40, bridge.ReadRVCMin());
        }

        [Fact]
        public void WithNoUnitListeningReadsFail()
        {
            // The fields are laid out as a discovery reply, for an address where the test expects
            // no unit to answer.
            clsEthernetConnection csConnection = new clsEthernetConnection(new clsDeviceInfo(new[] { "127.0.0.250", "00:04:A3:00:00:FA", "1.05\t1\tNone", "FLX-E-NONE" }));
            DeviceBridge bridgeNone = new DeviceBridge(csConnection);
            Assert.False(bridgeNone.Open());
            Assert.Equal(-1, bridgeNone.GetCurrentProgram());
            Assert.Equal(uint.MaxValue, bridgeNone.ReadLiveDSPValue(10));
            // No fixture owns this connection, so it is closed here.
            csConnection.csEthernetPort.closeEthernetSocket();
        }
    }
}
