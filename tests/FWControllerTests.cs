/*
 * FWController is tested against DeviceStandIn: reading the status on connect, the update timer
 * writing a changed target flow, the start command, the version check, and disconnection after the
 * device dies or stalls. The last two tests need no device and check ConnectionInfo's parity
 * parsing and error thresholds and CommunicaitonRetryer's retry rules.
 */
using System;
using System.Threading;
using FWOperator.Config;
using FWOperator.FW;
using FWOperator.Form;
using Xunit;

namespace FWOperator.Tests
{
    public class FWControllerTests
    {
        [Fact]
        public void ConnectReadsTheDeviceState()
        {
            using (new DeviceStandIn().Connect())
            {
                Assert.True(FWController.IsConnected);
                // Version, wing state, flow rate and pressure sensor come from the device's data
                // file as read on connect.
                var status = FWController.GetFWStatus();
                Assert.Equal("3.12", status.Version);
                Assert.Equal(global::FW.FWConnector.WingState.STOPPED, status.WingState);
                Assert.Equal(1.25m, status.CurrentFlowrate);
                Assert.True(status.HasPSensor);
            }
        }

        [Fact]
        public void UpdateTimerWritesAChangedTargetFlow()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                // 2.0 of a 2.5 rating at a resolution of 1000
                FWController.SetTargetFlowrateAsync(2.0m);
                // 2.0 / 2.5 × 1000 = 800, which goes to holding register 4.
                Assert.Contains("800", device.WaitFor("write hr 4"));
                Thread.Sleep(300);
                // The 300 ms wait lets the timer read the status back before the corrected target
                // is checked.
                Assert.Equal(2.0m, FWController.GetFWStatus().CorrectedTargetFlowrate);

                // a fast period: no tick runs while the write's read-back waits
                FWController.SetTimeout(25);
                Thread.Sleep(300);
                FWController.SetTargetFlowrateAsync(1.5m);
                device.WaitFor("write hr 4");
                // The first read served after the write must be of holding register 0, so no
                // status read of the timer slipped in between.
                Assert.Contains("read hr 0", device.WaitFor(" read "));
            }
        }

        [Fact]
        public void StartIsSentOnlyWhenStopped()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                // The device starts in the stopped state, so StartSync must write a coil.
                FWController.StartSync();
                device.WaitFor("write coil");
            }
        }

        [Fact]
        public void IncompatibleVersionIsRefused()
        {
            using (var device = new DeviceStandIn("iir 0 = 512"))
            {
                // Connect throws for this device version and leaves FWController disconnected.
                Assert.Throws<IncompatibleVersionException>(() => device.Connect());
                Assert.False(FWController.IsConnected);
            }
        }

        [Fact]
        public void DeviceThatStopsAnsweringIsDisconnectedByError()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                device.Kill();
                // The wait is at most 100 × 100 ms = 10 s for the timer to give up on the dead
                // device.
                for (int i = 0; i < 100 && FWController.IsConnected; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.False(FWController.IsConnected);
                Assert.True(FWController.IsDisconnectedByError);
            }
        }

        [Fact]
        public void LateRepliesAreNotTakenForTheNextRequest()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                // Stall pauses the device process, so requests time out until the error
                // disconnect.
                device.Stall(true);
                for (int i = 0; i < 100 && FWController.IsConnected; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(FWController.IsDisconnectedByError);
                // the replies to the requests that timed out now wait on the port
                device.Stall(false);
                // Once resumed, the device answers the old requests, and 500 ms lets those late
                // replies reach the port before reconnecting.
                Thread.Sleep(500);
                // The error flag is reset by hand before reconnecting, as Dispose does.
                FWController.IsDisconnectedByError = false;
                device.Connect();
                Assert.True(FWController.IsConnected);
                // The right flow rate shows the reconnect read its own replies and not the late
                // ones.
                Assert.Equal(1.25m, FWController.GetFWStatus().CurrentFlowrate);
            }
        }

        [Fact]
        public void ConnectionInfoReadsParityAndTripsAfterTheThreshold()
        {
            var conf = new ModbusConfig { Parity = "Odd", ComPort = "x" };
            Assert.Equal(System.IO.Ports.Parity.Odd, new ConnectionInfo(conf).Parity);
            conf.Parity = "Mark";
            var info = new ConnectionInfo(conf);
            // An unknown parity name such as Mark falls back to None.
            Assert.Equal(System.IO.Ports.Parity.None, info.Parity);

            info.TimeoutCount = ConnectionInfo.TIMEOUT_THRESHOLD;
            // Reaching the threshold is not yet an error; one more timeout makes it one.
            Assert.False(info.IsError);
            info.TimeoutCount++;
            Assert.True(info.IsError);
            info.TimeoutCount = 0;
            info.LinkErrorCount = ConnectionInfo.LINK_ERROR_THRESHOLD + 1;
            // The link error flag trips in the same way, once its count is above its own
            // threshold.
            Assert.True(info.IsLinkError);
        }

        [Fact]
        public void RetryerRetriesModbusFailuresAndRethrowsTheLast()
        {
            int calls = 0;
            // Two data link failures are retried, and the third call's result, 3, is returned.
            Assert.Equal(3, CommunicaitonRetryer.TryCommunicationUntilSuccess(() =>
            {
                if (++calls < 3) throw new ModbusMaster.ModbusDataLinkException("lost", null);
                return calls;
            }));

            calls = 0;
            Assert.Throws<ModbusMaster.ModbusApplicationException>(() =>
                CommunicaitonRetryer.TryCommunicationUntilSuccess(() => { calls++; throw new ModbusMaster.ModbusApplicationException(); }, 4));
            Assert.Equal(4, calls);

            // An exception that is not a Modbus failure reaches the caller as it is.
            Assert.Throws<InvalidOperationException>(() =>
                CommunicaitonRetryer.TryCommunicationUntilSuccess(() => { throw new InvalidOperationException(); }));
        }
    }
}
