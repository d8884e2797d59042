using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Media.Imaging;
using VirtualUserControlLib.ViewModels;
using VirtualCompact.TestHarness;
using VirtualCompact.Event_Handlers;
using VirtualUserControlLib.Common;
using VirtualCompact.Models;
using nsVirtualApiCompact;

namespace VirtualCompact.ViewModels
{
	/// <summary>
	/// Represents the fader section which displays individual fader strip and meter layers,
	/// sets default colors and provides feed back to the fader strip control 
	/// </summary>
    class CFaderSectionViewModel
    {
		#region Private Member variables

		/// <summary>
		/// The strip count is read once, at construction, from
		/// CVirtualConsoleInterface.LayerFaderCount.
		/// </summary>
		private int m_nTotalFaderBayCount;
		private CCaptureState m_cCaptureState;
		private BitmapImage m_bitmapFaderMetersLight, m_bitmapFaderMetersDark;

		#endregion

		#region Constructor

		/// <summary>
		/// Initialises Variables 
		/// </summary>
		public CFaderSectionViewModel()
		{
			m_nTotalFaderBayCount = CVirtualConsoleInterface.LayerFaderCount;
            m_cCaptureState = CCaptureState.CaptureStateInstance;
			// FaderLists is built here, so every update and query method expects the constructor
			// to have run.
			vInitialiseFaderSection();
			
		}

		#endregion Constructor

		#region Public Initialise Methods

		/// <summary>
		/// Creates the Bitmap Images of the Fader Meter Layers(Dark and Light)
		/// </summary>
		/// <param name="nLayerValue">Layer Value</param>
		/// <returns>Bitmap of the Fader Meter Layers</returns>
		private BitmapImage bitmapFaderMetersCreation(int nLayerValue)
		{
			// Even layer values use the light image and odd ones the dark image, so 0 gives light
			// and 1 gives dark. UriSource has to be set between BeginInit and EndInit.
			BitmapImage bitmapFaderMeters = new BitmapImage();
			bitmapFaderMeters.BeginInit();

			
				bitmapFaderMeters.UriSource = nLayerValue % 2 == 0 ? ControlColorProperty.m_uriLight
																	: ControlColorProperty.m_uriDark;
			

			bitmapFaderMeters.EndInit();
			return bitmapFaderMeters;
		}

		/// <summary>
		/// Initialises the Fader Section
		/// </summary>
		private void vInitialiseFaderSection()
		{
			int nIndex = 0;
			int nFaderMeterImageCount = 1;
			FaderLists = new List<CVirtualFaderStripViewModel>();
			FaderLists.Clear();

			// Creates Bitmap for Fader Meters
			m_bitmapFaderMetersLight = bitmapFaderMetersCreation(0);
			// Both meter images are made once and shared by all strips. Strips do not get their
			// own copies.
			m_bitmapFaderMetersDark = bitmapFaderMetersCreation(1);

			BitmapImage bitmapMeterSource = null;
			BitmapImage bitmapMeterSourceGEQ = null;
			Color colorDefault;

			// Even strips use grey (51,51,51) and odd strips use black. This matches the
			// light/dark meter images, so neighbouring strips always look different.
			Color colorLight = Color.FromRgb(51, 51, 51);
			Color colorDark = Colors.Black;

			for (; nIndex < m_nTotalFaderBayCount; nIndex++)
			{
				if (nIndex % 2 == 0)
				{
					colorDefault = colorLight;
					bitmapMeterSource = m_bitmapFaderMetersLight;
				}
				else
				{
					colorDefault = colorDark;
					bitmapMeterSource = m_bitmapFaderMetersDark;

				}

				// The last 14 strips get the frequency images SiCx_freq_1 to SiCx_freq_14 in
				// order. With 30 strips, indices 16-29 get images 1-14. The variable is never set
				// back to null, so this works only because the GEQ strips come last.
				if (nIndex >= m_nTotalFaderBayCount - 14)
				{
					bitmapMeterSourceGEQ = new BitmapImage();
					bitmapMeterSourceGEQ.BeginInit();
					bitmapMeterSourceGEQ.UriSource = new Uri("/VirtualCompact;component/Images/SiCx_freq_" +
														nFaderMeterImageCount++ + ".png", UriKind.Relative);
					bitmapMeterSourceGEQ.EndInit();
				
				}


				// Four IDs come from the index, with bases 61, 93, 125 and 157. For example, index
				// 2 gives 63, 95, 127 and 159. The bases are 32 apart, so the ranges stay separate
				// only while there are at most 32 strips.
				CVirtualFaderStripViewModel cVirtualFader = new CVirtualFaderStripViewModel(
					"FaderStrip" + (nIndex + 1), ((int)ECompactControlID.E_COMPACT_CONTROL_ID_FADER_01 + nIndex),
					((int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_ON_01 + nIndex), ((int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SEL_01 + nIndex),
					((int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_SOLO_01 + nIndex), nIndex, (nIndex + 1), ControlColorProperty.m_stfad_style,
					ControlColorProperty.m_dbfad_OFF, ControlColorProperty.m_dseGlo_OFF,
					new SolidColorBrush(colorDefault), bitmapMeterSource, bitmapMeterSourceGEQ, ControlColorProperty.m_imgFaderCap, null);

				// Only strips that received a frequency image show the GEQ label.
				if (bitmapMeterSourceGEQ != null)
					cVirtualFader.vEnableFaderGEQLabel();

				FaderLists.Add(cVirtualFader);

			}

		}

		#endregion Public Initialise Methods

		#region Public Methods

		/// <summary>
		/// Updates ON button state
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <param name="nColorIndex">Color Code</param>
		/// <param name="cCtrlSectVM">Control Group instance</param>
		/// 
		public void vUpdateSwitchOnControls(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
		{
			try
			{
				// This is a linear search by tag, and only the first match is updated. An unknown
				// ID does nothing. Errors go to the main window's error reporter and are not
				// rethrown.
				foreach (CVirtualFaderStripViewModel cfader in FaderLists)
					if (nControlID == cfader.ChannelFaderON.ButtonTag )
					{
						cfader.ChannelFaderON.vUpdateElement(nColorIndex);
						break;
					}

				// The channel control section's ON follows the channel it shows.
				if (nControlID == cCtrlSectVM.ControlON.ButtonTag)
					cCtrlSectVM.ControlON.vUpdateElement(nColorIndex);
			}
			catch (Exception e)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
			}
		}

		/// <summary>
		/// Updates SEL button state
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <param name="nColorIndex">Color Code</param>
		/// <param name="cCtrlSectVM">Control Group instance</param>
		public void vUpdateSwitchSelControls(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
		{
			 try
			{
				foreach (CVirtualFaderStripViewModel cfader in FaderLists)
					 if (nControlID == cfader.ChannelFaderSEL.ButtonTag)
					{
						cfader.ChannelFaderSEL.vUpdateElement(nColorIndex);
						break;
					}
			}
			catch (Exception e)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
			}
		}

		/// <summary>
		/// Updates SOLO button state
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <param name="nColorindex">Color Code</param>
		/// <param name="cCtrlSectVM">Control Group instance</param>
		/// 
		public void vUpdateSwitchSoloControls(int nControlID, int nColorindex, CControlFaderViewModel cCtrlSectVM)
		{
			try
			{
				foreach (CVirtualFaderStripViewModel cfader in FaderLists)
					if (nControlID == cfader.ChannelFaderSOLO.ButtonTag )
					{
						cfader.ChannelFaderSOLO.vUpdateElement(nColorindex);

						// The channel control section's SOLO follows it while the section shows
						// this strip, told by the ON tag it holds; LR and Mono leave it disabled.
						if (cfader.ChannelFaderON.ButtonTag == cCtrlSectVM.ControlON.ButtonTag)
							cCtrlSectVM.ControlSOLO.vUpdateElement(nColorindex);
						break;
					}
			}
			catch (Exception e)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
			}
		}

		/// <summary>
		/// Updates Encoder State
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <param name="nData">Value</param>
		public void vUpdateEncoder(int nControlID, int nData)
		{
			try
			{
				// Encoders are matched by EncoderTag, not by ButtonTag.
				foreach (CVirtualFaderStripViewModel cfader in FaderLists)
					if (nControlID == cfader.ChannelFaderRotary.EncoderTag)
					{
						cfader.ChannelFaderRotary.vSetEncoderData(nData);
						break;
					}
			}
			catch (Exception e)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
			}
		}

		/// <summary>
		/// Updates Fader Slider Value
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <param name="nData">Value</param>
		public void vUpdateFaderSlider(int nControlID, int nData)
		{
			try
			{
				foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
				{
					if (nControlID == cVirtualFaderStrip.ChannelFader.FaderTag)
					{
						// This writes the slider position directly, and fader glow is left as it
						// is.
						cVirtualFaderStrip.ChannelFader.SliderValue = nData;
						break;
					}
				}
			}
			catch (Exception e)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
			}
		}

		/// <summary>	
		/// Updates Fader Glow
		/// </summary>
		/// <param name="nControlID"> Control ID</param>
		/// <param name="nColorIndex">Color code</param>
		public void vUpdateFaderGlow(int nControlID, int nColorIndex)
		{
			try
			{
				foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
				{
					if (nControlID == cVirtualFaderStrip.ChannelFader.FaderTag)
					{
						cVirtualFaderStrip.ChannelFader.vUpdateFaderElement(nColorIndex);
						break;
					}
				}
			}

			catch (Exception e)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
			}
		}
		
		/// <summary>
		/// Returns Fader Glow value
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <returns>Drawing brush</returns>
		public DrawingBrush GetFaderGlow(int nControlID)
		{
			// An unknown ID returns the OFF glow brush.
			DrawingBrush myBrush = ControlColorProperty.m_dbfad_OFF;

			foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
			{
				if (nControlID == cVirtualFaderStrip.ChannelFader.FaderTag)
				{
					myBrush = cVirtualFaderStrip.ChannelFader.FaderBackGround;
					break;
				}
			}

			return myBrush;
		}

		/// <summary>
		/// Gets fader value for the given control ID
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <returns>Fader value</returns>
		public int GetFaderValue(int nControlID)
		{
			// An unknown ID returns zero, the same as a fader at zero. The cast drops any
			// fractional part of the slider value.
			int nFaderValue = ConstantDeclaration.ZERO;

			foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
			{
				if (nControlID == cVirtualFaderStrip.ChannelFader.FaderTag)
				{
					nFaderValue = (int)cVirtualFaderStrip.ChannelFader.SliderValue;
					break;
				}
			}

			return nFaderValue;

		}

		/// <summary>
		/// Get the encoder segment
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <param name="nEncoderSegment">Encoder id</param>
		/// <returns>true if colored</returns>
		public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
		{
			// nEncoderSegment is 1-based, so segment 1 reads RotaryLED[0]. A segment counts as lit
			// when its fill differs from DefaultLEDFill. An out-of-range segment throws, and this
			// method does not catch it. An unknown ID gives false.
			bool bLEDState = false;

			foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
			{
				if (nControlID == cVirtualFaderStrip.ChannelFaderRotary.EncoderTag)
				{
					bLEDState = cVirtualFaderStrip.ChannelFaderRotary.DefaultLEDFill !=
						cVirtualFaderStrip.ChannelFaderRotary.RotaryLED[nEncoderSegment - 1].LEDFillColor;
					break;
				}
			}

			return bLEDState;
		}

		/// <summary>
		/// Get the LED status for ON key
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <returns>SolidColorBrush</returns>
		public SolidColorBrush GetONSwitchLed(int nControlID)
		{
			SolidColorBrush myBrush = ControlColorProperty.m_scbColor_OFF;

			foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
			{
				if (nControlID == cVirtualFaderStrip.ChannelFaderON.ButtonTag)
				{
					myBrush = cVirtualFaderStrip.ChannelFaderON.ButtonBackGround;
					break;
				}
			}

			return myBrush;
		}

		/// <summary>
		/// Get the LED status for SOLO key
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <returns>SolidColorBrush</returns>

		public SolidColorBrush GetSOLOSwitchLed(int nControlID)
		{
			SolidColorBrush myBrush = ControlColorProperty.m_scbColor_OFF;

			foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
			{
				if (nControlID == cVirtualFaderStrip.ChannelFaderSOLO.ButtonTag)
				{
					myBrush = cVirtualFaderStrip.ChannelFaderSOLO.ButtonBackGround;
					break;
				}
			}

			return myBrush;
		}

		/// <summary>
		/// Get the LED status for SEL key
		/// </summary>
		/// <param name="nControlID">Control ID</param>
		/// <returns>SolidColorBrush</returns>
		
		public SolidColorBrush GetSELSwitchLed(int nControlID)
		{
			SolidColorBrush myBrush = ControlColorProperty.m_scbColor_OFF;

			foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
			{
				if (nControlID == cVirtualFaderStrip.ChannelFaderSEL.ButtonTag)
				{
					myBrush = cVirtualFaderStrip.ChannelFaderSEL.ButtonBackGround;
					break;
				}
			}

			return myBrush;
		}

        /// <summary>
        /// Capture the LedStatus
        /// </summary>
        /// <param name="DictLEDStatus">Dictionary for Led Capture</param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
           // Adds three entries per strip, for ON, SEL and SOLO, each keyed by its own ButtonTag.
           foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
                {
                    m_cCaptureState.vCaptureState(DictLEDStatus, cVirtualFaderStrip.ChannelFaderON.ButtonTag,
                       Common.StringColorData.GetColorString(cVirtualFaderStrip.ChannelFaderON.ButtonBackGround));
                    m_cCaptureState.vCaptureState(DictLEDStatus, cVirtualFaderStrip.ChannelFaderSEL.ButtonTag,
                        Common.StringColorData.GetColorString(cVirtualFaderStrip.ChannelFaderSEL.ButtonBackGround));
                    m_cCaptureState.vCaptureState(DictLEDStatus, cVirtualFaderStrip.ChannelFaderSOLO.ButtonTag,
                        Common.StringColorData.GetColorString(cVirtualFaderStrip.ChannelFaderSOLO.ButtonBackGround));
                }
            
        }

        /// <summary>
        /// Capture the FaderStatus
        /// </summary>
        /// <param name="DictFaderStatus">Dictionary for Fader Capture</param>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            // Slider values are stored truncated to whole numbers.
            foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictFaderStatus, cVirtualFaderStrip.ChannelFader.FaderTag,
                        (int)cVirtualFaderStrip.ChannelFader.SliderValue);
            }
        }

        /// <summary>
        /// Capture the FaderGlow Status
        /// </summary>
        /// <param name="DictFaderGlowStatus">Dictionary for Fader Glow Capture</param>
        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            foreach (CVirtualFaderStripViewModel cVirtualFaderStrip in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictFaderGlowStatus, cVirtualFaderStrip.ChannelFader.FaderTag,
                    Common.StringColorData.GetColorString(cVirtualFaderStrip.ChannelFader.FaderBackGround));
            }
        }

        /// <summary>
        /// Capture the EncoderSegment Status
        /// </summary>
        /// <param name="DictEncoderSegmentStatus">Dictionary for Encoder Segment Capture</param>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            // The default fill is passed in with the LED array so each segment can be judged lit
            // or unlit against it.
            foreach (CVirtualFaderStripViewModel cFadStrip in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus, cFadStrip.ChannelFaderRotary.EncoderTag,
                    cFadStrip.ChannelFaderRotary.DefaultLEDFill, cFadStrip.ChannelFaderRotary.RotaryLED);
            }
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Channel Fader List Property
        /// </summary>
        public List<CVirtualFaderStripViewModel> FaderLists
		{
			// The list is assigned only in vInitialiseFaderSection.
			get;
			private set;
		}

		/// <summary>
		/// Master Section Event Handler Class Property
		/// </summary>
		public CCommonEventHandlers Handle
		{
			get { return CCommonEventHandlers.CtrlEventHandler; }
		}
			#endregion
	}	
}
