/*
 * Finds printers on the network and lets the user pick one. The constructor starts discovery on a
 * background thread with the main view model's parameters. Results reach the bound collection
 * through the dispatcher, while IsSearching reports whether the search is running. Next is enabled
 * only once a printer is selected, and it passes that printer and the easy flag on to the login
 * page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;

namespace Jalrovik.CSharp.Common.ViewModels
{
    /// <summary>
    /// Lists the printers that discovery finds; Next logs in to the selected one, for easy or
    /// advanced setup.
    /// </summary>
    public class DeviceSelectionViewModel : ObservableObject, IPageViewModel
    {
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }
        private LoggerService Log;
        /// <summary>
        /// Not read here except to pass it on, unchanged, to the login page.
        /// </summary>
        private readonly bool isEasy;
        private Device selectedDevice;
        private bool isSearching;
        private ICommand nextPageCommand;
        private ICommand prevPageCommand;

        public DeviceSelectionViewModel(WifiSetupToolMainWindowViewModel mainVM, bool isEasy)
        {
            Log = new LoggerService(typeof(DeviceSelectionViewModel));
            this.mainVM = mainVM;
            this.isEasy = isEasy;
            // Discovery starts from the constructor, so each new page object begins its own search
            // with an empty list.
            Discover();
        }

        public string Name => "Device Selection Dialog";

        public void Reinitialize()
        {
        }

        #region UI Fields
        public ObservableCollection<Device> Devices { get; } = new ObservableCollection<Device>();

        public Device SelectedDevice
        {
            get { return selectedDevice; }
            set { selectedDevice = value; OnPropertyChanged("SelectedDevice"); }
        }

        public bool IsSearching
        {
            get { return isSearching; }
            set { isSearching = value; OnPropertyChanged("IsSearching"); }
        }
        #endregion UI Fields

        #region Commands
        public ICommand NextPageCommand
        {
            get
            {
                // Enabled only while SelectedDevice is not null.
                return nextPageCommand
                       ?? (nextPageCommand = new RelayCommand(p => this.NextPage(), p => SelectedDevice != null));
            }
        }

        public ICommand PrevPageCommand
        {
            get
            {
                return prevPageCommand
                       ?? (prevPageCommand = new RelayCommand(p => this.PrevPage()));
            }
        }

        public ICommand CancelCommand => new RelayCommand(o => ((Window)o).Close(), o => true);

        public ICommand AboutDialog => new RelayCommand(o => MessageDialog.ShowAbout(), o => true);
        #endregion Commands

        /// <summary>
        /// Discovers on a worker thread; each printer found is added to the list on the UI thread.
        /// </summary>
        private void Discover()
        {
            IsSearching = true;
            // Read on the UI thread before the worker starts, so the search uses the parameters
            // object held at that moment.
            var parameters = mainVM.Parameters;
            new Thread(() =>
            {
                try
                {
                    foreach (DeviceInfo deviceInfo in new Discoverer(parameters).Discover())
                    {
                        // Each result becomes a Device built from its model and its address.
                        Device device = new Device(deviceInfo.Model, deviceInfo.IPAddress);
                        // The collection is bound to the view, so it is changed only on the UI
                        // thread. BeginInvoke queues the add without waiting, so the last printers
                        // can appear after IsSearching is already false.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => Devices.Add(device)));
                    }
                }
                catch (Exception e)
                {
                    // A failure ends the search but keeps the printers already found; it is only
                    // logged and is not shown to the user.
                    Log.Error("Discover() Exception: ", e);
                }
                // Reached both after success and after a caught failure; it is set from the worker
                // thread, so the change notice is raised off the UI thread.
                IsSearching = false;
            }) { IsBackground = true }.Start();
        }

        public void NextPage()
        {
            // The login page receives the printer that is selected at the moment Next is pressed.
            mainVM.ChangeViewModel(new DeviceUserLoginViewModel(mainVM, SelectedDevice, isEasy));
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
    }
}
