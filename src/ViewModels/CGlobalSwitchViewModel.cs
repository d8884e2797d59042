/*
 * Holds the three global switches, GAIN, FLT and PAN, in an array sized by E_GLOBALSW_COUNT and
 * indexed by ES_GlobalIndex. Updates, LED lookups and captures all scan that array for the first
 * button whose ButtonTag equals the given control ID. Captures record each button's background
 * colour as a string through the shared CCaptureState. Handle exposes the shared
 * CCommonEventHandlers for binding button events.
 */
namespace VirtualCompact.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Media;
    using VirtualCompact.Event_Handlers;
    using VirtualUserControlLib.ViewModels;
    using VirtualUserControlLib.Common;
    using VirtualCompact.Common;
    using VirtualCompact.Models;
    using VirtualCompact.TestHarness;

    class CGlobalSwitchViewModel
    {
        #region Constructor
        /// <summary>
        /// The loops below read ButtonTag from every slot up to E_GLOBALSW_COUNT, so each of those
        /// slots needs a button created here.
        /// </summary>
        public CGlobalSwitchViewModel()
        {
            //Button navigation
            m_cGlobalswitch = new CButtonViewModel[(int)ES_GlobalCount.E_GLOBALSW_COUNT];

            // All three switches share the same pair of colours and differ only in label and
            // SwitchHardware ID.
            m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_GAIN] = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_GLOBALSWITCH, eButtonColor.E_BUTTON_COLOR_YELLOW , "GAIN", (int)SwitchHardware.GLOBL_GAIN_SW);
            m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_FILTER] = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_GLOBALSWITCH, eButtonColor.E_BUTTON_COLOR_YELLOW , "FLT", (int)SwitchHardware.GLOBL_FLTR_SW);
            m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_PAN] = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_GLOBALSWITCH, eButtonColor.E_BUTTON_COLOR_YELLOW , "PAN", (int)SwitchHardware.GLOBL_PAN_SW);

            vSetSwitchFontSize();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// All three labels use font size 14.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_GAIN].SetFontSize = 14;
            m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_FILTER].SetFontSize = 14;
            m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_PAN].SetFontSize = 14;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Scans in array order and stops at the first matching tag. An ID that matches no switch
        /// leaves every button unchanged.
        /// </summary>
        public void vUpdateGlobalSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                // An index error here is caught and reported rather than thrown.
                for (int i = 0; i < (int)ES_GlobalCount.E_GLOBALSW_COUNT; i++)
                {
                    if (nControlID == m_cGlobalswitch[i].ButtonTag)
                    {
                        m_cGlobalswitch[i].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Falls back to ControlColorProperty.m_scbColor_OFF when no tag matches. An unknown ID
        /// therefore reads the same as an unlit switch.
        /// </summary>
        public SolidColorBrush GetGlobalSwitchesLed(int nControlID)
        {
            SolidColorBrush scbTemp = ControlColorProperty.m_scbColor_OFF;
            for (int i = 0; i < (int)ES_GlobalCount.E_GLOBALSW_COUNT; i++)
            {
                if (nControlID == m_cGlobalswitch[i].ButtonTag)
                {
                    scbTemp = m_cGlobalswitch[i].ButtonBackGround;
                    break;
                }
            }
            return scbTemp;
        }

        /// <summary>
        /// Adds or overwrites one entry per switch, keyed by its tag. Entries already in
        /// DictLEDStatus for other controls are kept.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;

            for (int i = 0; i < (int)ES_GlobalCount.E_GLOBALSW_COUNT; i++)
            {
                cCaptureState.vCaptureState(DictLEDStatus, m_cGlobalswitch[i].ButtonTag, StringColorData.GetColorString(m_cGlobalswitch[i].ButtonBackGround));
            }
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Returns the same singleton that every other view model exposes.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel GainSwitch
        {
            get { return m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_GAIN]; }
        }
        public CButtonViewModel FiltSwitch
        {
            get { return m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_FILTER]; }
        }

        public CButtonViewModel PanSwitch
        {
            get { return m_cGlobalswitch[(int)ES_GlobalIndex.E_GLOBALSW_PAN ]; }
        }
        #endregion

        #region Private Members
        //Global switch
        private CButtonViewModel[] m_cGlobalswitch;
        #endregion
    }
}
