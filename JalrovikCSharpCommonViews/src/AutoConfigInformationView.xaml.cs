/*
 * Code-behind for the automatic configuration information control; it only loads its XAML layout
 * and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// AutoConfigInformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class AutoConfigInformationView : UserControl
    {
        public AutoConfigInformationView()
        {
            InitializeComponent();
        }
    }
}
