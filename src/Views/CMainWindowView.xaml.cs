using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VirtualCompact.Event_Handlers;
using VirtualCompact.ViewModels;

namespace VirtualCompact.Views
{
	/// <summary>
	/// CMainWindowView sets the Main Window of the Application
	/// </summary>
	public partial class CMainWindowView : System.Windows.Controls.Ribbon.RibbonWindow
	{
		/// <summary>
		/// Initializes Main Window View
		/// </summary>
		public CMainWindowView()
		{
			// Builds the ribbon and pan-and-zoom viewer declared in the XAML.
			InitializeComponent();
			DataContextChanged += (sender, e) =>
			{
				((INotifyPropertyChanged)e.NewValue).PropertyChanged += OnModelPropertyChanged;
				vShowConsole();
			};
		}

		/// <summary>
		/// Shows the chosen console's surface, or the chooser while none is chosen.
		/// </summary>
		private void vShowConsole()
		{
			CMainWindowViewModel cModel = (CMainWindowViewModel)DataContext;
			borderZoomable.Child = (null == cModel.Console) ? (UIElement)new CConsoleChooserView { DataContext = cModel.ConsoleChooser }
			                                               : new CMainFormCompactView { DataContext = cModel.Console };
		}

		private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if ("Console" == e.PropertyName)
			{
				vShowConsole();
			}
		}

		private void OnRibbonButtonDown(object sender, MouseButtonEventArgs e)
		{
			CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(Convert.ToInt32(((FrameworkElement)sender).Tag), true);
		}

		private void OnRibbonButtonUp(object sender, MouseButtonEventArgs e)
		{
			CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(Convert.ToInt32(((FrameworkElement)sender).Tag), false);
		}

		private void OnWindowClosing(object sender, CancelEventArgs e)
		{
			((CMainWindowViewModel)DataContext).vOnWindowClosing();
		}

		/// <summary>
		/// The touch screen and crash windows only hide, so closing the main window ends the program.
		/// </summary>
		private void OnWindowClosed(object sender, EventArgs e)
		{
			Application.Current.Shutdown();
		}
  }
}
