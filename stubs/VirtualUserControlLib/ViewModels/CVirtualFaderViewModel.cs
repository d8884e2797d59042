// Stand-in for VirtualUserControlLib (the surface control library, not available here): a motor
// fader, 0 to 1024, with its glow. Its view calls vFaderPress when the knob is taken and vFaderDrag
// as it moves.
using System;
using System.Windows.Media;
using Caliburn.Micro;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    public class CVirtualFaderViewModel : PropertyChangedBase
    {
        private double m_dSliderValue;
        private DrawingBrush m_dbBackGround = ControlColorProperty.m_dbfad_OFF;

        public CVirtualFaderViewModel(int nFaderTag)
        {
            FaderTag = nFaderTag;
        }

        public event EventHandler RaiseFaderDragEvent;

        public event EventHandler RaiseFaderPressEvent;

        public int FaderTag { get; private set; }

        public double SliderValue
        {
            get { return m_dSliderValue; }
            set { m_dSliderValue = value; NotifyOfPropertyChange(() => SliderValue); }
        }

        public DrawingBrush FaderBackGround
        {
            get { return m_dbBackGround; }
            private set { m_dbBackGround = value; NotifyOfPropertyChange(() => FaderBackGround); }
        }

        /// <summary>
        /// Shows the glow of colour index nColorIndex; an unknown index shows OFF.
        /// </summary>
        public void vUpdateFaderElement(int nColorIndex)
        {
            FaderBackGround = (nColorIndex > 0 && nColorIndex < ControlColorProperty.m_dbfadColors.Length)
                            ? ControlColorProperty.m_dbfadColors[nColorIndex] : ControlColorProperty.m_dbfad_OFF;
        }

        public void vFaderPress()
        {
            RaiseFaderPressEvent?.Invoke(this, EventArgs.Empty);
        }

        public void vFaderDrag()
        {
            RaiseFaderDragEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
