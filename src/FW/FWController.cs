/*
 * Drives one device over Modbus through a static FWConnectorExt and keeps a shared FWStatus cache
 * of its registers. Init builds the connector from a ConnectionInfo. Connect opens the port, reads
 * every register block, checks the firmware major version and starts a timer. The timer's update()
 * then refreshes status and pushes the Request* set points that the UI stores through the *Async
 * setters. The *Sync methods talk to the device at once on the caller's thread, most only while
 * connected, and several re-read a register block 100 ms after writing so the cache follows the
 * device. Disconnect, or update() after repeated link errors, closes the port and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FW;
using ModbusMaster;
using static FW.FWConnector;
using FWOperator.Form;
using NLog;
using FWOperator.Stored;
using FWOperator.Config;
using FWOperator.Common;
using System.Threading;

namespace FWOperator.FW
{
    /// <summary>
    /// All state is static, so the class holds one connection at a time. The timer thread and the
    /// caller's thread both read and write fwStatus and the Request fields.
    /// </summary>
    public static class FWController
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Built with only a callback, the timer has no due time and does not fire until Connect or
        /// SetTimeout calls Change. Disconnect parks it again with Change(-1, -1).
        /// </summary>
        private static Timer updateTimer = new Timer(new TimerCallback(update));
        // Held by the running update() pass; a tick that finds it taken is skipped.
        private static readonly object updateSync = new object();
        // Guards RequestTargetFlowrate between the UI and update().
        private static readonly object requestSync = new object();

        /// <summary>
        /// Created by Init and reused by every device call, so Init has to run before anything that
        /// touches the device.
        /// </summary>
        private static FWConnectorExt connector = null;
        /// <summary>
        /// Holds the slave address, the connected flag, and the timeout and link-error counters
        /// that update() feeds and that decide when the connection is dropped.
        /// </summary>
        private static ConnectionInfo info = null;
        /// <summary>
        /// The one cache that every getter fills and every caller sees. The field is never
        /// reassigned; only its arrays and lists are replaced, so a reference from GetFWStatus
        /// stays current.
        /// </summary>
        private static FWStatus fwStatus = new FWStatus();

        /// <summary>
        /// Polling period in milliseconds when every tick reads the full input register block. It
        /// is also the wait before each read-back after a write.
        /// </summary>
        private const int STATUS_UPDATE_TIMEOUT_DEFAULT = 100;
        /// <summary>
        /// Fastest period SetTimeout allows. It is also the pause between steps in the multi-step
        /// reset and tune methods.
        /// </summary>
        private const int STATUS_UPDATE_TIMEOUT_MIN = 25;
        private static int timeout = STATUS_UPDATE_TIMEOUT_DEFAULT;
        /// <summary>
        /// Counts fast ticks since the last full input register read; the full read resets it to
        /// zero.
        /// </summary>
        private static int statusUpdateCounter = 0;
        /// <summary>
        /// Number of fast ticks that read only flowrate and pressure before a full read. SetTimeout
        /// sets it to 100 / timeout - 1, so a full read still comes about every 100 ms. It is only
        /// consulted while timeout is below 100.
        /// </summary>
        private static int statusUpdateThreshold = 1;

        /// <summary>
        /// Set by update() when the device answers with a Modbus exception. The connection stays
        /// open, HasCommunicationError turns true, and only Disconnect clears the flag.
        /// </summary>
        public static bool IsReceivedApplicationException = false;

        /// <summary>
        /// Raised by any write that changes holding registers. The next update() pass that reaches
        /// its end waits 100 ms, re-reads the holding registers once and clears the flag.
        /// </summary>
        private static bool isHoldingRegisterUpdate = false;

        /// <summary>
        /// Set just before update() calls Disconnect on too many timeouts or link errors.
        /// Disconnect does not clear it, unlike IsReceivedApplicationException.
        /// </summary>
        public static bool IsDisconnectedByError = false;
        /// <summary>
        /// Accepted values of the version input register divided by 100. For example, 305 gives 3
        /// and is accepted, while 412 gives 4 and makes Connect throw.
        /// </summary>
        public static readonly int[] COMPATIBLE_MAJOR_VERSIONS = { 3, 170 };
        /// <summary>
        /// Index into fwStatus.Params of the value used as full scale for target flowrate and
        /// press. A value of 0 makes those set-point methods return without doing anything.
        /// </summary>
        public const int PARAMS_INDEX_FULLSCALE = (int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION;
        /// <summary>
        /// Total attempts, not extra retries: the third failed read of params is rethrown.
        /// </summary>
        private const int RETRY_COUNT = 3;

        /// <summary>
        /// Must run before Connect. It stores the settings, builds the connector on the port they
        /// create and resets the period to 100 ms. statusUpdateThreshold keeps its old value, which
        /// goes unused until SetTimeout lowers the period.
        /// </summary>
        public static void Init(ConnectionInfo c)
        {
            info = c;
            Config.Config config = ConfigUtil.GetConfig();
            connector = new FWConnectorExt(info.CreatePort(), config.Modbus.IsStandardPort);

            timeout = STATUS_UPDATE_TIMEOUT_DEFAULT;
        }

        /// <summary>
        /// Opening is skipped when the port is already open.
        /// </summary>
        private static void portOpen()
        {
            if (!connector.IsOpen())
            {
                connector.Open();
            }
        }

        /// <summary>
        /// Closes only an open port and swallows any close failure, logging it at debug level, so
        /// Disconnect and Connect's failure path always go on to reset their own state.
        /// </summary>
        private static void portClose()
        {
            if (connector.IsOpen())
            {
                try
                {
                    connector.Close();
                }
                catch (Exception t)
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug(t, "Exception occured on SerialPort closing.");
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when already connected. Params are read forced because info.IsConnected is
        /// still false at that point. The set points are seeded from the device before the timer
        /// starts, so the first update() pass finds nothing to write. Any failure before the
        /// connected flag is set closes the port and rethrows, leaving the controller disconnected.
        /// </summary>
        public static void Connect()
        {
            if (!IsConnected)
            {
                try
                {
                    portOpen();
                    // Fresh counters, so errors from an earlier session do not count toward this
                    // session's limits.
                    info.LinkErrorCount = 0;
                    info.TimeoutCount = 0;

                    UpdateCommonParamsInternal(true);

                    // In write mode only params are read: no registers, no version check and no
                    // timer, yet the controller still reports connected.
                    if (!fwStatus.IsWriteMode)
                    {
                        UpdateInputRegisters();

                        // holding register 0 ~ 12
                        fwStatus.HoldingRegisters = connector.GetHoldingRegisters(info.SlaveAddress);
                        // Seeding the requests from holding registers makes each Request* equal
                        // what the device holds. With currentRequestTargetFlowrate equal as well,
                        // update() sees no pending flow change.
                        RequestTargetFlowrate = (ushort)fwStatus.TargetFlowrate;
                        currentRequestTargetFlowrate = RequestTargetFlowrate;
                        RequestPress = (ushort)fwStatus.Press;
                        RequestDownRate = (ushort)fwStatus.DownRate;
                        RequestUpRate = (ushort)fwStatus.UpRate;

                        // input register 16 ~ 17
                        fwStatus.InputRegisterInternals = connector.GetInputRegisterInternals(info.SlaveAddress);

                        // check firmware version
                        int ivMajor = fwStatus.InputRegisterInternals[(int)FWConnectorExt.InputRegisterInternal.VERSION] / 100;
                        // The divide by 100 is integer division, so 17012 gives 170. An unlisted
                        // major version throws here, before the timer starts, and the catch below
                        // closes the port.
                        if (!COMPATIBLE_MAJOR_VERSIONS.Contains(ivMajor))
                        {
                            string version = fwStatus.Version;
                            string compatibleVersion = ShowMessages.get("About_Version");
                            throw new IncompatibleVersionException(Messages.get("FWO_206", version, compatibleVersion));
                        }

                        // holding register 16 ~ 19
                        fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);

                        // holding register 20 ~ 22
                        fwStatus.ExtParams = connector.GetExtParams(info.SlaveAddress);

                        // Forced because IsConnected is still false. These calls fill
                        // fwStatus.PresetDatas, SpeedConfigs and ModeConfigs before the first
                        // tick.
                        GetPresetPressTuneInfoParamsSync(true);
                        GetPresetShapeTuneInfoParamsSync(true);
                        GetSpeedConfigParamsSync(true);
                        GetModeConfigParamsSyncInternal(true);

                        // Starts polling, with the first tick at once and then one every timeout
                        // ms. info.IsConnected is set only after this line, so a tick that runs
                        // first skips the register refresh and all device writes.
                        updateTimer.Change(0, timeout);
                    }
                    info.IsConnected = true;
                }
                catch (Exception)
                {
                    // Runs for every exception, including the version mismatch, and then rethrows
                    // so the caller sees the cause.
                    portClose();
                    throw;
                }
                try
                {
                    // These reads run after the connected flag is set because each one checks
                    // IsConnected. A Modbus application or data link error here is ignored and the
                    // connection stays up.
                    GetFlowTuneInfoSync();
                    GetPressTuneInfoSync();
                    GetShapeTuneInfoSync();
                }
                catch (ModbusApplicationException) { }
                catch (ModbusDataLinkException) { }
            }
        }

        /// <summary>
        /// Synchronized on the class, like Disconnect. Periods below 25 ms are raised to 25, and
        /// periods of 100 or more become 100. For a period under 100 the threshold is 100 / timeout
        /// - 1: 25 gives 3 and 50 gives 1, so update() does a full read on every 4th or every 2nd
        /// tick, about every 100 ms. When connected, the timer restarts at once with the new
        /// period.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void SetTimeout(int t)
        {
            if (t < STATUS_UPDATE_TIMEOUT_MIN)
            {
                timeout = STATUS_UPDATE_TIMEOUT_MIN;
                statusUpdateThreshold = STATUS_UPDATE_TIMEOUT_DEFAULT / timeout - 1;
            }
            else if (t < STATUS_UPDATE_TIMEOUT_DEFAULT)
            {
                timeout = t;
                statusUpdateThreshold = STATUS_UPDATE_TIMEOUT_DEFAULT / timeout - 1;
            }
            else
            {
                timeout = STATUS_UPDATE_TIMEOUT_DEFAULT;
            }

            if (IsConnected)
            {
                updateTimer.Change(0, timeout);
            }
        }

        /// <summary>
        /// Synchronized on the class, so it cannot interleave with SetTimeout; it is also called
        /// from update() while that pass holds updateSync. The port closes before the connected
        /// flag clears and the timer stops. The application-exception flag is reset here, but
        /// IsDisconnectedByError is not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void Disconnect()
        {
            if (IsConnected)
            {
                portClose();
                if (info != null)
                {
                    info.IsConnected = false;
                }
                IsReceivedApplicationException = false;
                // stop update time
                updateTimer.Change(-1, -1);
            }
        }

        /// <summary>
        /// False before Init, when info is null, and after Disconnect. Most Sync methods gate on
        /// this flag rather than on the port state.
        /// </summary>
        public static bool IsConnected
        {
            get { return info != null && info.IsConnected; }
        }

        public static bool HasCommunicationError
        {
            // True when the info object reports its own error state, or after update() has seen a
            // Modbus exception reply.
            get { return info.IsError || IsReceivedApplicationException; }
        }

        /// <summary>
        /// Returns the live shared instance, not a snapshot, so the timer thread can replace its
        /// arrays between two reads by the caller.
        /// </summary>
        public static FWStatus GetFWStatus()
        {
            return fwStatus;
        }

        /// <summary>
        /// Reads params in up to RETRY_COUNT attempts and returns the cache. When forced, it runs
        /// even while not connected, as Connect needs. When unforced and disconnected, it reads
        /// nothing and returns the last cached params. A disconnect between attempts also ends the
        /// loop with the cached value.
        /// </summary>
        public static ushort[] UpdateCommonParamsInternal(bool isForce)
        {
            // params: 0 ~ 9
            int retryCount = 0;
            while (isForce || (!isForce && IsConnected))
            {
                try
                {
                    fwStatus.Params = connector.GetParams(info.SlaveAddress);
                    break;
                }
                catch (Exception)
                {
                    retryCount++;
                    if (retryCount >= RETRY_COUNT)
                    {
                        throw;
                    }
                    continue;
                }
            }
            return fwStatus.Params;
        }

        /// <summary>
        /// Replaces the whole InputRegisters array, whereas the fast path in update() patches only
        /// two entries of it.
        /// </summary>
        private static void UpdateInputRegisters()
        {
            // input register 0 ~ 17 + 30 ~ 37
            fwStatus.InputRegisters = connector.GetInputRegisters(info.SlaveAddress);
        }

        public static void StartSync()
        {
            // Start is sent only from the STOPPED state. The next tick then re-reads holding
            // registers.
            if (IsConnected && fwStatus.WingState == WingState.STOPPED)
            {
                connector.Start(info.SlaveAddress);
                isHoldingRegisterUpdate = true;
            }
        }

        /// <summary>
        /// Stop is sent only while the cached WingState is REGULATING or STARTED; in any other
        /// state the call does nothing.
        /// </summary>
        public static void StopSync()
        {
            if (IsConnected && (fwStatus.WingState == WingState.REGULATING || fwStatus.WingState == WingState.STARTED))
            {
                connector.Stop(info.SlaveAddress);
            }
        }

        /// <summary>
        /// True sends CW and false sends CCW. The cache is not touched and catches up at the next
        /// register refresh.
        /// </summary>
        public static void SetCWSync(bool isCW)
        {
            if (IsConnected)
            {
                if (isCW)
                {
                    connector.CW(info.SlaveAddress);
                }
                else
                {
                    connector.CCW(info.SlaveAddress);
                }
            }
        }

        /// <summary>
        /// This and the single-command methods after it send one command when connected and
        /// otherwise return silently. None of them updates fwStatus, which catches up on the next
        /// update() pass.
        /// </summary>
        public static void TubeReleaseSync()
        {
            if (IsConnected)
            {
                connector.Release(info.SlaveAddress);
            }
        }

        public static void ZeroAdjustSync()
        {
            if (IsConnected)
            {
                connector.ZeroAdjust(info.SlaveAddress);
            }
        }

        public static void DetectSync()
        {
            if (IsConnected)
            {
                connector.Detect(info.SlaveAddress);
            }
        }

        public static void ResetCountSync()
        {
            if (IsConnected)
            {
                connector.ResetCount(info.SlaveAddress);
            }
        }

        public static void CoverReleaseSync()
        {
            if (IsConnected)
            {
                connector.ReleaseCover(info.SlaveAddress);
            }
        }

        public static void CoverHoldSync()
        {
            if (IsConnected)
            {
                connector.HoldCover(info.SlaveAddress);
            }
        }

        public static void SetEnableStartupActionSync(bool enable)
        {
            if (IsConnected)
            {
                connector.SetEnableStartupAction(info.SlaveAddress, enable);
            }
        }

        /// <summary>
        /// Writes, waits the default 100 ms, then re-reads the holding register internals so
        /// fwStatus reflects the device at once; the config setters below follow the same pattern.
        /// The re-read is needed because update() never reads the internals.
        /// </summary>
        public static void SetDeteriorationSync(ushort[] regs)
        {
            if (IsConnected)
            {
                connector.SetDeterioration(info.SlaveAddress, regs);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        public static void SetStableSync(ushort[] regs)
        {
            if (IsConnected)
            {
                connector.SetStable(info.SlaveAddress, regs);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        /// <summary>
        /// Target flowrate in device counts, stored by SetTargetFlowrateAsync and resynced by
        /// update(). update() sends it whenever it differs from currentRequestTargetFlowrate.
        /// </summary>
        public static ushort RequestTargetFlowrate;

        /// <summary>
        /// Converts a flowrate to device counts as value / FlowrateRatingUpper × full scale, clamps
        /// it to 0..max, and rounds half up by adding 0.5 before truncation. For example, value 50
        /// with rating 100 and full scale 4000 gives 2000.5, stored as 2000. Value 120 gives 4800,
        /// clamped to 4400 (full scale × 1.1) when flow tune is off, or to 4000 when it is on.
        /// Nothing reaches the device until the next update() pass.
        /// </summary>
        public static void SetTargetFlowrateAsync(decimal value)
        {
            if (fwStatus.Params[PARAMS_INDEX_FULLSCALE] == 0)
            {
                return;
            }

            decimal rate = value / fwStatus.FlowrateRatingUpper * fwStatus.Params[PARAMS_INDEX_FULLSCALE];
            var maxRate = fwStatus.Params[PARAMS_INDEX_FULLSCALE];
            maxRate = fwStatus.IsEnableFlowTune ? maxRate : (ushort)(maxRate * 1.1);
            if (rate > maxRate)
            {
                rate = maxRate;
            }
            else if (rate < 0)
            {
                rate = 0;
            }
            rate += 0.5m;
            // Locked so this store cannot land between update()'s equality check and its resync of
            // both values; otherwise the resync would overwrite the new request.
            lock (requestSync)
            {
                RequestTargetFlowrate = (ushort)rate;
            }
        }

        public static void SetModeConfigSync(int id)
        {
            if (IsConnected)
            {
                connector.SetModeConfig(info.SlaveAddress, (ushort)id);
            }
        }

        public static void SaveModeConfigSync(int id)
        {
            if (IsConnected)
            {
                connector.SaveModeConfig(info.SlaveAddress, (ushort)id);
            }
        }

        public static void SetAnalogOutModeSync(int id)
        {
            if (IsConnected)
            {
                connector.SetAnalogOutMode(info.SlaveAddress, (ushort)id);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        /// <summary>
        /// Clamps to full scale before storing, so with full scale 4000 a value of 5000 stores
        /// 4000. The stored value is returned so SetPressSync writes the same number.
        /// </summary>
        private static ushort setRequestPress(ushort value)
        {
            if (value > fwStatus.Params[PARAMS_INDEX_FULLSCALE])
            {
                value = fwStatus.Params[PARAMS_INDEX_FULLSCALE];
            }
            RequestPress = value;
            return value;
        }
        /// <summary>
        /// Only stores the request. update() sends it when press tune and manual mode are off and
        /// the request differs from the holding register value.
        /// </summary>
        public static void SetPressAsync(ushort value)
        {
            if (fwStatus.Params[PARAMS_INDEX_FULLSCALE] == 0)
            {
                return;
            }
            setRequestPress(value);
        }

        /// <summary>
        /// Writes at once and also stores the request, so update() sees no difference once the
        /// holding registers are re-read. It flags that re-read.
        /// </summary>
        public static void SetPressSync(ushort value)
        {
            if (fwStatus.Params[PARAMS_INDEX_FULLSCALE] == 0)
            {
                return;
            }
            value = setRequestPress(value);
            connector.SetPressInternal(info.SlaveAddress, value);
            isHoldingRegisterUpdate = true;
        }

        /// <summary>
        /// Pressure set point in device counts, seeded by Connect from the holding registers and
        /// pushed by update().
        /// </summary>
        public static ushort RequestPress = 0;

        /// <summary>
        /// Stores the value without clamping, unlike press. update() sends it when shape tune and
        /// manual mode are off.
        /// </summary>
        public static void SetDownRateAsync(ushort value)
        {
            RequestDownRate = value;
        }

        /// <summary>
        /// Writes immediately and keeps RequestDownRate equal to the sent value so update() does
        /// not resend it. It also flags a holding register re-read.
        /// </summary>
        public static void SetDownRateSync(ushort value)
        {
            connector.SetDownRateInternal(info.SlaveAddress, value);
            RequestDownRate = value;
            isHoldingRegisterUpdate = true;
        }

        public static ushort RequestDownRate = 0;

        public static void SetUpRateAsync(ushort value)
        {
            RequestUpRate = value;
        }

        /// <summary>
        /// Follows the down-rate pair: the Async form stores the value for update(), and the Sync
        /// form writes at once and flags a re-read.
        /// </summary>
        public static void SetUpRateSync(ushort value)
        {
            connector.SetUpRateInternal(info.SlaveAddress, value);
            RequestUpRate = value;
            isHoldingRegisterUpdate = true;
        }
        public static ushort RequestUpRate = 0;
        /// <summary>
        /// Last target flowrate sent to or seen on the device. RequestTargetFlowrate differing from
        /// it is what marks a pending write.
        /// </summary>
        private static ushort currentRequestTargetFlowrate = 0;

        /// <summary>
        /// Re-reads holding registers, not internals, after the write. While manual mode is not
        /// OFF, update() stops pushing press and rates.
        /// </summary>
        public static void SetManualModeInternalSync(ManualMode type)
        {
            if (IsConnected)
            {
                connector.SetManualModeInternal(info.SlaveAddress, (ushort)type);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisters = connector.GetHoldingRegisters(info.SlaveAddress);

            }
        }
        public static void SetSafetyConfig(ushort[] values)
        {
            if (IsConnected)
            {
                connector.SetSafetyConfig(info.SlaveAddress, values);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        public static void SetExtSensorConfigsSync(ushort[] values)
        {
            if (IsConnected)
            {
                connector.SetExtSensorConfig(info.SlaveAddress, values);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        public static void SetFMeterConfigsSyncAll(ushort[] values)
        {
            if (IsConnected)
            {
                connector.SetFMeterConfigAll(info.SlaveAddress, values);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        public static void SetFMeterConfigsSyncExternal(ushort[] values)
        {
            if (IsConnected)
            {
                connector.SetFMeterConfigExternal(info.SlaveAddress, values);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        public static void SetPSensorConfigsSyncAll(ushort[] values)
        {
            if (IsConnected)
            {
                connector.SetPSensorConfigAll(info.SlaveAddress, values);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        public static void SetPSensorConfigsSyncExternal(ushort[] values)
        {
            if (IsConnected)
            {
                connector.SetPSensorConfigExternal(info.SlaveAddress, values);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        /// <summary>
        /// Makes speed config 1's multiplier match ExtParams[2] from the device. It reads ext
        /// params and flow tune info, loads the speed configs through SpeedConfigForm, and returns
        /// early if they already match. Otherwise it saves the new multiplier, reloads the speed
        /// configs into fwStatus and logs. Device steps go through the retryer, except the flow
        /// tune info read, with 25 ms pauses between them.
        /// </summary>
        public static void ResetSpeedMultiply()
        {
            CommunicaitonRetryer.TryCommunicationUntilSuccess(() => GetExtParamsSync());
            System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
            // A local name for the same shared instance, so it sees the ext params just read.
            var fwStatus = GetFWStatus();
            var modeId = fwStatus.ModeId;
            GetFlowTuneInfoSync();
            System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
            var speedConfigDatas = CommunicaitonRetryer.TryCommunicationUntilSuccess(() => SpeedConfigForm.LoadParams());
            System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
            ushort multiplier = fwStatus.ExtParams[2];
            int speedConfigId = 1; // 固定値のID
            var speedConfigData = speedConfigDatas[speedConfigId];
            if (speedConfigData.Multiply == multiplier)
            {
                return;
            }
            speedConfigData.Multiply = multiplier;
            CommunicaitonRetryer.TryCommunicationUntilSuccess(() => SpeedConfigForm.SaveParam(speedConfigId, speedConfigData));
            System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
            CommunicaitonRetryer.TryCommunicationUntilSuccess(() => GetSpeedConfigParamsSync());
            logger.Info(Messages.get("FWO_443"), speedConfigId, speedConfigData.Multiply);

        }
        /// <summary>
        /// Sets preset 0 to the full-scale flowrate with pulsations 0, 1000 and 1000, writing only
        /// when any of the four differs. For example, with full scale 4000 and preset 0 already at
        /// 4000, 0, 1000, 1000, it returns without a write.
        /// </summary>
        public static void ResetPresetSync()
        {
            int flowrate = GetFWStatus().Params[PARAMS_INDEX_FULLSCALE];
            var presetDatas = CommunicaitonRetryer.TryCommunicationUntilSuccess(() => PresetConfigForm.LoadParams());
            System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
            int pulsation1 = 0;
            int pulsation2 = 1000;
            int pulsation3 = 1000;
            if (presetDatas[0].Flowrate == flowrate && presetDatas[0].Pulsation1 == pulsation1 && presetDatas[0].Pulsation2 == pulsation2 && presetDatas[0].Pulsation3 == pulsation3)
            {
                return;
            }
            presetDatas[0].Flowrate = flowrate;
            presetDatas[0].Pulsation1 = pulsation1;
            presetDatas[0].Pulsation2 = pulsation2;
            presetDatas[0].Pulsation3 = pulsation3;
            CommunicaitonRetryer.TryCommunicationUntilSuccess(() => PresetConfigForm.SaveParams(presetDatas));
            logger.Info(Messages.get("FWO_444"), pulsation1, pulsation2, pulsation3);

        }
        /// <summary>
        /// Flow tune is set before pulsation tune, with a 25 ms gap between the two writes.
        /// </summary>
        public static void SetTuneEnableSync(bool isFlowEnable, bool isPulsationEnable)
        {
            SetFlowTuneSync(isFlowEnable);
            System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
            SetPulsationTuneSync(isPulsationEnable);
        }

        /// <summary>
        /// Captures the target flowrate before the toggle and writes it back afterwards, retrying
        /// each write until it succeeds. The target after the change is therefore the one the cache
        /// held before it.
        /// </summary>
        public static void SetFlowTuneSync(bool isEnabled)
        {
            if (IsConnected)
            {
                var fwc = GetFWStatus();
                int currentTargetFlowrate = fwc.TargetFlowrate;
                bool isCurrentEnableFlowTune = fwc.IsEnableFlowTune;
                CommunicaitonRetryer.TryCommunicationUntilSuccess(() =>
                {
                    connector.SetFlowTuneEnable(info.SlaveAddress, isEnabled);
                });
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_MIN);
                CommunicaitonRetryer.TryCommunicationUntilSuccess(() =>
                {
                    connector.SetTargetFlow(info.SlaveAddress, (ushort)currentTargetFlowrate);
                });
            }
        }

        public static void SetPulsationTuneSync(bool isEnabled)
        {
            if (IsConnected)
            {
                var fwc = GetFWStatus();
                bool isCurrentEnablePulsationTune = fwc.IsEnablePulsationTune;
                CommunicaitonRetryer.TryCommunicationUntilSuccess(() =>
                {
                    connector.SetPulsationTuneEnable(info.SlaveAddress, isEnabled);
                }
                );
            }
        }

        public static void SetVarMotionRamModeSync(bool ramMode)
        {
            if (IsConnected)
            {
                connector.SetVarMotionRamMode(info.SlaveAddress, ramMode);
            }
        }

        public static void RecreateVarMotionSync()
        {
            if (IsConnected)
            {
                connector.RecreateVarMotion(info.SlaveAddress);
            }
        }

        public static void StoreVarMotionConfigSync()
        {
            if (IsConnected)
            {
                connector.StoreVarMotionConfig(info.SlaveAddress);
            }
        }

        /// <summary>
        /// The Internal variants send only the enable flag, once, with no retry and no follow-up
        /// target write, unlike SetFlowTuneSync.
        /// </summary>
        public static void SetFlowTuneInternalSync(bool isEnabled)
        {
            if (IsConnected)
            {
                connector.SetFlowTuneEnableInternal(info.SlaveAddress, isEnabled);
            }
        }

        public static void SetPressTuneInternalSync(bool isEnabled)
        {
            if (IsConnected)
            {
                connector.SetPressTuneEnableInternal(info.SlaveAddress, isEnabled);
            }
        }

        public static void SetShapeTuneInternalSync(bool isEnabled)
        {
            if (IsConnected)
            {
                connector.SetShapeTuneEnableInternal(info.SlaveAddress, isEnabled);
            }
        }

        public static void ResetSoftware()
        {
            connector.ResetSoftware(info.SlaveAddress);
        }

        public static void Test7SegLED(bool enable)
        {
            connector.Test7SegLED(info.SlaveAddress, enable);
        }

        /// <summary>
        /// Needs at least 20 registers: entries 0–9 are the flowrates of presets 0–9 and entries
        /// 10–19 their Pulsation1, so ret[3] and ret[13] both belong to preset 3. Forced reads run
        /// before the connected flag is set. When disconnected and unforced, it returns null and
        /// leaves the cache as it is.
        /// </summary>
        public static ushort[] GetPresetPressTuneInfoParamsSync(bool isForced = false)
        {
            if (IsConnected || isForced)
            {
                ushort[] ret = connector.GetPresetPressTuneInfoParams(info.SlaveAddress);
                for (int i = 0; i < 10; i++)
                {
                    fwStatus.PresetDatas[i].Flowrate = ret[i];
                    fwStatus.PresetDatas[i].Pulsation1 = ret[i + 10];
                }
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Writes the list and reads it straight back into PresetDatas. Unlike the shape variant,
        /// it does not flag a holding register re-read.
        /// </summary>
        public static void SetPresetPressTuneInfoParamsSync(ushort[] list)
        {
            if (IsConnected)
            {
                connector.SetPresetPressTuneInfoParams(info.SlaveAddress, list);
                GetPresetPressTuneInfoParamsSync();
            }
        }

        /// <summary>
        /// Uses entries 10–19 for Pulsation2 and entries 20–29 for Pulsation3 of presets 0–9, so
        /// the result needs at least 30 registers. Entries 0–9 are returned but not stored.
        /// </summary>
        public static ushort[] GetPresetShapeTuneInfoParamsSync(bool isForced = false)
        {
            if (IsConnected || isForced)
            {
                ushort[] ret = connector.GetPresetShapeTuneInfoParams(info.SlaveAddress);
                for (int i = 0; i < 10; i++)
                {
                    fwStatus.PresetDatas[i].Pulsation2 = ret[i + 10];
                    fwStatus.PresetDatas[i].Pulsation3 = ret[i + 20];
                }
                return ret;
            }
            return null;
        }

        public static void SetPresetShapeTuneInfoParamsSync(ushort[] list)
        {
            if (IsConnected)
            {
                connector.SetPresetShapeTuneInfoParams(info.SlaveAddress, list);
                isHoldingRegisterUpdate = true;
                GetPresetShapeTuneInfoParamsSync();
            }
        }

        /// <summary>
        /// Rebuilds ModeConfigs from a flat array with ModeConfigParamsSize registers per mode.
        /// Mode i's fields sit at offsets 1 to 6 of its block, and offset 0 is not read; mode 2's
        /// SpeedConfigId, for example, is ret[2 × size + 1]. A null read leaves the old list, and
        /// the cached list is returned either way.
        /// </summary>
        private static List<ModeConfigData> GetModeConfigParamsSyncInternal(bool isForce)
        {
            if (isForce || IsConnected)
            {
                ushort[] ret = connector.GetModeConfigParams(info.SlaveAddress);
                if (ret != null)
                {
                    fwStatus.ModeConfigs.Clear();
                    for (int i = 0; i < FWConnectorExt.ModeConfigCount; i++)
                    {
                        fwStatus.ModeConfigs.Add(new ModeConfigData()
                        {
                            Id = (ushort)i,
                            SpeedConfigId = ret[i * FWConnectorExt.ModeConfigParamsSize + 1],
                            WingMotionId = ret[i * FWConnectorExt.ModeConfigParamsSize + 2],
                            ShapeDownId = ret[i * FWConnectorExt.ModeConfigParamsSize + 3],
                            ShapeUpId = ret[i * FWConnectorExt.ModeConfigParamsSize + 4],
                            TunedDataId = ret[i * FWConnectorExt.ModeConfigParamsSize + 5],
                            IsReadOnly = ret[i * FWConnectorExt.ModeConfigParamsSize + 6]
                        });
                    }
                }
            }
            return fwStatus.ModeConfigs;
        }

        public static List<ModeConfigData> GetModeConfigParamsSync()
        {
            return GetModeConfigParamsSyncInternal(false);
        }

        public static void SetModeConfigParamsSync(ushort[] list)
        {
            if (IsConnected)
            {
                connector.SetModeConfigParams(info.SlaveAddress, list);
            }
        }

        /// <summary>
        /// Each id owns one block of VarMotionConfigParamSize registers, so id 3 starts at 3 × that
        /// size. It returns null when disconnected rather than a cached value.
        /// </summary>
        public static ushort[] GetVarMotionConfigParamsSync(ushort id)
        {
            if (IsConnected)
            {
                ushort regoff = (ushort)(id * FWConnectorExt.VarMotionConfigParamSize);
                return connector.GetVarMotionConfigParams(info.SlaveAddress, regoff, FWConnectorExt.VarMotionConfigParamSize);
            }
            return null;
        }

        public static void SetVarMotionConfigParamsSync(ushort id, ushort[] list)
        {
            if (IsConnected)
            {
                ushort regoff = (ushort)(id * FWConnectorExt.VarMotionConfigParamSize);
                connector.SetVarMotionConfigParams(info.SlaveAddress, regoff, list);
            }
        }

        public static ushort[] GetVarMotionConfigRAMParamsSync()
        {
            if (IsConnected)
            {
                return connector.GetVarMotionConfigRAMParams(info.SlaveAddress);
            }
            return null;
        }

        public static void SetVarMotionConfigRAMParamsSync(ushort[] list)
        {
            if (IsConnected)
            {
                connector.SetVarMotionConfigRAMParams(info.SlaveAddress, list);
            }
        }

        /// <summary>
        /// Unlike the block readers that return null, this reader and the later Get*Sync readers
        /// store into fwStatus and return the last cached array when disconnected.
        /// </summary>
        public static ushort[] GetCheckPointsSync()
        {
            if (IsConnected)
            {
                fwStatus.CheckPoint = connector.GetCheckPoints(info.SlaveAddress);
            }
            return fwStatus.CheckPoint;
        }

        /// <summary>
        /// Uses the same block addressing as the var motion params, with TunedDataParamSize
        /// registers per id.
        /// </summary>
        public static ushort[] GetTunedDataParamsSync(ushort id)
        {
            if (IsConnected)
            {
                ushort regoff = (ushort)(id * FWConnectorExt.TunedDataParamSize);
                return connector.GetTunedDataParams(info.SlaveAddress, regoff, FWConnectorExt.TunedDataParamSize);
            }
            return null;
        }

        public static void SetTunedDataParamsSync(ushort id, ushort[] list)
        {
            if (IsConnected)
            {
                ushort regoff = (ushort)(id * FWConnectorExt.TunedDataParamSize);
                connector.SetTunedDataParams(info.SlaveAddress, regoff, list);
            }
        }

        /// <summary>
        /// Replaces SpeedConfigs with a fresh list of SpeedConfigCount entries, filling field i of
        /// config c from regs[c × SpeedConfigParamsSize + i]. Registers in a block past GetSize()
        /// are ignored.
        /// </summary>
        public static ushort[] GetSpeedConfigParamsSync(bool isForce = false)
        {
            if (isForce || IsConnected)
            {
                ushort[] regs = connector.GetSpeedConfigParams(info.SlaveAddress);
                fwStatus.SpeedConfigs = new SpeedConfigData[FWConnectorExt.SpeedConfigCount].ToList();
                for (int speedConfigId = 0; speedConfigId < FWConnectorExt.SpeedConfigCount; speedConfigId++)
                {
                    fwStatus.SpeedConfigs[speedConfigId] = new SpeedConfigData();
                    for (int i = 0; i < SpeedConfigData.GetSize(); i++)
                    {
                        fwStatus.SpeedConfigs[speedConfigId].Set(i, regs[speedConfigId * FWConnectorExt.SpeedConfigParamsSize + i]);
                    }
                }
                return regs;
            }
            return null;
        }

        /// <summary>
        /// Addresses one config's block at id × SpeedConfigParamsSize. The cache is not refreshed
        /// here; GetSpeedConfigParamsSync does that.
        /// </summary>
        public static void SetSpeedConfigParamsSync(ushort id, ushort[] list)
        {
            if (IsConnected)
            {
                ushort regoff = (ushort)(id * FWConnectorExt.SpeedConfigParamsSize);
                connector.SetSpeedConfigParams(info.SlaveAddress, regoff, list);
            }
        }

        public static void SetSafetyPressureSync(int value)
        {
            if (IsConnected)
            {
                connector.SetSafetyPressure(info.SlaveAddress, (ushort)value);
                System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
        }

        /// <summary>
        /// Sends A then B as a single two-register write.
        /// </summary>
        public static void SetFlowOutConstsSync(ushort constA, ushort constB)
        {
            if (IsConnected)
            {
                ushort[] list = { constA, constB };
                connector.SetFlowOutConsts(info.SlaveAddress, list);
            }
        }

        public static void SetPressOutConstsSync(ushort constA, ushort constB)
        {
            if (IsConnected)
            {
                ushort[] list = { constA, constB };
                connector.SetPressOutConsts(info.SlaveAddress, list);
            }
        }

        /// <summary>
        /// Unforced, so when disconnected it returns the cached params without a read.
        /// </summary>
        public static ushort[] GetParamsSync()
        {
            return UpdateCommonParamsInternal(false);
        }

        public static void SetParamsSync(ushort[] list)
        {
            if (IsConnected)
            {
                connector.SetParams(info.SlaveAddress, list);
            }
        }

        public static ushort[] GetExtParamsSync()
        {
            if (IsConnected)
            {
                fwStatus.ExtParams = connector.GetExtParams(info.SlaveAddress);
            }
            return fwStatus.ExtParams;
        }

        public static void SetExtParamsSync(ushort[] list)
        {
            if (IsConnected)
            {
                connector.SetExtParams(info.SlaveAddress, list);
            }
        }

        public static bool[] GetCoilsSync()
        {
            if (IsConnected)
            {
                fwStatus.Coils = connector.GetCoils(info.SlaveAddress);
            }
            return fwStatus.Coils;
        }

        public static ushort[] GetHoldingResistersSync()
        {
            if (IsConnected)
            {
                fwStatus.HoldingRegisters = connector.GetHoldingRegisters(info.SlaveAddress);

            }
            return fwStatus.HoldingRegisters;
        }

        public static bool[] GetExceptionStatusSync()
        {
            if (IsConnected)
            {
                fwStatus.ExceptionStatus = connector.GetExceptionStatus(info.SlaveAddress);
            }
            return fwStatus.ExceptionStatus;
        }

        public static ushort[] GetInputInternalSync()
        {
            if (IsConnected)
            {
                fwStatus.InputRegisterInternals = connector.GetInputRegisterInternals(info.SlaveAddress);
            }
            return fwStatus.InputRegisterInternals;
        }

        public static ushort[] GetHoldingResisterInternalsSync()
        {
            if (IsConnected)
            {
                fwStatus.HoldingRegisterInternals = connector.GetHoldingRegisterInternals(info.SlaveAddress);
            }
            return fwStatus.HoldingRegisterInternals;
        }

        public static ushort[] GetFlowTuneInfoSync()
        {
            if (IsConnected)
            {
                fwStatus.FlowTuneInfo = connector.GetFlowTuneInfo(info.SlaveAddress);
            }
            return fwStatus.FlowTuneInfo;
        }

        public static ushort[] GetPressTuneInfoSync()
        {
            if (IsConnected)
            {
                fwStatus.PressTuneInfo = connector.GetPressTuneInfo(info.SlaveAddress);
            }
            return fwStatus.PressTuneInfo;
        }

        public static ushort[] GetShapeTuneInfoSync()
        {
            if (IsConnected)
            {
                fwStatus.ShapeTuneInfo = connector.GetShapeTuneInfo(info.SlaveAddress);
            }
            return fwStatus.ShapeTuneInfo;
        }



        /// <summary>
        /// Reads eight counters, one request each, with sub-functions BusMessageCount through
        /// BusMessageCount + 7 into Diagnostics[0..7]. A failure part way leaves the earlier
        /// entries already updated.
        /// </summary>
        public static ushort[] GetDiagnosticsSync()
        {
            if (IsConnected)
            {
                for (int i = 0; i < 8; i++)
                {
                    ushort subFunction = (ushort)((int)ModbusRtuMaster.Diagnostic.BusMessageCount + i);
                    fwStatus.Diagnostics[i] = connector.GetModbusMaster().Diagnostics(info.SlaveAddress, subFunction, null);
                }
            }
            return fwStatus.Diagnostics;
        }

        /// <summary>
        /// Sends a single diagnostics request with sub-function 10 and no data; the cached
        /// Diagnostics array is not touched.
        /// </summary>
        public static void ClearDiagnosticsSync()
        {
            if (IsConnected)
            {
                connector.GetModbusMaster().Diagnostics(info.SlaveAddress, 10, null);
            }
        }

        public static ushort[] GetStats(ushort type, ushort curAngle, ushort sizeOnetime)
        {
            if (IsConnected)
            {
                return connector.GetStats(info.SlaveAddress, type, curAngle, sizeOnetime);
            }
            return null;
        }

        /// <summary>
        /// Clamps the inputs, then stores them into tuned data slot 10 through TunedDataForm. For
        /// example, flowCorrectRate 0 becomes 1, press 20000 becomes 16383, downRate 900 becomes
        /// 950 and upRate 2000 becomes 1600. When disconnected it returns without loading or
        /// saving.
        /// </summary>
        public static void SaveFixedModeData(int flowCorrectRate, int press, int downRate, int upRate)
        {
            if (!IsConnected)
            {
                return;
            }
            flowCorrectRate = Math.Max(flowCorrectRate, 1);
            press = Math.Max(press, 0);
            press = Math.Min(press, 16383);
            downRate = Math.Max(downRate, 950);
            downRate = Math.Min(downRate, 1300);
            upRate = Math.Max(upRate, 950);
            upRate = Math.Min(upRate, 1600);
            var tunedDatas = TunedDataForm.LoadParams();
            tunedDatas[10].FlowCorrectRate = flowCorrectRate;
            tunedDatas[10].PressConstB = press;
            tunedDatas[10].DownHillConstB = downRate;
            tunedDatas[10].UpHillConstB = upRate;
            TunedDataForm.SaveParam(10, tunedDatas[10]);
        }

        /// <summary>
        /// Timer callback, run every `timeout` ms once connected. It refreshes status, pushes any
        /// pending set points, and re-reads holding registers when a write happened. A data link
        /// timeout or failure only counts up; Disconnect is called only when the info object
        /// reports the error limit. Every pass that gets through resets both counters to zero.
        /// A pass can outlast the period (the read-back after a write sleeps 100 ms), so a tick
        /// that comes while one still runs is skipped.
        /// </summary>
        private static void update(Object args)
        {
            if (!System.Threading.Monitor.TryEnter(updateSync))
            {
                return;
            }
            try
            {
                // With info.IsConnected false the refresh is skipped, but the rest of the pass
                // still runs and resets the counters.
                if (info.IsConnected)
                {
                    // Fast mode: most ticks fetch only flowrate and pressure, and every (threshold
                    // + 1)th tick does a full read and then carries on to the writes.
                    if (timeout < STATUS_UPDATE_TIMEOUT_DEFAULT)
                    {
                        if (statusUpdateCounter >= statusUpdateThreshold)
                        {
                            UpdateInputRegisters();
                            statusUpdateCounter = 0;
                        }
                        else
                        {
                            statusUpdateCounter++;
                            // Patches just two entries of the cached input registers.
                            var result = connector.GetCurrentFlowrateAndPressure(info.SlaveAddress);
                            fwStatus.InputRegisters[(int)InputRegister.CurrentFlowrate] = result[0];
                            fwStatus.InputRegisters[(int)InputRegister.PText] = result[1];
                            // Fast ticks end here, so no set points are pushed and the error
                            // counters are not reset on them. The finally block still releases
                            // updateSync.
                            return;
                        }
                    }
                    else
                    {
                        UpdateInputRegisters();
                    }
                }

                // 設定書き肯定
                if (RequestTargetFlowrate != currentRequestTargetFlowrate)
                {
                    if (info.IsConnected)
                    {
                        // Read once so that the value sent and the value recorded as current are
                        // the same, even if the UI stores a new request during the write. That
                        // newer request then still differs and goes out on the next pass.
                        ushort value = RequestTargetFlowrate;
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("SetTargetFlow: before=" + currentRequestTargetFlowrate + ", after=" + value);
                        }
                        connector.SetTargetFlow(info.SlaveAddress, value);
                        currentRequestTargetFlowrate = value;
                        isHoldingRegisterUpdate = true;
                    }
                }
                else
                {
                    // With no pending change, both values follow input register 11. Later edits
                    // then compare against what the device reports, not against a stale request.
                    // A request the UI made since the comparison above is kept for the next pass.
                    lock (requestSync)
                    {
                        if (RequestTargetFlowrate == currentRequestTargetFlowrate)
                        {
                            RequestTargetFlowrate = currentRequestTargetFlowrate = fwStatus.InputRegisters[(int)InputRegister.TargetFlowrate];
                        }
                    }
                }

                // Press is pushed only while press tune is off and manual mode is OFF, compared
                // against the holding register copy. After a write, the re-read at the end of this
                // pass updates that copy, so the next pass does not resend.
                if (info.IsConnected && !fwStatus.IsEnablePressTune)
                {
                    if ((fwStatus.ManualMode == ManualMode.OFF) && RequestPress != fwStatus.Press)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("SetPressInternal: before=" + fwStatus.Press + ", after=" + RequestPress);
                        }
                        connector.SetPressInternal(info.SlaveAddress, RequestPress);
                        isHoldingRegisterUpdate = true;
                    }
                }

                // Down and up rates follow the same rule as press, gated by shape tune instead of
                // press tune.
                if (info.IsConnected && !fwStatus.IsEnableShapeTune)
                {
                    if ((fwStatus.ManualMode == ManualMode.OFF) && RequestDownRate != fwStatus.DownRate)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("SetDownRateInternal: before=" + fwStatus.DownRate + ", after=" + RequestDownRate);
                        }
                        connector.SetDownRateInternal(info.SlaveAddress, RequestDownRate);
                        isHoldingRegisterUpdate = true;
                    }
                }

                if (info.IsConnected && !fwStatus.IsEnableShapeTune)
                {
                    if ((fwStatus.ManualMode == ManualMode.OFF) && RequestUpRate != fwStatus.UpRate)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("SetUpRateInternal: before=" + fwStatus.UpRate + ", after=" + RequestUpRate);
                        }
                        connector.SetUpRateInternal(info.SlaveAddress, RequestUpRate);
                        isHoldingRegisterUpdate = true;
                    }
                }

                // One re-read after the 100 ms wait covers every write made in this pass, plus any
                // flagged by the Sync setters.
                if (info.IsConnected && isHoldingRegisterUpdate)
                {
                    // 即読み出しすると戻ってきていない状態で
                    System.Threading.Thread.Sleep(STATUS_UPDATE_TIMEOUT_DEFAULT);
                    fwStatus.HoldingRegisters = connector.GetHoldingRegisters(info.SlaveAddress);
                    isHoldingRegisterUpdate = false;
                }

                info.TimeoutCount = 0;
                info.LinkErrorCount = 0;
            }
            catch (ModbusDataLinkException e)
            {
                // Only an inner exception of exactly TimeoutException counts as a timeout. Any
                // other data link failure, including one with no inner exception, counts as a link
                // error.
                if (e.InnerException != null && e.InnerException.GetType() == typeof(TimeoutException))
                {
                    info.TimeoutCount++;
                    if (info.IsTimeoutError)
                    {
                        // The connected check means the log and disconnect happen once; later
                        // failures after the flag clears only count.
                        if (info.IsConnected)
                        {
                            logger.Info(Messages.get("FWO_203"));
                            IsDisconnectedByError = true;
                            // Runs while updateSync is held and stops the timer. A tick already
                            // queued finds info.IsConnected false and skips the reads and writes.
                            Disconnect();
                        }
                    }
                    else if (logger.IsDebugEnabled)
                    {
                        logger.Debug("Timed out on FWStatus.", e);
                    }
                }
                else
                {
                    info.LinkErrorCount++;
                    if (info.IsLinkError)
                    {
                        if (info.IsConnected)
                        {
                            logger.Info(Messages.get("FWO_204", e.Message));
                            IsDisconnectedByError = true;
                            Disconnect();
                        }
                    }
                    else if (logger.IsDebugEnabled)
                    {
                        logger.Debug("Data Link Failure on UpdateTimer.", e);
                    }
                }
            }
            catch (ModbusApplicationException ae)
            {
                // A Modbus exception reply counts toward neither limit and does not disconnect. It
                // only raises the flag, which stays set until Disconnect clears it.
                logger.Warn(ae, Messages.get("FWO_220", ae.FunctionCode.ToString(), ae.ExceptionCode.ToString()));
                IsReceivedApplicationException = true;
            }
            finally
            {
                // Released on every path, including the early return on fast ticks.
                System.Threading.Monitor.Exit(updateSync);
            }
        }
    }
}
