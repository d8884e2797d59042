using System;

namespace VirtualCompact.Common
{
    /// <summary>
    /// Component enum to get the caller's details.
    /// </summary>
    //-----------------------------------------------------------------
    // Purpose:   This is enum is used for the keep track of Compnents.
    //-----------------------------------------------------------------
    public enum EComponent
    {
        /// <summary>
        /// None is the first member, so default(EComponent) is None.
        /// </summary>
        None,
        CompactDLL,
        VirtualSi
    };

    /// <summary>
    /// Every time a compact and Si console file is loaded and 
    /// setting is prepared to update to the DLL, user informs 
    /// the DLL about the console type through this enum 
    /// </summary>
    //-----------------------------------------------------------------
    // Purpose:   For each switch change this enum is sent to the DLL
    //            This enum is consoletype. Console type is paased as 
    //            parameter at time of loading the console details.
    //-----------------------------------------------------------------
    public enum EConsoleType
    {
        /// <summary>
        /// Values are set explicitly, so reordering members leaves them unchanged.
        /// default(EConsoleType) is the invalid value 0, and the three compact types take 0x70 to
        /// 0x72 in order.
        /// </summary>
        E_CCONSOLE_TYPE_INVALID = 0x00,
        E_CONSOLE_TYPE_SI_COMPACT_16 = 0x70,
        E_CONSOLE_TYPE_SI_COMPACT_24 = 0x71,
        E_CONSOLE_TYPE_SI_COMPACT_32 = 0x72,
        E_CONSOLE_TYPE_ALL = 0xFF
    };
}
