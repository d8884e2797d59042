/*
 * Maps the chosen size to an engine console type and a title, builds that console and hands it to
 * the main window to show.
 */
using VCommonConsoleLib.Common;
using VirtualCompact.Common;
using VirtualCompact.Models;
using VirtualCompact.Properties;

namespace VirtualCompact.ViewModels
{
    /// <summary>
    /// Offers the three console sizes; choosing one makes that console and shows it in the main
    /// window.
    /// </summary>
    public class CConsoleChooserViewModel
    {
        public void vChooseConsole(EConsoleVariant eConsoleVariant)
        {
            // Compact 32 is the default, so any variant other than kCompact16 or kCompact24 gives
            // a Compact 32 console and title.
            EConsoleType eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_32;
            string strTitle = Resources.SiCompact32Name;

            if (EConsoleVariant.kCompact16 == eConsoleVariant)
            {
                eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_16;
                strTitle = Resources.SiCompact16Name;
            }
            else if (EConsoleVariant.kCompact24 == eConsoleVariant)
            {
                eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_COMPACT_24;
                strTitle = Resources.SiCompact24Name;
            }

            CVirtualCompactConsole cConsole = new CVirtualCompactConsole(eConsoleType, eConsoleVariant);
            // Relies on CMainWindowViewModel having registered itself as MainWindow; vShowConsole
            // sets the title, then the console.
            CVirtualConsoleInterface.MainWindow.vShowConsole(cConsole.GetVirtualConsole, strTitle);
        }
    }
}
