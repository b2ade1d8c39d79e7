/*
 * Shows the access points the printer sees as one wizard page. The list is read once, in the
 * constructor, from the printer's address with the main view model's user token. Next hands the
 * selection, which may be null, to the settings page through the main view model, and Back returns
 * through it as well.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;

namespace Jalrovik.CSharp.Common.ViewModels
{
    /// <summary>
    /// Lists the access points the printer sees. Next opens the settings of the selected one, or
    /// empty settings for a network typed by hand when none is selected.
    /// </summary>
    public class AccessPointsViewModel : ObservableObject, IPageViewModel
    {
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }
        private readonly Device targetDevice;
        private AccessPoint selectedAccessPoint;
        private ICommand nextPageCommand;
        private ICommand prevPageCommand;

        /// <summary>
        /// Reads the printer's list; built on the login's worker thread, it hides the loading
        /// screen when done.
        /// </summary>
        public AccessPointsViewModel(WifiSetupToolMainWindowViewModel mainVM, Device targetDevice)
        {
            this.mainVM = mainVM;
            this.targetDevice = targetDevice;
            // An address already in the application data is kept; only a null or empty one is
            // filled from the printer chosen.
            if (string.IsNullOrEmpty(mainVM.ApplicationData.DeviceIP))
            {
                mainVM.ApplicationData.DeviceIP = targetDevice.IP;
            }
            // This call blocks, so the loading screen stays up until the list has been read.
            AccessPoints = new DeviceController().GetWiFiAccessPoints(targetDevice.IP, mainVM.UserToken);
            mainVM.HideLoadingScreen();
        }

        public string Name => "Access Points Dialog";

        public void Reinitialize()
        {
        }

        #region UI Fields
        /// <summary>
        /// Set only in the constructor and raises no change notice, so the view sees the list that
        /// was read before the page was shown.
        /// </summary>
        public List<AccessPoint> AccessPoints { get; private set; }

        public AccessPoint SelectedAccessPoint
        {
            get { return selectedAccessPoint; }
            set { selectedAccessPoint = value; OnPropertyChanged("SelectedAccessPoint"); }
        }
        #endregion UI Fields

        #region Commands
        public ICommand NextPageCommand
        {
            get
            {
                // Created on first read and then cached. It has no can-execute check, so Next
                // stays enabled with nothing selected and then opens settings for a network typed
                // by hand.
                return nextPageCommand
                       ?? (nextPageCommand = new RelayCommand(p => this.NextPage()));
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

        /// <summary>
        /// A new command is built on each read; its parameter must be the Window to close.
        /// </summary>
        public ICommand CancelCommand => new RelayCommand(o => ((Window)o).Close(), o => true);

        public ICommand AboutDialog => new RelayCommand(o => MessageDialog.ShowAbout(), o => true);
        #endregion Commands

        public void NextPage()
        {
            mainVM.ChangeViewModel(new AccessPointSettingsViewModel(mainVM, targetDevice, SelectedAccessPoint, false));
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
    }
}
