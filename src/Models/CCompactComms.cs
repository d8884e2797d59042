using System;
using VCommonConsoleLib.Common;
using VirtualCompact.Common;

namespace VirtualCompact.Models
{
    /// <summary>
    /// Sends surface events and key presses to the engine.
    /// </summary>
    public interface IStartComms
    {
        bool SendHardwareEvent(int nControlID, int nData);

        bool SendKeypressMessage(string strName, char cData);
    }

    /// <summary>
    /// The engine, CompactDLL: starts it for a console type, sends to it, and raises its answers as
    /// events on the engine's thread.
    /// </summary>
    internal class CCompactComms : IStartComms
    {
        #region Private Members
        private UInt64 m_hConsoleInstance;
        // The engine keeps pointers to these delegates, so they are held here for its lifetime.
        private CallbackFnByte m_pfnByte;
        private CallbackFnWord m_pfnWord;
        private CallbackFnWord m_pfnEncoderWord;
        #endregion

        #region Events
        /// <summary>
        /// An LED or fader glow: control or response ID, colour index.
        /// </summary>
        public event Action<int, int> RaiseLedAnswer;

        /// <summary>
        /// A fader position: fader ID, position.
        /// </summary>
        public event Action<int, int> RaiseFaderAnswer;

        /// <summary>
        /// An encoder value: encoder ID, value.
        /// </summary>
        public event Action<int, int> RaiseEncoderAnswer;
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts the engine for eConsoleType, its touch screen drawn in hTouchScreen. The console
        /// is invoked only when every step returns 0; a failing step throws.
        /// </summary>
        public void vStartConsole(EConsoleType eConsoleType, IntPtr hTouchScreen)
        {
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            m_pfnByte = (nControlID, byData) => RaiseLedAnswer?.Invoke(nControlID, byData);
            m_pfnWord = (nControlID, wData) => RaiseFaderAnswer?.Invoke(nControlID, wData);
            m_pfnEncoderWord = (nControlID, wData) => RaiseEncoderAnswer?.Invoke(nControlID, wData);

            vCheckStep(CCompactNativeMethods.CreateVirtualConsoleInstance(ref m_hConsoleInstance, (int)eConsoleType), "CreateVirtualConsoleInstance");
            vCheckStep(CCompactNativeMethods.vSetConsoleInstance(m_hConsoleInstance), "vSetConsoleInstance");
            CCompactNativeMethods.vSetupCallbacksHCA2KToVirtualMHxD(m_hConsoleInstance, m_pfnByte, m_pfnWord, null, m_pfnEncoderWord,
                                                                    null, null, null, null, null, null, null);
            vCheckStep(CCompactNativeMethods.SetupVirtualConsoleInstance(m_hConsoleInstance), "SetupVirtualConsoleInstance");
            vCheckStep(CCompactNativeMethods.errWaitForObjectsReady(m_hConsoleInstance), "errWaitForObjectsReady");
            vCheckStep(CCompactNativeMethods.errResumeConsoleInstanceStartup(m_hConsoleInstance), "errResumeConsoleInstanceStartup");
            vCheckStep(CCompactNativeMethods.SetupTouchscreen(hTouchScreen), "SetupTouchscreen");
            CVirtualConsoleInterface.IsConsoleInvoked = true;
        }

        public bool SendHardwareEvent(int nControlID, int nData)
        {
            return CCompactNativeMethods.bSendHardwareEvent(nControlID, nData);
        }

        public bool SendKeypressMessage(string strName, char cData)
        {
            return CCompactNativeMethods.SendKeypressMessage(strName, cData);
        }
        #endregion

        #region Private Methods
        private static void vCheckStep(ushort nResult, string strStep)
        {
            if (0 != nResult)
            {
                throw new InvalidOperationException(string.Format("The engine's {0} failed with code {1}.", strStep, nResult));
            }
        }
        #endregion
    }
}
