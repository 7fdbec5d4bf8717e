/*
 * Copies a managed string into unmanaged UTF-16 memory with Marshal.StringToHGlobalUni and writes
 * the pointer through _to_object. That pointer stays usable until disposal. Destroy and both
 * Dispose methods end in FinalizeNative, which frees the block only when _ip is non-zero.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class UnicodeStringContext : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnicodeStringContext(char** _to_object, string _from_object)
        {
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        private void Destroy()
        {
            FinalizeNative();
        }

        private void FinalizeNative()
        {
            if (_ip != IntPtr.Zero)
                Marshal.FreeHGlobal(_ip);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            FinalizeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
