using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using VirtualCompact.Event_Handlers;
using VirtualCompact.Models;
using VirtualUserControlLib.ViewModels;
using VirtualCompact.TestHarness;
using Microsoft.Win32;
using VirtualUserControlLib.Common;

namespace VirtualCompact.Common
{
	/// <summary>
	/// To get the Colour info as text instead of DrawingBrush or SolidColor brush
	/// </summary>
   public static class StringColorData
    {
	   /// <summary>
	   /// To get string info on Drawing Brush colors
	   /// </summary>
	   /// <param name="dbColorInfo">DrawingBrush Type</param>
	   /// <returns>Colour info as string text</returns>
        public static string GetColorString(DrawingBrush dbColorInfo)
        {
            // The brush types do not overload ==, so this compares references. Only the shared
            // ControlColorProperty instances are recognised. Any other brush, even one of the same
            // colour, or null, returns an empty string.
            if (ControlColorProperty.m_dbfad_GREEN == dbColorInfo)
                return "GREEN";
            if (ControlColorProperty.m_dbfad_BLUE == dbColorInfo)
                return "BLUE";
            if (ControlColorProperty.m_dbfad_ORANGE == dbColorInfo)
                return "ORANGE";
            if (ControlColorProperty.m_dbfad_PURPLE == dbColorInfo)
                return "PURPLE";
            if (ControlColorProperty.m_dbfad_RED == dbColorInfo)
                return "RED";
            if (ControlColorProperty.m_dbfad_WHITE == dbColorInfo)
                return "WHITE";
            if (ControlColorProperty.m_dbfad_YELLOW == dbColorInfo)
                return "YELLOW";
            if (ControlColorProperty.m_dbfad_OFF == dbColorInfo)
                return "OFF";

            return string.Empty;
        }

		/// <summary>
		/// To get string info on SolidColor brush Colors
		/// </summary>
		/// <param name="dbColorInfo">SolidColorBrush type</param>
		/// <returns>Colour info as text </returns>
        public static string GetColorString(SolidColorBrush dbColorInfo)
        {
            // This also compares references, so only the shared ControlColorProperty brushes map
            // to a name. Anything else returns an empty string.
            if (ControlColorProperty.m_scbColor_GREEN == dbColorInfo)
                return "GREEN";
            if (ControlColorProperty.m_scbColor_BLUE == dbColorInfo)
                return "BLUE";
            if (ControlColorProperty.m_scbColor_ORANGE == dbColorInfo)
                return "ORANGE";
            if (ControlColorProperty.m_scbColor_PURPLE == dbColorInfo)
                return "PURPLE";
            if (ControlColorProperty.m_scbColor_RED == dbColorInfo)
                return "RED";
            if (ControlColorProperty.m_scbColor_WHITE == dbColorInfo)
                return "WHITE";
            if (ControlColorProperty.m_scbColor_YELLOW == dbColorInfo)
                return "YELLOW";
            if (ControlColorProperty.m_scbColor_OFF == dbColorInfo)
                return "OFF";
            return string.Empty;
        }
    }
}
