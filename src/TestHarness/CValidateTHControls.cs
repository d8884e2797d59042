/*
 * Decides whether a switch, fader or encoder control ID exists on the current console type. Each
 * check first requires the ID to lie inside its family's FIRST..LAST range. It then rejects the
 * channel strips a smaller console lacks: 15 to 30 on the Compact 16 and 23 to 30 on the Compact
 * 24. Any other console type accepts the whole range. The answer depends on
 * CVirtualConsoleInterface.eConsoleType being set before the call, which the
 * CVirtualCompactConsole constructor does.
 */
using VirtualCompact.Common;
using VirtualCompact.Models;
using nsVirtualApiCompact;

namespace VirtualCompact.TestHarness
{
    public class CValidateTHControls
    {
        #region Singleton Instance

        private static readonly CValidateTHControls m_cValidateObject = new CValidateTHControls();

        public static CValidateTHControls Instance
        {
            get { return m_cValidateObject; }
        }

        #endregion Singleton Instance

        #region Public Methods

        /// <summary>
        /// Verify, Switch control within valid range are not
        /// </summary>
        public bool SwitchInBounds(int nControlID)
        {
            bool bValidate = false;
            // The outer range starts at SWITCH_ON_FIRST and covers the ON, SEL and SOLO banks.
            // Each bank's missing strips are rejected separately below.
            if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_FIRST && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LAST)
            {
                bValidate = true;

                if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType)
                {
                    // On the 16 model, channels 15 through 30 inclusive are rejected in each of
                    // the three banks. For example, SWITCH_SEL_20 passes the outer range but
                    // returns false.
                    if ((nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_15 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_30) ||
                        (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_15 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_30) ||
                        (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_15 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_30))
                    {
                        bValidate = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType)
                {
                    // On the 24 model, only channels 23 through 30 inclusive are rejected in each
                    // bank.
                    if ((nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_23 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_30) ||
                        (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_23 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_30) ||
                        (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_23 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_30))
                    {
                        bValidate = false;
                    }
                }
            }
            return bValidate;
        }
        /// <summary>
        /// Verify, Fader control within valid range are not
        /// </summary>
        public bool FaderInBounds(int nControlID)
        {
            bool bValidate = false;
            // Faders follow the same pattern as switches, but with a single bank.
            if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_FIRST && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_LAST)
            {
                bValidate = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_15 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_30)
                    {
                        bValidate = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_23 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_30)
                    {
                        bValidate = false;
                    }
                }
            }
            return bValidate;
        }

        /// <summary>
        /// Uses the same pattern for encoders. For example, on a Compact 24, ENCODER_23 passes the
        /// outer range but returns false, while ENCODER_22 returns true.
        /// </summary>
        public bool EncoderInBounds(int nControlID)
        {
            bool bValidate = false;
            if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_FIRST && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_LAST)
            {
                bValidate = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_15 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_30)
                    {
                        bValidate = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_23 && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_30)
                    {
                        bValidate = false;
                    }
                }
            }
            return bValidate;

        }
        #endregion Public Methods
    }
}
