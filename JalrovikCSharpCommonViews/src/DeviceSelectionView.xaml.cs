/*
 * Code-behind for the device selection control; it only loads its XAML layout and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// DeviceSelectionView.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceSelectionView : UserControl
    {
        public DeviceSelectionView()
        {
            InitializeComponent();
        }
    }
}
