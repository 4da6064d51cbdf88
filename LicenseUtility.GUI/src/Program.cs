/*
 * Runs WPF on a navigator window given no services, a translator and the home page generator.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using resourcesGui;

namespace LicenseUtility.GUI
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			new Application().Run(new NavigatorWindow(new List<object>(), new Translator(), new HomePageGenerator()));
		}
	}
}
