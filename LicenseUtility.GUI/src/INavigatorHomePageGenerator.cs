namespace LicenseUtility.GUI
{
	/// <summary>
	/// Makes the home page that a navigator shows first and goes back to.
	/// </summary>
	public interface INavigatorHomePageGenerator
	{
		object GenerateHomePage(NavigatorDataContext navigatorDataContext);
	}
}
