// Stand-in for VirtualUserControlLib (the surface control library, not available here): the crash
// report window. Closing it hides it for reuse and raises RaiseCloseEvent.
using System;
using System.Windows;
using Caliburn.Micro;

namespace VirtualUserControlLib.ViewModels
{
    public class CReportCrashViewModel : PropertyChangedBase
    {
        private string m_strAssemblyInfo = string.Empty;
        private string m_strReport = string.Empty;

        public CReportCrashViewModel(Window wndOwner, string strTitle)
        {
            CrashReportWnd = new Window { Title = strTitle ?? "Crash Report", Content = this, Owner = wndOwner,
                                          Width = 520, Height = 320 };
            CrashReportWnd.Closing += (sender, e) =>
            {
                e.Cancel = true;
                CrashReportWnd.Hide();
                RaiseCloseEvent?.Invoke(this, EventArgs.Empty);
            };
        }

        public event EventHandler RaiseCloseEvent;

        public Window CrashReportWnd { get; private set; }

        public string CrashReport
        {
            get { return m_strReport; }
            private set { m_strReport = value; NotifyOfPropertyChange(() => CrashReport); }
        }

        public void vSetCrashReportAssembly(string strOSVersion, string strClrVersion, string strSystemDirectory,
                                            string strCompany, string strProduct, string strVersion)
        {
            m_strAssemblyInfo = string.Join(Environment.NewLine, strProduct + " " + strVersion, strCompany,
                                            "OS: " + strOSVersion, "CLR: " + strClrVersion, "System: " + strSystemDirectory);
        }

        public void vDisplayExceptioInfo(string strMessage, string strCurrentDirectory, string strWorkingSet)
        {
            CrashReport = string.Join(Environment.NewLine, strMessage, string.Empty, m_strAssemblyInfo,
                                      "Directory: " + strCurrentDirectory, "Working set: " + strWorkingSet);
        }
    }
}
