using System;
using System.Globalization;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualCompact.Common;
using System.Security.Permissions;
using System.ComponentModel;
using VirtualCompact.Models;

namespace VirtualCompact.ViewModels
{
    /// <summary>
    /// crash report class support for the project and this delegate for event handler
    /// </summary>
    public class CReportError
    {
        /// <summary>
        /// Created once in the constructor and reused, so every reported error goes to the same
        /// crash window.
        /// </summary>
        private CReportCrashViewModel m_cCrashReport;

        //initialize a event object for mainwindow and to give notoiful to main window
        public event CancelEventHandler RaiseCrashCloseEvnt;

        /// <summary>
        /// constructor to intialize the report crash command get called with the controller
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public CReportError()
        {
            m_cCrashReport = new CReportCrashViewModel(null, null);

            if (null != m_cCrashReport)
            {
                //inot all fthe whout details like -OsVerson etc in track file
                m_cCrashReport.vSetCrashReportAssembly(Environment.OSVersion.VersionString, Environment.Version.ToString(),
                                                        Environment.SystemDirectory.ToString(CultureInfo.CurrentCulture), EventLogger.AssemblyCompany,
                                                        EventLogger.AssemblyProduct, EventLogger.AssemblyVersion);

                //subscribe with the event object and get message on closing
                m_cCrashReport.RaiseCloseEvent += new EventHandler(vCrashWindowClosing);
            }
        }

        /// <summary>
        /// method to handle if report error box is closed from user interaction
        /// </summary>
        public void vCrashWindowClosing(object sender, EventArgs args)
        {
            ///once window get closed IsConsoleInvoked is set to false, so that new instance of console is creaated
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            // IsConsoleInvoked is cleared before listeners run, so they already see it as false.
            // Listeners receive a null sender and null args.
            RaiseCrashCloseEvnt(null, null);
        }

        /// <summary>
        /// method to show the exception details in the crash report window
        /// </summary>
        public void vReportError(Exception exInfo)
        {
            //exception will work only if hte report error object is created.
            if (null != m_cCrashReport)
            {
                // Only the message, current directory and working set are shown. The stack trace
                // and inner exception are not passed on.
                m_cCrashReport.vDisplayExceptioInfo(exInfo.Message, Environment.CurrentDirectory.ToString(CultureInfo.CurrentCulture),
                    Environment.WorkingSet.ToString(CultureInfo.CurrentCulture));
                // Show is called on every report, so a second error reuses the window that is
                // already open.
                m_cCrashReport.CrashReportWnd.Show();
            }
        }
    }
}
