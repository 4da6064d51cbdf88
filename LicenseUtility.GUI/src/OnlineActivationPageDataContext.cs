namespace LicenseUtility.GUI
{
	/// <summary>
	/// The "online activation" page's view model: the shared navigator and the page.
	/// </summary>
	public class OnlineActivationPageDataContext
	{
		public OnlineActivationPageDataContext(NavigatorDataContext navigatorDataContext, OnlineActivationPageControl page)
		{
			Navigator = navigatorDataContext;
			Page = page;
		}

		public NavigatorDataContext Navigator { get; }
		public OnlineActivationPageControl Page { get; }
	}
}
