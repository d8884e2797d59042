/*
 * For each Compact size, the test sets the static console type and checks the encoder, fader and
 * switch bounds of CValidateTHControls against that size's strip count. It then checks limits that
 * hold for every size. The assembly attribute turns off parallel runs for the whole test assembly,
 * so tests that change the static console interface never overlap.
 */
using VirtualCompact.Common;
using VirtualCompact.Models;
using VirtualCompact.TestHarness;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VirtualCompact.Tests
{
    public class CValidateTHControlsTests
    {
        /// <summary>
        /// For each size, as CVirtualCompactConsole sets it, the last strip's encoder, fader and
        /// ON switch are in bounds and the next strip's are not; LR and MONO always are.
        /// </summary>
        [Fact]
        public void BoundsFollowTheStripCountOfEachSize()
        {
            CValidateTHControls cValidate = CValidateTHControls.Instance;
            foreach (var size in new[] {
                new { eType = EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16, nStrips = (int)ELayerFaderCount.E_COMPACT_16_FADER_COUNT },
                new { eType = EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24, nStrips = (int)ELayerFaderCount.E_COMPACT_24_FADER_COUNT },
                new { eType = EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_32, nStrips = (int)ELayerFaderCount.E_COMPACT_32_FADER_COUNT } })
            {
                CVirtualConsoleInterface.eConsoleType = size.eType;
                // Encoder IDs start at 0, fader IDs at 61 and ON switch IDs at 93, so the last
                // strip is the start plus the count minus 1. For 16 strips that is encoder 15,
                // fader 76 and switch 108.
                Assert.True(cValidate.EncoderInBounds(size.nStrips - 1));
                Assert.True(cValidate.FaderInBounds(61 + size.nStrips - 1));
                Assert.True(cValidate.SwitchInBounds(93 + size.nStrips - 1));
                // The next strip's ID must be out of bounds, except when the strip count is 30,
                // where it is expected to still be in bounds.
                Assert.Equal(30 == size.nStrips, cValidate.EncoderInBounds(size.nStrips));
                Assert.Equal(30 == size.nStrips, cValidate.FaderInBounds(61 + size.nStrips));
                Assert.Equal(30 == size.nStrips, cValidate.SwitchInBounds(93 + size.nStrips));
                // The top two fader IDs and the top two ON switch IDs, the last of 61 to 92 and of
                // 93 to 124, are in bounds whatever the size.
                Assert.True(cValidate.FaderInBounds(91) && cValidate.FaderInBounds(92));
                Assert.True(cValidate.SwitchInBounds(123) && cValidate.SwitchInBounds(124));
            }

            // After the loop the console type is left at the last size. Encoder 61 is the first
            // fader ID, faders 60 and 93 lie just outside 61 to 92, and switches 92 and 246 lie
            // just outside 93 to 245.
            Assert.False(cValidate.EncoderInBounds(61));
            Assert.False(cValidate.FaderInBounds(60) || cValidate.FaderInBounds(93));
            Assert.False(cValidate.SwitchInBounds(92) || cValidate.SwitchInBounds(246));
        }
    }
}
