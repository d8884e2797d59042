using System;
using System.Collections.Generic;
using System.Windows.Media;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualCompact.Models;
using VirtualCompact.Event_Handlers;
using VirtualCompact.Common;
using VirtualCompact.TestHarness;
using System.Windows.Input;
using nsVirtualApiCompact;

namespace VirtualCompact.ViewModels
{
    /// <summary>
    /// CCompactTouchScreenViewModel class implement all of the UI logic for compact touchscrenn UI.
    /// It has logic for all the control linked in the XAML screen.
    /// </summary>
    /// <remarks>
    /// All UI logic need to be written here, and all data structure geneated at modelview layer written in 
    /// {This is the ModelView layer for the MVVM architecture}
    /// </remarks>
    internal class CCompactTouchScreenViewModel
    {
        /// <summary>
        /// m_cTouchWindow is the viewmodel object size for the touchscreen control.
        /// </summary>
        private static CTouchScreenViewModel m_cTouchWindow = null;
        /// <summary>
        /// m_cMENUButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cMENUButton = null;
        /// <summary>
        ///  m_cAPPLYButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cAPPLYButton = null;
        /// <summary>
        /// m_cLEXButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cLEXButton = null;
        /// <summary>
        /// m_cCueListButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cCueListButton = null;
        /// <summary>
        /// m_cStoreButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cStoreButton = null;
        /// <summary>
        /// m_cNextButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cNextButton = null;
        /// <summary>
        /// m_cRecallButton is the viewmodel object store for the compact console
        /// <remarks>
        /// this is the viewmodel object for all switches and other button controls that need logic.
        /// it is used to programatically update the switches on, for animation etc
        /// </remarks>
        /// </summary>
        private CButtonViewModel m_cRecallButton = null;
        /// <summary>
        /// m_cEventHandler object to handle touchscreen event from main console. Each control 
        /// should be linked with the event handler for event invoc ations
        /// </summary>
        private CCommonEventHandlers m_cEventHandler = null;
        //the tag is used for sending text to the MainUI controls. 
        private static string m_strtagTSGUINAV = "TSGUINAV";                   

        /// <summary>
        /// constructor to initialize the CCompactTouchScreenViewModel object
        /// </summary>
        public CCompactTouchScreenViewModel()
        {
            //initialize all of viewmodel control object. This will be binded with viewmodel UI control object
            m_cAPPLYButton = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, "APPLY", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_APPLY);
            // Each tag here must equal the tag given for the same label in the
            // CTouchScreenViewModel call below. vUpdateTouchScreenControls matches on the
            // touch-screen tag and then updates the surface button with that label.
            // GetTouchScreenSwitchesLed and vCaptureLedStatus look buttons up by these same tags.
            m_cMENUButton = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, "MENU", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_MENU);
            m_cLEXButton = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "LEX", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LEXICON_ON);
            m_cCueListButton = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, "CUE LIST", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_CUE_LIST);
            m_cNextButton = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, "NEXT", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_NEXT);
            m_cRecallButton = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, "RECALL", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_RECALL);
            m_cStoreButton = new CButtonViewModel(eButtonColor.RED, eButtonColor.YELLOW, "STORE", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_STORE);

            // Labels and tags are passed in pairs: MENU 231, APPLY 232, CUE LIST 234, STORE 236,
            // NEXT 235, RECALL 237, LEX 245. The field is static, so each new instance replaces
            // the window that every instance reaches through TouchScreenWnd.
            m_cTouchWindow = new CTouchScreenViewModel("MENU", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_MENU,
                                                       "APPLY", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_APPLY,
                                                       "CUE LIST", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_CUE_LIST,
                                                       "STORE", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_STORE,
                                                       "NEXT", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_NEXT,
                                                       "RECALL", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_RECALL,
                                                       "LEX", (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LEXICON_ON,
                                                       (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_LEXICON_TAP_01,
                                                       (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_DISPLAY,
                                                       (int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_LEX_01, null, null);

            //initialize event handler and asssign switch font size
            m_cEventHandler = VirtualCompact.Event_Handlers.CCommonEventHandlers.CtrlEventHandler;
            // Order matters here. Font sizes need the button objects created above.
            // vSetEventHandler binds delegates to m_cEventHandler and m_cTouchWindow, so both must
            // be assigned before it runs.
            vSetSwitchFontSize();
            vSetEventHandler();                
        }

        /// <summary>
        /// Each control have viewmodel class lik CButtonViewModel have the switch font size, color and other related properties 
        /// viewmodel information, b4 XAML UI control binding. Once binding done the XAML control viewed will be updated with viewmodel state
        /// any change in viewmodel(eg- status) will get updated of XAML UI without fail. 
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_cAPPLYButton.SetFontSize = 14d;
            m_cMENUButton.SetFontSize = 14d;
            m_cLEXButton.SetFontSize = 14d;
            m_cCueListButton.SetFontSize = 13d;
            m_cNextButton.SetFontSize = 14d;
            m_cRecallButton.SetFontSize = 13d;
            m_cStoreButton.SetFontSize = 14d;
        }

        /// <summary>
        /// This method assign event handler for all touchscreen control. Every control must subscribe to the event handle incase if wants to 
        /// communicate with the touchhub control or simply check the event status
        /// </summary>
        private void vSetEventHandler()
        {
            //attaching all the falled event to the couch view control. This is gooing to receive call back method call
            //when a event is happening on capact touchscreen control. All event callback method is listed below.
            m_cTouchWindow.LexButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            // Every touch-screen button goes to the shared CCommonEventHandlers instance, not to
            // this class. Only the rotary controls, keys, text input and the wheel are handled
            // here.
            m_cTouchWindow.Tap1Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap2Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap3Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap4Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenCUEList.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenNEXT.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenSTORE.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.ToucScreenRECALL.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenMENU.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenApply.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            // The knob and the four LEX adjusters share the same three handlers. Those handlers
            // tell them apart only through the sender's IsTouchScreenAdjuster flag and
            // RotaryAdjusterTag.
            m_cTouchWindow.RotaryKnob.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.RotaryKnob.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
            m_cTouchWindow.RotaryKnob.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            // OnWinFormHostKeyEvnt casts the sender to CTouchScreenViewModel and the args to
            // KeyEventArgs, so this event must supply both.
            m_cTouchWindow.RaiseTouchControlEvent += new EventHandler(OnWinFormHostKeyEvnt);
            m_cTouchWindow.RaiseTextInputEvent += new EventHandler(OnWinFormHostTextEvnt);
            m_cTouchWindow.RaiseMouseEvent += new MouseWheelEventHandler(OnMouseWheelEvent);

            //for main surface control
            m_cMENUButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cAPPLYButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cLEXButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cCueListButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cStoreButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cNextButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cRecallButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
        }

        /// <summary>
        /// This method send ID and data to the G4hardware wrapper DLL, it is similar to the firmware that send event to the wrapper DLL. This method is 
        ///  used by all event hadler incase a event need to noitfy to firmware for a event hapenning on touchscreen control
        /// </summary>
        private void vSendHardwareEvent(int nControlID, int nData)
        {
            // Every outgoing event passes through here as a control ID plus a signed value. The
            // value is 1 or 0 for press and release, +1 or -1 for a step, or an adjuster delta.
            // Exceptions from the interface go back to the caller; most handlers report them in
            // the crash window.
            CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
        }

        /// <summary>
        /// This method enables or disables the four touchscreen rotary adjusters and the rotary knob.
        /// </summary>
        private void vEnableRotaryAdjuster(bool bEnableAdjuster)
        {
            // The knob and all four LEX adjusters are always switched together. Within this class
            // it is only called with true, from the LEX branch of vUpdateTouchScreenControls, so
            // nothing here disables them again.
            TouchScreenWnd.AdjusterLEX1.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX2.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX3.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX4.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.RotaryKnob.IsAdjusterEnable = bEnableAdjuster;            
        }

        /// <summary>
        /// this event get called to send mouse wheelevent to the main window 
        /// </summary>
        /// <remarks>
        /// this is the eventhandler method subscribed with compact and SI touchscreen. It sends mouse event at Ctrl surface for both tyouch screne
        /// control. 
        /// </remarks>
        private void OnMouseWheelEvent(object sender, MouseWheelEventArgs e)
        {
            // One step is sent per wheel event, whatever the size of e.Delta. Direction comes from
            // IsNavPressedUP, not from the wheel. For example, a notch while IsNavPressedUP is
            // false sends (60, -1).
            vSendHardwareEvent((int)ECompactControlID.E_COMPACT_CONTROL_ID_ENCODER_DISPLAY, 
                                (TouchScreenWnd.IsNavPressedUP == true) ? 1 : -1);
        }

        //-----------------------------------------------------------------------
        //
        // Function:    vUpdateTouchScreenControls
        //
        // Description: Update the touch screen buttons based on the consoletype.
        //
        // Input(s):    int nControlID - control ID
        //              int nColorIndex - second color indexvalue
        //
        // Output(s):   none
        //
        // Notes:       ControlID for the touch screen buttons are 241,231,
        //              232, 234,235,236,237,245
        //
        //-----------------------------------------------------------------------
        public void vUpdateTouchScreenControls(int nControlID, int nColorIndex)
        {
            //If ControlID is 234 for CUELIST, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            if (nControlID == TouchScreenWnd.TouchScreenCUEList.ButtonTag)
            {
                // Each branch compares against the touch-screen button's tag, then mirrors the
                // colour onto the surface button with the same label. An ID that matches no tag
                // changes nothing.
                TouchScreenWnd.TouchScreenCUEList.vUpdateElement(nColorIndex);
                CueListBtn.vUpdateElement(nColorIndex);
                // The ribbon flag is read after vUpdateElement so that it reflects any change the
                // update makes to IsBtnEnable. The same order is kept in the NEXT, STORE, RECALL
                // and MENU branches.
                CVirtualConsoleInterface.MainWindow.IsRibbonCuelistEnabled = CueListBtn.IsBtnEnable;
            }
            //If ControlID is 235 for NEXT, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            else if (nControlID == TouchScreenWnd.TouchScreenNEXT.ButtonTag)
            {
                TouchScreenWnd.TouchScreenNEXT.vUpdateElement(nColorIndex);
                NextButton.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonNextEnabled = NextButton.IsBtnEnable;
            }
            //If ControlID is 236 for STORE, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            else if (nControlID == TouchScreenWnd.TouchScreenSTORE.ButtonTag)
            {
                TouchScreenWnd.TouchScreenSTORE.vUpdateElement(nColorIndex);
                StoreList.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonStoreEnabled = StoreList.IsBtnEnable;
            }
            //If ControlID is 237 for RECALL, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            else if (nControlID == TouchScreenWnd.ToucScreenRECALL.ButtonTag)
            {
                TouchScreenWnd.ToucScreenRECALL.vUpdateElement(nColorIndex);
                RecallBtn.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonRecallEnabled = RecallBtn.IsBtnEnable;
            }
            //If ControlID is 231 for MENU, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            else if (nControlID == TouchScreenWnd.TouchScreenMENU.ButtonTag)
            {
                TouchScreenWnd.TouchScreenMENU.vUpdateElement(nColorIndex);
                SurfaceMENUButton.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonMenuEnabled = SurfaceMENUButton.IsBtnEnable;
            }
            //If ControlID is 232 for APPLY, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            else if (nControlID == TouchScreenWnd.TouchScreenApply.ButtonTag)
            {
                // APPLY has no ribbon flag, so only the two buttons are updated.
                TouchScreenWnd.TouchScreenApply.vUpdateElement(nColorIndex);
                ApplyButton.vUpdateElement(nColorIndex);
            }
            //If ControlID is 245 for LEX, update its own element and also the 
            //corresponding button element with specifed color in the main surface
            else if (nControlID == TouchScreenWnd.LexButton.ButtonTag)
            {
                // LEX is the only branch that also touches the adjusters. Any LEX update, whatever
                // its colour, enables the knob and all four adjusters.
                TouchScreenWnd.LexButton.vUpdateElement(nColorIndex);
                LexButton.vUpdateElement(nColorIndex);
                //enable all the rotary adjusters
                this.vEnableRotaryAdjuster(true);
            }
        }

        //-----------------------------------------------------------------------
        //
        // Function:    GetTouchScreenSwitchesLed
        //
        // Description: This is the function to be called to get the colors for
        //              the dedicated touch screen switches. 
        //
        // Input(s):    nControlID  = Control ID based on the switch on the 
        //              touchscreen
        //
        // Output(s):   Color for the switch specified by the control ID
        //
        // Notes:       none
        //
        //-----------------------------------------------------------------------
        public SolidColorBrush GetTouchScreenSwitchesLed(int nControlID)
        {
            // An ID that is not one of the seven surface tags returns the OFF brush. Callers
            // therefore cannot tell an unknown ID from a switch that is off.
            SolidColorBrush scbSwitchColor = ControlColorProperty.m_scbColor_OFF;
            if (nControlID == m_cAPPLYButton.ButtonTag)
                scbSwitchColor = m_cAPPLYButton.ButtonBackGround;
            else if (nControlID == m_cMENUButton.ButtonTag)
                scbSwitchColor = m_cMENUButton.ButtonBackGround;
            else if (nControlID == m_cLEXButton.ButtonTag)
                scbSwitchColor = m_cLEXButton.ButtonBackGround;
            else if (nControlID == m_cCueListButton.ButtonTag)
                scbSwitchColor = m_cCueListButton.ButtonBackGround;
            else if (nControlID == m_cStoreButton.ButtonTag)
                scbSwitchColor = m_cStoreButton.ButtonBackGround;
            else if (nControlID == m_cNextButton.ButtonTag)
                scbSwitchColor = m_cNextButton.ButtonBackGround;
            else if (nControlID == m_cRecallButton.ButtonTag)
                scbSwitchColor = m_cRecallButton.ButtonBackGround;

            return scbSwitchColor;
        }

        //-----------------------------------------------------------------------
        //
        // Function:    vCaptureLedStatus
        //
        // Description: This method capture all switch on led status and store it
        //              into keyvalue pair list.
        //
        // Input(s):    Dictionary<int, string> DictLEDStatus - key value pair
        //
        // Output(s):   none
        //
        // Notes:       none
        //
        //-----------------------------------------------------------------------
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            //create a insatce of capture state for touchsqcren switches and capture all switch states
            CCaptureState cCaptureStateInstance = CCaptureState.CaptureStateInstance;
            // Keys are the surface button tags and values are colour strings from StringColorData,
            // so recorded states can be compared by control ID. What happens to a key already in
            // the dictionary depends on vCaptureState.
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cAPPLYButton.ButtonTag, StringColorData.GetColorString(m_cAPPLYButton.ButtonBackGround));
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cMENUButton.ButtonTag, StringColorData.GetColorString(m_cMENUButton.ButtonBackGround));
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cLEXButton.ButtonTag, StringColorData.GetColorString(m_cLEXButton.ButtonBackGround));
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cCueListButton.ButtonTag, StringColorData.GetColorString(m_cCueListButton.ButtonBackGround));
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cStoreButton.ButtonTag, StringColorData.GetColorString(m_cStoreButton.ButtonBackGround));
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cNextButton.ButtonTag, StringColorData.GetColorString(m_cNextButton.ButtonBackGround));
            cCaptureStateInstance.vCaptureState(DictLEDStatus, m_cRecallButton.ButtonTag, StringColorData.GetColorString(m_cRecallButton.ButtonBackGround));
        }

        /// <summary>
        /// this is the custome eventhandler method for the rotary adjsuter control, if the control like IsAdjusterEnable is true that mean
        /// rotaryadjuster is inside a touchscreen, this property is used to send relevent event to DLL. 
        /// </summary>
        /// <remarks>
        /// this is the main eventhandler method for double click and to send touch adjuster swirch event to DLL.
        /// every touch screen adjuster sends double click event at this method and the left knob sends double click at this method.
        /// </remarks>
        public void OnRotaryAdjusterDoubleClickEvnt(Object sender, EventArgs e)
        {
            // Any failure, including a sender that is not a CRotaryAdjusterViewModel, is shown in
            // the crash report window instead of escaping the event.
            try
            {
                if (((CRotaryAdjusterViewModel)sender).IsTouchScreenAdjuster)
                {
                    // All touch-screen adjusters share control 233, so the hardware cannot tell
                    // which one was double-clicked. Adjusters that are not touch-screen ones send
                    // nothing on double click.
                    vSendHardwareEvent((int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_ENCODER, 1);
                }
            }
            catch (Exception exInfo)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo);
            }
        }

        /// <summary>
        /// this is the custome eventhandler method for the rotary adjsuter control, if the control like IsAdjusterEnable is true that mean
        /// rotaryadjuster is inside a touchscreen, this property is used to send relevent event to DLL. 
        /// </summary>
        /// <remarks>
        /// this method subscribed with all 4 rotaryadjuster and the left knob.
        /// </remarks>
        public void OnRotaryAjusterMouseDownUpEvnt(Object sender, EventArgs e)
        {
            try
            {
                // Press and release from touch-screen adjusters go out as control 233 with 1 or 0.
                // Other adjusters use their own RotaryAdjusterTag. A press followed by a release
                // gives two events.
                if (((CRotaryAdjusterViewModel)sender).IsTouchScreenAdjuster)
                {
                    //for touch screen rotary adjuster send strict mentioned value
                    vSendHardwareEvent((int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_DISPLAY_ENCODER,
                                        (((CRotaryAdjusterViewModel)sender).IsMousedown == true) ? 1 : 0);
                }
                else
                {
                    //for rotaryadjuster not insode touch screene, send the control specific ID and value
                    vSendHardwareEvent(((CRotaryAdjusterViewModel)sender).RotaryAdjusterTag,
                                     (((CRotaryAdjusterViewModel)sender).IsMousedown == true) ? 1 : 0);
                }
            }
            catch (Exception exInfo)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo);
            }
        }

        /// <summary>
        /// this is the custome eventhandler method for the rotary adjsuter control, if the control like IsAdjusterEnable is true that mean
        /// rotaryadjuster is inside a touchscreen, this property is used to send relevent event to DLL. 
        /// </summary>
        /// <remarks>
        /// this method subscribed with all 4 rotaryadjuster and the left knob.  ti is used to send all the value to the DLL if mouse is down and 
        /// amouse is moved on the touchscreen rotary knob. Count is the variable used to maintain the speed up. it is set on the rotary adjsuter.
        /// so for evry event call back one / four value is sent along with control ID depinding upon the adjustment type. in dlla will fix the adjustment
        /// on the possible range
        /// </remarks>
        public void OnRotaryAdjusterMouseMoveEvnt(Object sender, EventArgs e)
        {
            try
            {
                CRotaryAdjusterViewModel cRotaryAdjuster = ((CRotaryAdjusterViewModel)sender);
                // The same delta is sent SendCount times, which is how speed-up works. For
                // example, SendCount 4 with a delta of 1 sends four (tag, 1) events. A SendCount
                // of 0 or less sends nothing.
                for (int nCount = 0; nCount < cRotaryAdjuster.SendCount; nCount++)
                {
                    // Unlike press and release, movement always uses the adjuster's own tag, even
                    // for touch-screen adjusters. Touch-screen adjusters send AdjusterKnobDelta
                    // and the others send Delta.
                    vSendHardwareEvent(cRotaryAdjuster.RotaryAdjusterTag,
                                    cRotaryAdjuster.IsTouchScreenAdjuster ? cRotaryAdjuster.AdjusterKnobDelta : cRotaryAdjuster.Delta);
                }
            }
            catch (Exception exInfo)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo);
            }
        }

        /// <summary>
        /// This method is the eventhandle for the cuhc window up down switch. every time a switch is presed it send the keypress message with up and 
        /// donw to UI
        /// </summary>
        public void OnWinFormHostTextEvnt(Object sender, EventArgs e)
        {
            // There is no try/catch here, unlike the other handlers, so a failure in
            // SendKeypressMessage goes back to whoever raised the text event.
            CVirtualConsoleInterface.IStartComms.SendKeypressMessage(m_strtagTSGUINAV, TouchScreenWnd.KeyPressVal);
        }

        /// <summary>
        /// This method get called by the touchscreeen UI form WPF control host to the winform control to colled all the key press event, this is the evenhandle
        /// for the rotary adjustert control, it send both ctrl A and B keypress event both.
        /// </summary>
        public void OnWinFormHostKeyEvnt(Object sender, EventArgs e)
        {
            try
            {
                //create touchscreen control vioew object and 
                CTouchScreenViewModel cTouchScreen = (CTouchScreenViewModel)sender;
                // A sender or args of another type throws InvalidCastException, which is caught
                // below and reported.
                Key kPressedKey = ((KeyEventArgs)e).Key;

                //validate whether user pressed a arrow controls
                switch (kPressedKey)
                {
                    // Escape is matched only to be ignored. Any key not listed here also does
                    // nothing.
                    case Key.Escape:
                        break;
                    // Return is sent as a full APPLY click through the touch-screen APPLY tag:
                    // press (1) first, then release (0).
                    case Key.Return:
                        {
                            //just simulate a switch click on the apply control as the same control exist on the touchscreeen props window
                            vSendHardwareEvent(cTouchScreen.TouchScreenApply.ButtonTag, 1);
                            vSendHardwareEvent(cTouchScreen.TouchScreenApply.ButtonTag, 0);
                        } break;
                    case Key.Down:
                    {
                        // Down steps the knob by -1 and Up by +1, one step per key event. Focus
                        // then returns to TouchScreenWFH so following arrow keys keep reaching the
                        // hosted form.
                        vSendHardwareEvent(cTouchScreen.RotaryKnob.RotaryAdjusterTag, -1);
                        cTouchScreen.TouchScreenWFH.Focus();
                    } break;
                    case Key.Up:
                    {
                        vSendHardwareEvent(cTouchScreen.RotaryKnob.RotaryAdjusterTag, 1);
                        cTouchScreen.TouchScreenWFH.Focus();
                    } break;
                }
            }
            catch (Exception exInfo)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo);
            }
        }

        //------------------------------------------------------------------
        //
        // Function:    OnMainSurfaceBtnEvnt
        //
        // Description: Based the event subscribed sends the event to 
        //              G4dll to update to Firmware
        //
        // Input(s):    user event of each individual control
        //
        // Output(s):   None
        //
        // Notes:       None
        //
        //-------------------------------------------------------------------
        public void OnMainSurfaceBtnEvnt(Object sender, EventArgs e)
        {
            try
            {
                // A hidden touch screen is shown before the event is forwarded. Only Hidden is
                // checked, so a Collapsed window stays as it is.
                if (System.Windows.Visibility.Hidden == TouchScreenWnd.TouchScreen.Visibility)
                {
                    TouchScreenWnd.TouchScreen.Show();
                }

                // The handler fires for both press and release, and IsMouseDown picks 1 or 0. A
                // click therefore gives two events with the button's own tag.
                vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, 
                    ((CButtonViewModel)sender).IsMouseDown ? 1 : 0);
            }
            catch (Exception exInfo)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo);
            }
        }

        //-----------------------------------------------------------------------
        //
        // Function:    vOnTouchScreenClosed
        //
        // Description: Supporting persistence logic for touchscreen control.
        //              Saves the visibility and position of the touchscreen
        //              window in the settings.
        //
        // Input(s):    none
        //
        // Output(s):   none
        //
        // Notes:       none
        //
        //-----------------------------------------------------------------------
        public void vOnTouchScreenClosed()
        {
            // Visibility is saved as 1 for Visible and 0 for any other state.
            Properties.Settings.Default.TouchScreenWindowState =
                            (TouchScreenWnd.TouchScreen.Visibility == System.Windows.Visibility.Visible) ? 1 : 0;

            //must validate the window state 
            if (TouchScreenWnd.TouchScreen.WindowState == System.Windows.WindowState.Normal)
            {
                // Position is saved only in the Normal state, so a minimised or maximised window
                // does not replace the last saved normal position.
                Properties.Settings.Default.TouchscreenLeft = TouchScreenWnd.TouchScreen.Left;
                Properties.Settings.Default.TouchscreenTop = TouchScreenWnd.TouchScreen.Top;
            }

            // Without Save, the values set above last only until the process exits.
            Properties.Settings.Default.Save();
        }     

        #region PublicProperty

        /// <summary>
        /// getter of m_cMENUButton, every time main surface menu button get pressed it is polled
        /// </summary>
        public CButtonViewModel SurfaceMENUButton
        {
            get { return m_cMENUButton; }
        }

        /// <summary>
        /// getter of m_cAPPLYButton, every time main surface apply button get pressed it is polled
        /// </summary>
        public CButtonViewModel ApplyButton
        {
            get { return m_cAPPLYButton; }
        }

        /// <summary>
        /// getter of m_cLEXButton, every time main surface lex one touch button get pressed it is polled
        /// </summary>
        public CButtonViewModel LexButton
        {
            get { return m_cLEXButton; }
        }

        /// <summary>
        /// getter of m_cCueListButton, every time main surface CueList button get pressed it is polled
        /// </summary>
        public CButtonViewModel CueListBtn
        {
            get { return m_cCueListButton; }
        }

        /// <summary>
        /// getter of m_cStoreButton, every time main surface Store button get pressed it is polled
        /// </summary>
        public CButtonViewModel StoreList
        {
            get { return m_cStoreButton; }
        }

        /// <summary>
        /// getter of m_cNextButton, every time main surface Next button get pressed it is polled
        /// </summary>
        public CButtonViewModel NextButton
        {
            get { return m_cNextButton; }
        }

        /// <summary>
        /// getter of m_cRecallButton, every time main surface Recall button get pressed it is polled
        /// </summary>
        public CButtonViewModel RecallBtn
        {
            get { return m_cRecallButton; }
        }

        /// <summary>
        /// this is the getter of touchscreen view object. this object gives all eventhandler control 
        /// </summary>
        public CTouchScreenViewModel TouchScreenWnd
        {
            // This returns the static window, so every instance of this class sees the window
            // created by the most recent constructor.
            get { return m_cTouchWindow; }
        }
        #endregion
    }    
}
