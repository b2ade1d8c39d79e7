/*
 * Code-behind for the manual setup information control. It loads its XAML layout, and its label
 * mouse-down handler takes no action.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// ManualSetupInformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class ManualSetupInformationView : UserControl
    {
        public ManualSetupInformationView()
        {
            InitializeComponent();
        }

        private void AbtLabel_MouseDown(object sender, MouseButtonEventArgs e)
        { 
       
        }
    }
}
