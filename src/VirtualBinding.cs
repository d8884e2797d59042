/*
 * Registers Ninject bindings for Caliburn.Micro's window manager and event aggregator and for
 * three view models. Every binding is in singleton scope, so each resolves to one shared instance
 * per kernel.
 */
namespace VirtualCompact
{
    using System;
    using System.Runtime.InteropServices;
    using VirtualCompact.ViewModels;
    using Caliburn.Micro;
    using Ninject.Modules;

    [ComVisible(false)]
    public class VirtualBinding : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IWindowManager>().To<WindowManager>().InSingletonScope();
            this.Bind<IEventAggregator>().To<EventAggregator>().InSingletonScope();
            // The names let a caller pick each view model binding by name. CVirtualCompactConsole
            // creates its CMainFormCompactViewModel with new, so that object is separate from the
            // one this binding yields.
            this.Bind<CMainWindowViewModel>().To<CMainWindowViewModel>().InSingletonScope().Named("Compact Main Window");
            this.Bind<CConsoleChooserViewModel>().To<CConsoleChooserViewModel>().InSingletonScope().Named("Compact Console");
            this.Bind<CMainFormCompactViewModel>().To<CMainFormCompactViewModel>().InSingletonScope().Named("Compact Form");
        }
    }
}
