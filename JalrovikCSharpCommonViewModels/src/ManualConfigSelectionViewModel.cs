/*
 * Lets the user choose between easy and advanced setup. When the constructor is passed false for
 * enableEasySetup, the choice is forced to advanced. For easy setup, NextPage sets the shared
 * discovery parameters to local, inclusive mode and moves to device selection. For advanced setup
 * it asks the main view model to open its window instead. Reinitialize puts the shared parameters
 * back to their defaults.
 */
using Jalrovik.CSharp.Common.Helpers;
using System.Windows.Input;
using Models = Jalrovik.CSharp.Common.Models;
using Services = Jalrovik.CSharp.Common.Services;
namespace Jalrovik.CSharp.Common.ViewModels
{
    public class ManualConfigSelectionViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// Easy setup starts selected. This pair acts as a radio group, and NextPage reads the
        /// fields directly.
        /// </summary>
        private bool easySetupIsChecked = true;
        private bool advancedSetupIsChecked = false;
        private bool enableEasySetup = false;

        private ICommand nextPageCommand;
        private ICommand prevPageCommand;

        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        #region Constructor
        public ManualConfigSelectionViewModel(WifiSetupToolMainWindowViewModel mainVM, bool enableEasySetup)
        {
            this.mainVM = mainVM;
            // This goes through the property setters, so bindings are notified even during
            // construction.
            EnableEasySetup = enableEasySetup;
            if (EnableEasySetup == false)
            {
                AdvancedSetupIsChecked = true;
                EasySetupIsChecked = false;
            }
        }
        #endregion Constructor

        #region IPageViewModel Members
        public string Name
        {
            get { return "Easy or Enhanced Setup Dialog"; }
        }

        public void Reinitialize()
        {
            // This replaces the whole shared Parameters object, which discards the Mode and
            // LocalMode values that NextPage may have written.
            mainVM.Parameters = Fenvevo.Device.Applications.AddDeviceWizard.DiscoveryParameters.Default;
        }
        #endregion IPageViewModel Members
        #region Commands
        public ICommand NextPageCommand
        {
            get
            {
                if (nextPageCommand == null)
                {
                    nextPageCommand = new RelayCommand(p => NextPage());
                }
                return nextPageCommand;
            }
        }

        public ICommand PrevPageCommand
        {
            get
            {
                if (prevPageCommand == null)
                {
                    prevPageCommand = new RelayCommand(p => PrevPage());
                }
                return prevPageCommand;
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                // The parameter must be the Window to close, because it is cast without a check.
                return new RelayCommand(o => ((System.Windows.Window)o).Close(), o=>true);
            }
        }
        #endregion Commands
        #region UI Fields
        public bool EasySetupIsChecked
        {
            get
            {
                return easySetupIsChecked;
            }
            set
            {
                easySetupIsChecked = value;
                OnPropertyChanged("EasySetupIsChecked");
            }
        }

        public bool AdvancedSetupIsChecked
        {
            get 
            {
                return advancedSetupIsChecked;
            }
            set 
            {
                advancedSetupIsChecked = value;
                OnPropertyChanged("AdvancedSetupIsChecked");
            }
        }

        public bool EnableEasySetup
        {
            get { return enableEasySetup; }
            set 
            {
                enableEasySetup = value;
                OnPropertyChanged("EnableEasySetup");
            }
        }
        #endregion UI Fields

        #region PageMove
        public void NextPage()
        {
            // If neither flag is set, NextPage does nothing and the page stays where it is.
            if (easySetupIsChecked)
            {
                // Mode and LocalMode are written to the shared Parameters before the next page is
                // built, so the device selection page starts with local, inclusive discovery.
                mainVM.Parameters.Mode = Fenvevo.Device.Applications.AddDeviceWizard.DiscoveryMode.DiscoveryModeLocal;
                mainVM.Parameters.LocalMode = Fenvevo.Device.Applications.AddDeviceWizard.LocalNetworkMode.LocalNetworkModeInclusive;
                // This page passes true here, while the manual-information path passes false for
                // the same constructor argument.
                mainVM.ChangeViewModel(new DeviceSelectionViewModel(mainVM, true));
            }
            else if (advancedSetupIsChecked)
            {
                ShowDiscovery();
            }
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
        #endregion PageMove

        public void ShowDiscovery()
        {
            // Advanced setup does not change page here; the next step is left to
            // mainVM.OpenWindow.
            mainVM.OpenWindow();
        }

    }
}
