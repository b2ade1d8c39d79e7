/*
 * Code-behind for a WPF user control; all of its layout and content come from its XAML.
 */
using Jalrovik.CSharp.Common.Models;
using System.Windows.Controls;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// SetupCompleteInformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class SetupCompleteInformationView : UserControl
    {
        public SetupCompleteInformationView()
        {
            // Parses the XAML markup and creates the child controls it declares.
            this.InitializeComponent();
        }
    }
}
