/*
 * Shows manual-configuration information and chooses the next page from the shared application
 * data. In network mode with no device IP recorded, NextPage sets local, inclusive discovery and
 * opens device selection. Otherwise it builds a Device from the stored model name and IP and goes
 * straight to the login page with isEasy false. IsUSBMode exposes a visibility value so the view
 * can show USB-only content.
 */
using Jalrovik.CSharp.Common.Helpers;
using System.Windows;
using System.Windows.Input;
using Models = Jalrovik.CSharp.Common.Models;
using Services = Jalrovik.CSharp.Common.Services;
using LoggerService = Jalrovik.CSharp.Common.Services.LoggerService;
namespace Jalrovik.CSharp.Common.ViewModels
{
    public class ManualSetupInformationViewModel : ObservableObject, IPageViewModel
    {
        #region Fields
        private AccessPointsViewModel accessPointsViewModel = null;
        private bool canProceedToNextPage = false;
        ICommand nextPageCommand;
        ICommand prevPageCommand;
        /// <summary>
        /// Each instance of the page creates its own logger tagged with this type.
        /// </summary>
        LoggerService Log = new LoggerService(typeof(ManualSetupInformationViewModel));
        #endregion Fields


        #region Properties / Commands
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        #endregion Properties / Commands

        #region Constructor
        public ManualSetupInformationViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
        }
        #endregion Constructor

        #region IPageViewModel Members
        public string Name
        {
            get { return "Manual Configuration Dialog"; }
        }
        public void Reinitialize()
        {
        }

        #endregion IPageViewModel Members
        #region Commands
        public ICommand NextPageCommand
        {
            get
            {
                // Created on first read and then reused, so bindings always receive the same
                // command instance.
                if (nextPageCommand == null)
                    nextPageCommand = new RelayCommand(p => NextPage());
                return nextPageCommand;
            }
        }

        public ICommand PrevPageCommand
        {
            get
            {
                if (prevPageCommand == null)
                    prevPageCommand = new RelayCommand(p => PrevPage());
                return prevPageCommand;
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                return new RelayCommand(o => ((Window)o).Close(), o => true);
            }
        }

        public ICommand AboutDialog
        {
            get
            {
                return new RelayCommand(o => AboutOpen(), o => true);
            }
        }

        #endregion Commands

        #region UI Fields
        #endregion UI Fields

        #region Page Move
        public void NextPage()
        {
            // if it is network mode and if no device ip is specified
            if (mainVM.ApplicationData.ApplicationMode == Models.ApplicationData.Connection.NetworkConnection &&
                string.IsNullOrEmpty(mainVM.ApplicationData.DeviceIP))
            {
                // The shared discovery parameters are set before the device selection page is
                // created, the same way as the easy path on the setup-selection page.
                mainVM.Parameters.Mode = Fenvevo.Device.Applications.AddDeviceWizard.DiscoveryMode.DiscoveryModeLocal;
                mainVM.Parameters.LocalMode = Fenvevo.Device.Applications.AddDeviceWizard.LocalNetworkMode.LocalNetworkModeInclusive;
                mainVM.ChangeViewModel(new DeviceSelectionViewModel(mainVM, false));
            }
            else
            {
                // This branch covers USB mode and network mode with a known IP. In both, the
                // device is built only from the stored model name and IP.
                Models.Device device = new Models.Device(mainVM.ApplicationData.ModelName, mainVM.ApplicationData.DeviceIP);
                // Because isEasy is false, a successful login on the next page leads to the access
                // point list rather than straight to the settings page.
                mainVM.ChangeViewModel(new DeviceUserLoginViewModel(mainVM, device, false));
            }
        }

        public Visibility IsUSBMode
        {
            get
            {
                // Only USBConnection gives Visible. Every other mode gives Hidden, which in WPF
                // still reserves layout space, unlike Collapsed.
                if (mainVM.ApplicationData.ApplicationMode == Common.Models.ApplicationData.Connection.USBConnection)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Hands whatever page object accessPointsViewModel holds to ChangeViewModel.
        /// </summary>
        private void ExecuteThreadForAccessPointsView()
        {
            mainVM.ChangeViewModel(accessPointsViewModel);
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
        #endregion Page Mode

        /// <summary>
        /// Both the About command and this method open the shared About dialog through
        /// MessageDialog.
        /// </summary>
        private void AboutOpen()
        {
            MessageDialog.ShowAbout();
        }

    }
}
