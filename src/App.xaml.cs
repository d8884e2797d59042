using System.Windows;
using Caliburn.Micro;
using Ninject;
using VirtualCompact.ViewModels;

namespace VirtualCompact
{
    /// <summary>
    /// Starts the program: loads VirtualBinding into a kernel and shows the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            StandardKernel cKernel = new StandardKernel(new VirtualBinding());
            cKernel.Get<IWindowManager>().ShowWindow(cKernel.Get<CMainWindowViewModel>("Compact Main Window"));
        }
    }
}
