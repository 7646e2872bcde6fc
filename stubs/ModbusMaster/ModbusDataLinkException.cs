// Replacement written for FWOperator: a failed exchange on the line (no reply in time, a broken
// frame, a port error), standing in for the original Modbus master library. A missing reply
// carries a TimeoutException as its InnerException.
using System;

namespace ModbusMaster
{
    public class ModbusDataLinkException : Exception
    {
        public ModbusDataLinkException(string message)
            : base(message)
        {
        }

        public ModbusDataLinkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
