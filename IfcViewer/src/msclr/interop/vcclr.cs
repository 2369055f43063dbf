/*
 * Marshaling helpers. PinnedPointer frees a native pointer when disposed. UnmanagedStringHolder
 * copies a string into unmanaged UTF-16 memory, hands the pointer to the caller and frees it on
 * dispose. marshal_context keeps a list of such holders and disposes each IDisposable in it when
 * the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        public static bool _Needs_Context = true;
    }

    internal class PinnedPointer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void _Do_finalize()
        {
            Module1.FreeNative((void*)_ptr);
            GC.KeepAlive(this);
        }

        private unsafe void _Do_finalize_noex()
        {
            Module1.FreeNative((void*)_ptr);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths free _ptr through the native free routine.
            if (disposing)
            {
                Module1.FreeNative((void*)_ptr);
                GC.KeepAlive(this);
            }
            else
            {
                _Do_finalize_noex();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    // Frees a Unicode string copied to unmanaged memory.
    internal class UnmanagedStringHolder : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnmanagedStringHolder(char** _to_object, string _from_object)
        {
            // A null string gives IntPtr.Zero, so the caller's pointer is set to null. Otherwise
            // the pointer stays valid until this holder is disposed.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            _ip = ip;
            *_to_object = (char*)_ip.ToPointer();
            GC.KeepAlive(this);
        }

        private void _Do_finalize()
        {
            _Do_finalize_noex();
        }

        private void _Do_finalize_noex()
        {
            // The zero check covers the null-string case, where there is nothing to free.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                _Do_finalize_noex();
            }
            else
            {
                _Do_finalize_noex();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Items are kept in the order they were added. Items that are not IDisposable are skipped
        /// at clean-up.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        // calls dispose on all objects in the list
        private void _Clean_up()
        {
            // The list is not emptied afterwards.
            foreach (object item in _clean_up_list)
            {
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose cleans up. The false path does nothing.
            if (disposing)
                _Clean_up();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
