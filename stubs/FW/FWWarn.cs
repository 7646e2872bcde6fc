// Replacement written for FWOperator: the warning bits of input register FWWarn, standing in for
// the FW device library. Bits 0 and 1 (this project's layout) are the warnings below.
namespace FW
{
    public class FWWarn
    {
        private readonly ushort value;

        public FWWarn(ushort value)
        {
            this.value = value;
        }

        public bool IsPressureOver()
        {
            return (value & 0x0001) != 0;
        }

        public bool IsNotPassingWater()
        {
            return (value & 0x0002) != 0;
        }
    }
}
