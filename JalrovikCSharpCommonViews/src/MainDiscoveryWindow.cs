using System;
using System.ComponentModel;
using System.Windows;
using Jalrovik.CSharp.Common.ViewModels;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// The advanced setup's printer discovery, as a dialog over the main window. Choosing a
    /// printer goes on in the main window, as the page does, and closes the dialog.
    /// </summary>
    public class MainDiscoveryWindow : Window
    {
        public MainDiscoveryWindow(WifiSetupToolMainWindowViewModel vm)
        {
            Title = HelperClasses.Properties.Resources.Title;
            Width = 480;
            Height = 360;
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            DataContext = new DeviceSelectionViewModel(vm, false);
            DeviceSelectionView view = new DeviceSelectionView();
            // The dialog has no page before it: no Back; its Cancel closes it.
            view.btnBack.Visibility = Visibility.Collapsed;
            Content = view;

            PropertyChangedEventHandler pageChanged = (sender, e) =>
            {
                if (e.PropertyName == "CurrentPageViewModel")
                {
                    Dispatcher.BeginInvoke(new Action(Close));
                }
            };
            vm.PropertyChanged += pageChanged;
            Closed += (sender, e) => vm.PropertyChanged -= pageChanged;
        }
    }
}
