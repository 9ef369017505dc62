using System;
using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// Stand-in side of COM activation: the class factory that ole32.c calls to create an object.
    /// </summary>
    [ComImport]
    [Guid("00000001-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassFactory
    {
        void CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object outer, ref Guid iid, out IntPtr instance);
    }
}
