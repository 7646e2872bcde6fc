/*
 * Tests FWStatus's derived properties with no device. Each test fills the Params and register
 * arrays directly and reads the computed values: serial, version, flow limits and corrected target
 * flowrate. The Status helper sets the digital resolution to 1000, writes the rating and
 * lowest-flow registers and sets the FWInfo flow-tune flag. That fixed resolution is why the
 * register values below map to flows as traced in the comments.
 */
using FWOperator.FW;
using Xunit;
using static FW.FWConnector;
using Params = FWOperator.FW.FWConnectorExt.Params;

namespace FWOperator.Tests
{
    public class FWStatusTests
    {
        private static FWStatus Status(ushort rating, ushort ratingMili, ushort lowestMili, bool flowTune)
        {
            var status = new FWStatus();
            // 1000 is the scale for the TargetFlowrate register: 600 of 1000 on a 2.5 rating gives
            // 1.5, as the last test checks.
            status.Params[(int)Params.DEGITAL_VALUE_RESOLUTION] = 1000;
            status.InputRegisters[(int)InputRegister.Rating] = rating;
            status.InputRegisters[(int)InputRegister.RatingMili] = ratingMili;
            status.InputRegisters[(int)InputRegister.LowestMili] = lowestMili;
            // Only the value 1 for tuned and 0 for untuned is set; no other FWInfo bits are
            // involved here.
            status.InputRegisters[(int)InputRegister.FWInfo] = (ushort)(flowTune ? 1 : 0);
            return status;
        }

        [Fact]
        public void SerialAndVersionComeFromTheirRegisters()
        {
            var status = new FWStatus();
            status.Params[(int)Params.SERIAL_PRODUCT] = 12;
            status.Params[(int)Params.SERIAL_YEAR] = 2026; // I and O are skipped: 8 years on gives J
            status.Params[(int)Params.SERIAL_MONTH] = 11;
            status.Params[(int)Params.SERIAL_NUMBER] = 7;
            Assert.Equal("F2JY007", status.Serial);

            status.InputRegisterInternals[(int)FWConnectorExt.InputRegisterInternal.VERSION] = 1705;
            // 1705 reads as "17.05": hundreds before the point and the last two digits after it.
            Assert.Equal("17.05", status.Version);
        }

        [Fact]
        public void FlowLimitsWidenWithoutFlowTuning()
        {
            // Rating 2 with RatingMili 500 is a 2.5 milli rating; LowestMili 400 gives the 0.4
            // lower limit while flow tuning is on.
            var tuned = Status(2, 500, 400, true);
            Assert.True(tuned.IsRatingMilli);
            Assert.Equal(2.5m, tuned.FlowrateUpper);
            Assert.Equal(0.4m, tuned.FlowrateLower);

            var untuned = Status(2, 500, 400, false);
            // Without flow tuning the limits widen: 2.75 is 110% of 2.5, and 0.2 is half of 0.4.
            Assert.Equal(2.75m, untuned.FlowrateUpper);
            Assert.Equal(0.2m, untuned.FlowrateLower);

            // micro rating: the register is the rating itself
            var micro = Status(0, 750, 0, true);
            // A zero Rating register makes IsRatingMilli false, and 750 is then the rating upper
            // itself.
            Assert.False(micro.IsRatingMilli);
            Assert.Equal(750m, micro.FlowrateRatingUpper);
        }

        [Fact]
        public void CorrectedTargetFlowrateIsHeldToTheLimits()
        {
            var status = Status(2, 500, 400, true);
            status.InputRegisters[(int)InputRegister.TargetFlowrate] = 1200;
            // 1200 of 1000 on a 2.5 rating would be 3.0, so it is held to the 2.5 upper limit.
            Assert.Equal(2.5m, status.CorrectedTargetFlowrate);
            status.InputRegisters[(int)InputRegister.TargetFlowrate] = 100;
            // 100 of 1000 would be 0.25, so it is raised to the 0.4 lower limit.
            Assert.Equal(0.4m, status.CorrectedTargetFlowrate);
            status.InputRegisters[(int)InputRegister.TargetFlowrate] = 600;
            Assert.Equal(1.5m, status.CorrectedTargetFlowrate);
        }
    }
}
