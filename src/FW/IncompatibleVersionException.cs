/*
 * Exception type for an incompatible version, adding no members of its own and only passing its
 * message, inner exception or serialization data to the base Exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace FWOperator.FW
{
    public class IncompatibleVersionException : Exception
    {
        public IncompatibleVersionException(string message)
            : base(message)
        {
        }

        public IncompatibleVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public IncompatibleVersionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
