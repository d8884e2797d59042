/*
 * Declares managed entry points into one native library, all using the cdecl convention, where the
 * caller clears the stack. The creation call writes a 64-bit handle back by reference, and the
 * other methods taking a UInt64 receive such a handle. Strings go out as ANSI because no CharSet
 * is set. Callback registration hands delegates over as raw function pointers, so callers must
 * keep those delegates referenced for as long as native code may call them.
 */
using System;
using System.Runtime.InteropServices;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;

namespace VirtualCompact.Models
{
    internal static class CCompactNativeMethods
    {
        /// <summary>
        /// A bare file name, so Windows finds the library through its normal DLL search order. It
        /// is loaded on the first call to any import, and a missing file shows up then as a
        /// DllNotFoundException.
        /// </summary>
        private const string strDllLocation = @"CompactDLL.dll";

        /// <summary>
        /// The handle is passed by ref so the native side can write it back. The ushort result is
        /// passed through unchanged for the caller to check.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention= CallingConvention.Cdecl)]
        internal static extern ushort CreateVirtualConsoleInstance(ref UInt64 hInstance, int consoleType);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort vSetConsoleInstance(UInt64 hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort SetupVirtualConsoleInstance(UInt64 hInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort errWaitForObjectsReady(UInt64 hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort errResumeConsoleInstanceStartup(UInt64 hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort SetupTouchscreen(IntPtr hMainWindow);

        
        /// <summary>
        /// A bool return with no MarshalAs attribute is read as a four-byte Win32 BOOL, so any
        /// nonzero native value becomes true.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool bSendHardwareEvent(int HardwareId, int ulData);

        /// <summary>
        /// The marshaller builds the function pointers from these delegates. If the delegates are
        /// collected afterwards, later native callbacks land on freed thunks.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void vSetupVirtualCallbacksSimple(UInt64     hConsoleInstance,
                                                                [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnLong pfnUlong,
                                                                [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnString pfnString);
        
        /// <summary>
        /// With the default ANSI marshalling the char goes out as a single byte, so characters
        /// outside the current code page are not carried exactly.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendKeypressMessage(string name, char data);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendSwitchMessage(string name, bool data);

        /// <summary>
        /// DBErrcode is returned directly, so its size must match the native return value.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern DBErrcode Export(string sExportFilename);

        /// <summary>
        /// Registers eleven callbacks in one call. Arguments must follow the native parameter order
        /// exactly, since pointers are matched by position.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        public static extern void vSetupCallbacksHCA2KToVirtualMHxD(UInt64                hConsoleInstance,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnByte pfnByte,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnWord,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnLevelWord,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnEncoderWord,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnString pfnString,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnExByte pfnEncoderLed,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnLong pfnEncoderSegmentLeds,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnBlock pfnBlock, 
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnStatus pfnStatus,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnStringEx pfnStringEx,
                                                                   [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnUInt16Ex pfnUInt16Ex);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
       internal static extern bool SendStringInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, string sValue);


       [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
       internal static extern bool SendUWordInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, UInt16 nValue, UInt32 extendedValue);

       /// <summary>
       /// These three setters differ only in the width of the value they pass: one, two or four
       /// bytes.
       /// </summary>
       [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueUByte(string objectName, UInt16 svId, byte newValue);

        // Set value
       [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueULong(string objectName, UInt16 svId, UInt32 newValue);

        // Set value
       [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueUWord(string objectName, UInt16 svId, UInt16 newValue);


       [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool ResetConsole(int nResetScope);
    }
}
