using System;
using System.Threading;
using SelroLix.SPR;
using Xunit;

namespace SelroLix.SPR.Tests
{
    [Collection("spr")]
    public class FTSPRControlTests
    {
        private readonly SprFixture spr;
        private readonly FTSPRControl control;

        public FTSPRControlTests(SprFixture fixture)
        {
            spr = fixture;
            control = fixture.Control;
            fixture.Reset();
        }

        private FTSPRPortInfo Virtual(uint portNo)
        {
            FTSPRPortInfo info = new FTSPRPortInfo();
            control.GetVirtualInfo(portNo, ref info);
            return info;
        }

        private FTSPRPhysicalPortInfo Physical(uint portNo)
        {
            FTSPRPhysicalPortInfo info = new FTSPRPhysicalPortInfo();
            control.GetPhysicalInfo(portNo, ref info);
            return info;
        }

        [Fact]
        public void ChangesReachTheCallerAsOnGeneral()
        {
            int events = 0;
            FTSPRControl._ONGENERAL handler = () => events++;
            control.OnGeneral += handler;
            try
            {
                control.SetVirtualSrv(7, 4000, FTSPRProtocol.ftsprProtoRaw);
                Assert.Equal(1, events);
            }
            finally
            {
                control.OnGeneral -= handler;
            }
        }

        [Fact]
        public void ASecondControlConnectsBesideTheFirst()
        {
            using (FTSPRControl second = new FTSPRControl())
            {
                Assert.True(second.IsEnabled());
            }
        }

        [Fact]
        public void ADisposedOrDroppedControlLeavesTheRegistrationToTheNext()
        {
            spr.Control.Dispose();
            Thread thread = new Thread(() => new FTSPRControl());
            thread.Start();
            thread.Join();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            spr.Control = new FTSPRControl();
            int events = 0;
            spr.Control.OnGeneral += () => events++;
            spr.Control.SetVirtualSrv(7, 4000, FTSPRProtocol.ftsprProtoRaw);
            Assert.Equal(1, events);
        }

        [Fact]
        public void VersionsComeFromTheApi()
        {
            Assert.NotEqual("", control.Version);
            Assert.NotEqual("", control.ApiVersion);
            Assert.Equal(control.ApiVersion, control.RequiredApiVersion);
        }

        [Fact]
        public void LicenceInformation()
        {
            Assert.Equal(FTSPRLicenseType.ftsprLicenseDemo, control.LicenseType);
            Assert.Equal(1u, control.NumberOfLicenses);
            Assert.Equal(4u, control.NumberOfPorts);
            Assert.Equal("", control.LicensedUser);
            Assert.Equal("", control.LicensedCompany);
            Assert.Equal("", control.ExpirationDate);
        }

        [Fact]
        public void AKeyIsAppliedAndItsStatusReturned()
        {
            FTSPRLicenseKeyStatus status = FTSPRLicenseKeyStatus.ftsprLicenseKeyOk;
            Assert.True(control.ApplyKey("ABCD-EFGH", ref status));
            Assert.Equal(FTSPRLicenseKeyStatus.ftsprLicenseKeyInvalid, status);
            Assert.Equal(FTSPRLicenseType.ftsprLicenseDemo, control.LicenseType);

            FTSPRException e = Assert.Throws<FTSPRException>(() => control.ApplyKey("", ref status));
            Assert.Equal(FTSPRErrorCode.ftsprErrorInvalidParameter, e.ErrorCode);
        }

        [Fact]
        public void EnableAndDisable()
        {
            control.Enable(false);
            Assert.False(control.IsEnabled());
            control.Enable(true);
            Assert.True(control.IsEnabled());
        }

        [Fact]
        public void PhysicalPortsAreListed()
        {
            Assert.Equal(2u, control.EnumPhysical());
            Assert.Equal(2u, control.GetPhysical(1));

            FTSPRPhysicalPortInfo info = Physical(2);
            Assert.Equal(2u, info.Port.PortNo);
            Assert.True(info.Enabled);
            Assert.False(info.UsePhysicalPort);

            Assert.Equal(FTSPRErrorCode.ftsprErrorNoMoreItems, Assert.Throws<FTSPRException>(() => control.GetPhysical(2)).ErrorCode);
        }

        [Fact]
        public void APhysicalPortIsSharedAsAServer()
        {
            control.SetPhysicalSrv(1, 5000, FTSPRProtocol.ftsprProtoRaw);

            FTSPRPhysicalPortInfo info = Physical(1);
            Assert.True(info.UsePhysicalPort);
            Assert.True(info.Port.Server);
            Assert.Equal(5000, info.Port.TcpPort);
            Assert.Equal(FTSPRProtocol.ftsprProtoRaw, info.Port.Protocol);
        }

        [Fact]
        public void APhysicalPortIsSharedWithEverySetting()
        {
            FTSPRPhysicalPort port = new FTSPRPhysicalPort();
            port.PortNo = 2;
            port.RemoteAddress = "plc.example";
            port.TcpPort = 5001;
            port.CacheData = true;
            port.FixedBaudRate = true;
            port.BaudRate = 115200;
            port.FixedLineControl = true;
            port.DataBits = FTSPRDataBits.ftsprDataBits7;
            port.Parity = FTSPRParity.ftsprParityEven;
            port.StopBits = FTSPRStopBits.ftsprStopBitsTwo;
            port.FixedFlowControl = true;
            port.FlowControl = FTSPRFlowControl.ftsprFlowXonXoff;
            port.UseSSL = true;
            port.UsbComAdapterTroubleshooting = true;
            port.UseKeepAlive = true;
            port.KeepAliveInterval = 30;
            port.SkipCheckClientCN = true;
            control.SetPhysicalEx(ref port);

            FTSPRPhysicalPort read = Physical(2).Port;
            Assert.Equal("plc.example", read.RemoteAddress);
            Assert.Equal(5001, read.TcpPort);
            Assert.Equal(FTSPRProtocol.ftsprProtoRfc2217, read.Protocol);
            Assert.True(read.CacheData && read.FixedBaudRate && read.FixedLineControl && read.FixedFlowControl);
            Assert.Equal(115200u, read.BaudRate);
            Assert.Equal(FTSPRDataBits.ftsprDataBits7, read.DataBits);
            Assert.Equal(FTSPRParity.ftsprParityEven, read.Parity);
            Assert.Equal(FTSPRStopBits.ftsprStopBitsTwo, read.StopBits);
            Assert.Equal(FTSPRFlowControl.ftsprFlowXonXoff, read.FlowControl);
            Assert.True(read.UseSSL && read.UsbComAdapterTroubleshooting && read.UseKeepAlive && read.SkipCheckClientCN);
            Assert.False(read.Server);
            Assert.Equal(30u, read.KeepAliveInterval);

            port.PortNo = 9;
            Assert.Equal(FTSPRErrorCode.ftsprErrorNoSuchPort, Assert.Throws<FTSPRException>(() => control.SetPhysicalEx(ref port)).ErrorCode);
        }

        [Fact]
        public void AClientPortGetsTheDefaultSettings()
        {
            control.SetVirtual(5, "host.example", 4001, FTSPRProtocol.ftsprProtoRfc2217);

            FTSPRPortInfo info = Virtual(5);
            FTSPRPort defaults = new FTSPRPort();
            Assert.Equal("host.example", info.Port.RemoteAddress);
            Assert.Equal(4001, info.Port.TcpPort);
            Assert.Equal(FTSPRProtocol.ftsprProtoRfc2217, info.Port.Protocol);
            Assert.False(info.Port.Server);
            Assert.Equal(defaults.ReconnectInterval, info.Port.ReconnectInterval);
            Assert.Equal(defaults.BaudRate, info.Port.BaudRate);
            Assert.Equal(defaults.TimerDataAccumulation, info.Port.TimerDataAccumulation);
            Assert.True(info.Port.Cts && info.Port.Dsr && info.Port.Dcd && info.Port.BitrateEmulation);
            Assert.True(info.Enabled);
            Assert.False(info.Opened);
            Assert.Equal(UInt32.MaxValue, info.PID);
        }

        [Fact]
        public void AServerPortListens()
        {
            control.SetVirtualSrv(6, 4002, FTSPRProtocol.ftsprProtoRaw);

            FTSPRPortInfo info = Virtual(6);
            Assert.True(info.Port.Server);
            Assert.Equal("", info.Port.RemoteAddress);
            Assert.Equal(4002, info.Port.TcpPort);
        }

        [Fact]
        public void AVirtualPortIsCreatedWithEverySetting()
        {
            FTSPRPort port = new FTSPRPort();
            port.PortNo = 8;
            port.RemoteAddress = "10.0.0.5";
            port.TcpPort = 4003;
            port.Protocol = FTSPRProtocol.ftsprProtoRaw;
            port.AutoReconnect = true;
            port.ReconnectInterval = 20;
            port.CacheData = true;
            port.UseOpenString = true;
            port.OpenString = "ATZ";
            port.UseCloseString = true;
            port.CloseString = new string('x', 254);
            port.Cts = false;
            port.Ring = true;
            port.BitrateEmulation = false;
            port.FixedBaudRate = true;
            port.BaudRate = 57600;
            port.FixedLineControl = true;
            port.DataBits = FTSPRDataBits.ftsprDataBits5;
            port.Parity = FTSPRParity.ftsprParitySpace;
            port.StopBits = FTSPRStopBits.ftsprStopBitsOne5;
            port.FixedFlowControl = true;
            port.FlowControl = FTSPRFlowControl.ftsprFlowNone;
            port.UseSSL = true;
            port.SkipCheckCN = true;
            port.UseKeepAlive = true;
            port.KeepAliveInterval = 15;
            port.AcceptIncommingConnection = true;
            port.DropConnectionOnPortClose = true;
            port.UsePhysicalPortAsServer = true;
            port.UsbComAdapterTroubleshooting = true;
            port.TelnetMode = FTSPRTelnetProtocolSubtype.ftsprTelnetProtoAscii;
            port.UseTimerDataAccumulation = true;
            port.TimerDataAccumulation = 250;
            port.UseCountDataAccumulation = true;
            port.CountDataAccumulation = 64;
            control.SetVirtualEx(ref port);

            FTSPRPort read = Virtual(8).Port;
            Assert.Equal("10.0.0.5", read.RemoteAddress);
            Assert.Equal(4003, read.TcpPort);
            Assert.Equal("ATZ", read.OpenString);
            Assert.Equal(port.CloseString, read.CloseString);
            Assert.True(read.AutoReconnect && read.CacheData && read.UseOpenString && read.UseCloseString);
            Assert.Equal(20u, read.ReconnectInterval);
            Assert.False(read.Cts || read.BitrateEmulation);
            Assert.True(read.Ring && read.FixedBaudRate && read.FixedLineControl && read.FixedFlowControl);
            Assert.Equal(57600u, read.BaudRate);
            Assert.Equal(FTSPRDataBits.ftsprDataBits5, read.DataBits);
            Assert.Equal(FTSPRParity.ftsprParitySpace, read.Parity);
            Assert.Equal(FTSPRStopBits.ftsprStopBitsOne5, read.StopBits);
            Assert.Equal(FTSPRFlowControl.ftsprFlowNone, read.FlowControl);
            Assert.True(read.UseSSL && read.SkipCheckCN && read.UseKeepAlive);
            Assert.Equal(15u, read.KeepAliveInterval);
            Assert.True(read.AcceptIncommingConnection && read.DropConnectionOnPortClose);
            Assert.True(read.UsePhysicalPortAsServer && read.UsbComAdapterTroubleshooting);
            Assert.Equal(FTSPRTelnetProtocolSubtype.ftsprTelnetProtoAscii, read.TelnetMode);
            Assert.True(read.UseTimerDataAccumulation && read.UseCountDataAccumulation);
            Assert.Equal(250u, read.TimerDataAccumulation);
            Assert.Equal(64u, read.CountDataAccumulation);
        }

        [Fact]
        public void VirtualPortsAreListedInAscendingOrder()
        {
            control.SetVirtualSrv(12, 4010, FTSPRProtocol.ftsprProtoRaw);
            control.SetVirtual(4, "a.example", 4011, FTSPRProtocol.ftsprProtoRaw);

            Assert.Equal(2u, control.EnumVirtual());
            Assert.Equal(4u, control.GetVirtual(0));
            Assert.Equal(12u, control.GetVirtual(1));
            Assert.Equal("a.example", Virtual(control.GetVirtual(0)).Port.RemoteAddress);
            Assert.Equal(FTSPRErrorCode.ftsprErrorNoMoreItems, Assert.Throws<FTSPRException>(() => control.GetVirtual(2)).ErrorCode);
        }

        [Fact]
        public void OnePortsSettingsChange()
        {
            control.SetVirtual(5, "host.example", 4001, FTSPRProtocol.ftsprProtoRaw);

            Assert.True(control.UseAccumulateDataSettings(5, true, 300, true, 128));
            Assert.True(control.UseAutoReconnectSettings(5, true, 45, true));
            Assert.True(control.UseKeepAliveSettings(5, true, 60));

            FTSPRPort read = Virtual(5).Port;
            Assert.True(read.UseTimerDataAccumulation && read.UseCountDataAccumulation);
            Assert.Equal(300u, read.TimerDataAccumulation);
            Assert.Equal(128u, read.CountDataAccumulation);
            Assert.True(read.AutoReconnect && read.CacheData);
            Assert.Equal(45u, read.ReconnectInterval);
            Assert.True(read.UseKeepAlive);
            Assert.Equal(60u, read.KeepAliveInterval);
            Assert.Equal("host.example", read.RemoteAddress);
        }

        [Fact]
        public void PortsAreRemoved()
        {
            control.SetVirtualSrv(5, 4001, FTSPRProtocol.ftsprProtoRaw);
            control.SetVirtualSrv(6, 4002, FTSPRProtocol.ftsprProtoRaw);
            control.SetPhysicalSrv(1, 5000, FTSPRProtocol.ftsprProtoRaw);

            control.RemovePort(5);
            Assert.Equal(1u, control.EnumVirtual());
            control.RemovePort(1);
            Assert.False(Physical(1).UsePhysicalPort);
            control.RemoveAll();
            Assert.Equal(0u, control.EnumVirtual());
        }

        [Fact]
        public void AFailedCallThrowsTheApisCodeAndMessage()
        {
            FTSPRException e = Assert.Throws<FTSPRException>(() => control.RemovePort(42));
            Assert.Equal(FTSPRErrorCode.ftsprErrorNoSuchPort, e.ErrorCode);
            Assert.Equal("There is no such port (or ports pair).", e.ErrorMessage);
            Assert.Equal(e.ErrorMessage, e.Message);
        }

        [Fact]
        public void InfoIntoANullObjectChangesNothing()
        {
            FTSPRPortInfo info = null;
            control.GetVirtualInfo(42, ref info);
            Assert.Null(info);

            FTSPRPhysicalPortInfo physical = null;
            control.GetPhysicalInfo(42, ref physical);
            Assert.Null(physical);
        }

        [Fact]
        public void AFailedInfoCallLeavesTheObjectAsItWas()
        {
            FTSPRPortInfo info = new FTSPRPortInfo();
            info.Port.RemoteAddress = "kept";
            Assert.Throws<FTSPRException>(() => control.GetVirtualInfo(42, ref info));
            Assert.Equal("kept", info.Port.RemoteAddress);
        }
    }
}
