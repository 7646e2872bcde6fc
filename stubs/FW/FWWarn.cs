// Replacement written for FWOperator: the warning bits of input register FWWarn, standing in for
// the FW device library. The program reads no bit of it.
namespace FW
{
    public class FWWarn
    {
        private readonly ushort value;

        public FWWarn(ushort value)
        {
            this.value = value;
        }
    }
}
