using System;
namespace nsVirtualApiCompact
{
    /// <summary>
    /// LED answers of the engine that name no control. They follow the last control ID, so one ID
    /// space serves every LED answer.
    /// </summary>
    public enum ECompactResponseID
    {
        E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_SIP = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LAST + 1,
        E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_PFL,
        E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_AFL
    }
}
