using System.Windows.Controls;

namespace VirtualCompact.Views
{
	/// <summary>
	/// The console surface; each control is shown by VirtualUserControlLib's templates.
	/// </summary>
	public partial class CMainFormCompactView : UserControl
	{
		public CMainFormCompactView()
		{
			InitializeComponent();
		}
	}
}
