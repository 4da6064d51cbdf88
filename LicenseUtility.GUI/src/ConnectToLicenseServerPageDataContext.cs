namespace LicenseUtility.GUI
{
	/// <summary>
	/// The "connect to license server" page's view model: the shared navigator and the page.
	/// </summary>
	public class ConnectToLicenseServerPageDataContext
	{
		public ConnectToLicenseServerPageDataContext(NavigatorDataContext navigatorDataContext, ConnectToLicenseServerPageControl page)
		{
			Navigator = navigatorDataContext;
			Page = page;
		}

		public NavigatorDataContext Navigator { get; }
		public ConnectToLicenseServerPageControl Page { get; }
	}
}
