using VirtualCompact.Common;
using VirtualCompact.Models;

namespace VirtualCompact.TestHarness
{
    /// <summary>
    /// Checks control IDs from the test harness against the range of the current console type. The
    /// type is read at call time, so it must already be set.
    /// </summary>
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
            // Switches 93 to 245 are the full range. Smaller consoles drop three blocks spaced 32
            // apart: Compact 16 drops 16 IDs per block, Compact 24 only the last 8. For example,
            // 110 is valid on Compact 24 but not on Compact 16.
            if (nControlID >= 93 && nControlID <= 245)
            {
                bValidate = true;

                // Any other console type keeps the whole range.
                if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((nControlID >= 107 && nControlID <= 122) ||
                        (nControlID >= 139 && nControlID <= 154) ||
                        (nControlID >= 171 && nControlID <= 186))
                    {
                        bValidate = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((nControlID >= 115 && nControlID <= 122) ||
                        (nControlID >= 147 && nControlID <= 154) ||
                        (nControlID >= 179 && nControlID <= 186))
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
            // Faders 61 to 92. Compact 16 drops 75 to 90 and Compact 24 drops 83 to 90, so 80
            // fails on 16 and passes on 24.
            if (nControlID >= 61 && nControlID <= 92)
            {
                bValidate = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= 75 && nControlID <= 90)
                    {
                        bValidate = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= 83 && nControlID <= 90)
                    {
                        bValidate = false;
                    }
                }
            }
            return bValidate;
        }

        public bool EncoderInBounds(int nControlID)
        {
            bool bValidate = false;
            // Encoders 0 to 60, with the same pattern: Compact 16 drops 14 to 29 and Compact 24
            // drops 22 to 29.
            if (nControlID >= 0 && nControlID <= 60)
            {
                bValidate = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= 14 && nControlID <= 29)
                    {
                        bValidate = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (nControlID >= 22 && nControlID <= 29)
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
