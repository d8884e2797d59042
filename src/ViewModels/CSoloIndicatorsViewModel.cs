using System.Windows.Media;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using nsVirtualApiCompact;

namespace VirtualCompact.ViewModels
{
	/// <summary>
	/// Represents the SIP, PFL and AFL LED Indicators
	/// </summary>
	public class CSoloIndicatorsViewModel
	{
	
		#region Private Member variables

		/// <summary>
		/// These three LEDs are addressed by response ID, not by tag.
		/// </summary>
		private CButtonViewModel m_cSIPLed ;
		private CButtonViewModel m_cPFLLed  ;
		private CButtonViewModel m_cAFLLed ;

		#endregion

		#region Constructor

		/// <summary>
		/// Instantiates SIP,PFL,AFL Leds
		/// </summary>
		public CSoloIndicatorsViewModel()
		{
			// All three share tag 65535, so the tag cannot tell them apart. vUpdateSOLOLeds and
			// GetLedStatus choose the LED by response ID instead.
			m_cSIPLed = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.OFF,
																		ConstantDeclaration.EMPTY_STR, (int)ECompactControlID.E_COMPACT_CONTROL_INVALID);

			m_cPFLLed = new CButtonViewModel(eButtonColor.RED, eButtonColor.OFF,
																			ConstantDeclaration.EMPTY_STR, (int)ECompactControlID.E_COMPACT_CONTROL_INVALID);

			m_cAFLLed = new CButtonViewModel(eButtonColor.YELLOW, eButtonColor.OFF,
																			  ConstantDeclaration.EMPTY_STR, (int)ECompactControlID.E_COMPACT_CONTROL_INVALID);
		}


		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// Update the SOLO Leds
		/// </summary>
		/// <param name="nResponseID">The ResposeID of the Led</param>
		/// <param name="nColorIndex">LedColorIndex</param>
		public void vUpdateSOLOLeds(ECompactResponseID nResponseID, int nColorIndex)
		{

			// Any response ID other than SIP, PFL or AFL is ignored.
			switch (nResponseID)
			{
				case ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_SIP:
					m_cSIPLed.vUpdateElement(nColorIndex);
					break;

				case ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_PFL:
					m_cPFLLed.vUpdateElement(nColorIndex);
					break;

				case ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_AFL:
					m_cAFLLed.vUpdateElement(nColorIndex);
					break;
			}
		}


		/// <summary>
		/// To Get Led Status
		/// </summary>
		/// <param name="nResponseID">Led Response ID</param>
		/// <returns>Return Led color</returns>
		public SolidColorBrush GetLedStatus(int nResponseID)
		{
			SolidColorBrush myBrush = ControlColorProperty.m_scbColor_OFF;

			// The int is cast to the enum. Any value that is not SIP, PFL or AFL returns the OFF
			// brush.
			switch ((ECompactResponseID)nResponseID)
			{
				case ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_SIP:
					myBrush = m_cSIPLed.ButtonBackGround;
					break;

				case ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_PFL:
					myBrush = m_cPFLLed.ButtonBackGround;
					break;

				case ECompactResponseID.E_COMPACT_RESPONSE_LED_SCREEN_INDICATOR_AFL:
					myBrush = m_cAFLLed.ButtonBackGround;
					break;
			}
			return myBrush;

		}

		#endregion Public Methods

		#region Public Properties

		/// <summary>
		/// SIP LED Button Property 
		/// </summary>
		public CButtonViewModel SIPLed
		{ 
			get { return m_cSIPLed; }
		}

		/// <summary>
		/// PFL LED Button Property 
		/// </summary>
		public CButtonViewModel PFLLed
		{ 
			get { return m_cPFLLed; }
		}

		/// <summary>
		/// AFL LED Button Property 
		/// </summary>
		public CButtonViewModel AFLLed
		{ 
			get { return m_cAFLLed; }
		}

		#endregion Public Properties
	
	}
}
