using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using resourcesGui;

namespace LicenseUtility.GUI
{
	/// <summary>
	/// The navigation state that every page shares: what the window was given and the page it shows.
	/// </summary>
	public class NavigatorDataContext : INotifyPropertyChanged
	{
		private readonly INavigatorHomePageGenerator homePageGenerator;
		private object currentPage;

		public NavigatorDataContext(NavigatorWindow window, List<object> services, ITranslator translator, INavigatorHomePageGenerator homePageGenerator)
		{
			Window = window;
			Services = services;
			Translator = translator;
			this.homePageGenerator = homePageGenerator;
			GoHomeCommand = new RelayCommand(GoHome);
			GoHome();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public NavigatorWindow Window { get; }
		public List<object> Services { get; }
		public ITranslator Translator { get; }
		public ICommand GoHomeCommand { get; }

		/// <summary>
		/// The page the window shows; the window follows each change through PropertyChanged.
		/// </summary>
		public object CurrentPage
		{
			get { return currentPage; }
			set
			{
				currentPage = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentPage)));
			}
		}

		public void GoHome()
		{
			CurrentPage = homePageGenerator.GenerateHomePage(this);
		}
	}
}
