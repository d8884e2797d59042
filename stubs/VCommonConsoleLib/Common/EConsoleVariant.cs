// Stand-in for VCommonConsoleLib (the shared console library, not available here): the console
// variants, the engine's error code and the engine callback types, as VirtualCompact uses them.
using System;
using System.Runtime.InteropServices;

namespace VCommonConsoleLib.Common
{
    /// <summary>
    /// The sizes of the compact console.
    /// </summary>
    public enum EConsoleVariant
    {
        kCompact16,
        kCompact24,
        kCompact32
    }

    /// <summary>
    /// Error code returned by the engine's Export; 0 is success.
    /// </summary>
    public enum DBErrcode : ushort
    {
        DB_OK = 0
    }

    /// <summary>
    /// Engine callbacks. Each carries the control or response ID first, then its data.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnByte(int nControlID, byte byData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnWord(int nControlID, UInt16 wData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnLong(int nControlID, UInt32 ulData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnExByte(int nControlID, byte byIndex, byte byData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnString(int nControlID, string strData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnStringEx(string strObjectName, UInt16 svId, string strData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnUInt16Ex(string strObjectName, UInt16 svId, UInt16 wData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnBlock(int nControlID, IntPtr pData, int nLength);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnStatus(int nStatus);
}
