using System.Windows;
using System.Windows.Controls;
using Jalrovik.CSharp.Common.ViewModels;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// DeviceUserLoginView.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceUserLoginView : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout. This class adds no logic of its own but handing on the
        /// password, which a PasswordBox cannot bind.
        /// </summary>
        public DeviceUserLoginView()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((DeviceUserLoginViewModel)DataContext).Password = ((PasswordBox)sender).Password;
        }
    }
}
