// Replacement written for FWOperator: a stand-in for the FW device library, which no registry
// provides. It holds only what FWOperator uses; the register layout is this project's own and is
// served by stubs/FWDevice.
//
// Mono's SerialPort.Open() fails on a pseudo-terminal (it sets the modem lines), so Open() does
// not open the SerialPort: it opens the port's name (SerialPort.PortName, e.g. /dev/ttyUSB0) as
// a plain read/write FileStream and hands that to the Modbus master. Baud rate and parity are
// therefore not set on the line.
using System;
using System.IO;
using System.IO.Ports;
using ModbusMaster;

namespace FW
{
    /// <summary>
    /// One FW device reached over Modbus RTU with the standard function codes. Enum ordinals are
    /// register and coil addresses.
    /// </summary>
    public class FWConnector
    {
        /// <summary>
        /// Input registers. GetInputRegisters reads registers 0 to 17 and 30 to 37, so ordinals 0
        /// to 17 are registers 0 to 17 and ordinals 18 to 25 are registers 30 to 37.
        /// </summary>
        public enum InputRegister
        {
            FWError,
            FWWarn,
            FWInfo,
            WingState,
            CWState,
            ReleaseState,
            WingUAngle,
            WingDAngle,
            FMeterState,
            PSensorState,
            FlowState,
            TargetFlowrate,
            CurrentFlowrate,
            PText,
            Rating,
            RatingMili,
            Lowest,
            LowestMili,
            PressureRatingUpper,
            PressureRatingLower,
            RotationCount,
            RotationCountSmall,
            DecreaseFlowrate,
            ActualFlowPulsation,
            CoverState,
            ModeId
        }

        /// <summary>
        /// Holding registers 0 to 12. ManualMode to UpRate are the same values the internal
        /// holding registers 0 to 3 set.
        /// </summary>
        public enum HoldingRegister
        {
            ManualMode,
            Press,
            DownRate,
            UpRate,
            TargetFlow,
            ModeConfig,
            Reserved6,
            Reserved7,
            Reserved8,
            Reserved9,
            Reserved10,
            Reserved11,
            Reserved12
        }

        /// <summary>
        /// Coils. The commands are written true; the enables take the value given.
        /// </summary>
        public enum Coil
        {
            Start,
            Stop,
            CW,
            CCW,
            Release,
            ZeroAdjust,
            FlowTuneEnable,
            PulsationTuneEnable,
            Detect,
            ResetCount,
            ReleaseCover,
            HoldCover,
            EnableStartupAction
        }

        /// <summary>
        /// The eight bits of Read Exception Status (function 7), bit 0 first.
        /// </summary>
        public enum ExceptionStatus
        {
            Bit0,
            Bit1,
            Bit2,
            Bit3,
            Bit4,
            Bit5,
            Bit6,
            Bit7
        }

        public enum WingState
        {
            STOPPED = 0,
            DETECTING = 1,
            STARTED = 2,
            REGULATING = 3
        }

        public enum FlowState
        {
            WAIT = 0,
            ZERO_ADJUST = 1
        }

        /// <summary>
        /// 0 means no pressure sensor, so no state is 0.
        /// </summary>
        public enum PSensorState
        {
            ZERO_ADJUSTING = 1,
            ZERO_WAIT = 2,
            MEASURING = 3,
            RELEASED = 4,
            EXT_ZERO_ADJUSTING = 5,
            EXT_ZERO_WAIT = 6,
            EXT_MEASURING = 7,
            EXT_RELEASED = 8
        }

        // The program reads these states as numbers and names none of their values.
        public enum CWState
        {
        }

        public enum ReleaseState
        {
        }

        public enum CoverState
        {
        }

        public enum ManualMode
        {
            OFF = 0,
            MANUAL = 1,
            PRESET = 2
        }

        public enum DefaultWingMotonId
        {
            Flash = 8
        }

        private const ushort InputRegisterHighStart = 30;
        private const ushort InputRegisterLowCount = 18;

        protected ModbusRtuMaster modbus;

        private readonly SerialPort port;
        private FileStream stream;

        /// <param name="isStandardPort">Accepted and not used: the port is always opened by name.</param>
        public FWConnector(SerialPort port, bool isStandardPort)
        {
            this.port = port;
        }

        public bool IsOpen()
        {
            return stream != null;
        }

        public void Open()
        {
            // bufferSize 1 (Mono makes it 8): the master's 256-byte reads then go straight to the
            // device, so a read still waiting after a timeout shares no buffer with the next write.
            stream = new FileStream(port.PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            modbus = new ModbusRtuMaster(stream, () => port.ReadTimeout);
        }

        public void Close()
        {
            stream = null;
            modbus.Close();
        }

        public ushort[] GetInputRegisters(byte slave)
        {
            ushort[] low = modbus.ReadUshorts(slave, 0x04, 0, InputRegisterLowCount);
            ushort[] high = modbus.ReadUshorts(slave, 0x04, InputRegisterHighStart, (ushort)(Enum.GetValues(typeof(InputRegister)).Length - InputRegisterLowCount));
            ushort[] values = new ushort[low.Length + high.Length];
            low.CopyTo(values, 0);
            high.CopyTo(values, low.Length);
            return values;
        }

        public ushort[] GetHoldingRegisters(byte slave)
        {
            return modbus.ReadUshorts(slave, 0x03, 0, (ushort)Enum.GetValues(typeof(HoldingRegister)).Length);
        }

        public bool[] GetCoils(byte slave)
        {
            return modbus.ReadBits(slave, 0x01, 0, (ushort)Enum.GetValues(typeof(Coil)).Length);
        }

        public bool[] GetExceptionStatus(byte slave)
        {
            byte status = modbus.ReadExceptionStatus(slave);
            bool[] bits = new bool[8];
            for (int i = 0; i < 8; i++)
            {
                bits[i] = (status & (1 << i)) != 0;
            }
            return bits;
        }

        public void Start(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.Start, true);
        }

        public void Stop(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.Stop, true);
        }

        public void CW(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.CW, true);
        }

        public void CCW(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.CCW, true);
        }

        public void Release(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.Release, true);
        }

        public void ZeroAdjust(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.ZeroAdjust, true);
        }

        public void Detect(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.Detect, true);
        }

        public void ResetCount(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.ResetCount, true);
        }

        public void ReleaseCover(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.ReleaseCover, true);
        }

        public void HoldCover(byte slave)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.HoldCover, true);
        }

        public void SetEnableStartupAction(byte slave, bool enable)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.EnableStartupAction, enable);
        }

        public void SetFlowTuneEnable(byte slave, bool enable)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.FlowTuneEnable, enable);
        }

        public void SetPulsationTuneEnable(byte slave, bool enable)
        {
            modbus.WriteBit(slave, 0x05, (ushort)Coil.PulsationTuneEnable, enable);
        }

        public void SetModeConfig(byte slave, ushort id)
        {
            modbus.WriteUshorts(slave, 0x06, (ushort)HoldingRegister.ModeConfig, new ushort[] { id });
        }

        public void SetTargetFlow(byte slave, ushort value)
        {
            modbus.WriteUshorts(slave, 0x06, (ushort)HoldingRegister.TargetFlow, new ushort[] { value });
        }
    }
}
