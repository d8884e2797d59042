/*
 * Turns a button click into a console choice by passing the button's Tag, as an EConsoleVariant,
 * to the view model's vChooseConsole.
 */
using System.Windows;
using System.Windows.Controls;
using VCommonConsoleLib.Common;
using VirtualCompact.ViewModels;

namespace VirtualCompact.Views
{
	/// <summary>
	/// Offers the three console sizes.
	/// </summary>
	public partial class CConsoleChooserView : UserControl
	{
		public CConsoleChooserView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// DataContext must be a CConsoleChooserViewModel and each button's Tag must hold an
		/// EConsoleVariant value, or a cast throws.
		/// </summary>
		private void OnChooseConsole(object sender, RoutedEventArgs e)
		{
			((CConsoleChooserViewModel)DataContext).vChooseConsole((EConsoleVariant)((Button)sender).Tag);
		}
	}
}
