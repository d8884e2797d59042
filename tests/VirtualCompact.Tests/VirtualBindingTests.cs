using Caliburn.Micro;
using Ninject;
using VirtualCompact.ViewModels;
using Xunit;

namespace VirtualCompact.Tests
{
    public class VirtualBindingTests
    {
        /// <summary>
        /// The start's kernel, loaded with VirtualBinding, gives the window manager and one shared
        /// chooser, by name or not, for the main window it makes.
        /// </summary>
        [Fact]
        public void KernelResolvesTheStartsBindings()
        {
            StandardKernel cKernel = new StandardKernel(new VirtualBinding());
            Assert.IsType<WindowManager>(cKernel.Get<IWindowManager>());
            Assert.Same(cKernel.Get<IEventAggregator>(), cKernel.Get<IEventAggregator>());
            Assert.Same(cKernel.Get<CConsoleChooserViewModel>("Compact Console"), cKernel.Get<CConsoleChooserViewModel>());
        }
    }
}
