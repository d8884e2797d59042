/*
 * Configures shared console state for a chosen Compact model and creates the view model that
 * serves as the console. The constructor stores the console type and the layer fader count in
 * CVirtualConsoleInterface statics before creating CMainFormCompactViewModel. Code that reads
 * those statics during that construction therefore already sees this console's values.
 */
using VirtualCompact.Common;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
using VirtualCompact.Models;

namespace VirtualCompact.ViewModels
{
    class CVirtualCompactConsole : IConsoleFactory
    {
        private ISiConsole m_iCompactConsole = null;
        private EConsoleVariant m_eConsoleVariant;
        /// <summary>
        /// Maps a variant to its layer fader count. Any variant other than the three Compact ones
        /// yields 0.
        /// </summary>
        private int nGetLayerFaderCount(EConsoleVariant eConsoleVariant)
        {
            switch (eConsoleVariant)
            {
                case EConsoleVariant.kCompact16:
                    return (int)ELayerFaderCount.E_COMPACT_16_FADER_COUNT;
                case EConsoleVariant.kCompact24:
                    return (int)ELayerFaderCount.E_COMPACT_24_FADER_COUNT;
                case EConsoleVariant.kCompact32:
                    return (int)ELayerFaderCount.E_COMPACT_32_FADER_COUNT;
                default: 
                    return 0;
            }
        }

        public CVirtualCompactConsole(EConsoleType eConsoleType, EConsoleVariant eConsoleVariant)
        {
            m_eConsoleVariant = eConsoleVariant;
            // These statics are shared by the whole process, so creating a second console
            // overwrites the first one's type and fader count.
            CVirtualConsoleInterface.eConsoleType = eConsoleType;
            CVirtualConsoleInterface.LayerFaderCount = nGetLayerFaderCount(m_eConsoleVariant);
            m_iCompactConsole = new CMainFormCompactViewModel(); 
        }

        /// <summary>
        /// Returns the object created in the constructor, the same one on every read.
        /// </summary>
        public ISiConsole GetVirtualConsole
        {
            get { return m_iCompactConsole; }
        }
    }
}
