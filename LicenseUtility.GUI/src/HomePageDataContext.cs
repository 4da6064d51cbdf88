using System.Windows.Input;

namespace LicenseUtility.GUI
{
	/// <summary>
	/// Opens the other pages from the home page, each one new.
	/// </summary>
	public class HomePageDataContext
	{
		public HomePageDataContext(NavigatorDataContext navigatorDataContext, HomePageControl page)
		{
			ConnectToLicenseServerCommand = new RelayCommand(() => navigatorDataContext.CurrentPage = new ConnectToLicenseServerPageControl(navigatorDataContext));
			OnlineActivationCommand = new RelayCommand(() => navigatorDataContext.CurrentPage = new OnlineActivationPageControl(navigatorDataContext));
		}

		public ICommand ConnectToLicenseServerCommand { get; }
		public ICommand OnlineActivationCommand { get; }
	}
}
