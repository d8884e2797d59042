using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using VirtualCompact.Models;
using VirtualCompact.Event_Handlers;
using VirtualCompact.TestHarness;
using nsVirtualApiCompact;

namespace VirtualCompact.ViewModels
{
	/// <summary>
	/// Represents the Control section terminal with BUS, Matrix and FX Follow buttons
	/// </summary>
	class CFaderFollowViewModel
	{
		#region Private Member Variables

		/// <summary>
		/// The order of this array is fixed: indices 0-13 are the Bus keys, 14-17 the Matrix keys
		/// and 18-21 the FX keys. The Follow properties below read fixed indices, so this order
		/// must be kept.
		/// </summary>
		private CButtonViewModel[] m_cFaderFollowBtn;

		#endregion

		#region Constructor

		/// <summary>
		/// Instantiate the Follow buttons array and initialises the buttons
		/// </summary>
		public CFaderFollowViewModel()
		{
			// The size 22 sets the ID range: the switches take IDs 201 to 222.
			m_cFaderFollowBtn = new CButtonViewModel[22];
			vInitializeFaderFollowSwitch();

		}

		#endregion Constructor

		#region Initialise Methods

		/// <summary>
		/// Instantiate the Follow Button Elements
		/// </summary>
		private void vInitializeFaderFollowSwitch()
		{
			// GetUpperBound gives the last index (21), not the count, so every loop over this
			// array uses <=.
			int nLastIndex = m_cFaderFollowBtn.GetUpperBound(0);
			// IDs are given in array order, one each: index 0 gets 201, index 13 gets 214, index
			// 14 gets 215 and index 21 gets 222.
			int nSwitchID = (int)ECompactControlID.E_COMPACT_CONTROL_ID_SWITCH_FOLLOW_BUS_01;			//switch control ID range starts from 201

			for (int nIndex = 0; nIndex <= nLastIndex; nIndex++)
			{
				if (nIndex < 14)
				{
					m_cFaderFollowBtn[nIndex] = new CButtonViewModel(eButtonColor.RED, eButtonColor.OFF,
						ConstantDeclaration.EMPTY_STR, nSwitchID++);							//Initailise Bus Red Button
				}
				else if (nIndex >= 14 && nIndex <= (nLastIndex - 4))
				{
					// The upper limit is nLastIndex - 4 = 17, so there are four white Matrix keys and
					// the last four indices fall through to FX.
					m_cFaderFollowBtn[nIndex] = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.OFF,
						ConstantDeclaration.EMPTY_STR, nSwitchID++);							//Initailise Matrix White Button
				}
				else if (nIndex <= nLastIndex)
				{
					// Indices 18-21 are the yellow FX keys.
					m_cFaderFollowBtn[nIndex] = new CButtonViewModel(eButtonColor.YELLOW, eButtonColor.OFF,
						ConstantDeclaration.EMPTY_STR, nSwitchID++);							//Initailise FX Yellow buttons
				}
			}

		}


		#endregion Initialise Methods

		#region Public Methods

		/// <summary>
		/// Sets the background colour of the Follow switch with the given ID
		/// </summary>
		/// <param name="nControlID">Master Switch ID</param>
		/// <param name="nColorIndex">BackGround Color of the BUTTON</param>
		public void vUpdateFollowFaderSwitch(int nControlID, int nColorIndex)
		{
			// This is a linear search by ButtonTag. An ID outside 201-222 changes nothing.
			// Exceptions from vUpdateElement are reported to the main window and are not rethrown.
			try
			{
				int nLastIndex = m_cFaderFollowBtn.GetUpperBound(0);

				for (int nMasterIndex = 0; nMasterIndex <= nLastIndex; nMasterIndex++)
				{
					// Tags are unique by construction, so stopping at the first match misses
					// nothing.
					if (nControlID == m_cFaderFollowBtn[nMasterIndex].ButtonTag)
					{
						m_cFaderFollowBtn[nMasterIndex].vUpdateElement(nColorIndex);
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
		/// Returns the Master Follow Main switches LED status
		/// </summary>
		/// <param name="nControlID">Control Follow Switch ID</param>
		/// <returns>LED BUTTON Background colour</returns>
		public SolidColorBrush GetFaderFollowSwitchesLed(int nControlID)
		{
			// An unknown ID returns the OFF brush, so the caller cannot tell it from an unlit
			// switch.
			SolidColorBrush myBrush = ControlColorProperty.m_scbColor_OFF;
			int nLastIndex = m_cFaderFollowBtn.GetUpperBound(0);

			for (int nMasterIndex = 0; nMasterIndex <= nLastIndex; nMasterIndex++)
			{
				if (nControlID == m_cFaderFollowBtn[nMasterIndex].ButtonTag)
				{
					myBrush = m_cFaderFollowBtn[nMasterIndex].ButtonBackGround;
					break;
				}

			}

			return myBrush;
		}

		/// <summary>
		/// Captures the LED Status
		/// </summary>
		/// <param name="DictLEDStatus">Dictionary which holds the Control ID/Colour information</param>
		public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
		{
			// Adds one entry per switch, keyed by ButtonTag, with the colour as text. A brush that
			// StringColorData does not recognise is stored as an empty string.
			CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
			int nLastIndex = m_cFaderFollowBtn.GetUpperBound(0);

			for (int nIndex = 0; nIndex <= nLastIndex; nIndex++)
			{
				cCaptureState.vCaptureState(DictLEDStatus, m_cFaderFollowBtn[nIndex].ButtonTag,
												Common.StringColorData.GetColorString(m_cFaderFollowBtn[nIndex].ButtonBackGround));
			}
		}

		#endregion Public Methods

		#region Public Properties

		/// <summary>
		/// Master Section Event Handler Class Property
		/// </summary>
		public CCommonEventHandlers Handle
		{
			// Returns the shared control-section handler instance and does not create a new one.
			get { return CCommonEventHandlers.CtrlEventHandler; }
		}

		#region Follow Button Properties

		/// <summary>
		/// Control Section Follow Switch BUS 1
		/// </summary>
		public CButtonViewModel FollowButtonBus1
		{
			// Index 0 is ID 201. The Bus properties map indices 0-13 to IDs 201-214.
			get { return m_cFaderFollowBtn[0]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 2 
		/// </summary>
		public CButtonViewModel FollowButtonBus2
		{
			get { return m_cFaderFollowBtn[1]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 3 Property
		/// </summary>
		public CButtonViewModel FollowButtonBus3
		{
			get { return m_cFaderFollowBtn[2]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 4 Property
		/// </summary>
		public CButtonViewModel FollowButtonBus4
		{
			get { return m_cFaderFollowBtn[3]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 5 Property
		/// </summary>        
		public CButtonViewModel FollowButtonBus5
		{
			get { return m_cFaderFollowBtn[4]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 6 Property
		/// </summary>
		public CButtonViewModel FollowButtonBus6
		{
			get { return m_cFaderFollowBtn[5]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 7 Property
		/// </summary>
		public CButtonViewModel FollowButtonBus7
		{
			get { return m_cFaderFollowBtn[6]; }

		}

		/// <summary>
		///Control Section Follow Switch BUS 8 Property
		/// </summary>
		public CButtonViewModel FollowButtonBus8
		{
			get { return m_cFaderFollowBtn[7]; }

		}

		/// <summary>
		/// Control Section Follow Switch BUS 9 Property
		/// </summary>      
		public CButtonViewModel FollowButtonBus9
		{
			get { return m_cFaderFollowBtn[8]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 10 Property
		/// </summary>      
		public CButtonViewModel FollowButtonBus10
		{
			get { return m_cFaderFollowBtn[9]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 11 Property
		/// </summary>        
		public CButtonViewModel FollowButtonBus11
		{
			get { return m_cFaderFollowBtn[10]; }
		}

		/// <summary>
		/// Control Section Follow Switch BUS 12 Property
		/// </summary>        
		public CButtonViewModel FollowButtonBus12
		{
			get { return m_cFaderFollowBtn[11]; }

		}

		/// <summary>
		/// Control Section Follow Switch BUS 13 Property
		/// </summary>       
		public CButtonViewModel FollowButtonBus13
		{
			get { return m_cFaderFollowBtn[12]; }

		}

		/// <summary>
		/// Control Section Follow Switch BUS 14 Property
		/// </summary>	
		public CButtonViewModel FollowButtonBus14
		{
			get { return m_cFaderFollowBtn[13]; }
		}

		#endregion Follow Button Properties

		#region Matrix Button Properties

		/// <summary>
		/// Control Section Follow Switch Matrix 1  Property
		/// </summary>	
		public CButtonViewModel FollowButtonMtx1
		{
			// Matrix 1 is the first white key, index 14, ID 215.
			get { return m_cFaderFollowBtn[14]; }
		}

		/// <summary>
		/// Control Section Follow Switch Matrix 2  Property
		/// </summary>
		public CButtonViewModel FollowButtonMtx2
		{
			get { return m_cFaderFollowBtn[15]; }

		}

		/// <summary>
		/// Control Section Follow Switch Matrix 3  Property
		/// </summary>	
		public CButtonViewModel FollowButtonMtx3
		{
			get { return m_cFaderFollowBtn[16]; }

		}


		/// <summary>
		/// Control Section Follow Switch Matrix 4  Property
		/// </summary>
		public CButtonViewModel FollowButtonMtx4
		{
			get { return m_cFaderFollowBtn[17]; }

		}


		#endregion Matrix Button Properties

		#region FX Button Properties

		/// <summary>
		/// Control Section Follow Switch FX 1	 Property	 
		/// </summary>
		public CButtonViewModel FollowButtonFx1
		{
			// FX 1 is the first yellow key, index 18, ID 219.
			get { return m_cFaderFollowBtn[18]; }

		}

		/// <summary>
		/// Control Section Follow Switch FX 2   Property
		/// </summary>
		public CButtonViewModel FollowButtonFx2
		{
			get { return m_cFaderFollowBtn[19]; }

		}

		/// <summary>
		/// Control Section Follow Switch FX 3	 Property	
		/// </summary>
		public CButtonViewModel FollowButtonFx3
		{
			get { return m_cFaderFollowBtn[20]; }
		}

		/// <summary>
		/// Control Section Follow Switch FX 4	 Property	 
		/// </summary>
		public CButtonViewModel FollowButtonFx4
		{
			get { return m_cFaderFollowBtn[21]; }

		}


		#endregion FX Button Properties

		#endregion Public Properties

	}
}
