/*
 * Holds what the main window shows: the chooser, the chosen console with its title, the ribbon
 * flags and the crash report. The constructor registers the instance as
 * CVirtualConsoleInterface.MainWindow, which the chooser and consoles use to show themselves or
 * report errors, so it must be built first. Each setter raises a property change, and a null
 * Console returns the view to the chooser.
 */
using Caliburn.Micro;
using VCommonConsoleLib.Interfaces;
using VirtualCompact.Models;

namespace VirtualCompact.ViewModels
{
    /// <summary>
    /// The main window: the chooser until a console is chosen, then that console under its title,
    /// the ribbon's enable flags and the crash report.
    /// </summary>
    public class CMainWindowViewModel : PropertyChangedBase
    {
        #region Private Members
        /// <summary>
        /// Shown before any console is chosen and again after the crash report closes.
        /// </summary>
        private const string m_strDefaultTitle = "VirtualCompact";
        private string m_strTitle = m_strDefaultTitle;
        private ISiConsole m_iConsole;
        private bool m_bRibbonMenuEnabled = true;
        private bool m_bRibbonCuelistEnabled = true;
        private bool m_bRibbonNextEnabled = true;
        private bool m_bRibbonStoreEnabled = true;
        private bool m_bRibbonRecallEnabled = true;
        #endregion

        #region Constructor
        public CMainWindowViewModel(CConsoleChooserViewModel cConsoleChooser)
        {
            ConsoleChooser = cConsoleChooser;
            ReportError = new CReportError();
            // Closing the crash report ends the console, and the chooser is offered again.
            ReportError.RaiseCrashCloseEvnt += (sender, e) => vShowConsole(null, m_strDefaultTitle);
            // Registered last, after ReportError exists, since consoles report failures through
            // MainWindow.ReportError; a later instance would replace this one.
            CVirtualConsoleInterface.MainWindow = this;
        }
        #endregion

        #region Public Methods
        public void vShowConsole(ISiConsole iConsole, string strTitle)
        {
            // Title is set before Console, so a view reacting to Console already sees the new
            // title; a null console clears the surface.
            Title = strTitle;
            Console = iConsole;
        }

        /// <summary>
        /// Saves the touch screen's place and visibility when the main window closes.
        /// </summary>
        public void vOnWindowClosing()
        {
            // Does nothing while the chooser is shown or for any console that is not the compact
            // one.
            CMainFormCompactViewModel cCompactConsole = Console as CMainFormCompactViewModel;
            if (null != cCompactConsole)
            {
                cCompactConsole.TouchScreen.vOnTouchScreenClosed();
            }
        }
        #endregion

        #region Public Properties
        public CReportError ReportError { get; private set; }

        public CConsoleChooserViewModel ConsoleChooser { get; private set; }

        /// <summary>
        /// The chosen console, or null while the chooser is shown.
        /// </summary>
        public ISiConsole Console
        {
            get { return m_iConsole; }
            // Notifies on every set, even when the value is unchanged.
            private set { m_iConsole = value; NotifyOfPropertyChange(() => Console); }
        }

        public string Title
        {
            get { return m_strTitle; }
            private set { m_strTitle = value; NotifyOfPropertyChange(() => Title); }
        }

        /// <summary>
        /// The ribbon flags start true and are set from outside; each set notifies.
        /// </summary>
        public bool IsRibbonMenuEnabled
        {
            get { return m_bRibbonMenuEnabled; }
            set { m_bRibbonMenuEnabled = value; NotifyOfPropertyChange(() => IsRibbonMenuEnabled); }
        }

        public bool IsRibbonCuelistEnabled
        {
            get { return m_bRibbonCuelistEnabled; }
            set { m_bRibbonCuelistEnabled = value; NotifyOfPropertyChange(() => IsRibbonCuelistEnabled); }
        }

        public bool IsRibbonNextEnabled
        {
            get { return m_bRibbonNextEnabled; }
            set { m_bRibbonNextEnabled = value; NotifyOfPropertyChange(() => IsRibbonNextEnabled); }
        }

        public bool IsRibbonStoreEnabled
        {
            get { return m_bRibbonStoreEnabled; }
            set { m_bRibbonStoreEnabled = value; NotifyOfPropertyChange(() => IsRibbonStoreEnabled); }
        }

        public bool IsRibbonRecallEnabled
        {
            get { return m_bRibbonRecallEnabled; }
            set { m_bRibbonRecallEnabled = value; NotifyOfPropertyChange(() => IsRibbonRecallEnabled); }
        }
        #endregion
    }
}
