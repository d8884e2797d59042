using System.Windows;
using System.Windows.Controls;

namespace VirtualCompact.Views
{
	/// <summary>
	/// CMainWindowView sets the Main Window of the Application
	/// </summary>
	public partial class CMainWindowView : Microsoft.Windows.Controls.Ribbon.RibbonWindow
	{
		/// <summary>
		/// Initializes Main Window View
		/// </summary>
		public CMainWindowView()
		{
			// Builds the ribbon and pan-and-zoom viewer declared in the XAML.
			InitializeComponent();
		}
  }
}
