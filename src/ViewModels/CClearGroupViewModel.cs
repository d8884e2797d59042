/*
 * Holds the two solo-clear buttons, labelled "CLR" and "SOLO CLR", each a CButtonViewModel with a
 * hardware switch ID. An incoming colour update is matched against the two button tags and applied
 * only to the matching button. A lookup returns that button's current background brush. A capture
 * writes both buttons' colours as strings into a dictionary through the shared CCaptureState.
 * Handle exposes the shared CCommonEventHandlers for binding button events.
 */
namespace VirtualCompact.ViewModels
{
    using System;
    using System.Windows.Media;
    using System.Collections.Generic;
    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.ViewModels;
    using VirtualCompact.Event_Handlers;
    using VirtualCompact.Common;
    using VirtualCompact.Models;
    using VirtualCompact.TestHarness;

    /// <summary>
    /// Array slots are addressed by ESoloClearIndex values, so those values must fall within the
    /// two-element array.
    /// </summary>
    class CClearGroupViewModel
    {
        #region Constructor
        /// <summary>
        /// The order matters here. vSetSwitchFontSize dereferences both slots, so it must run after
        /// both buttons are created.
        /// </summary>
        public CClearGroupViewModel()
        {
            //Button navigation
            m_cClearBtnGroup = new CButtonViewModel[m_nSOLOCLRBtnCount];

            // Each button receives two colours, a label and a SwitchHardware ID. Updates, lookups
            // and captures all identify the button by its ButtonTag.
            m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO] = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_GLOBALSWITCH, eButtonColor.E_BUTTON_COLOR_YELLOW, "CLR", (int)SwitchHardware.SOLO_CLR_SW);
            m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR] = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_RED, eButtonColor.E_BUTTON_COLOR_YELLOW, "SOLO CLR", (int)SwitchHardware.MANUL_SOLO_CLR_SW);
            vSetSwitchFontSize();
        }
        #endregion

        #region Private Method
        private void vSetSwitchFontSize()
        {
            // CLR is sized 14 and the longer SOLO CLR label is sized 11.
            m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].SetFontSize = 14;
            m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].SetFontSize = 11;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// An ID that matches neither button changes nothing. Any exception from the lookup or the
        /// update goes to the main window's error reporter instead of propagating.
        /// </summary>
        public void vUpdateClearGrpSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                if (nControlID == m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].ButtonTag)
                {
                    m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].ButtonTag)
                {
                    m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].vUpdateElement(nColorIndex);
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Returns ControlColorProperty.m_scbColor_OFF when the ID matches neither button, so a
        /// caller cannot tell an unknown ID from an unlit button.
        /// </summary>
        public SolidColorBrush GetClearGrpSwitchesLed(int nControlID)
        {
            SolidColorBrush scbTemp = ControlColorProperty.m_scbColor_OFF;
            if (nControlID == m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].ButtonTag)
            {
                scbTemp = m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].ButtonBackGround;
            }
            else if (nControlID == m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].ButtonTag)
            {
                scbTemp = m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].ButtonBackGround;
            }
            return scbTemp;
        }

        /// <summary>
        /// Writes or overwrites entries for both button tags. Other keys already in the dictionary
        /// are left untouched.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;

            cCaptureState.vCaptureState(DictLEDStatus, m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].ButtonTag, StringColorData.GetColorString(m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO].ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].ButtonTag, StringColorData.GetColorString(m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR].ButtonBackGround));
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Returns the shared singleton, so Handle on every view model refers to the same handler
        /// object.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel ClearButton
        {
            get { return m_cClearBtnGroup[(int)ESoloClearIndex.E_CLEAR_SOLO]; }
        }
        public CButtonViewModel SoloClrButton
        {
            get { return m_cClearBtnGroup[(int)ESoloClearIndex.E_SOLO_CLEAR]; }
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Sizes the button array. It must stay large enough for every ESoloClearIndex value used
        /// above.
        /// </summary>
        private const int m_nSOLOCLRBtnCount = 2;
        private CButtonViewModel[] m_cClearBtnGroup;
        #endregion
    }
}
