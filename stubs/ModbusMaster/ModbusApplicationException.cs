// Replacement written for FWOperator: the exception a Modbus slave answers with (function code
// with bit 0x80 set), standing in for the original Modbus master library.
using System;

namespace ModbusMaster
{
    public class ModbusApplicationException : Exception
    {
        public ModbusApplicationException()
        {
        }

        public ModbusApplicationException(byte functionCode, byte exceptionCode)
            : base("Modbus exception " + exceptionCode + " for function 0x" + functionCode.ToString("X2"))
        {
            FunctionCode = functionCode;
            ExceptionCode = exceptionCode;
        }

        /// <summary>
        /// The function code of the request, without the 0x80 bit.
        /// </summary>
        public byte FunctionCode { get; }

        public byte ExceptionCode { get; }
    }
}
