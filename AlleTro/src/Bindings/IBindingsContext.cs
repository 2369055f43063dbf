/*
 * Resolves a named native procedure to its address as a pointer.
 */
using System;


namespace AlleTro.Bindings
{
    public interface IBindingsContext
    {
        IntPtr GetProcAddress(string procName);
    }
}
