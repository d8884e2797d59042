/*
 * A table-driven test checks CControlSectionMap.GetControlSection at both ends of each ID range.
 * IDs 93 to 245 split into switch sections, and IDs 0 to 92 and 246 to 248 must give
 * E_CONTROL_INVALID_TYPE. The ranges touch end to end, so checking both ends of every range also
 * pins each boundary between neighbours, for example that 124 is ON and 125 is SEL. IDs inside a
 * range are not checked.
 */
using VirtualCompact.TestHarness;
using Xunit;

namespace VirtualCompact.Tests
{
    public class CControlSectionMapTests
    {
        /// <summary>
        /// The first and last ID of each switch group map to its section; encoders, faders and the
        /// solo indicators' response IDs are no switch.
        /// </summary>
        [Fact]
        public void EachSwitchGroupMapsToItsSection()
        {
            // Each anonymous object keeps a range together with its expected section. The touch
            // screen section appears twice, because ALT at 238 and CLEAR at 239 to 240 split its
            // IDs into 231 to 237 and 241 to 245.
            var cases = new[] {
                new { nFirst = 93, nLast = 124, eSection = EControlSection.E_CONTROL_ON_SWITCH },
                new { nFirst = 125, nLast = 156, eSection = EControlSection.E_CONTROL_SEL_SWITCH },
                new { nFirst = 157, nLast = 186, eSection = EControlSection.E_CONTROL_SOLO_SWITCH },
                new { nFirst = 187, nLast = 192, eSection = EControlSection.E_CONTROL_LAYER_SWITCH },
                new { nFirst = 193, nLast = 197, eSection = EControlSection.E_CONTROL_MUTE_SWITCH },
                new { nFirst = 198, nLast = 200, eSection = EControlSection.E_CONTROL_GLOBAL_SWITCH },
                new { nFirst = 201, nLast = 222, eSection = EControlSection.E_CONTROL_FOLLOW_SWITCH },
                new { nFirst = 223, nLast = 230, eSection = EControlSection.E_CONTROL_FAT_SWITCH },
                new { nFirst = 231, nLast = 237, eSection = EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH },
                new { nFirst = 238, nLast = 238, eSection = EControlSection.E_CONTROL_ALT_SWITCH },
                new { nFirst = 239, nLast = 240, eSection = EControlSection.E_CONTROL_CLEAR_SWITCH },
                new { nFirst = 241, nLast = 245, eSection = EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH },
                new { nFirst = 0, nLast = 92, eSection = EControlSection.E_CONTROL_INVALID_TYPE },
                new { nFirst = 246, nLast = 248, eSection = EControlSection.E_CONTROL_INVALID_TYPE } };

            // A single-ID group such as ALT, where first and last are both 238, is simply checked
            // twice.
            foreach (var c in cases)
            {
                Assert.Equal(c.eSection, CControlSectionMap.GetControlSection(c.nFirst));
                Assert.Equal(c.eSection, CControlSectionMap.GetControlSection(c.nLast));
            }
        }
    }
}
