/*
 * Builds the online activation page as a WPF user control whose data context wraps the shared
 * navigator context and this control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WelvidexInfo.Logging;

namespace LicenseUtility.GUI {
    /// <summary>
    /// Interaction logic for OnlineActivationPageControl.xaml
    /// </summary>
    public partial class OnlineActivationPageControl : UserControl {
        public OnlineActivationPageControl(NavigatorDataContext navigatorDataContext) {
            // Loads the XAML element tree before the data context is assigned.
            InitializeComponent();
            DataContext = new OnlineActivationPageDataContext(navigatorDataContext, this);
        }
    }
}
