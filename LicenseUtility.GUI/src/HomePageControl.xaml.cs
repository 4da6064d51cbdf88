/*
 * Builds the home page from its XAML, binds it to a home page data context, and exposes the newest
 * instance statically.
 */
using System.Windows.Controls;

namespace LicenseUtility.GUI
{
	/// <summary>
	/// Interaction logic for HomePageControl.xaml
	/// </summary>
	public partial class HomePageControl : UserControl
	{
		/// <summary>
		/// Null until the first constructor runs; each new instance replaces it.
		/// </summary>
		private static HomePageControl current = null;
		public static HomePageControl Current { get { return current; } }
		public HomePageControl(NavigatorDataContext navigatorDataContext)
		{
			InitializeComponent();
			DataContext = new HomePageDataContext(navigatorDataContext, this);
			current = this;
		}
	}
}
