// Stand-in for VirtualUserControlLib (the surface control library, not available here): one channel
// strip of the surface: encoder, ON, SEL and SOLO switches, fader and meter images.
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    public class CVirtualFaderStripViewModel : PropertyChangedBase
    {
        private Visibility m_visGEQLabel = Visibility.Collapsed;

        public CVirtualFaderStripViewModel(string strName, int nFaderTag, int nOnTag, int nSelTag, int nSoloTag,
            int nEncoderTag, int nStripNumber, Style stFaderStyle, DrawingBrush dbFaderOff, DropShadowEffect dseGlowOff,
            SolidColorBrush scbStripBackground, BitmapImage bitmapMeter, BitmapImage bitmapMeterGEQ, ImageSource imgFaderCap,
            string strStripLabel)
        {
            StripName = strName;
            StripLabel = strStripLabel ?? nStripNumber.ToString();
            StripBackground = scbStripBackground;
            MeterSource = bitmapMeter;
            MeterSourceGEQ = bitmapMeterGEQ;
            FaderCap = imgFaderCap;
            ChannelFaderRotary = new CRotaryEncoderViewModel(nEncoderTag);
            ChannelFaderON = new CButtonViewModel(eButtonColor.RED, eButtonColor.GREY, "ON", nOnTag);
            ChannelFaderSEL = new CButtonViewModel(eButtonColor.GREEN, eButtonColor.YELLOW, "SEL", nSelTag);
            ChannelFaderSOLO = new CButtonViewModel(eButtonColor.YELLOW, eButtonColor.GREEN, "SOLO", nSoloTag);
            ChannelFader = new CVirtualFaderViewModel(nFaderTag);
        }

        public string StripName { get; private set; }

        public string StripLabel { get; private set; }

        public SolidColorBrush StripBackground { get; private set; }

        public BitmapImage MeterSource { get; private set; }

        public BitmapImage MeterSourceGEQ { get; private set; }

        public ImageSource FaderCap { get; private set; }

        public CRotaryEncoderViewModel ChannelFaderRotary { get; private set; }

        public CButtonViewModel ChannelFaderON { get; private set; }

        public CButtonViewModel ChannelFaderSEL { get; private set; }

        public CButtonViewModel ChannelFaderSOLO { get; private set; }

        public CVirtualFaderViewModel ChannelFader { get; private set; }

        public Visibility GEQLabelVisibility
        {
            get { return m_visGEQLabel; }
            private set { m_visGEQLabel = value; NotifyOfPropertyChange(() => GEQLabelVisibility); }
        }

        public void vEnableFaderGEQLabel()
        {
            GEQLabelVisibility = Visibility.Visible;
        }
    }
}
