/*
 * Builds the compact console's surface: the fader section, the LR and Mono master strips, the
 * channel control section and the switch groups, then joins each control's input events to a
 * section handler and starts the engine. Engine answers arrive on the engine's thread and are
 * queued onto the dispatcher captured in the constructor. There vUpdateLed and vUpdateFader pick
 * the owning view model, first from the master dictionaries, then by control ID ranges or
 * CControlSectionMap. The ISiConsole methods read the same view models back for the harness,
 * checking bounds through CValidateTHControls and falling back to an OFF colour, ZERO or false.
 * Construction order matters: sections must exist before events are joined and before the engine
 * can answer.
 */
namespace VirtualCompact.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Threading;
    using nsVirtualApiCompact;
    using VCommonConsoleLib.Interfaces;
    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.ViewModels;
    using VirtualCompact.Common;
    using VirtualCompact.Event_Handlers;
    using VirtualCompact.Models;
    using VirtualCompact.Properties;
    using VirtualCompact.TestHarness;

    /// <summary>
    /// The compact console's surface: it creates every section, joins their controls to the event
    /// handlers, starts the engine, routes the engine's answers to the sections by control ID and
    /// reads the surface back for a test harness.
    /// </summary>
    class CMainFormCompactViewModel : ISiConsole
    {
        #region Private Members
        /// <summary>
        /// Dispatcher of the thread that builds this view model; every engine answer is queued here
        /// so surface updates run on that thread rather than the engine's.
        /// </summary>
        private readonly Dispatcher m_dispatcher;
        /// <summary>
        /// The LR and MONO switches and faders, which belong to no section, by control ID.
        /// </summary>
        private readonly Dictionary<int, CButtonViewModel> m_dictMasterSwitches;
        /// <summary>
        /// LR and Mono faders by FaderTag; every fader path checks this first, so these two never
        /// reach FaderSection.
        /// </summary>
        private readonly Dictionary<int, CVirtualFaderViewModel> m_dictMasterFaders;
        #endregion

        #region Constructor
        public CMainFormCompactViewModel()
        {
            // CurrentDispatcher belongs to the calling thread, so this view model must be created
            // on the UI thread for the queued updates to land there.
            m_dispatcher = Dispatcher.CurrentDispatcher;

            FaderSection = new CFaderSectionViewModel();
            LRONSwitch = new CButtonViewModel(eButtonColor.RED, eButtonColor.GREY, "ON", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_LR);
            LRSELSwitch = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "SEL", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_LR);
            LRFader = new CVirtualFaderViewModel((int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_LR);
            MonoONSwitch = new CButtonViewModel(eButtonColor.RED, eButtonColor.GREY, "ON", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_MONO);
            MonoSELSwitch = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "SEL", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_MONO);
            MonoFader = new CVirtualFaderViewModel((int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_MONO);
            // ControlSection takes FaderSection's strips and the six master controls, so all of
            // those must be created before this line.
            ControlSection = new CControlFaderViewModel(FaderSection.FaderLists, LRONSwitch, LRSELSwitch, LRFader,
                                                        MonoONSwitch, MonoSELSwitch, MonoFader);
            GlobalSwitch = new CGlobalSwitchViewModel();
            ClearGroup = new CClearGroupViewModel();
            FaderFollow = new CFaderFollowViewModel();
            SoloIndicators = new CSoloIndicatorsViewModel();
            TouchScreen = new CCompactTouchScreenViewModel();

            // The lookups use the incoming control ID as the key, so a master control is found
            // only if its tag equals that ID.
            m_dictMasterSwitches = new Dictionary<int, CButtonViewModel>();
            foreach (CButtonViewModel cSwitch in new[] { LRONSwitch, LRSELSwitch, MonoONSwitch, MonoSELSwitch })
                m_dictMasterSwitches[cSwitch.ButtonTag] = cSwitch;
            m_dictMasterFaders = new Dictionary<int, CVirtualFaderViewModel>();
            m_dictMasterFaders[LRFader.FaderTag] = LRFader;
            m_dictMasterFaders[MonoFader.FaderTag] = MonoFader;

            // Handlers are joined before the engine starts, and the engine starts last so that
            // every section an answer can be routed to already exists.
            vJoinEventHandlers();
            vStartConsole();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Joins every switch, encoder and fader of the surface to the sections' event handler. The
        /// touch screen joins its own controls.
        /// </summary>
        private void vJoinEventHandlers()
        {
            // Every strip, including its encoder, plus all four master switches and both master
            // faders, share the fader section's handler.
            CCommonEventHandlers cHandle = FaderSection.Handle;
            foreach (CVirtualFaderStripViewModel cStrip in FaderSection.FaderLists)
            {
                vJoinSwitches(cHandle, cStrip.ChannelFaderON, cStrip.ChannelFaderSEL, cStrip.ChannelFaderSOLO);
                vJoinFader(cHandle, cStrip.ChannelFader);
                cStrip.ChannelFaderRotary.RaiseEncoderMoveEvent += cHandle.OnEncoderMoveEvent;
            }
            vJoinSwitches(cHandle, LRONSwitch, LRSELSwitch, MonoONSwitch, MonoSELSwitch);
            vJoinFader(cHandle, LRFader);
            vJoinFader(cHandle, MonoFader);

            // The channel control section's ON and SOLO go to its own handler; its left and right
            // arrows call ControlSection's OnMoveFaderStripLeft and OnMoveFaderStripRight directly
            // rather than a handler.
            vJoinSwitches(ControlSection.Handle, ControlSection.ControlON, ControlSection.ControlSOLO);
            ControlSection.ControlFaderMoveLeft.RaiseOnMouseButtonEvnt += ControlSection.OnMoveFaderStripLeft;
            ControlSection.ControlFaderMoveRight.RaiseOnMouseButtonEvnt += ControlSection.OnMoveFaderStripRight;

            vJoinSwitches(GlobalSwitch.Handle, GlobalSwitch.GainSwitch, GlobalSwitch.FiltSwitch, GlobalSwitch.PanSwitch);
            vJoinSwitches(ClearGroup.Handle, ClearGroup.ClearButton, ClearGroup.SoloClrButton);
            // Bus1 to Bus14, Mtx1 to Mtx4 and Fx1 to Fx4, 22 switches in all, share FaderFollow's
            // handler.
            vJoinSwitches(FaderFollow.Handle,
                FaderFollow.FollowButtonBus1, FaderFollow.FollowButtonBus2, FaderFollow.FollowButtonBus3, FaderFollow.FollowButtonBus4,
                FaderFollow.FollowButtonBus5, FaderFollow.FollowButtonBus6, FaderFollow.FollowButtonBus7, FaderFollow.FollowButtonBus8,
                FaderFollow.FollowButtonBus9, FaderFollow.FollowButtonBus10, FaderFollow.FollowButtonBus11, FaderFollow.FollowButtonBus12,
                FaderFollow.FollowButtonBus13, FaderFollow.FollowButtonBus14, FaderFollow.FollowButtonMtx1, FaderFollow.FollowButtonMtx2,
                FaderFollow.FollowButtonMtx3, FaderFollow.FollowButtonMtx4, FaderFollow.FollowButtonFx1, FaderFollow.FollowButtonFx2,
                FaderFollow.FollowButtonFx3, FaderFollow.FollowButtonFx4);
        }

        /// <summary>
        /// Adds one subscription per switch; joining the same switch twice would call the handler
        /// twice per press, so each is joined once.
        /// </summary>
        private static void vJoinSwitches(CCommonEventHandlers cHandle, params CButtonViewModel[] cSwitches)
        {
            foreach (CButtonViewModel cSwitch in cSwitches)
                cSwitch.RaiseOnMouseButtonEvnt += cHandle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Faders are joined through two events, drag and press, while switches here raise only one
        /// mouse-button event.
        /// </summary>
        private static void vJoinFader(CCommonEventHandlers cHandle, CVirtualFaderViewModel cFader)
        {
            cFader.RaiseFaderDragEvent += cHandle.OnFaderSliderDragEvent;
            cFader.RaiseFaderPressEvent += cHandle.OnFaderSliderPressEvent;
        }

        /// <summary>
        /// Places and shows the touch screen as last saved, then starts the engine, which draws in
        /// the touch screen's host. A failing start is shown in the crash report.
        /// </summary>
        private void vStartConsole()
        {
            // Any exception from placing the window, subscribing or an engine step lands in the
            // catch; a failure inside the engine start leaves IsConsoleInvoked false, so nothing
            // is sent to the engine.
            try
            {
                Window wndTouchScreen = TouchScreen.TouchScreenWnd.TouchScreen;
                wndTouchScreen.Left = Settings.Default.TouchscreenLeft;
                wndTouchScreen.Top = Settings.Default.TouchscreenTop;
                // Shown once so that its host has a handle, then hidden if it was hidden when saved.
                wndTouchScreen.Show();
                // A saved state of 1, the default, keeps the window shown; any other value hides
                // it right after the Show above.
                if (1 != Settings.Default.TouchScreenWindowState)
                {
                    wndTouchScreen.Hide();
                }

                // The engine answers on its own thread; the surface is updated on its dispatcher.
                CCompactComms cCompactComms = CVirtualConsoleInterface.CompactComms;
                // Subscribed before vStartConsole so answers the engine raises during its own
                // start are caught. BeginInvoke queues and returns at once, so the engine's thread
                // never waits for the surface.
                cCompactComms.RaiseLedAnswer += (nControlID, nColorIndex) => m_dispatcher.BeginInvoke(new Action(() => vUpdateLed(nControlID, nColorIndex)));
                cCompactComms.RaiseFaderAnswer += (nControlID, nData) => m_dispatcher.BeginInvoke(new Action(() => vUpdateFader(nControlID, nData)));
                cCompactComms.RaiseEncoderAnswer += (nControlID, nData) => m_dispatcher.BeginInvoke(new Action(() => FaderSection.vUpdateEncoder(nControlID, nData)));
                // Uses the console type stored in CVirtualConsoleInterface, which must be set
                // before this view model is built.
                cCompactComms.vStartConsole(CVirtualConsoleInterface.eConsoleType, TouchScreen.TouchScreenWnd.TouchScreenWFH.Handle);
            }
            catch (Exception ex)
            {
                // Reported rather than rethrown, so the constructor still completes.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Routes an LED or fader glow answer to the section that owns the control.
        /// </summary>
        private void vUpdateLed(int nControlID, int nColorIndex)
        {
            CButtonViewModel cMasterSwitch;
            CVirtualFaderViewModel cMasterFader;
            // Worked out up front because the SEL test at the end uses it whichever branch handled
            // the answer, including the master-switch branch.
            EControlSection eSection = CControlSectionMap.GetControlSection(nControlID);

            // Order of tests: master faders, then the fader range, then response IDs at or above
            // the SIP screen indicator, then master switches, then the switch section. An earlier
            // match wins, so an ID in two ranges goes to the first. Every ID at or above the SIP
            // indicator goes to SoloIndicators, with no upper limit.
            if (m_dictMasterFaders.TryGetValue(nControlID, out cMasterFader))
                cMasterFader.vUpdateFaderElement(nColorIndex);
            else if (nControlID >= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_FIRST && nControlID <= (int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_LAST)
                FaderSection.vUpdateFaderGlow(nControlID, nColorIndex);
            else if (nControlID >= (int)ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_SIP)
                SoloIndicators.vUpdateSOLOLeds((ECompactResponseID)nControlID, nColorIndex);
            else if (m_dictMasterSwitches.TryGetValue(nControlID, out cMasterSwitch))
            {
                cMasterSwitch.vUpdateElement(nColorIndex);

                // While the channel control section shows LR or Mono, its ON follows that ON.
                if (nControlID == ControlSection.ControlON.ButtonTag)
                    ControlSection.ControlON.vUpdateElement(nColorIndex);
            }
            else
            {
                // Sections without a case here (layer, mute, fat channel, alt and invalid) are
                // dropped, so their LEDs are not updated.
                switch (eSection)
                {
                    case EControlSection.E_CONTROL_ON_SWITCH:
                        FaderSection.vUpdateSwitchOnControls(nControlID, nColorIndex, ControlSection);
                        break;
                    case EControlSection.E_CONTROL_SEL_SWITCH:
                        FaderSection.vUpdateSwitchSelControls(nControlID, nColorIndex, ControlSection);
                        break;
                    case EControlSection.E_CONTROL_SOLO_SWITCH:
                        FaderSection.vUpdateSwitchSoloControls(nControlID, nColorIndex, ControlSection);
                        break;
                    case EControlSection.E_CONTROL_GLOBAL_SWITCH:
                        GlobalSwitch.vUpdateGlobalSwitch(nControlID, nColorIndex);
                        break;
                    case EControlSection.E_CONTROL_CLEAR_SWITCH:
                        ClearGroup.vUpdateClearGrpSwitch(nControlID, nColorIndex);
                        break;
                    case EControlSection.E_CONTROL_FOLLOW_SWITCH:
                        FaderFollow.vUpdateFollowFaderSwitch(nControlID, nColorIndex);
                        break;
                    case EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH:
                        TouchScreen.vUpdateTouchScreenControls(nControlID, nColorIndex);
                        break;
                }
            }

            // A SEL that lights makes the channel control section follow its channel.
            if (EControlSection.E_CONTROL_SEL_SWITCH == eSection && 0 != nColorIndex)
            {
                // The channel index is the offset from SEL_01: an ID of SEL_01 + 3 gives 3. A
                // colour index of 0 counts as unlit, so a SEL going dark does not move the
                // section.
                ControlSection.vControlSectionApply(nControlID - (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_01);
            }
        }

        private void vUpdateFader(int nControlID, int nData)
        {
            CVirtualFaderViewModel cMasterFader;
            // Only LR and Mono are handled here; any other ID, in range or not, is passed on to
            // FaderSection unchecked.
            if (m_dictMasterFaders.TryGetValue(nControlID, out cMasterFader))
                cMasterFader.SliderValue = nData;
            else
                FaderSection.vUpdateFaderSlider(nControlID, nData);
        }
        #endregion

        #region ISiConsole
        public string GetSwitchLed(int nControlID)
        {
            // Stays the OFF colour for IDs out of bounds and for sections without a case, such as
            // layer, mute or the alt switch.
            SolidColorBrush scbLed = ControlColorProperty.m_scbColor_OFF;
            CButtonViewModel cMasterSwitch;

            if (CValidateTHControls.Instance.SwitchInBounds(nControlID))
            {
                // Master switches are looked up before the section map, as in vUpdateLed, so LR
                // and Mono are read from their own view models.
                if (m_dictMasterSwitches.TryGetValue(nControlID, out cMasterSwitch))
                    scbLed = cMasterSwitch.ButtonBackGround;
                else
                {
                    switch (CControlSectionMap.GetControlSection(nControlID))
                    {
                        case EControlSection.E_CONTROL_ON_SWITCH:
                            scbLed = FaderSection.GetONSwitchLed(nControlID);
                            break;
                        case EControlSection.E_CONTROL_SEL_SWITCH:
                            scbLed = FaderSection.GetSELSwitchLed(nControlID);
                            break;
                        case EControlSection.E_CONTROL_SOLO_SWITCH:
                            scbLed = FaderSection.GetSOLOSwitchLed(nControlID);
                            break;
                        case EControlSection.E_CONTROL_GLOBAL_SWITCH:
                            scbLed = GlobalSwitch.GetGlobalSwitchesLed(nControlID);
                            break;
                        case EControlSection.E_CONTROL_CLEAR_SWITCH:
                            scbLed = ClearGroup.GetClearGrpSwitchesLed(nControlID);
                            break;
                        case EControlSection.E_CONTROL_FOLLOW_SWITCH:
                            scbLed = FaderFollow.GetFaderFollowSwitchesLed(nControlID);
                            break;
                        case EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH:
                            scbLed = TouchScreen.GetTouchScreenSwitchesLed(nControlID);
                            break;
                    }
                }
            }
            return StringColorData.GetColorString(scbLed);
        }

        public int GetFaderValue(int nControlID)
        {
            CVirtualFaderViewModel cMasterFader;
            if (!CValidateTHControls.Instance.FaderInBounds(nControlID))
                return ConstantDeclaration.ZERO;
            // Bounds are checked first, so FaderSection is asked only about IDs
            // CValidateTHControls accepts; the master slider value is cast to int.
            return m_dictMasterFaders.TryGetValue(nControlID, out cMasterFader) ? (int)cMasterFader.SliderValue : FaderSection.GetFaderValue(nControlID);
        }

        public string GetFaderGlow(int nControlID)
        {
            DrawingBrush dbGlow = ControlColorProperty.m_dbfad_OFF;
            CVirtualFaderViewModel cMasterFader;
            if (CValidateTHControls.Instance.FaderInBounds(nControlID))
            {
                // Out-of-bounds faders read as the OFF fader brush.
                dbGlow = m_dictMasterFaders.TryGetValue(nControlID, out cMasterFader) ? cMasterFader.FaderBackGround : FaderSection.GetFaderGlow(nControlID);
            }
            return StringColorData.GetColorString(dbGlow);
        }

        public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            // && stops at the bounds check, so FaderSection is never asked about an encoder out of
            // range; such an encoder reads false for every segment.
            return CValidateTHControls.Instance.EncoderInBounds(nControlID) && FaderSection.GetEncoderSegment(nControlID, nEncoderSegment);
        }

        public string GetLedStatus(int nResponseID)
        {
            // Unlike the other readers, no bounds check is made here; SoloIndicators alone decides
            // what an unknown response ID returns.
            return StringColorData.GetColorString(SoloIndicators.GetLedStatus(nResponseID));
        }

        public void vCaptureState(Dictionary<int, string> DictLEDStatus, Dictionary<int, int> DictFaderStatus,
                                  Dictionary<int, string> DictFaderGlowStatus, Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            // The caller's dictionaries are filled section by section; the LED dictionary receives
            // entries from five sections, while fader, glow and encoder state come only from
            // FaderSection.
            FaderSection.vCaptureLedStatus(DictLEDStatus);
            GlobalSwitch.vCaptureLedStatus(DictLEDStatus);
            ClearGroup.vCaptureLedStatus(DictLEDStatus);
            FaderFollow.vCaptureLedStatus(DictLEDStatus);
            TouchScreen.vCaptureLedStatus(DictLEDStatus);
            FaderSection.vCaptureFaderStatus(DictFaderStatus);
            FaderSection.vCaptureFaderGlowStatus(DictFaderGlowStatus);
            FaderSection.vCaptureEncoderSegmentStatus(DictEncoderSegmentStatus);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Set once in the constructor; the private setters keep every section fixed for this
        /// console's life, so the handler joins and dictionaries stay valid.
        /// </summary>
        public CFaderSectionViewModel FaderSection { get; private set; }
        public CControlFaderViewModel ControlSection { get; private set; }
        public CGlobalSwitchViewModel GlobalSwitch { get; private set; }
        public CClearGroupViewModel ClearGroup { get; private set; }
        public CFaderFollowViewModel FaderFollow { get; private set; }
        public CSoloIndicatorsViewModel SoloIndicators { get; private set; }
        public CCompactTouchScreenViewModel TouchScreen { get; private set; }
        public CButtonViewModel LRONSwitch { get; private set; }
        public CButtonViewModel LRSELSwitch { get; private set; }
        public CVirtualFaderViewModel LRFader { get; private set; }
        public CButtonViewModel MonoONSwitch { get; private set; }
        public CButtonViewModel MonoSELSwitch { get; private set; }
        public CVirtualFaderViewModel MonoFader { get; private set; }
        #endregion
    }
}
