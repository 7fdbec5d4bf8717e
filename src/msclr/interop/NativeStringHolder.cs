/*
 * Holds a native sbyte pointer in _ptr and passes it to Module1.cts from Destroy, from
 * FinalizeNative and from both branches of Dispose(bool). The public Dispose takes the disposing
 * branch and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

namespace msclr.interop
{
    internal class NativeStringHolder : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void Destroy()
        {
            Module1.cts((void*)_ptr);
        }

        private unsafe void FinalizeNative()
        {
            Module1.cts((void*)_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
                Module1.cts((void*)_ptr);
            else
                FinalizeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
