/*
 * Drives the compact control section: one ON switch, one SOLO switch and one fader that mirror
 * whichever strip, LR or Mono channel is selected, plus left and right arrows that step the
 * selection. vControlSectionApply takes the selected channel, records its position in
 * m_nFaderIterator and points the control elements at that channel, after which
 * vUpdateCtrlMoveButtons disables whichever arrow has reached an end. The arrow handlers only move
 * the iterator and send the matching fader-strip switch press to the console through
 * CVirtualConsoleInterface; they do not reassign the control elements themselves. Positions run 0
 * to LayerFaderCount - 1 for strips, LayerFaderCount for LR and LayerFaderCount + 1 for Mono.
 */
namespace VirtualCompact.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using VirtualUserControlLib.ViewModels;
    using VirtualUserControlLib.Common;
    using VirtualCompact.Models;
    using System.Windows;
    using VirtualCompact.Event_Handlers;
    using VirtualCompact.Common;
    using nsVirtualApiCompact;
      
    public class CControlFaderViewModel : INotifyPropertyChanged
    {        
        #region Instance Data

        private CButtonViewModel m_cMoveLeft;
        private CButtonViewModel m_cMoveRight;
        private List<CVirtualFaderStripViewModel> m_FaderLists;
        private CButtonViewModel m_cLRONSwitch;
        private CButtonViewModel m_cLRSELSwitch;
        private CVirtualFaderViewModel m_cLRFader;
        private CButtonViewModel m_cMonoONSwitch;
        private CButtonViewModel m_cMonoSELSwitch;
        private CVirtualFaderViewModel m_cMonoFader;
        private CButtonViewModel m_cControlON;
        private CButtonViewModel m_cControlSOLO;
        private CVirtualFaderViewModel m_cControlFader;
        /// <summary>
        /// False until the first vControlSectionApply, so ON and SOLO stay inactive until a channel
        /// is first selected and are enabled only once.
        /// </summary>
        private bool m_bEnableCtrlButtons;
        /// <summary>
        /// Selection position in the range 0 to LayerFaderCount + 1, shared by apply, the arrow
        /// handlers and the switch-press index; the arrow enabling and the sent switch number both
        /// depend on it staying in that range.
        /// </summary>
        private int m_nFaderIterator;
        #endregion Intance Data

         /// <summary>
        /// Initializes a new instance of the CControlFaderViewModel class.
        /// </summary>
        public CControlFaderViewModel(List<CVirtualFaderStripViewModel> FaderLists,
            CButtonViewModel LRChannelONSwitch, CButtonViewModel LRChannelSELSwitch, 
            CVirtualFaderViewModel FaderChannelLR, CButtonViewModel MONOChannelONSwitch, 
            CButtonViewModel MONOChannelSELSwitch, CVirtualFaderViewModel FaderChannelMono)
        {                  
            // The strip list is kept by reference and indexed directly by strip number, so it must
            // hold at least LayerFaderCount entries.
            m_FaderLists = FaderLists;
            m_cLRONSwitch = LRChannelONSwitch;
            m_cLRSELSwitch = LRChannelSELSwitch;
            m_cLRFader = FaderChannelLR;
            m_cMonoONSwitch = MONOChannelONSwitch;
            m_cMonoSELSwitch = MONOChannelSELSwitch;
            m_cMonoFader = FaderChannelMono;

            // The arrows and the control switches get the invalid control ID, so they carry no
            // console control of their own; ON and SOLO instead take over a channel's element when
            // a channel is applied.
            m_cMoveLeft = new CButtonViewModel(eButtonColor.BLUE, eButtonColor.GREEN, "<",(int)ECompactControlID.E_COMPACT_CONTROL_INVALID);                
            m_cMoveLeft.SetFontSize = 25;
            m_cMoveRight = new CButtonViewModel(eButtonColor.BLUE, eButtonColor.GREEN, ">",(int)ECompactControlID.E_COMPACT_CONTROL_INVALID);                
            m_cMoveRight.SetFontSize = 25;
            m_cControlON = new CButtonViewModel(eButtonColor.RED,eButtonColor.GREY,string.Empty,(int)ECompactControlID.E_COMPACT_CONTROL_INVALID);              
            m_cControlSOLO = new CButtonViewModel(eButtonColor.YELLOW, eButtonColor.GREEN, string.Empty, (int)ECompactControlID.E_COMPACT_CONTROL_INVALID);

            m_nFaderIterator = 0;
            m_bEnableCtrlButtons = false;
        }        

        #region Private functions

        /// <summary>
        /// At position 0 the left arrow is disabled, at the Mono position the right arrow is
        /// disabled, and anywhere else both are on. An arrow is re-enabled only when it reports
        /// itself disabled, so an active arrow is not updated again. With a count of 16, position
        /// 17 (Mono) disables right and enables left.
        /// </summary>
        private void vUpdateCtrlMoveButtons()
        {
            if (0 == m_nFaderIterator)
            {
                ControlFaderMoveLeft.vDisableElement();

                if (false == ControlFaderMoveRight.IsBtnEnable)
                    ControlFaderMoveRight.vUpdateElement(1);
            }
            else if ((CVirtualConsoleInterface.LayerFaderCount + 1) == m_nFaderIterator)
            {
                ControlFaderMoveRight.vDisableElement();

                if (false == ControlFaderMoveLeft.IsBtnEnable)
                    ControlFaderMoveLeft.vUpdateElement(1);
            }
            else
            {
                if (false == ControlFaderMoveRight.IsBtnEnable)
                    ControlFaderMoveRight.vUpdateElement(1);

                if (false == ControlFaderMoveLeft.IsBtnEnable)
                    ControlFaderMoveLeft.vUpdateElement(1);
            }
        }

        /// <summary>
        /// Strips keep their index, LR maps to LayerFaderCount and Mono to LayerFaderCount + 1; any
        /// other value leaves the iterator unchanged.
        /// </summary>
        private void vUpdateFaderIterator(int nFaderStrip)
        {
            if (0 <= nFaderStrip && CVirtualConsoleInterface.LayerFaderCount > nFaderStrip)
                this.m_nFaderIterator = nFaderStrip;
            else if ((int)eChannelType.E_CHANNEL_LR == nFaderStrip)
                this.m_nFaderIterator = CVirtualConsoleInterface.LayerFaderCount;
            else if ((int)eChannelType.E_CHANNEL_MONO == nFaderStrip)
                this.m_nFaderIterator = CVirtualConsoleInterface.LayerFaderCount + 1;            
        }

        /// <summary>
        /// Sends 1 on mouse down and 0 on mouse up for the switch at this offset from
        /// E_SWITCHPRESS_FADERSTRIP_0, so a release reaches the pressed switch only if the iterator
        /// has not moved in between.
        /// </summary>
        private void OnSelectFaderStrip(bool bMouseDown)
        {
            int nFaderStrip = GetActualFaderStripValue();
            CVirtualConsoleInterface.IStartComms.SendHardwareEvent((int)eControlSurfaceEvents.E_SWITCHPRESS_FADERSTRIP_0 + nFaderStrip, bMouseDown ? 1:0);
        }

        /// <summary>
        /// Strip positions are returned unchanged; only LR and Mono positions are shifted, by an
        /// amount that depends on the console type, and other console types get no shift.
        /// </summary>
        private int GetActualFaderStripValue()
        {            
                int nFaderStrip = this.m_nFaderIterator;

                // LR and Mono send their switch presses at a model-dependent distance past the
                // last strip. With a count of 14 on the Compact 16, LR's index 14 becomes 30,
                // SEL_LR less SEL_01.
                if (VirtualCompact.Common.EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16 == CVirtualConsoleInterface.eConsoleType && nFaderStrip >= CVirtualConsoleInterface.LayerFaderCount)
                    nFaderStrip += 16;
                if (VirtualCompact.Common.EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24 == CVirtualConsoleInterface.eConsoleType && nFaderStrip >= CVirtualConsoleInterface.LayerFaderCount)
                    nFaderStrip += 8;

                return nFaderStrip;
            
        }

        private void vEnableControlButtons()
        {
            m_cControlON.vUpdateElement(1);
            m_cControlSOLO.vUpdateElement(1);
        }

        /// <summary>
        /// The handler is copied to a local first so a listener removed between the null check and
        /// the call cannot lead to invoking null.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }        
        #endregion Private functions

        #region Public functions

        /// <summary>
        /// Expects a strip index, E_CHANNEL_LR or E_CHANNEL_MONO; an unrecognised value changes
        /// neither the iterator nor the assigned elements, though the arrows are still refreshed.
        /// </summary>
        public void vControlSectionApply(int nFaderStrip)
        {
            // Enabling happens on the first call only, so later calls leave the switch state to
            // vAssignElement and vDisableElement.
            if (false == this.m_bEnableCtrlButtons)
            {
                vEnableControlButtons();
                this.m_bEnableCtrlButtons = true;
            }

            vUpdateFaderIterator(nFaderStrip);

            // This tests nFaderStrip rather than the iterator, so these range checks must match
            // those in vUpdateFaderIterator.
            if (0 <= nFaderStrip && CVirtualConsoleInterface.LayerFaderCount > nFaderStrip)
            {
                ControlON.vAssignElement(m_FaderLists[nFaderStrip].ChannelFaderON);
                ControlSOLO.vAssignElement(m_FaderLists[nFaderStrip].ChannelFaderSOLO);
                ControlFader = m_FaderLists[nFaderStrip].ChannelFader;
            }
            else if ((int)eChannelType.E_CHANNEL_LR == nFaderStrip)
            {
                // LR and Mono have no SOLO switch here, so SOLO is disabled instead of assigned.
                ControlON.vAssignElement(m_cLRONSwitch);
                ControlSOLO.vDisableElement();
                ControlFader = m_cLRFader;
            }
            else if ((int)eChannelType.E_CHANNEL_MONO == nFaderStrip)
            {
                ControlON.vAssignElement(m_cMonoONSwitch);
                ControlSOLO.vDisableElement();
                ControlFader = m_cMonoFader;
            }            

            // Runs after the iterator update so the arrows reflect the new position.
            vUpdateCtrlMoveButtons();
        }

        #region Events functions

        /// <summary>
        /// The iterator moves only on mouse down and stops at the Mono position. The switch event
        /// is sent on both press and release, and the release goes to the position already moved
        /// to.
        /// </summary>
        public void OnMoveFaderStripRight(object sender, EventArgs e)
        {
            CButtonViewModel ctrlButton = (CButtonViewModel)sender;

            if (ctrlButton.IsMouseDown && 0 <= m_nFaderIterator && CVirtualConsoleInterface.LayerFaderCount + 1 > m_nFaderIterator)             
                this.m_nFaderIterator++;          

            OnSelectFaderStrip(ctrlButton.IsMouseDown);
        }

        /// <summary>
        /// Mirrors the right move and stops at position 0.
        /// </summary>
        public void OnMoveFaderStripLeft(object sender, EventArgs e)
        {
            CButtonViewModel ctrlButton = (CButtonViewModel)sender;

            if (ctrlButton.IsMouseDown && 0 < m_nFaderIterator && CVirtualConsoleInterface.LayerFaderCount + 1 >= m_nFaderIterator)            
                this.m_nFaderIterator--;        

            OnSelectFaderStrip(ctrlButton.IsMouseDown);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Events functions
        #endregion Public methods 

        #region Properties

        /// <summary>
        /// Exposes the shared control event handler for binding; every instance returns the same
        /// object.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }                

        public CButtonViewModel ControlFaderMoveLeft
        {
            get
            {
                return m_cMoveLeft;
            }
        }
        public CButtonViewModel ControlFaderMoveRight
        {
            get
            {
                return m_cMoveRight;
            }
        }

        public CButtonViewModel ControlON
        {
            get
            {
                return m_cControlON;
            }
            private set
            {
                m_cControlON = value;
                OnPropertyChanged("ControlON");
            }
        }

        public CButtonViewModel ControlSOLO
        {
            get 
            {
                return m_cControlSOLO;
            }
            private set
            {
                m_cControlSOLO = value;
                OnPropertyChanged("ControlSOLO");
            }
        }

        public CVirtualFaderViewModel ControlFader
        {
            get
            {
                return m_cControlFader;
            }
            // Replacing the fader reference raises PropertyChanged so the bound view switches to
            // the new fader, whereas ON and SOLO keep the same objects and only have their
            // elements reassigned.
            private set
            {
                m_cControlFader = value;
                OnPropertyChanged("ControlFader");
            }
        }        
        #endregion Properties
    }    
}
