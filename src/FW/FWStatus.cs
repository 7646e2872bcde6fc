/*
 * Keeps a snapshot of a device's Modbus data in public arrays and lists: coils, holding and input
 * registers, internal registers, parameters, tune info, presets, mode and speed configs, and
 * diagnostics. Callers fill these arrays, and every property recomputes its value from their
 * current contents on each read. Flow, pressure and pulsation readings are signed register values
 * taken as a ratio of the DEGITAL_VALUE_RESOLUTION parameter and multiplied by the rated flow or
 * rated pressure. The rated flow is decoded in one of two scales, chosen by whether the Rating
 * register is nonzero. Serial and Version turn parameter registers into display strings.
 */
using FW;
using FWOperator.Stored;
using System;
using System.Collections.Generic;

namespace FWOperator.FW
{
    public class FWStatus
    {
        private static int START_YEAR = 2018;

        /// <summary>
        /// Each access builds a new FWError from the register's value at that moment, and the same
        /// holds for FWWarn and FWInfo.
        /// </summary>
        public FWError FWError => new FWError(InputRegisters[(int)FWConnector.InputRegister.FWError]);
        public FWWarn FWWarn => new FWWarn(InputRegisters[(int)FWConnector.InputRegister.FWWarn]);
        public FWInfo FWInfo => new FWInfo(InputRegisters[(int)FWConnector.InputRegister.FWInfo]);
        public FWConnector.WingState WingState => (FWConnector.WingState)InputRegisters[(int)FWConnector.InputRegister.WingState];
        public FWConnector.CWState CWState => (FWConnector.CWState)InputRegisters[(int)FWConnector.InputRegister.CWState];
        public FWConnector.ReleaseState ReleaseState => (FWConnector.ReleaseState)InputRegisters[(int)FWConnector.InputRegister.ReleaseState];
        public int WingUAngle => InputRegisters[(int)FWConnector.InputRegister.WingUAngle];
        public int WingDAngle => InputRegisters[(int)FWConnector.InputRegister.WingDAngle];
        public FWConnector.FlowState FlowState => (FWConnector.FlowState)InputRegisters[(int)FWConnector.InputRegister.FlowState];
        public bool IsRatingMilli
        {
            get
            {
                bool isMili = false;
                // Any nonzero Rating register selects the first scale, because the register is
                // unsigned.
                if (InputRegisters[(int)FWConnector.InputRegister.Rating] > 0)
                {
                    isMili = true;
                }

                return isMili;
            }
        }
        /// <summary>
        /// When Rating is nonzero the result is Rating + RatingMili / 1000 in decimal arithmetic,
        /// so 2 and 500 give 2.5. When Rating is zero the result is RatingMili itself, so 500 gives
        /// 500.
        /// </summary>
        public decimal FlowrateRatingUpper
        {
            get
            {
                decimal Rate = 0;
                if (IsRatingMilli)
                {
                    Rate = (decimal)InputRegisters[(int)FWConnector.InputRegister.Rating] + (decimal)InputRegisters[(int)FWConnector.InputRegister.RatingMili] / 1000;
                }
                else
                {
                    // This branch runs only when Rating is 0, so the multiplied term is always 0.
                    Rate = ((decimal)InputRegisters[(int)FWConnector.InputRegister.Rating] * 1000) + (decimal)InputRegisters[(int)FWConnector.InputRegister.RatingMili];
                }

                return Rate;
            }
        }
        /// <summary>
        /// The scale is chosen by the Rating register, not by Lowest, so Lowest and LowestMili are
        /// decoded the same way as the upper rating.
        /// </summary>
        public decimal FlowrateRatingLower
        {
            get
            {
                decimal Rate = 0;
                if (IsRatingMilli)
                {
                    Rate = (decimal)InputRegisters[(int)FWConnector.InputRegister.Lowest] + (decimal)InputRegisters[(int)FWConnector.InputRegister.LowestMili] / 1000;
                }
                else
                {
                    Rate = ((decimal)InputRegisters[(int)FWConnector.InputRegister.Lowest] * 1000) + (decimal)InputRegisters[(int)FWConnector.InputRegister.LowestMili];
                }

                return Rate;
            }
        }
        public decimal FlowrateUpper
        {
            get
            {
                decimal Rate = 0;
                if (IsRatingMilli)
                {
                    Rate = (decimal)InputRegisters[(int)FWConnector.InputRegister.Rating] + (decimal)InputRegisters[(int)FWConnector.InputRegister.RatingMili] / 1000;
                }
                else
                {
                    Rate = ((decimal)InputRegisters[(int)FWConnector.InputRegister.Rating] * 1000) + (decimal)InputRegisters[(int)FWConnector.InputRegister.RatingMili];
                }

                // Without flow tuning the upper bound is widened to 110% of the rating, so 2.5
                // becomes 2.75.
                Rate = IsEnableFlowTune ? Rate : Rate * 1.1M;

                return Rate;
            }
        }
        public decimal FlowrateLower
        {
            get
            {
                decimal Rate = 0;
                if (IsRatingMilli)
                {
                    Rate = (decimal)InputRegisters[(int)FWConnector.InputRegister.Lowest] + (decimal)InputRegisters[(int)FWConnector.InputRegister.LowestMili] / 1000;
                }
                else
                {
                    Rate = ((decimal)InputRegisters[(int)FWConnector.InputRegister.Lowest] * 1000) + (decimal)InputRegisters[(int)FWConnector.InputRegister.LowestMili];
                }

                // Without flow tuning the lower bound is halved, so 0.4 becomes 0.2.
                Rate = IsEnableFlowTune ? Rate : Rate * 0.5M;

                return Rate;
            }
        }
        public decimal CorrectedTargetFlowrate
        {
            get
            {
                decimal Rate = 0;
                // A zero DEGITAL_VALUE_RESOLUTION scale would divide by zero, so the rate stays 0 instead.
                if (Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] != 0)
                {
                    // The register is cast to Int16 so negative values keep their sign; it is a
                    // ratio of DEGITAL_VALUE_RESOLUTION scaled to the rated flow, e.g. 500 / 1000 * 2.5 = 1.25.
                    Rate = (decimal)(Int16)InputRegisters[(int)FWConnector.InputRegister.TargetFlowrate] / Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] * FlowrateRatingUpper;

                    // Clamps the result to the band between FlowrateLower and FlowrateUpper, and
                    // both bounds are recomputed from the registers on every read.
                    if (Rate > FlowrateUpper)
                    {
                        Rate = FlowrateUpper;
                    }
                    else if (Rate < FlowrateLower)
                    {
                        Rate = FlowrateLower;
                    }
                }
                return Rate;
            }
        }
        public decimal CurrentFlowrate
        {
            get
            {
                decimal Rate = 0;
                if (Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] != 0)
                {
                    // Same scaling as the corrected target, but without clamping, so negative or
                    // out-of-range readings pass through unchanged.
                    Rate = (decimal)(Int16)InputRegisters[(int)FWConnector.InputRegister.CurrentFlowrate] / Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] * FlowrateRatingUpper;
                }

                return Rate;
            }
        }
        /// <summary>
        /// Raw register values, used without any unit scaling as the multiplier for pressure and
        /// pulsation.
        /// </summary>
        public decimal PressureRatingUpper => InputRegisters[(int)FWConnector.InputRegister.PressureRatingUpper];
        public decimal PressureRatingLower => InputRegisters[(int)FWConnector.InputRegister.PressureRatingLower];
        public FWConnector.PSensorState PSensorState => (FWConnector.PSensorState)InputRegisters[(int)FWConnector.InputRegister.PSensorState];
        public decimal PSensorValue
        {
            get
            {
                decimal Value = 0;
                if (Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] != 0)
                {
                    // Pressure uses the same DEGITAL_VALUE_RESOLUTION ratio but scales by the pressure rating
                    // instead of the flow rating.
                    Value = (decimal)(Int16)InputRegisters[(int)FWConnector.InputRegister.PText] / Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] * PressureRatingUpper;
                }

                return Value;
            }
        }

        /// <summary>
        /// Combines a high part in units of 10000 with a low part, so 3 and 1234 give 31234; the
        /// largest possible result still fits in an int.
        /// </summary>
        public int RotationCount => InputRegisters[(int)FWConnector.InputRegister.RotationCount] * 10000 + InputRegisters[(int)FWConnector.InputRegister.RotationCountSmall];
        public int DecreaseFlowrate => InputRegisters[(int)FWConnector.InputRegister.DecreaseFlowrate];
        public decimal FlowPulsation
        {
            get
            {
                decimal Value = 0;
                if (Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] != 0)
                {
                    // Pulsation scales by the pressure rating, not the flow rating, and reads 0
                    // when DEGITAL_VALUE_RESOLUTION is 0.
                    Value = (decimal)(Int16)InputRegisters[(int)FWConnector.InputRegister.ActualFlowPulsation] / Params[(int)FWConnectorExt.Params.DEGITAL_VALUE_RESOLUTION] * PressureRatingUpper;
                }

                return Value;
            }
        }
        public FWConnector.CoverState CoverState => (FWConnector.CoverState)InputRegisters[(int)FWConnector.InputRegister.CoverState];
        public bool IsEnablePressTune
        {
            get => FWInfo.IsEnablePressTune;
        }
        public bool IsEnablePulsationTune
        {
            // Requires both pressure tuning and shape tuning to be enabled.
            get => IsEnablePressTune && IsEnableShapeTune;
        }

        public bool IsEnableFlowTune
        {
            get => FWInfo.IsEnableFlowTune;
        }
        public bool IsEnableShapeTune
        {
            get => FWInfo.IsEnableShapeTune;
        }
        /// <summary>
        /// The cast to Int16 makes register values above 32767 read as negative numbers.
        /// </summary>
        public int TargetFlowrate => (Int16)InputRegisters[(int)FWConnector.InputRegister.TargetFlowrate];
        public FWConnector.ManualMode ManualMode => (FWConnector.ManualMode)HoldingRegisters[(int)FWConnector.HoldingRegister.ManualMode];
        public int Press => (Int16)HoldingRegisters[(int)FWConnector.HoldingRegister.Press];
        public int DownRate => (Int16)HoldingRegisters[(int)FWConnector.HoldingRegister.DownRate];
        public int UpRate => (Int16)HoldingRegisters[(int)FWConnector.HoldingRegister.UpRate];
        public int ModeId => InputRegisters[(int)FWConnector.InputRegister.ModeId];
        /// <summary>
        /// ModeConfigs must hold an entry at index ModeId, otherwise this property throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool IsFlashMode => ModeConfigs[ModeId].WingMotionId == (int)FWConnector.DefaultWingMotonId.Flash;
        public bool IsFixedMode => ModeId == FWConnectorExt.FixedModeId;
        public bool IsPulsationStableEnabled
        {
            get
            {
                bool result = false;
                // Both internal registers must be nonzero for this to be true.
                if (HoldingRegisterInternals[(int)FWConnectorExt.HoldingRegisterInternal.PULSATION_FINE_TUNED] > 0 && HoldingRegisterInternals[(int)FWConnectorExt.HoldingRegisterInternal.PULSATION_FINE_TUNED_RELEASE] > 0)
                {
                    result = true;
                }

                return result;
            }
        }

        public bool IsWriteUnlock
        {
            get
            {
                bool Unlocked = false;
                // Only the value 1 unlocks writing; any other nonzero value leaves it locked.
                if (Params[(int)FWConnectorExt.Params.MODBUS_WRITE_UNLOCK] == 1)
                {
                    Unlocked = true;
                }

                return Unlocked;
            }
        }

        public bool HasPSensor
        {
            get
            {
                bool Result = false;
                // Any nonzero sensor state counts as a sensor being present, and the same rule
                // applies to the flow meter below.
                if (InputRegisters[(int)FWConnector.InputRegister.PSensorState] != 0)
                {
                    Result = true;
                }

                return Result;
            }
        }

        public bool HasFMeter
        {
            get
            {
                bool Result = false;
                if (InputRegisters[(int)FWConnector.InputRegister.FMeterState] != 0)
                {
                    Result = true;
                }

                return Result;
            }
        }

        public bool IsWriteMode
        {
            get
            {
                bool WriteMode = false;
                if (Params[(int)FWConnectorExt.Params.IS_WRITE_MODE] != 0)
                {
                    WriteMode = true;
                }

                return WriteMode;
            }
        }
        public bool IsFixedModeSupported => true; // 固定モードはいずれもサポート

        /// <summary>
        /// Each array is sized by its enum's member count, so indexing by (int)member works only
        /// while the members' values run from 0 to count - 1.
        /// </summary>
        public bool[] Coils = new bool[Enum.GetNames(typeof(FWConnector.Coil)).Length];
        public ushort[] HoldingRegisters = new ushort[Enum.GetNames(typeof(FWConnector.HoldingRegister)).Length];
        public ushort[] InputRegisters = new ushort[Enum.GetNames(typeof(FWConnector.InputRegister)).Length];
        public bool[] ExceptionStatus = new bool[Enum.GetNames(typeof(FWConnector.ExceptionStatus)).Length];

        public bool[] CoilInternals = new bool[Enum.GetNames(typeof(FWConnectorExt.CoilInternal)).Length];
        public ushort[] InputRegisterInternals = new ushort[Enum.GetNames(typeof(FWConnectorExt.InputRegisterInternal)).Length];
        public ushort[] HoldingRegisterInternals = new ushort[Enum.GetNames(typeof(FWConnectorExt.HoldingRegisterInternal)).Length];

        public ushort[] CheckPoint = new UInt16[FWConnectorExt.CheckPointsSize];

        public ushort[] FlowTuneInfo = new ushort[Enum.GetNames(typeof(FWConnectorExt.FlowTuneInfo)).Length];
        public ushort[] PressTuneInfo = new ushort[Enum.GetNames(typeof(FWConnectorExt.PressTuneInfo)).Length];
        public ushort[] ShapeTuneInfo = new ushort[Enum.GetNames(typeof(FWConnectorExt.ShapeTuneInfo)).Length];
        /// <summary>
        /// Ten empty presets are created up front.
        /// </summary>
        public PresetData[] PresetDatas = new PresetData[]
        {
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData(),
            new PresetData()
        };
        public ushort[] Params = new ushort[Enum.GetNames(typeof(FWConnectorExt.Params)).Length];
        public ushort[] ExtParams = new ushort[Enum.GetNames(typeof(FWConnectorExt.ExtParams)).Length];
        public List<ModeConfigData> ModeConfigs = new List<ModeConfigData>();
        public List<SpeedConfigData> SpeedConfigs = new List<SpeedConfigData>();

        public ushort[] Diagnostics = new ushort[Enum.GetNames(typeof(ModbusMaster.ModbusRtuMaster.Diagnostic)).Length];

        public string Serial
        {
            get
            {
                // Only the last decimal digit of SERIAL_PRODUCT is used. For example, product 123,
                // year 2020, month 11 and number 7 give "F3CY007".
                string serial = "F" + (Params[(int)FWConnectorExt.Params.SERIAL_PRODUCT] % 10).ToString();

                // パラメータ領域は年（2018年を起算）
                int code = Params[(int)FWConnectorExt.Params.SERIAL_YEAR] - START_YEAR;

                // 基板の年コードに対応
                code = code % 24;
                code += 0x41; // Aを先頭にもってくる
                // Letters from 'N' onward move forward by two and those from 'I' onward by one, so
                // the letters 'I' and 'O' are never produced and 23 maps to 'Z'.
                if (code >= 0x4E)
                {
                    code = code + 2;
                }
                else if (code >= 0x49)
                {
                    code = code + 1;
                }

                string checkdigit = ((char)code).ToString();

                string month = "";

                int mon = Params[(int)FWConnectorExt.Params.SERIAL_MONTH];
                // Months 1 to 9 are shown as digits, 10 to 12 as X, Y and Z, and any other value
                // as "0".
                if (mon > 0 && mon < 10)
                {
                    month = mon.ToString();
                }
                else if (mon == 10)
                {
                    month = "X";
                }
                else if (mon == 11)
                {
                    month = "Y";
                }
                else if (mon == 12)
                {
                    month = "Z";
                }
                else
                {
                    month = "0";
                }

                // Pads to at least three digits; numbers of 1000 or more come out longer.
                string number = string.Format("{0:D3}", Params[(int)FWConnectorExt.Params.SERIAL_NUMBER]);
                serial += checkdigit + month + number;

                return serial;
            }
        }

        public string Version
        {
            get
            {
                int value = InputRegisterInternals[(int)FWConnectorExt.InputRegisterInternal.VERSION];

                // The register holds the major version times 100 plus the minor version, so 105
                // gives "1.05" and 1234 gives "12.34".
                return (value / 100) + "." + string.Format("{0:D2}", value % 100);
            }
        }
    }
}
