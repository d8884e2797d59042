/*
 * Records control states into dictionaries owned by the caller and keyed by control ID, through
 * one shared instance. Each overload overwrites any earlier entry for the same ID, so capturing
 * twice keeps only the latest value.
 */
using System.Collections.Generic;
using System.Windows.Media;
using VirtualUserControlLib.ViewModels;
using VirtualCompact.Common;

namespace VirtualCompact.TestHarness
{
    public class CCaptureState
    {
        #region Singleton Instance

        private static readonly CCaptureState m_cCaptureState = new CCaptureState();

        public static CCaptureState CaptureStateInstance
        {
            get { return m_cCaptureState; }
        }

        /// <summary>
        /// Hide the default constructor
        /// </summary>
        private CCaptureState() { }
        #endregion Singleton Instance

        #region Public Methods
        public void vCaptureState(Dictionary<int, string> dictCapture, int nControlID, string strColorData)
        {
            dictCapture[nControlID] = strColorData;
        }

        public void vCaptureState(Dictionary<int, int> dictCapture, int nControlID, int nValueData)
        {
            dictCapture[nControlID] = nValueData;
        }

        /// <summary>
        /// Builds a 0/1 array over ROTLED_COUNT_24 LEDs. An entry is 0 where the LED's fill is the
        /// very brush object scbDefaultFill, because SolidColorBrush == compares references, and 1
        /// otherwise. RotaryLED needs at least that many entries, or indexing throws.
        /// </summary>
        public void vCaptureState(Dictionary<int, int[]> dictCapture, int nControlID, SolidColorBrush scbDefaultFill, CRotaryLEDViewModel[] RotaryLED)
        {
            int[] nLedValue = new int[(int)CompactHardware.ROTLED_COUNT_24];
            for (int i = 0; i < (int)CompactHardware.ROTLED_COUNT_24; i++)
            {
                nLedValue[i] = (scbDefaultFill == RotaryLED[i].LEDFillColor) ? 0 : 1;
            }
            dictCapture[nControlID] = nLedValue;
        }
        #endregion
    }
}
