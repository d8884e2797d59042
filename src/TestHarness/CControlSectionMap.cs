using nsVirtualApiCompact;

namespace VirtualCompact.TestHarness
{
    /// <summary>
    /// The one map from a switch's control ID to the section of the surface that owns it, used
    /// both to route the engine's answers and to read the surface back for the test harness.
    /// </summary>
    internal static class CControlSectionMap
    {
        /// <summary>
        /// A control ID that is not a switch gives E_CONTROL_INVALID_TYPE.
        /// </summary>
        public static EControlSection GetControlSection(int nControlID)
        {
            ECompactControlID eControlID = (ECompactControlID)nControlID;

            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_FIRST && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_LAST)
                return EControlSection.E_CONTROL_ON_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_FIRST && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_LAST)
                return EControlSection.E_CONTROL_SEL_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_FIRST && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_LAST)
                return EControlSection.E_CONTROL_SOLO_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LAYER_A && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LAYER_GEQ_HI)
                return EControlSection.E_CONTROL_LAYER_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_MUTE_SETUP && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_MUTE_04)
                return EControlSection.E_CONTROL_MUTE_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_GLOBAL_GAINS && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_GLOBAL_PANS)
                return EControlSection.E_CONTROL_GLOBAL_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_FOLLOW_BUS_01 && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_FOLLOW_FX_04)
                return EControlSection.E_CONTROL_FOLLOW_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_FAT_CHANNEL_48V && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO)
                return EControlSection.E_CONTROL_FAT_SWITCH;
            if (eControlID == ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ALT_FUNCTION)
                return EControlSection.E_CONTROL_ALT_SWITCH;
            if (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_CLEAR_SOLO && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_CLEAR)
                return EControlSection.E_CONTROL_CLEAR_SWITCH;
            // MENU to RECALL, and the LEX taps and LEX ON, sit on the touch screen.
            if ((eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_MENU && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_RECALL) ||
                (eControlID >= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LEXICON_TAP_01 && eControlID <= ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LEXICON_ON))
                return EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH;

            return EControlSection.E_CONTROL_INVALID_TYPE;
        }
    }
}
