// Stand-in for VirtualUserControlLib (the surface control library, not available here): a rotary
// encoder with its ring of LEDs. Its view calls vEncoderMove for each step of the mouse wheel.
using System;
using System.Windows.Media;
using Caliburn.Micro;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    public class CRotaryLEDViewModel : PropertyChangedBase
    {
        private SolidColorBrush m_scbFill;

        public CRotaryLEDViewModel(SolidColorBrush scbFill)
        {
            m_scbFill = scbFill;
        }

        public SolidColorBrush LEDFillColor
        {
            get { return m_scbFill; }
            set { m_scbFill = value; NotifyOfPropertyChange(() => LEDFillColor); }
        }
    }

    public class CRotaryEncoderViewModel
    {
        /// <summary>
        /// Number of LEDs in the ring.
        /// </summary>
        public const int ROTARY_LED_COUNT = 24;

        public CRotaryEncoderViewModel(int nEncoderTag)
        {
            EncoderTag = nEncoderTag;
            DefaultLEDFill = ControlColorProperty.m_scbColor_OFF;
            RotaryLED = new CRotaryLEDViewModel[ROTARY_LED_COUNT];
            for (int nIndex = 0; nIndex < ROTARY_LED_COUNT; nIndex++)
                RotaryLED[nIndex] = new CRotaryLEDViewModel(DefaultLEDFill);
        }

        /// <summary>
        /// Raised for each step, after RotaryDelta is set.
        /// </summary>
        public event EventHandler RaiseEncoderMoveEvent;

        public int EncoderTag { get; private set; }

        public int RotaryDelta { get; private set; }

        public SolidColorBrush DefaultLEDFill { get; private set; }

        public CRotaryLEDViewModel[] RotaryLED { get; private set; }

        /// <summary>
        /// Lights the first nData LEDs of the ring; the others show DefaultLEDFill.
        /// </summary>
        public void vSetEncoderData(int nData)
        {
            for (int nIndex = 0; nIndex < ROTARY_LED_COUNT; nIndex++)
                RotaryLED[nIndex].LEDFillColor = (nIndex < nData) ? ControlColorProperty.m_scbColor_GREEN : DefaultLEDFill;
        }

        public void vEncoderMove(int nDelta)
        {
            RotaryDelta = nDelta;
            RaiseEncoderMoveEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
