/*
 * Main window code-behind: loads its XAML, then binds to a navigator data context built from this
 * window, the services, translator and home page generator.
 */
using System.Collections.Generic;
using System.Windows;
using resourcesGui;

namespace LicenseUtility.GUI
{
	/// <summary>
	/// Interaction logic for NavigatorWindow.xaml
	/// </summary>
	public partial class NavigatorWindow : Window
	{
		public NavigatorWindow(List<object> services, ITranslator translator, INavigatorHomePageGenerator homePageGenerator)
		{
			InitializeComponent();
			DataContext = new NavigatorDataContext(this, services, translator, homePageGenerator);
		}
	}
}
