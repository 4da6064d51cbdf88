namespace LicenseUtility.GUI
{
	/// <summary>
	/// The License Utility's home page.
	/// </summary>
	public class HomePageGenerator : INavigatorHomePageGenerator
	{
		public object GenerateHomePage(NavigatorDataContext navigatorDataContext)
		{
			return new HomePageControl(navigatorDataContext);
		}
	}
}
