/*
 * Code-behind for a page control that loads its XAML and then binds to its own data context.
 */
using System.Windows.Controls;

namespace LicenseUtility.GUI
{
    /// <summary>
    /// Interaction logic for ConnectToLicenseServerPageControl.xaml
    /// </summary>
    public partial class ConnectToLicenseServerPageControl : UserControl
	{
		public ConnectToLicenseServerPageControl(NavigatorDataContext navigatorDataContext)
		{
			InitializeComponent();
			// The page data context is built from the shared navigator context and this control,
			// so every page shares navigation state.
			DataContext = new ConnectToLicenseServerPageDataContext(navigatorDataContext, this);
		}
	}
}
