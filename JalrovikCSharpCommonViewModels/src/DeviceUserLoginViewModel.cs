/*
 * Collects a username, a password and an authentication choice for one target device, then logs in
 * to that device and switches its Wi-Fi on. NextPage rejects an empty username, shows the shared
 * loading screen and starts a worker thread that runs ProcessNextScreen. That method logs in
 * through DeviceController and records the token and device IP on the main view model, then calls
 * TurnOnWiFi. On success it copies the credentials and auth mode to the main view model and
 * changes page according to isEasy. On failure it hides the loading screen and queues an error
 * dialog on the application dispatcher.
 */
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Services;
using System;
using System.Threading;
using System.Windows;
using Jalrovik.CSharp.Common.Models;
using System.Windows.Input;
using static Jalrovik.CSharp.Common.Services.DeviceController;
using HelperClasses.Properties;

namespace Jalrovik.CSharp.Common.ViewModels
{
    public class DeviceUserLoginViewModel : ObservableObject, IPageViewModel
    {
        private Device targetDevice = null;
        private DeviceController deviceController = null;
        /// <summary>
        /// Fixed by the constructor; it only decides which page follows a successful login and
        /// Wi-Fi switch-on.
        /// </summary>
        private bool isEasy = false;
        private ICommand nextPageCommand;
        private ICommand prevPageCommand;
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }
        private string username = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// The two radio flags start as device settings selected, but ProcessNextScreen reads only
        /// UseLocalIsChecked to pick the auth mode.
        /// </summary>
        private bool useDeviceSettingsIsChecked = true;
        private bool useLocalIsChecked = false;
        #region Constructor
        public DeviceUserLoginViewModel(WifiSetupToolMainWindowViewModel mainVM, Device targetDevice, bool isEasy)
        {
            this.mainVM = mainVM;
            this.targetDevice = targetDevice;
            this.isEasy = isEasy;
            // Creating this page writes the target device's model into the shared ApplicationData
            // as a side effect.
            mainVM.ApplicationData.ModelName = targetDevice.Model;
            this.deviceController = new DeviceController();
        }
        #endregion Constructor
        #region IPageViewModel Members
        public string Name
        {
            get { return "User Login Dialog"; }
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
                if(nextPageCommand == null)
                {
                    // The command reports that it cannot run while mainVM.LoadingScreenShown is
                    // true, which blocks it during the background login started by NextPage.
                    nextPageCommand = new RelayCommand(p => NextPage(), o => !mainVM.LoadingScreenShown);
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
                    prevPageCommand = new RelayCommand(p => PrevPage(), o => !mainVM.LoadingScreenShown);
                }
                return prevPageCommand;
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                // The command parameter must be the Window to close, because it is cast directly.
                // A new command object is built on every get.
                return new RelayCommand(o => ((Window)o).Close(), o=>true);

            }
        }

        public ICommand AboutDialog
        {
            get
            {
                return new RelayCommand(o => AboutOpen(), o=>true);
            }
        }

        
        void AboutOpen()
        {
            MessageDialog.ShowAbout();
        }
        #endregion Commands

        #region UI Fields
        public string Username
        {
            get { return username; }
            set 
            { 
                username = value;
                OnPropertyChanged("Username");
            }
        }

        public string Password
        {
            get { return password; }
            set 
            { 
                password = value;
                OnPropertyChanged("Password");
            }
        }

        public bool UseLocalIsChecked
        {
            get { return useLocalIsChecked; }
            set 
            { 
                useLocalIsChecked = value;
                OnPropertyChanged("UseLocalIsChecked");
            }
        }

        public bool UseDeviceSettingsIsChecked
        {
            get { return useDeviceSettingsIsChecked; }
            set 
            { 
                useDeviceSettingsIsChecked = value;
                OnPropertyChanged("UseDeviceSettingsIsChecked");
            }
        }
        #endregion UI Fields

        #region PageMove
        public void NextPage()
        {
            // Only the username is checked here; an empty password is passed on to the login call.
            if ("" == Username)
            {
                MessageDialog.ShowError(Resources.ERR_USRPWEMPTY);
                return;
            }
            mainVM.ShowLoadingScreen();
            // Login and radio switch-on run on a separate STA thread so the loading screen stays
            // responsive; Dispatcher.Run pumps that thread's messages until the shutdown queued
            // after ProcessNextScreen, so the thread then ends.
            var thread = new Thread(() =>
            {
                ProcessNextScreen();
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
                System.Windows.Threading.Dispatcher.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }


        public void PrevPage()
        {
            mainVM.GoBack();
        }
        #endregion PageMove


        private void ProcessNextScreen()
        {

            // UseLocalIsChecked true gives AuthMode.UseLocal, and any other state gives
            // AuthMode.UseDeviceSettings, even if both radio flags are false.
            DeviceController.AuthMode authMode = (UseLocalIsChecked == true) ?
                                                    DeviceController.AuthMode.UseLocal :
                                                    DeviceController.AuthMode.UseDeviceSettings;
            // An out argument is always assigned by the called method, so this starting value
            // never reaches ShowLoginError.
            DeviceController.LoginResult loginResult = LoginResult.NOT_VALID_USER;
            USERTOKEN_ENTRY token  = deviceController.LoginViaUserInput(targetDevice.IP, Username, Password, authMode, out loginResult);
            // The token and IP are stored before the null check, so a failed login leaves a null
            // token recorded against this device IP.
            mainVM.UserToken = token;
            mainVM.UserTokenDeviceIP = targetDevice.IP;
            if(token != null)
            {
                // The new token, the device IP and the shared discovery parameters are passed to
                // TurnOnWiFi. The credentials and auth mode are kept on mainVM only when it
                // returns true.
                if(deviceController.TurnOnWiFi(token, targetDevice.IP, mainVM.Parameters))
                {
                    mainVM.Username = Username;
                    mainVM.Password = Password;
                    mainVM.AuthMode = authMode;
                    if (isEasy)
                    {
                        // In easy mode the access point list is skipped and the settings page
                        // opens directly, with null and the isEasy flag passed to it.
                        mainVM.ChangeViewModel(new AccessPointSettingsViewModel(mainVM, targetDevice, null, isEasy));
                    }
                    else
                    {
                        mainVM.ChangeViewModel(new AccessPointsViewModel(mainVM, targetDevice));
                    }
                }
                else
                {
                    // This runs on the worker thread, so the error dialog is queued onto the
                    // application dispatcher instead of being shown from here.
                    mainVM.HideLoadingScreen();
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        MessageDialog.ShowError(Resources.ERR_TURNONWIFI);
                    }));
                }
            }
            else
            {
                mainVM.HideLoadingScreen();
                ShowLoginError(loginResult);
            }
        }

        /// <summary>
        /// Maps the login result to a message on the UI dispatcher. SUCCESS gives an empty message
        /// and no dialog, NOT_ALLOWED_USER gives ERR_USER_NOT_ADMIN, and NOT_VALID_USER or any
        /// other value gives ERR_LOGIN.
        /// </summary>
        private void ShowLoginError(LoginResult loginResult)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        
                        string errMsg = Resources.ERR_LOGIN;
                        switch (loginResult)
                        {
                            case LoginResult.SUCCESS:
                                errMsg = string.Empty;
                                break;
                            case LoginResult.NOT_ALLOWED_USER:
                                errMsg = Resources.ERR_USER_NOT_ADMIN;
                                break;
                            case LoginResult.NOT_VALID_USER:
                            default:
                                errMsg = Resources.ERR_LOGIN;
                                break;
                        }
                        if (errMsg != string.Empty)
                        {
                            MessageDialog.ShowError(errMsg);
                        }
                    }));
        }



    }
}
