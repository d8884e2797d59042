// Stand-in for VirtualUserControlLib (the surface control library, not available here): a lit
// switch of the surface. Its view (Views/CControlTemplates.xaml) calls vMouseButtonEvent on press
// and release.
using System;
using System.Windows.Media;
using Caliburn.Micro;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    public class CButtonViewModel : PropertyChangedBase
    {
        private readonly eButtonColor m_eFirstColor;
        private readonly eButtonColor m_eSecondColor;
        private SolidColorBrush m_scbBackGround = ControlColorProperty.m_scbColor_OFF;
        private bool m_bBtnEnable = true;
        private double m_dFontSize = 12d;

        public CButtonViewModel(eButtonColor eFirstColor, eButtonColor eSecondColor, string strLabel, int nTag)
        {
            m_eFirstColor = eFirstColor;
            m_eSecondColor = eSecondColor;
            ButtonLabel = strLabel;
            ButtonTag = nTag;
        }

        /// <summary>
        /// Raised on press and on release, after IsMouseDown is set.
        /// </summary>
        public event EventHandler RaiseOnMouseButtonEvnt;

        public string ButtonLabel { get; private set; }

        public int ButtonTag { get; private set; }

        public bool IsMouseDown { get; private set; }

        public double SetFontSize
        {
            get { return m_dFontSize; }
            set { m_dFontSize = value; NotifyOfPropertyChange(() => SetFontSize); }
        }

        public SolidColorBrush ButtonBackGround
        {
            get { return m_scbBackGround; }
            private set { m_scbBackGround = value; NotifyOfPropertyChange(() => ButtonBackGround); }
        }

        public bool IsBtnEnable
        {
            get { return m_bBtnEnable; }
            private set { m_bBtnEnable = value; NotifyOfPropertyChange(() => IsBtnEnable); }
        }

        /// <summary>
        /// 0 shows OFF, 1 the first colour and 2 the second; the button is enabled.
        /// </summary>
        public void vUpdateElement(int nColorIndex)
        {
            ButtonBackGround = (1 == nColorIndex) ? ControlColorProperty.m_scbColors[(int)m_eFirstColor]
                             : (2 == nColorIndex) ? ControlColorProperty.m_scbColors[(int)m_eSecondColor]
                             : ControlColorProperty.m_scbColor_OFF;
            IsBtnEnable = true;
        }

        public void vDisableElement()
        {
            ButtonBackGround = ControlColorProperty.m_scbColor_OFF;
            IsBtnEnable = false;
        }

        /// <summary>
        /// Takes the other button's tag, colour and state.
        /// </summary>
        public void vAssignElement(CButtonViewModel cOther)
        {
            ButtonTag = cOther.ButtonTag;
            ButtonBackGround = cOther.ButtonBackGround;
            IsBtnEnable = cOther.IsBtnEnable;
        }

        public void vMouseButtonEvent(bool bMouseDown)
        {
            IsMouseDown = bMouseDown;
            RaiseOnMouseButtonEvnt?.Invoke(this, EventArgs.Empty);
        }
    }
}
