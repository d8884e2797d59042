using System;
using nsVirtualApiCompact;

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

    /// <summary>
    /// Channel strips of each console size. The ID layout gives each group 30 strips, then LR and
    /// MONO, so a 31st strip would collide with them.
    /// </summary>
    public enum ELayerFaderCount
    {
        E_COMPACT_16_FADER_COUNT = 14,
        E_COMPACT_24_FADER_COUNT = 22,
        E_COMPACT_32_FADER_COUNT = 30
    };

    /// <summary>
    /// LR and MONO as channel control selections: their SEL IDs less SEL_01, so a SEL ID less
    /// SEL_01 names any channel.
    /// </summary>
    public enum eChannelType
    {
        E_CHANNEL_LR = ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_LR - ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_01,
        E_CHANNEL_MONO = ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_MONO - ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_01
    };

    /// <summary>
    /// Surface events: a channel selection is sent as the SEL press of its strip.
    /// </summary>
    public enum eControlSurfaceEvents
    {
        E_SWITCHPRESS_FADERSTRIP_0 = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_01
    };

    /// <summary>
    /// Control IDs of the global and clear switches.
    /// </summary>
    public enum SwitchHardware
    {
        GLOBL_GAIN_SW = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_GLOBAL_GAINS,
        GLOBL_FLTR_SW = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_GLOBAL_FILTERS,
        GLOBL_PAN_SW = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_GLOBAL_PANS,
        SOLO_CLR_SW = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_CLEAR_SOLO,
        MANUL_SOLO_CLR_SW = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_CLEAR
    };

    /// <summary>
    /// Slots of the CLR and SOLO CLR buttons.
    /// </summary>
    public enum ESoloClearIndex
    {
        E_CLEAR_SOLO = 0,
        E_SOLO_CLEAR = 1
    };

    /// <summary>
    /// Slots of the GAIN, FLT and PAN switches.
    /// </summary>
    public enum ES_GlobalIndex
    {
        E_GLOBALSW_GAIN = 0,
        E_GLOBALSW_FILTER = 1,
        E_GLOBALSW_PAN = 2
    };

    public enum ES_GlobalCount
    {
        E_GLOBALSW_COUNT = 3
    };

    public enum CompactHardware
    {
        /// <summary>
        /// LEDs read from each encoder ring.
        /// </summary>
        ROTLED_COUNT_24 = 24
    };
}
