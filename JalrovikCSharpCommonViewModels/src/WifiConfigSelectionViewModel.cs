namespace Jalrovik.CSharp.Common.ViewModels
{
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using Jalrovik.CSharp.Common.Helpers;
    using Jalrovik.CSharp.Common.Services;
    using Jalrovik.CSharp.Common.Models;

    /// <summary>
    /// This is the page where the user chooses automatic setup, manual setup or PIN setup.
    /// ToolOption holds the resource text of the chosen option.
    /// </summary>
    public class WifiConfigSelectionViewModel : ObservableObject, IPageViewModel
    {
        // Select Configuration View Model Class

        private WifiSetupToolMainWindowViewModel mainVM { get; set; }
        private LoggerService Log;

        private string _toolOption;

        private ICommand nextPageCommand;

        public WifiConfigSelectionViewModel(
            WifiSetupToolMainWindowViewModel mainVM)
        {
            Log = new LoggerService(typeof(WifiConfigSelectionViewModel));
            this.mainVM = mainVM;
            SetToolOptionCommand = new RelayCommand(
                ExecuteMethod, CanExecuteMethod);
            ToolOption = HelperClasses.Properties.Resources.WelcomeScreen_Option1;
        }

        private bool CanExecuteMethod(object parameter)
        {
            // The option command is enabled only when the view supplies a parameter, which
            // ExecuteMethod casts to string.
            return parameter != null;
        }

        private void ExecuteMethod(object parameter)
        {
            ToolOption = (string)parameter;
        }

        public WifiSetupToolMainWindowViewModel MainVM => mainVM;

        public string Name => "Select Configuration Dialog";

        public string ToolOption
        {
            get { return this._toolOption; }
            set
            {
                this._toolOption = value;
                this.OnPropertyChanged("ToolOption");
            }
        }

        public void Reinitialize()
        {
            this.mainVM.SetupFinished = false;
            this.ToolOption = HelperClasses.Properties.Resources.WelcomeScreen_Option1;
        }

        public ICommand NextPageCommand
        {
            get
            {
                // The command is created on first use and then reused.
                return nextPageCommand
                       ?? (nextPageCommand = new RelayCommand(p => this.NextPage()));
            }
        }

        /// <summary>
        /// The command parameter must be the Window to close, because the cast throws otherwise.
        /// </summary>
        public ICommand CancelCommand => new RelayCommand(o =>
                {
                    Window cancel = (Window)o;
                    cancel.Close();
                }, 
                o => true);

        public ICommand SetToolOptionCommand { get; set; }

        private bool autoIsChecked = true;
        public bool AutoIsChecked
        {
            get { return autoIsChecked; }
            set { autoIsChecked = value; OnPropertyChanged("AutoIsChecked"); }
        }

        private bool manualIsChecked;

        public bool ManualIsChecked
        {
            get { return manualIsChecked; }
            set { manualIsChecked = value; OnPropertyChanged("ManualIsChecked"); }
        }

        public System.Windows.Visibility IsUSBMode
        {
            get { return mainVM.ApplicationData.ApplicationMode == ApplicationData.Connection.USBConnection ? Visibility.Visible : Visibility.Hidden; }
        }

        public void NextPage()
        {
            // ToolOption is compared with the localized option text, so it must hold exactly one
            // of those resource strings.
            if (ToolOption.Equals(HelperClasses.Properties.Resources.WelcomeScreen_Option3))
            {
                var result = System.Windows.MessageBox.Show(Application.Current.MainWindow, HelperClasses.Properties.Resources.GeneratePIN_ConfirmationMsg, HelperClasses.Properties.Resources.GeneratePIN_ConfirmationTitle,
                    MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    bool canProceedToNextPage = false;
                    mainVM.SetLoadingMessage(1);
                    mainVM.ShowLoadingScreen();
                    // PIN setup needs Wi-Fi on. If it is off, it is turned on only when the client
                    // mailslot is available, and the page changes only if PIN generation succeeds.
                    Thread generatePINThread = new Thread(delegate ()
                    {
                        if (!mainVM.IsWifiON())
                        {
                            if (mainVM.ClientMailSlotIsAvailable)
                            {
                                canProceedToNextPage = mainVM.TurnONWifi();
                            }
                        }
                        else
                        {
                            canProceedToNextPage = true;
                        }

                        if (canProceedToNextPage)
                        {
                            if (mainVM.GeneratePINSuccessful())
                            {
                                mainVM.ChangeViewModel(new GeneratePINViewModel(
                                    mainVM));
                            }
                        }
                        else
                        {
                            mainVM.HideLoadingScreen();
                        }

                        // The loading screen is hidden on every path, including after a page
                        // change.
                        mainVM.HideLoadingScreen();
                        // The worker's dispatcher runs until the shutdown queued here, then the
                        // thread ends.
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
                        System.Windows.Threading.Dispatcher.Run();
                    });
                    generatePINThread.SetApartmentState(ApartmentState.STA);
                    generatePINThread.Start();
                }
            }
            else if (ToolOption.Equals(HelperClasses.Properties.Resources.WelcomeScreen_Option2))
            {
                mainVM.ChangeViewModel(new ManualSetupInformationViewModel(mainVM));
            }
            else
            {
                // Any option other than PIN or manual falls through to automatic setup.
                mainVM.ChangeViewModel(new AutoConfigInformationViewModel(mainVM));
            }
        }
    }
}
