/*
 * Extends ModuleLoadException with a second, nested exception kept alongside the inner one.
 * _nested is set by the public constructor or restored by the serialization constructor from the
 * "NestedException" entry that GetObjectData writes, so both must use the same key and type.
 * ToString prints the type, message, inner text and nested text, with start and end markers around
 * the last two; a missing inner or nested exception gives an empty section.
 */
using System;
using System.Runtime.Serialization;

namespace d
{
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private const string formatString =
            "\n{0}: {1}\n" +
            "--- Start of primary exception ---\n" +
            "{2}\n" +
            "--- End of primary exception ---\n\n" +
            "--- Start of nested exception ---\n" +
            "{3}\n" +
            "--- End of nested exception ---\n";

        private System.Exception _nested;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            _nested = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public System.Exception NestedException
        {
            get => _nested;
            set => _nested = value;
        }

        public override string ToString()
        {
            string innerString = (InnerException != null ? InnerException.ToString() : string.Empty);
            string nestedString = (NestedException != null ? NestedException.ToString() : string.Empty);
            return string.Format(formatString, GetType(), Message ?? string.Empty, innerString ?? string.Empty, nestedString ?? string.Empty);
        }

        [System.Security.SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
        }
    }
}
