// Replacement written for FWOperator: the error bits of input register FWError, standing in for
// the FW device library. Bit 0 is this project's wing error bit.
namespace FW
{
    public class FWError
    {
        private readonly ushort value;

        public FWError(ushort value)
        {
            this.value = value;
        }

        public bool IsWingError()
        {
            return (value & 0x0001) != 0;
        }
    }
}
