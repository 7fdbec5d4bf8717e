/*
 * Internal exception type in namespace d that only passes a message, an inner exception or
 * serialization data on to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace d
{
    [Serializable]
    internal class Exception : System.Exception
    {
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }
}
