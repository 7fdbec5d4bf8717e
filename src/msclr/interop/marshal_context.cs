/*
 * Gathers objects in _clean_up_list. On Dispose it calls Dispose on each entry that implements
 * IDisposable, in list order, and skips the rest. Dispose(false) does nothing, and no finalizer is
 * declared here.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context() { }

        private void CleanUp()
        {
            foreach (object entry in _clean_up_list)
            {
                IDisposable current = entry as IDisposable;
                if (current != null)
                    current.Dispose();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                CleanUp();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
