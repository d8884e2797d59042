using VirtualCompact.Common;
using VirtualCompact.ViewModels;

namespace VirtualCompact.Models
{
    /// <summary>
    /// State shared by every part of the console: its type and strip count (set by
    /// CVirtualCompactConsole), whether the engine runs, the way to the engine and the main window.
    /// </summary>
    public static class CVirtualConsoleInterface
    {
        private static readonly CCompactComms m_cCompactComms = new CCompactComms();

        public static EConsoleType eConsoleType { get; set; }

        public static int LayerFaderCount { get; set; }

        /// <summary>
        /// True only while the engine has started; nothing is sent to it before.
        /// </summary>
        public static bool IsConsoleInvoked { get; set; }

        public static CMainWindowViewModel MainWindow { get; set; }

        /// <summary>
        /// Sends to the engine.
        /// </summary>
        public static IStartComms IStartComms
        {
            get { return m_cCompactComms; }
        }

        /// <summary>
        /// Starts the engine and carries its answers.
        /// </summary>
        internal static CCompactComms CompactComms
        {
            get { return m_cCompactComms; }
        }
    }
}
