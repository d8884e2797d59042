/*
 * Lists the control switch kinds, numbered upward from zero in declaration order.
 */
namespace VirtualCompact.TestHarness
{
    internal enum EControlSection
    {
        E_CONTROL_ON_SWITCH = 0,
        E_CONTROL_SEL_SWITCH,
        E_CONTROL_SOLO_SWITCH,
        E_CONTROL_FAT_SWITCH,
        E_CONTROL_LAYER_SWITCH,
        E_CONTROL_ALT_SWITCH,
        E_CONTROL_CLEAR_SWITCH,
        E_CONTROL_MUTE_SWITCH,
        E_CONTROL_FOLLOW_SWITCH,
        E_CONTROL_GLOBAL_SWITCH,
        E_CONTROL_TOUCH_SCREEN_SWITCH,
        /// <summary>
        /// This last member's value equals the count of valid kinds before it.
        /// </summary>
        E_CONTROL_INVALID_TYPE,
    }
}
