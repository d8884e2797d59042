/*
 * Forwards user-interface control events to the console communications link as hardware events,
 * each made of a control ID and an integer value. The events are button presses, encoder turns and
 * fader drags. Each public handler turns its event into that ID/value pair and passes it to
 * vSendHardwareEvent. vSendHardwareEvent checks IsConsoleInvoked again before calling
 * SendHardwareEvent. A single shared instance is exposed through CtrlEventHandler.
 */
using System;
using VirtualUserControlLib.ViewModels;
using VirtualCompact.Models;

namespace VirtualCompact.Event_Handlers
{
    public class CCommonEventHandlers
    {
        #region Public Methods

        /// <summary>
        /// The sender must be a CButtonViewModel, or the cast throws. A mouse-down sends 1 and a
        /// release sends 0 for its ButtonTag.
        /// </summary>
        public void OnMouseBtnEvent(Object sender, EventArgs e)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, (((CButtonViewModel)sender).IsMouseDown) ? 1 : 0);
            }
        }

        /// <summary>
        /// Uses the same 1/0 encoding for callers that already hold the ID and state. For example,
        /// (id, true) sends 1 for id.
        /// </summary>
        public void OnMouseBtnEvent(int nControlID, bool bMouseDownState)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                vSendHardwareEvent(nControlID, (bMouseDownState) ? 1 : 0);
            }
        }

        /// <summary>
        /// RotaryDelta is sent unchanged as the data value, so its sign and size come straight from
        /// the encoder view model.
        /// </summary>
        public void OnEncoderMoveEvent(Object sender, EventArgs e)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                CRotaryEncoderViewModel cEncoderObject = (CRotaryEncoderViewModel)sender;
                vSendHardwareEvent(cEncoderObject.EncoderTag, cEncoderObject.RotaryDelta);
            }
        }

        public void OnFaderSliderDragEvent(Object sender, EventArgs e)
        {
            // The int cast truncates the slider value before the offset is added. For example, a
            // SliderValue of 512.7 becomes 512 and is sent as 1536. This sum is computed even when
            // the console is not invoked.
            int nFaderMidValue = 1024;//Mean Actual DAC value is 1024 to 2048
            int nActualDACValue = nFaderMidValue + (int)((CVirtualFaderViewModel)sender).SliderValue;//Taking slider to Actual DAC value

            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                vSendHardwareEvent(((CVirtualFaderViewModel)sender).FaderTag, nActualDACValue);
            }
        }

        /// <summary>
        /// Does nothing, so a fader press on its own sends no hardware event.
        /// </summary>
        public void OnFaderSliderPressEvent(object sender, EventArgs e)
        {
        }

        #endregion Public Methods

        #region Singleton
        /// <summary>
        /// Hide default constructor
        /// </summary>
        private CCommonEventHandlers()
        {
        }

        /// <summary>
        /// Singleton event handler
        /// </summary>
        public static CCommonEventHandlers CtrlEventHandler
        {
            get { return m_cEventHandler; }
        }

        /// <summary>
        /// Created by the static initializer, so the one instance exists before CtrlEventHandler is
        /// first read.
        /// </summary>
        private static readonly CCommonEventHandlers m_cEventHandler = new CCommonEventHandlers();
        #endregion Singleton

        #region private Methods
        /// <summary>
        /// Repeats the IsConsoleInvoked check, so calls from any path are dropped while the console
        /// is not invoked.
        /// </summary>
        private void vSendHardwareEvent(int nControlID, int nData)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
            }
        }

        #endregion private Methods
    }
}
