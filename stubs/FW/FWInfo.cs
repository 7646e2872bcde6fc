// Replacement written for FWOperator: the state bits of input register FWInfo, standing in for
// the FW device library. Bits 0 to 3 (this project's layout) are the enables below.
namespace FW
{
    public class FWInfo
    {
        private readonly ushort value;

        public FWInfo(ushort value)
        {
            this.value = value;
        }

        public bool IsEnableFlowTune => (value & 0x0001) != 0;

        public bool IsEnablePressTune => (value & 0x0002) != 0;

        public bool IsEnableShapeTune => (value & 0x0004) != 0;

        public bool IsEnableStartupAction => (value & 0x0008) != 0;
    }
}
