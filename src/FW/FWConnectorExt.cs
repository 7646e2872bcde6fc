/*
 * Extends the base connector with a device-specific Modbus RTU command set. Most reads and writes
 * go through the inherited modbus master using function codes 0x41 to 0x48 against an internal
 * register map. The enums give register or coil offsets by their declaration order. Through
 * Enum.GetValues they also give the number of registers each block read fetches, while the ushort
 * constants fix where each block starts and how large it is. Every method takes the slave address
 * first, makes one call on the master and caches nothing. Block setters either skip or reject a
 * wrongly sized array, while the Set*Params methods write whatever length they are given.
 */
namespace FWOperator.FW
{
    using System;
    using System.IO.Ports;
    using ModbusMaster;

    public class FWConnectorExt : global::FW.FWConnector
    {
        /// <summary>
        /// Coil addresses 0 to 7 in declaration order. GetCoilInternals reads all 8 at once, so
        /// inserting a member shifts every later coil and lengthens that read.
        /// </summary>
        public enum CoilInternal
        {
            ENABLE_FLOW_TUNE,
            ENABLE_PRESS_TUNE,
            ENABLE_SHAPE_TUNE,
            VARMOTION_RAM_MODE,
            VARMOTION_RECREATE,
            VARMOTION_CONFIG_STORE,
            RESET_SOFTWARE,
            TEST_7SEGLED
        }

        /// <summary>
        /// Offsets from ExtParamsStartAddress: the 34 members map to holding registers 2000 to
        /// 2033, and GetExtParams reads exactly that many. Each _H/_L pair occupies two adjacent
        /// registers.
        /// </summary>
        public enum ExtParams
        {
            TARGET_FLOWRATE_INITIAL,
            SAFETY_PRESSURE,
            SAFETY_PRESSURE_RESERVED,
            NOT_PASSING_WATER,
            NOT_PASSING_WATER_RESERVED,
            ROTATION_COUNT_RESERED_H,
            ROTATION_COUNT_RESERED_L,
            ROTATION_COUNT_THRESHOLD_H,
            ROTATION_COUNT_THRESHOLD_L,
            FLOW_DECREASE,
            FLOW_DECREASE_RELEASE,
            FLOW_FINE_TUNED,
            FLOW_FINE_TUNED_RESERVED,
            PULSATION_FINE_TUNED,
            PULSATION_FINE_TUNED_RELEASE,
            FMETER_AVE_INTERVAL,
            FMETER_AVE_COUNT,
            EXT_FMETER_TYPE,
            EXT_FMETER_RATING_UPPER_MILLI,
            EXT_FMETER_RATING_UPPER_MICRO,
            EXT_FMETER_RATING_LOWER_MILLI,
            EXT_FMETER_RATING_LOWER_MICRO,
            PSENSOR_AVE_INTERVAL,
            PSENSOR_AVE_COUNT,
            EXT_PSENSOR_TYPE,
            EXT_PSENSOR_RATING_UPPER,
            EXT_PSENSOR_RATING_LOWER,
            ENABLE_FLOW_TUNE,
            ENABLE_PRESS_TUNE,
            ENABLE_SHAPE_TUNE,
            MANUAL_PULSATION,
            MODE_CONFIG,
            ENABLE_STARTUP_ACTION,
            DEBUG_DETECT_DISABLE
        }

        /// <summary>
        /// Offsets from FlowTuneInfoStartAddress in the input-register space. There are 17 members,
        /// so GetFlowTuneInfo reads 200 to 216, and index i of its result matches member i.
        /// </summary>
        public enum FlowTuneInfo
        {
            TARGET_FLOW,
            RATING_UPPER,
            RATING_LOWER,
            SPEED_UPPER,
            SPEED_LOWER,
            CONTROL_UPPER,
            CONTROL_LOWER,
            CORRECT_RATE,
            CHANGE_RATE,
            DECREASED,
            IS_DECREASED,
            IS_FINE_TUNED,
            IS_RANGE_OVER,
            IS_ENABLED,
            PROCESS,
            STABLE_COUNTER,
            BEFORE_FLOW
        }

        /// <summary>
        /// Internal holding-register addresses 0 to 29, used directly as write addresses. The block
        /// setters rely on neighbouring members being adjacent; for example, SetFMeterConfigAll
        /// writes 7 registers from FMETER_AVE_INTERVAL (6) through EXT_FMETER_RATING_LOWER_MICRO
        /// (12). Reordering or inserting members changes what every block write covers.
        /// </summary>
        public enum HoldingRegisterInternal
        {
            MANUAL_MODE,
            PRESS,
            DOWN_RATE,
            UP_RATE,
            MODE_CONFIG_STORE,
            ANALOG_OUT_MODE,
            FMETER_AVE_INTERVAL,
            FMETER_AVE_COUNT,
            EXT_FMETER,
            EXT_FMETER_RATING_UPPER_MILLI,
            EXT_FMETER_RATING_UPPER_MICRO,
            EXT_FMETER_RATING_LOWER_MILLI,
            EXT_FMETER_RATING_LOWER_MICRO,
            PSENSOR_AVE_INTERVAL,
            PSENSOR_AVE_COUNT,
            EXT_PSENSOR,
            EXT_PSENSOR_RATING_UPPER,
            EXT_PSENSOR_RATING_LOWER,
            SAFETY_PRESSURE,
            SAFETY_PRESSURE_RESERVED,
            NOT_PASSING_WATER,
            NOT_PASSING_WATER_RESERVED,
            THRESHOLD_COUNT_H,
            THRESHOLD_COUNT_L,
            FLOW_DECREASE,
            FLOW_DECREASE_RELEASE,
            FLOW_FINE_TUNED,
            FLOW_FINE_TUNED_RESERVED,
            PULSATION_FINE_TUNED,
            PULSATION_FINE_TUNED_RELEASE
        }

        /// <summary>
        /// Internal input registers 0 to 26. GetInputRegisterInternals reads all 27 from address 0,
        /// so its result is indexed by these members.
        /// </summary>
        public enum InputRegisterInternal
        {
            VERSION,
            PULSE_U,
            PULSE_D,
            PULSE_U_DIFF,
            PULSE_D_DIFF,
            PULSE_U_ADJUST,
            PULSE_D_ADJUST,
            PRESCALER_TARGET,
            PRESCALER_BASE,
            PRESCALER_CURRENT_U,
            PRESCALER_CURRENT_D,
            REGULATE_PROCESS,
            REGULATE_COUNT_U,
            REGULATE_COUNT_D,
            ANALOG_VOLUME,
            ANALOG_FMETER,
            ANALOG_FMETER_EXT,
            ANALOG_PSENSOR,
            ANALOG_PSENSOR_EXT,
            TICK_0,
            TICK_1,
            TICK_2,
            TICK_3,
            DEBUG_0,
            DEBUG_1,
            DEBUG_2,
            DEBUG_3
        }

        /// <summary>
        /// Offsets from ParamsStartAddress: the 42 members cover holding registers 100 to 141.
        /// SetFlowOutConsts uses FLOW_OUT_CONST_A (34, giving 134) and SetPressOutConsts uses
        /// PRESS_OUT_CONST_A (36, giving 136), so each _A/_B pair must stay adjacent.
        /// </summary>
        public enum Params
        {
            PRODUCT_TYPE,
            SERIAL_PRODUCT,
            SERIAL_YEAR,
            SERIAL_MONTH,
            SERIAL_NUMBER,
            INCLUDED_FLOWMETER,
            INCLUDED_PSENSOR,
            INCLUDED_PANEL,
            INCLUDED_COVER_CONTROL,
            DEGITAL_VALUE_RESOLUTION,
            PHOTOINTERRUPTER_U_PULSE,
            PHOTOINTERRUPTER_D_PULSE,
            MOTOR_GEAR,
            WING_RELEASE,
            FMETER_RATING_UPPER_MILLI,
            FMETER_RATING_UPPER_MICRO,
            FMETER_RATING_LOWER_MILLI,
            FMETER_RATING_LOWER_MICRO,
            FMETER_CONST_A,
            FMETER_CONST_B,
            FMETER_EXT_CONST_A,
            FMETER_EXT_CONST_B,
            FMETER_LATENCY,
            PSENSOR_RATING_UPPER,
            PSENSOR_RATING_LOWER,
            PSENSOR_CONST_A,
            PSENSOR_CONST_B,
            PSENSOR_EXT_CONST_A,
            PSENSOR_EXT_CONST_B,
            PSENSOR_LATENCY,
            MODBUS_TYPE,
            MODBUS_WRITE_UNLOCK,
            VOLUME_CONST_A,
            VOLUME_CONST_B,
            FLOW_OUT_CONST_A,
            FLOW_OUT_CONST_B,
            PRESS_OUT_CONST_A,
            PRESS_OUT_CONST_B,
            COVER_HOLD,
            IS_WRITE_MODE,
            EXIST_FLOW_CHECK_PER,
            CTM_FLOW_REPETITION
        }

        /// <summary>
        /// There are 23 members, read from input register 300, so the block spans 300 to 322.
        /// </summary>
        public enum PressTuneInfo
        {
            SECTION_LL_PRESS,
            SECTION_LL_RANGE,
            SECTION_L_PRESS,
            SECTION_L_RANGE,
            SECTION_R_PRESS,
            SECTION_R_RANGE,
            SECTION_RR_PRESS,
            SECTION_RR_RANGE,
            BACK_CONST_A,
            INNER_CONST_A,
            INNER_CONST_B,
            POINT_OLD_BACK,
            POINT_OLD_INNER,
            POINT_NEW_BACK,
            POINT_NEW_INNER,
            IS_RANGE_OVER,
            IS_ENABLED,
            PROCESS,
            STABLE_COUNTER,
            BEFORE_RANGE,
            MANUAL_MODE,
            FLOW,
            PRESS
        }

        /// <summary>
        /// There are 37 members, read from input register 400. SIZE is an ordinary member at offset
        /// 26 and is counted in that length like the rest.
        /// </summary>
        public enum ShapeTuneInfo
        {
            DOWNHILL_A,
            DOWNHILL_B,
            DOWNHILL_OLD_BACK,
            DOWNHILL_OLD_CORRECT,
            DOWNHILL_NEW_BACK,
            DOWNHILL_NEW_CORRECT,
            DOWNHILL_UPPER_OFFSET,
            DOWNHILL_UPPER_MEAS,
            DOWNHILL_CURRENT_OFFSET,
            DOWNHILL_CURRENT_MEAS,
            DOWNHILL_LOWER_OFFSET,
            DOWNHILL_LOWER_MEAS,
            DOWNHILL_IS_ILLEGAL,
            UPHILL_A,
            UPHILL_B,
            UPHILL_OLD_BACK,
            UPHILL_OLD_CORRECT,
            UPHILL_NEW_BACK,
            UPHILL_NEW_CORRECT,
            UPHILL_UPPER_OFFSET,
            UPHILL_UPPER_MEAS,
            UPHILL_CURRENT_OFFSET,
            UPHILL_CURRENT_MEAS,
            UPHILL_LOWER_OFFSET,
            UPHILL_LOWER_MEAS,
            UPHILL_IS_ILLEGAL,
            SIZE,
            BEFORE_BACK_PRESS,
            IS_RANGE_OVER,
            IS_ENABLED,
            PROCESS,
            STABLE_COUNTER,
            BEFORE_RANGE,
            MANUALMODE,
            FLOW,
            DOWN_RATE,
            UP_RATE
        }

        /// <summary>
        /// Members number from 0 in order: VAR_0 to VAR_7 are 0 to 7, VAR_RAM_0 to VAR_RAM_7 are 8
        /// to 15, VAR_RAM is 16 and LINE is 17.
        /// </summary>
        public enum WingMotion
        {
            VAR_0,
            VAR_1,
            VAR_2,
            VAR_3,
            VAR_4,
            VAR_5,
            VAR_6,
            VAR_7,
            VAR_RAM_0,
            VAR_RAM_1,
            VAR_RAM_2,
            VAR_RAM_3,
            VAR_RAM_4,
            VAR_RAM_5,
            VAR_RAM_6,
            VAR_RAM_7,
            VAR_RAM,
            LINE
        }

        /// <summary>
        /// The Modbus specification reserves codes 0x41 to 0x48 for user-defined functions. The
        /// four reads and the single-coil and single-register writes sit 0x40 above the standard
        /// codes 0x01 to 0x06. The two multiple writes do not follow that offset, since the
        /// standard ones are 0x0F and 0x10.
        /// </summary>
        public const byte ReadCoilsInternal = 0x41;
        public const byte ReadDiscreteInputsInternal = 0x42;
        public const byte ReadHoldingRegistersInternal = 0x43;
        public const byte ReadInputRegistersInternal = 0x44;
        public const byte WriteSingleCoilInternal = 0x45;
        public const byte WriteSingleRegisterInternal = 0x46;
        public const byte WriteMultipleCoilsInternal = 0x47;
        public const byte WriteMultipleRegistersInternal = 0x48;

        /// <summary>
        /// Holding-register block starts, each clear of the next. Var-motion configs take 8 × 58 =
        /// 464 registers, ending at 663, and the RAM set spans 700 to 757. Speed configs take 10 ×
        /// 14 = 140, ending at 939, tuned data takes 11 × 9 = 99, ending at 1098, and mode configs
        /// take 11 × 7 = 77, ending at 1376.
        /// </summary>
        public const ushort ParamsStartAddress = 100;
        public const ushort VarMotionConfigStartAddress = 200;
        public const ushort VarMotionConfigRAMStartAddress = 700;
        public const ushort SpeedConfigStartAddress = 800;
        public const ushort TunedDataStartAddress = 1000;
        public const ushort ModeConfigStartAddress = 1300;
        public const ushort PresetPressStartAddress = 1400;
        public const ushort PresetShapeStartAddress = 1500;
        public const ushort ExtParamsStartAddress = 2000;

        /// <summary>
        /// Sizes are in registers. The preset getters read the Rom sizes, 20 and 30, rather than
        /// PresetPressParamSize or PresetShapeParamSize.
        /// </summary>
        public const ushort VarMotionConfigParamSize = 58;
        public const ushort VarMotionConfigCount = 8;
        public const ushort PresetPressParamSize = 10;
        public const ushort PresetPressRomParamSize = 20;
        public const ushort PresetShapeParamSize = 10;
        public const ushort PresetShapeRomParamSize = 30;
        public const ushort SpeedConfigParamsSize = 14;
        public const ushort SpeedConfigCount = 10;
        public const ushort ModeConfigParamsSize = 7;
        public const ushort ModeConfigCount = 11;
        public const ushort TunedDataParamSize = 9;
        public const ushort TunedDataCount = 11;

        public const ushort FlashModeId = 0;
        public const ushort FixedModeId = 10;
        public const ushort FlashModeWingMotionId = 8;

        /// <summary>
        /// These addresses are read with ReadInputRegistersInternal, not the holding-register code
        /// used with ParamsStartAddress, which shares the value 100. Check points span 100 to 125.
        /// </summary>
        public const ushort CheckPointsStartAddress = 100;
        public const ushort CheckPointsSize = 26;

        public const ushort FlowTuneInfoStartAddress = 200;
        public const ushort PressTuneInfoStartAddress = 300;
        public const ushort ShapeTuneInfoStartAddress = 400;

        /// <summary>
        /// Statistics bases in the input-register space, 500 apart. GetStats adds a caller offset
        /// to a base without checking it, so offset plus size must stay within 500 to remain in one
        /// block.
        /// </summary>
        public const ushort StatsUFlowrateAveAddress = 1000;
        public const ushort StatsUFlowrateMaxAddress = 1500;
        public const ushort StatsUFlowrateMinAddress = 2000;
        public const ushort StatsUPressureAveAddress = 2500;
        public const ushort StatsUPressureMaxAddress = 3000;
        public const ushort StatsUPressureMinAddress = 3500;
        public const ushort StatsDFlowrateAveAddress = 4000;
        public const ushort StatsDFlowrateMaxAddress = 4500;
        public const ushort StatsDFlowrateMinAddress = 5000;
        public const ushort StatsDPressureAveAddress = 5500;
        public const ushort StatsDPressureMaxAddress = 6000;
        public const ushort StatsDPressureMinAddress = 6500;
        public const ushort StatsUPrescalerFirstHalf = 7000;
        public const ushort StatsUPrescalerLatterHalf = 7500;
        public const ushort StatsDPrescalerFirstHalf = 8000;
        public const ushort StatsDPrescalerLatterHalf = 8500;

        /// <summary>
        /// Hands the port and flag unchanged to the base constructor; this class adds no fields.
        /// </summary>
        public FWConnectorExt(SerialPort port, bool isStandardPort) : base(port, isStandardPort)
        {
        }

        /// <summary>
        /// Returns the inherited master object itself, so requests made through it share this
        /// connector's master.
        /// </summary>
        public ModbusRtuMaster GetModbusMaster()
        {
            return this.modbus;
        }

        /// <summary>
        /// Writes register 4 (MODE_CONFIG_STORE). The value is wrapped in a one-element array
        /// because these setters use only the multiple-register write code.
        /// </summary>
        public void SaveModeConfig(byte address, ushort value)
        {
            ushort[] values = new ushort[] { value };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.MODE_CONFIG_STORE, values);
        }

        /// <summary>
        /// Writes register 5 (ANALOG_OUT_MODE) on its own.
        /// </summary>
        public void SetAnalogOutMode(byte address, ushort value)
        {
            ushort[] values = new ushort[] { value };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.ANALOG_OUT_MODE, values);
        }

        /// <summary>
        /// Writes only register 18; SetSafetyConfig writes this same register together with the
        /// next three.
        /// </summary>
        public void SetSafetyPressure(byte address, ushort value)
        {
            ushort[] values = new ushort[] { value };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.SAFETY_PRESSURE, values);
        }

        /// <summary>
        /// Writes registers 18 to 21, SAFETY_PRESSURE through NOT_PASSING_WATER_RESERVED, in one
        /// request. Any other length is ignored without error, and a null array throws
        /// NullReferenceException at the length check.
        /// </summary>
        public void SetSafetyConfig(byte address, ushort[] values)
        {
            if (values.Length == 4)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.SAFETY_PRESSURE, values);
            }
        }

        /// <summary>
        /// Writes 12 registers from EXT_FMETER (8) to SAFETY_PRESSURE_RESERVED (19). The array
        /// therefore supplies, in register order, the external flow meter, the pressure-sensor
        /// averaging, the external pressure sensor and the safety pressure pair. Other lengths are
        /// skipped silently.
        /// </summary>
        public void SetExtSensorConfig(byte address, ushort[] values)
        {
            if (values.Length == 12)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.EXT_FMETER, values);
            }
        }

        /// <summary>
        /// Covers registers 6 to 12: the two averaging registers followed by the five external
        /// flow-meter registers. The next two methods write the two halves of this range
        /// separately.
        /// </summary>
        public void SetFMeterConfigAll(byte address, ushort[] values)
        {
            // FMeterConfig
            if (values.Length == 7)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.FMETER_AVE_INTERVAL, values);
            }
        }

        /// <summary>
        /// Writes registers 6 and 7 only; any length other than 2 does nothing.
        /// </summary>
        public void SetFMeterConfigMovingAverage(byte address, ushort[] values)
        {
            if (values.Length == 2)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.FMETER_AVE_INTERVAL, values);
            }
        }

        /// <summary>
        /// Writes registers 8 to 12, starting at EXT_FMETER; any length other than 5 does nothing.
        /// </summary>
        public void SetFMeterConfigExternal(byte address, ushort[] values)
        {
            if (values.Length == 5)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.EXT_FMETER, values);
            }
        }

        /// <summary>
        /// Covers registers 13 to 17: PSENSOR_AVE_INTERVAL, PSENSOR_AVE_COUNT, EXT_PSENSOR and its
        /// two rating registers.
        /// </summary>
        public void SetPSensorConfigAll(byte address, ushort[] values)
        {
            // PSensorConfig
            if (values.Length == 5)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.PSENSOR_AVE_INTERVAL, values);
            }
        }

        /// <summary>
        /// Writes registers 13 and 14 only; any other length is ignored.
        /// </summary>
        public void SetPSensorMovingAverage(byte address, ushort[] values)
        {
            if (values.Length == 2)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.PSENSOR_AVE_INTERVAL, values);
            }
        }

        /// <summary>
        /// Writes registers 15 to 17; any other length is ignored.
        /// </summary>
        public void SetPSensorConfigExternal(byte address, ushort[] values)
        {
            if (values.Length == 3)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.EXT_PSENSOR, values);
            }
        }

        /// <summary>
        /// Unlike the rest of the class, this uses the master's ReadInputRegisters and the base
        /// InputRegister map rather than an internal function code. It reads two consecutive
        /// registers from InputRegister.CurrentFlowrate.
        /// </summary>
        public ushort[] GetCurrentFlowrateAndPressure(byte address)
        {
            return this.modbus.ReadInputRegisters(address, (ushort)InputRegister.CurrentFlowrate, 2);
        }

        /// <summary>
        /// Writes registers 22 to 25, THRESHOLD_COUNT_H through FLOW_DECREASE_RELEASE. Unlike the
        /// config setters, a wrong length throws ArgumentException with the length in its message,
        /// so the caller learns that nothing was written.
        /// </summary>
        public void SetDeterioration(byte address, ushort[] regs)
        {
            if (regs.Length == 4)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.THRESHOLD_COUNT_H, regs);
            }
            else
            {
                throw new ArgumentException("Illegal arguments length. length=" + regs.Length);
            }
        }

        /// <summary>
        /// Writes registers 28 and 29, PULSATION_FINE_TUNED and PULSATION_FINE_TUNED_RELEASE; any
        /// other length throws.
        /// </summary>
        public void SetStable(byte address, ushort[] regs)
        {
            if (regs.Length == 2)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.PULSATION_FINE_TUNED, regs);
            }
            else
            {
                throw new ArgumentException("Illegal arguments length. length=" + regs.Length);
            }
        }

        /// <summary>
        /// Reads coils 0 to 7. Result index i matches CoilInternal member i; for example, [3] is
        /// VARMOTION_RAM_MODE.
        /// </summary>
        public bool[] GetCoilInternals(byte address)
        {
            return this.modbus.ReadBits(address, ReadCoilsInternal, 0, (ushort)Enum.GetValues(typeof(CoilInternal)).Length);
        }

        /// <summary>
        /// Sets coil 3 to the given state, so it can be switched on and off.
        /// </summary>
        public void SetVarMotionRamMode(byte address, bool ramMode)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.VARMOTION_RAM_MODE, ramMode);
        }

        /// <summary>
        /// Writes true to coil 4. This method only ever sends true and offers no way to write
        /// false.
        /// </summary>
        public void RecreateVarMotion(byte address)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.VARMOTION_RECREATE, true);
        }

        /// <summary>
        /// Writes true to coil 5, likewise only ever true.
        /// </summary>
        public void StoreVarMotionConfig(byte address)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.VARMOTION_CONFIG_STORE, true);
        }

        /// <summary>
        /// These three setters drive coils 0 to 2. The ExtParams ENABLE_*_TUNE values are separate
        /// holding registers, 2027 to 2029.
        /// </summary>
        public void SetFlowTuneEnableInternal(byte address, bool enable)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.ENABLE_FLOW_TUNE, enable);
        }

        public void SetPressTuneEnableInternal(byte address, bool enable)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.ENABLE_PRESS_TUNE, enable);
        }

        public void SetShapeTuneEnableInternal(byte address, bool enable)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.ENABLE_SHAPE_TUNE, enable);
        }

        /// <summary>
        /// Writes true to coil 6.
        /// </summary>
        public void ResetSoftware(byte address)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.RESET_SOFTWARE, true);
        }

        /// <summary>
        /// Coil 7 takes either state.
        /// </summary>
        public void Test7SegLED(byte address, bool enable)
        {
            this.modbus.WriteBit(address, WriteSingleCoilInternal, (ushort)CoilInternal.TEST_7SEGLED, enable);
        }

        /// <summary>
        /// Reads 42 registers, 100 to 141. The count comes from the Params enum, so the result
        /// index matches Params members.
        /// </summary>
        public ushort[] GetParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, ParamsStartAddress, (ushort)Enum.GetValues(typeof(Params)).Length);
        }

        /// <summary>
        /// No length check: the array length sets how many registers are written from 100. A
        /// shorter array updates only the leading Params, and a longer one continues past
        /// CTM_FLOW_REPETITION (141).
        /// </summary>
        public void SetParams(byte address, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, ParamsStartAddress, values);
        }

        /// <summary>
        /// Reads 34 registers, 2000 to 2033.
        /// </summary>
        public ushort[] GetExtParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, ExtParamsStartAddress, (ushort)Enum.GetValues(typeof(ExtParams)).Length);
        }

        /// <summary>
        /// Like SetParams, the array length alone decides how far the write from 2000 reaches.
        /// </summary>
        public void SetExtParams(byte address, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, ExtParamsStartAddress, values);
        }

        /// <summary>
        /// Reads the 30 internal holding registers, MANUAL_MODE (0) to PULSATION_FINE_TUNED_RELEASE
        /// (29).
        /// </summary>
        public ushort[] GetHoldingRegisterInternals(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, 0, (ushort)Enum.GetValues(typeof(HoldingRegisterInternal)).Length);
        }

        /// <summary>
        /// Reads 27 input registers, VERSION (0) to DEBUG_3 (26).
        /// </summary>
        public ushort[] GetInputRegisterInternals(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadInputRegistersInternal, 0, (ushort)Enum.GetValues(typeof(InputRegisterInternal)).Length);
        }

        /// <summary>
        /// Reads input registers 200 to 216.
        /// </summary>
        public ushort[] GetFlowTuneInfo(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadInputRegistersInternal, FlowTuneInfoStartAddress, (ushort)Enum.GetValues(typeof(FlowTuneInfo)).Length);
        }

        /// <summary>
        /// Reads input registers 300 to 322.
        /// </summary>
        public ushort[] GetPressTuneInfo(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadInputRegistersInternal, PressTuneInfoStartAddress, (ushort)Enum.GetValues(typeof(PressTuneInfo)).Length);
        }

        /// <summary>
        /// Reads input registers 400 to 436.
        /// </summary>
        public ushort[] GetShapeTuneInfo(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadInputRegistersInternal, ShapeTuneInfoStartAddress, (ushort)Enum.GetValues(typeof(ShapeTuneInfo)).Length);
        }

        /// <summary>
        /// The start address is startAddress + startAngle, summed as int and cast to ushort, so a
        /// sum above 65535 wraps. Example: base 2500 (StatsUPressureAveAddress) with startAngle 90
        /// and size 10 reads 2590 to 2599. Any ushort base is accepted; nothing restricts it to the
        /// Stats* constants.
        /// </summary>
        public ushort[] GetStats(byte address, ushort startAddress, ushort startAngle, ushort size)
        {
            return this.modbus.ReadUshorts(address, ReadInputRegistersInternal, (ushort)(startAddress + startAngle), size);
        }

        /// <summary>
        /// Writes register 0 (MANUAL_MODE) alone.
        /// </summary>
        public void SetManualModeInternal(byte address, ushort id)
        {
            ushort[] values = new ushort[] { id };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.MANUAL_MODE, values);
        }

        /// <summary>
        /// PRESS, DOWN_RATE and UP_RATE are registers 1, 2 and 3, and each setter here writes only
        /// its own register.
        /// </summary>
        public void SetPressInternal(byte address, ushort value)
        {
            ushort[] values = new ushort[] { value };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.PRESS, values);
        }

        public void SetDownRateInternal(byte address, ushort value)
        {
            ushort[] values = new ushort[] { value };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.DOWN_RATE, values);
        }

        public void SetUpRateInternal(byte address, ushort value)
        {
            ushort[] values = new ushort[] { value };

            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)HoldingRegisterInternal.UP_RATE, values);
        }

        /// <summary>
        /// Reads PresetPressRomParamSize (20) registers from 1400, not PresetPressParamSize (10).
        /// </summary>
        public ushort[] GetPresetPressTuneInfoParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, PresetPressStartAddress, PresetPressRomParamSize);
        }

        /// <summary>
        /// Writes values.Length registers from 1400, with no check against the 20 that the getter
        /// reads.
        /// </summary>
        public void SetPresetPressTuneInfoParams(byte address, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, PresetPressStartAddress, values);
        }

        /// <summary>
        /// Reads 30 registers from 1500, spanning 1500 to 1529.
        /// </summary>
        public ushort[] GetPresetShapeTuneInfoParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, PresetShapeStartAddress, PresetShapeRomParamSize);
        }

        /// <summary>
        /// Writes values.Length registers from 1500, with no length check.
        /// </summary>
        public void SetPresetShapeTuneInfoParams(byte address, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, PresetShapeStartAddress, values);
        }

        /// <summary>
        /// Reads all speed configs in one request: 140 registers from 800. If records are packed
        /// back to back, config n sits at result indices n × 14 to n × 14 + 13.
        /// </summary>
        public ushort[] GetSpeedConfigParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, SpeedConfigStartAddress, (ushort)(SpeedConfigCount * SpeedConfigParamsSize));
        }

        /// <summary>
        /// start is an offset from 800, not an absolute address. For example, start 28 with 14
        /// values writes 828 to 841, the third record if records are packed.
        /// </summary>
        public void SetSpeedConfigParams(byte address, ushort start, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)(SpeedConfigStartAddress + start), values);
        }

        /// <summary>
        /// Reads size registers from 200 + start; for example, start 58 and size 58 gives 258 to
        /// 315. The whole area is 8 × 58 = 464 registers, and nothing checks the slice against it.
        /// </summary>
        public ushort[] GetVarMotionConfigParams(byte address, ushort start, ushort size)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, (ushort)(VarMotionConfigStartAddress + start), size);
        }

        /// <summary>
        /// Offset write into the same area; the int sum is cast to ushort, and the slice is not
        /// bounds-checked.
        /// </summary>
        public void SetVarMotionConfigParams(byte address, ushort start, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)(VarMotionConfigStartAddress + start), values);
        }

        /// <summary>
        /// Reads one 58-register set from 700, the same size as one entry of the area starting at
        /// 200.
        /// </summary>
        public ushort[] GetVarMotionConfigRAMParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, VarMotionConfigRAMStartAddress, VarMotionConfigParamSize);
        }

        /// <summary>
        /// Writes values.Length registers from 700 without checking them against the 58 the getter
        /// reads.
        /// </summary>
        public void SetVarMotionConfigRAMParams(byte address, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, VarMotionConfigRAMStartAddress, values);
        }

        /// <summary>
        /// Reads size registers from 1000 + start, inside the 99-register tuned-data area (11 × 9).
        /// </summary>
        public ushort[] GetTunedDataParams(byte address, ushort start, ushort size)
        {
            return this.modbus.ReadUshorts(address,
                                           ReadHoldingRegistersInternal,
                                           (ushort)(TunedDataStartAddress + start),
                                           size);
        }

        /// <summary>
        /// Offset write into the tuned-data area with no length or bounds check.
        /// </summary>
        public void SetTunedDataParams(byte address, ushort start, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)(TunedDataStartAddress + start), values);
        }

        /// <summary>
        /// The literal 77 equals ModeConfigCount × ModeConfigParamsSize (11 × 7), covering 1300 to
        /// 1376. Changing either constant does not change this read.
        /// </summary>
        public ushort[] GetModeConfigParams(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadHoldingRegistersInternal, ModeConfigStartAddress, (ushort)77);
        }

        /// <summary>
        /// Writes values.Length registers from 1300 with no check.
        /// </summary>
        public void SetModeConfigParams(byte address, ushort[] values)
        {
            this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, ModeConfigStartAddress, values);
        }

        /// <summary>
        /// Reads 26 input registers, 100 to 125.
        /// </summary>
        public ushort[] GetCheckPoints(byte address)
        {
            return this.modbus.ReadUshorts(address, ReadInputRegistersInternal, CheckPointsStartAddress, CheckPointsSize);
        }

        /// <summary>
        /// Writes Params registers 134 and 135 (FLOW_OUT_CONST_A and FLOW_OUT_CONST_B) without
        /// rewriting the whole Params block; any other length is ignored.
        /// </summary>
        public void SetFlowOutConsts(byte address, ushort[] values)
        {
            if (values.Length == 2)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)(ParamsStartAddress + (int)Params.FLOW_OUT_CONST_A), values);
            }
        }

        /// <summary>
        /// Writes Params registers 136 and 137 (PRESS_OUT_CONST_A and PRESS_OUT_CONST_B) the same
        /// way; any other length is ignored.
        /// </summary>
        public void SetPressOutConsts(byte address, ushort[] values)
        {
            if (values.Length == 2)
            {
                this.modbus.WriteUshorts(address, WriteMultipleRegistersInternal, (ushort)(ParamsStartAddress + (int)Params.PRESS_OUT_CONST_A), values);
            }
        }
    }
}
