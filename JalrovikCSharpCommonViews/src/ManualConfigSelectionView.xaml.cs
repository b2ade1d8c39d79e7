/*
 * Code-behind for the manual configuration selection control; it only loads its XAML layout and
 * adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Jalrovik.CSharp.Common.ViewModels;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// ManualConfigSelectionView.xaml の相互作用ロジック
    /// </summary>
    public partial class ManualConfigSelectionView : UserControl
    {
        public ManualConfigSelectionView()
        {
            InitializeComponent();
        }
    }
}
