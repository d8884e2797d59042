using System;
using System.Collections.Generic;
using VirtualCompact.Common;
using VirtualCompact.Event_Handlers;
using VirtualCompact.Models;
using Xunit;

namespace VirtualCompact.Tests
{
    /// <summary>
    /// The engine, through the CompactDLL stand-in: the start, and what reaches it, seen through
    /// its answers.
    /// </summary>
    public class CCompactCommsTests
    {
        /// <summary>
        /// The global gain switch's ID, used both as the control pressed and as the control
        /// expected in every answer.
        /// </summary>
        private const int m_nGainSwitch = (int)SwitchHardware.GLOBL_GAIN_SW;

        [Fact]
        public void StartInvokesTheConsole()
        {
            // Cleared first, so the assertion shows that this start set it and not an earlier
            // test.
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            CVirtualConsoleInterface.CompactComms.vStartConsole(EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24, IntPtr.Zero);
            Assert.True(CVirtualConsoleInterface.IsConsoleInvoked);
        }

        [Fact]
        public void RefusedStartThrowsAndLeavesTheConsoleNotInvoked()
        {
            // Set first, so the final assertion shows that the refused start left it cleared.
            CVirtualConsoleInterface.IsConsoleInvoked = true;
            InvalidOperationException ex = Assert.Throws<InvalidOperationException>(
                () => CVirtualConsoleInterface.CompactComms.vStartConsole(EConsoleType.E_CCONSOLE_TYPE_INVALID, IntPtr.Zero));
            // The exception message must name CreateVirtualConsoleInstance.
            Assert.Contains("CreateVirtualConsoleInstance", ex.Message);
            Assert.False(CVirtualConsoleInterface.IsConsoleInvoked);
        }

        [Fact]
        public void SwitchReachesTheEngineOnlyOnceInvokedOnPressAndRelease()
        {
            CCompactComms cComms = CVirtualConsoleInterface.CompactComms;
            List<Tuple<int, int>> listAnswers = new List<Tuple<int, int>>();
            // Each answer is stored in arrival order as a pair of control ID and colour index.
            Action<int, int> aRecord = (nControlID, nColorIndex) => listAnswers.Add(Tuple.Create(nControlID, nColorIndex));
            cComms.RaiseLedAnswer += aRecord;
            try
            {
                cComms.vStartConsole(EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16, IntPtr.Zero);
                // As after the crash report closes: the engine is there, but nothing is sent.
                CVirtualConsoleInterface.IsConsoleInvoked = false;
                // With the flag clear, this press must produce no answer.
                CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(m_nGainSwitch, true);
                Assert.Empty(listAnswers);

                // A second start sets the flag again, so the following events are sent.
                cComms.vStartConsole(EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16, IntPtr.Zero);
                CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(m_nGainSwitch, true);
                CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(m_nGainSwitch, false);
                // Press and release each give one answer for the gain switch with colour index 1,
                // so two equal pairs are expected in this order.
                Assert.Equal(new[] { Tuple.Create(m_nGainSwitch, 1), Tuple.Create(m_nGainSwitch, 1) }, listAnswers);
            }
            finally
            {
                // Removed in finally, even when an assertion fails, so later tests using the
                // shared CompactComms don't add to this list.
                cComms.RaiseLedAnswer -= aRecord;
            }
        }
    }
}
