/*
 * Backs a WPF page where the user edits the Wi-Fi settings a device should join, then validates
 * them and sends them to the device. Each property setter writes straight through to the
 * selectedAccessPoint model, so that object must exist before any setter runs, and both
 * constructors assign it first. Security is held as an index from 0 to 4 and the cipher as an
 * index whose meaning depends on Security, so the mapping helpers and UpdateEncryption re-derive
 * the model's cipher whenever either changes. NextPage checks the input, then on a separate STA
 * thread does one of two things. For a network connection it logs in and sends the settings to the
 * device. In USB mode it reads the device's network list and sets the chosen network through
 * mailslot GET and SET calls on mainVM.
 */
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Helpers.Wlan;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.ViewModelHelpers;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using WifiSetupTool.Services;

namespace Jalrovik.CSharp.Common.ViewModels
{
    public class AccessPointSettingsViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// Shared main window view model: holds ApplicationData, the login credentials, the loading
        /// screen and every mailslot call, and performs the page changes.
        /// </summary>
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }
        private readonly InputValidators inputChecker = new InputValidators();
        /// <summary>
        /// Model the page edits. Both constructors assign it before the first setter call, because
        /// each setter below dereferences it.
        /// </summary>
        private AccessPoint selectedAccessPoint;
        /// <summary>
        /// Set only by the first constructor. ConnectWiFiAccessPoint reads its IP, so the network
        /// path needs a view model built with a device.
        /// </summary>
        private Device targetDevice;
        private readonly DeviceController deviceController = new DeviceController();
        private LoggerService Log;
        /// <summary>
        /// Nothing in this class assigns it, so the validation and connect path runs while it stays
        /// false. When it is true, NextPage and ConnectToAccessPoint go straight to the completion
        /// page.
        /// </summary>
        private bool MockClientToolMode = false; // Set to true to mock Client Tool

        private bool isManual;
        private ICommand nextPageCommand;
        private ICommand prevPageCommand;
        private string link;
        private string device;
        private string ssid = "";
        private int networkauthentication;
        private int wepencryption;
        private int wepindex;
        private string wepkey = string.Empty;
        /// <summary>
        /// Cipher index: under WPA or WPA_PSK, 0 gives CCMP and 1 gives TKIP (see
        /// MapIndexToEncryption). Under Open it is ignored and the WEP choice decides.
        /// </summary>
        private int encryption = 1;
        private string presharedkey;
        private bool isautoenabled;
        private bool ispresharedenabled;
        /// <summary>
        /// The three validity flags start true, so no field is marked invalid before the first
        /// NextPage attempt.
        /// </summary>
        private bool iswepkeyvalid = true;
        private bool ispresharedkeyvalid = true;
        private bool isssidvalid = true;

        /// <summary>
        /// Page for a known device: fills the name and address fields from it, then loads the
        /// network either from DeviceWifiSettingsService or from the caller.
        /// </summary>
        public AccessPointSettingsViewModel(WifiSetupToolMainWindowViewModel mainVM,
            Device _device, AccessPoint _selectedAccessPoint, bool getClientAccessPoint)
        {
            Log = new LoggerService(typeof(AccessPointSettingsViewModel));
            this.mainVM = mainVM;

            if (_device != null)
            {
                Device = _device.ToString();
                Link = "https://" + _device.IP.ToString();
                // ModelName and DeviceIP are only filled while still empty, so values already in
                // ApplicationData take precedence over this device.
                if (string.IsNullOrEmpty(mainVM.ApplicationData.ModelName))
                {
                    mainVM.ApplicationData.ModelName = _device.ToString();
                }
                if (IPAddress.TryParse(_device.IP.ToString(), out IPAddress ipAddress))
                {
                    // The address family comes from parsing the text form; text that does not
                    // parse keeps the unbracketed link.
                    if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        Link = "https://[" + _device.IP.ToString() + "]";
                    }
                }

                if (string.IsNullOrEmpty(mainVM.ApplicationData.DeviceIP))
                {
                    mainVM.ApplicationData.DeviceIP = _device.IP.ToString();
                }
            }

            if (getClientAccessPoint)
            {
				// With getClientAccessPoint the caller's access point is ignored and the network
				// comes from this service. If it yields null, the blank-model branch below
				// applies.
				var service = new DeviceWifiSettingsService(false);
                selectedAccessPoint = service.CurrentAccessPoint;
            }
            else
            {
                selectedAccessPoint = _selectedAccessPoint;
            }

            if (selectedAccessPoint != null)
            {
                // Setters are used rather than fields, so each value is also written into
                // selectedAccessPoint and validated.
                SSID = selectedAccessPoint.SSID;
                Log.Info(String.Format("Before convert: [Security: {0}] [Encryption: {1}]",
                    selectedAccessPoint.Security, selectedAccessPoint.Encryption));
                // NetworkAuthentication must be set before Encryption: its setter can reset
                // Encryption to 0 and re-derives the cipher from the new Security value, so the
                // access point's own cipher is read first.
                Dot11CipherAlgorithm accessPointEncryption = selectedAccessPoint.Encryption;
                NetworkAuthentication = MapToSecurityIndex(selectedAccessPoint.Security);
                // Example: WPA_PSK with CCMP first gives NetworkAuthentication 1, which briefly
                // derives TKIP because Encryption is still 1. Encryption 0 then re-derives CCMP.
                // RSNA_PSK gives 2, which already forces Encryption 0, so this call changes
                // nothing.
                Encryption = MapToEncryptionIndex(accessPointEncryption);
                Log.Info(String.Format("After convert: [Security: {0}] [Encryption: {1}]",
                    selectedAccessPoint.Security, selectedAccessPoint.Encryption));
                // Open networks leave the two lines above with cipher None, because
                // MapIndexToEncryption follows wepencryption, which is still 0. Setting
                // WEPEncryption here restores WEP. IEEE80211_SharedKey maps to Open too, so it
                // takes this path as well.
                if (accessPointEncryption == Dot11CipherAlgorithm.WEP)
                {
                    Log.Info("AccessPointSettingsViewModel() Setting WEPEncryption to 1");
                    WEPEncryption = 1;
                }

                Log.Info(string.Format("Current Access Point Info: [SSID: {0}] [Security: {1}] [Encryption: {2}]",
                    SSID, NetworkAuthentication, Encryption));
            }
            else
            {
                // No network known: a blank model is made first so the setters can write into it.
                // Index 0 makes it Open with cipher None, and only this constructor sets IsManual.
                selectedAccessPoint = new AccessPoint();
                NetworkAuthentication = 0;
                IsManual = true;
            }

            targetDevice = _device;
            // Both constructors end by hiding mainVM's loading screen.
            mainVM.HideLoadingScreen();
        }

        /// <summary>
        /// Page built without a Device: the name comes from mainVM, and neither targetDevice nor
        /// Link is set. The network handling matches the first constructor, except that IsManual
        /// stays false when no network is found.
        /// </summary>
        public AccessPointSettingsViewModel(WifiSetupToolMainWindowViewModel mainVM,
            AccessPoint _selectedAccessPoint, bool getClientAccessPoint)
        {
            Log = new LoggerService(typeof(AccessPointSettingsViewModel));
            this.mainVM = mainVM;

            if (getClientAccessPoint)
            {
                var service = new DeviceWifiSettingsService(false);
                selectedAccessPoint = service.CurrentAccessPoint;
            }
            else
            {
                selectedAccessPoint = _selectedAccessPoint;
            }

            Device = mainVM.GetActualPrinterName();

            if (selectedAccessPoint != null)
            {
                SSID = selectedAccessPoint.SSID;
                Log.Info(String.Format("Before convert: [Security: {0}] [Encryption: {1}]",
                    selectedAccessPoint.Security, selectedAccessPoint.Encryption));
                // Same ordering as the first constructor: the cipher is captured before
                // NetworkAuthentication overwrites it in the model.
                Dot11CipherAlgorithm accessPointEncryption = selectedAccessPoint.Encryption;
                NetworkAuthentication = MapToSecurityIndex(selectedAccessPoint.Security);
                Encryption = MapToEncryptionIndex(accessPointEncryption);
                Log.Info(String.Format("After convert: [Security: {0}] [Encryption: {1}]",
                    selectedAccessPoint.Security, selectedAccessPoint.Encryption));
                if (accessPointEncryption == Dot11CipherAlgorithm.WEP)
                {
                    Log.Info("AccessPointSettingsViewModel() Setting WEPEncryption to 1");
                    WEPEncryption = 1;
                }

                Log.Info(string.Format("Current Access Point Info: [SSID: {0}] [Security: {1}] [Encryption: {2}]",
                    SSID, NetworkAuthentication, Encryption));
            }
            else
            {
                selectedAccessPoint = new AccessPoint();
                NetworkAuthentication = 0;
            }

            mainVM.HideLoadingScreen();
        }
        public string Name { get { return "Access Point Settings Dialog"; } }
        public void Reinitialize()
        {
            // Do nothing.
        }

        #region ICommands
        public ICommand NextPageCommand
        {
            get
            {
                // Created once and cached. CanExecute is false while the loading screen is up, so
                // the page cannot be submitted again while a connect attempt runs.
                return nextPageCommand ?? (nextPageCommand = new RelayCommand(p => NextPage(),
                    p => !mainVM.LoadingScreenShown));
            }
        }
        public ICommand PrevPageCommand
        {
            get
            {
                return prevPageCommand ?? (prevPageCommand = new RelayCommand(p => PrevPage(),
                    p => !mainVM.LoadingScreenShown));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                // The command parameter must be the Window to close. A new command is created on
                // each read.
                return new RelayCommand(o => ((Window)o).Close(), o => true);
            }
        }
        /// <summary>
        /// Collapsed in USB mode and visible otherwise, so bound elements show only for network
        /// connections.
        /// </summary>
        public Visibility IsUSBMode { get { return (mainVM.ApplicationData.ApplicationMode == ApplicationData.Connection.USBConnection) ? Visibility.Collapsed : Visibility.Visible; } }
        public ICommand AboutDialog
        {
            get
            {
                return new RelayCommand(o => AboutOpen(), o => true);
            }
        }
        private void AboutOpen()
        {
            MessageDialog.ShowAbout();
        }
        #endregion

        public bool IsManual
        {
            get
            {
                return isManual;
            }
            set
            {
                isManual = value;
                OnPropertyChanged("IsManual");
            }
        }
        public string Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
                OnPropertyChanged("Link");
            }
        }
        public string Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
                OnPropertyChanged("Device");
            }
        }
        public string SSID
        {
            get
            {
                return ssid;
            }
            set
            {
                ssid = value;
                // The raw value is stored in the model even when invalid. IsSSIDValid only flags
                // it, and NextPage repeats the full check.
                selectedAccessPoint.SSID = ssid;
                IsSSIDValid = IsASCII(ssid);
                OnPropertyChanged("SSID");
            }
        }
        public int NetworkAuthentication
        {
            get
            {
                return networkauthentication;
            }
            set
            {
                networkauthentication = value;
                selectedAccessPoint.NetworkAuthIndex = networkauthentication;
                // Security must be in the model before UpdateEncryption below, because
                // MapIndexToEncryption switches on selectedAccessPoint.Security.
                selectedAccessPoint.Security = MapIndexToAuth(networkauthentication);

                // The RSNA types (2 and 4) only allow CCMP, so the cipher index is forced to 0 and
                // the choice is disabled. Example: picking 2 while Encryption is 1 sets it to 0,
                // and the cipher becomes CCMP.
                if (networkauthentication == 2 || networkauthentication == 4)
                {
                    Encryption = 0;
                    IsAutoEnabled = false;
                }
                else
                {
                    IsAutoEnabled = true;
                }

                // Only the PSK types, 1 and 2, take a preshared key. NextPage checks the key only
                // when this flag is true.
                if (networkauthentication == 1 || networkauthentication == 2)
                {
                    IsPresharedEnabled = true;
                }
                else
                {
                    IsPresharedEnabled = false;
                }

                // Called even when the index did not change, since the Encryption setter skips
                // equal values but the cipher depends on the new Security. Example: going from 0
                // to 1 with Encryption 1 turns cipher None into TKIP.
                UpdateEncryption(Encryption);
                OnPropertyChanged("Encryption");
                OnPropertyChanged("IsAutoEnabled");
                OnPropertyChanged("IsPresharedEnabled");
                OnPropertyChanged("NetworkAuthentication");
            }
        }
        public int WEPEncryption
        {
            get
            {
                return wepencryption;
            }
            set
            {
                wepencryption = value;
                // Writes the cipher directly, whatever Security is. MapIndexToEncryption also
                // reads this field for Open, so the WEP choice returns when Security is set back
                // to Open.
                selectedAccessPoint.Encryption = (wepencryption == 0) ? Dot11CipherAlgorithm.None : Dot11CipherAlgorithm.WEP;
                OnPropertyChanged("WEPEncryption");
            }
        }
        public int WEPIndex
        {
            get
            {
                return wepindex;
            }
            set
            {
                wepindex = value;
                selectedAccessPoint.WepEncrptionIndex = wepindex;
                OnPropertyChanged("WEPIndex");
            }
        }
        public string WEPKey
        {
            get
            {
                return wepkey;
            }
            set
            {
                wepkey = value;
                selectedAccessPoint.WEPKey = wepkey;
                OnPropertyChanged("WEPKey");
            }
        }
        public int Encryption
        {
            get
            {
                return encryption;
            }
            set
            {
                // Equal values are ignored. Callers that need the cipher re-derived for an
                // unchanged index call UpdateEncryption directly, as NetworkAuthentication does.
                if (encryption != value)
                {
                    encryption = value;
                    UpdateEncryption(encryption);
                    OnPropertyChanged("Encryption");
                }
            }
        }
        public string PresharedKey
        {
            get
            {
                return presharedkey;
            }
            set
            {
                presharedkey = value;
                // Stored as typed. ConnectToAccessPoint converts it to hex only when sending.
                selectedAccessPoint.PreSharedKey = presharedkey;
                OnPropertyChanged("PresharedKey");
            }
        }

        public bool IsAutoEnabled
        {
            get
            {
                return isautoenabled;
            }
            set
            {
                isautoenabled = value;
                OnPropertyChanged("IsAutoEnabled");
            }
        }

        public bool IsPresharedEnabled
        {
            get
            {
                return ispresharedenabled;
            }
            set
            {
                ispresharedenabled = value;
                OnPropertyChanged("IsPresharedEnabled");
            }
        }

        public bool IsWEPKeyValid
        {
            get
            {
                return iswepkeyvalid;
            }
            set
            {
                iswepkeyvalid = value;
                OnPropertyChanged("IsWEPKeyValid");
            }
        }

        public bool IsPresharedKeyValid
        {
            get
            {
                return ispresharedkeyvalid;
            }
            set
            {
                ispresharedkeyvalid = value;
                OnPropertyChanged("IsPresharedKeyValid");
            }
        }

        public bool IsSSIDValid
        {
            get
            {
                return isssidvalid;
            }
            set
            {
                isssidvalid = value;
                OnPropertyChanged("IsSSIDValid");
            }
        }

        private bool IsASCII(string value)
        {
            // Any character outside 0 to 127 takes two or more UTF-8 bytes, so the counts match
            // only for pure ASCII. Example: Café has 4 characters but 5 bytes, so it fails.
            return Encoding.UTF8.GetByteCount(value) == value.Length;
        }
        /// <summary>
        /// Turns the model's security into the page's index. IEEE80211_SharedKey shares index 0
        /// with Open, and any unlisted value also falls back to 0.
        /// </summary>
        private int MapToSecurityIndex(Dot11AuthAlgorithm networkauthentication)
        {
            int index = 0;
            switch (networkauthentication)
            {
                case Dot11AuthAlgorithm.IEEE80211_Open:
                    index = 0;
                    break;
                case Dot11AuthAlgorithm.IEEE80211_SharedKey:
                    index = 0;
                    break;
                case Dot11AuthAlgorithm.WPA_PSK:
                    index = 1;
                    break;
                case Dot11AuthAlgorithm.RSNA_PSK:
                    index = 2;
                    break;
                case Dot11AuthAlgorithm.WPA:
                    index = 3;
                    break;
                case Dot11AuthAlgorithm.RSNA:
                    index = 4;
                    break;
                default:
                    index = 0; // Open.
                    break;
            }
            return index;
        }

        /// <summary>
        /// Only CCMP gives 0. Every other cipher, including None, WEP and TKIP, gives 1, which
        /// under the WPA types means TKIP.
        /// </summary>
        private int MapToEncryptionIndex(Dot11CipherAlgorithm encryption)
        {
            int index = 1;

            if (encryption == Dot11CipherAlgorithm.CCMP)
            {
                index = 0;
            }
            else
            {
                index = 1;
            }

            return index;
        }

        /// <summary>
        /// Resets all three flags first, so marks from an earlier attempt clear. In the normal path
        /// every check runs, so all bad fields are flagged at once before a single error dialog.
        /// </summary>
        public void NextPage()
        {
            var errorCounter = 0;

            IsSSIDValid = true;
            IsWEPKeyValid = true;
            IsPresharedKeyValid = true;

            // Mock path: no validation. The completion page is set from a new STA thread, which
            // then runs a dispatcher loop.
            if (MockClientToolMode)
            {
                try
                {
                    Thread connectThread = new Thread(() =>
                    {
                        mainVM.ChangeViewModel(new SetupCompleteInformationViewModel(mainVM));

                        Dispatcher.Run();
                    });

                    connectThread.SetApartmentState(ApartmentState.STA);
                    connectThread.Start();
                }
                catch (Exception e)
                {
                    Log.Info(e.Message);
                }
            }
            else
            {
                //SSIDValid function starts here.
                if (string.IsNullOrEmpty(SSID) || SSID.Length > 32 || (!IsASCII(SSID)))
                {
                    // Example: a 33-character SSID fails, and so does one containing é. Once the
                    // ASCII test passes, the 32-character limit equals 32 bytes.
                    IsSSIDValid = false;
                    errorCounter++;
                }

                //WEPValidator function starts here.
                if (WEPEncryption == 1 && !inputChecker.WEPValidator(WEPKey))
                {
                    // Only checked while WEP is switched on. With WEPEncryption 0, any key text,
                    // even empty, is accepted.
                    IsWEPKeyValid = false;
                    errorCounter++;
                }

                //PresharedKeyValidator function starts here.
                if (IsPresharedEnabled)
                {
                    if (string.IsNullOrEmpty(PresharedKey) || (!inputChecker.PresharedKeyValidator(PresharedKey)))
                    {
                        // A null or empty key fails here before the validator runs.
                        IsPresharedKeyValid = false;
                        errorCounter++;
                    }
                }

                if (errorCounter > 0)
                {
                    // The error is queued to the UI dispatcher, so NextPage returns without
                    // waiting for the dialog.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                        MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_WIFICONFIGINVALID);
                    }));
                }
                else
                {
                    mainVM.SetLoadingMessage(2);
                    mainVM.ShowLoadingScreen();
                    // The connect work runs on its own STA thread so the UI thread can show the
                    // loading screen meanwhile. Dispatcher.Run pumps that thread's messages until
                    // the shutdown queued after the work, so the thread then ends.
                    Thread connectThread = new Thread(() =>
                    {
                        // Network modes log in and send the settings to targetDevice. USB mode
                        // goes through mainVM's mailslot calls instead.
                        if (mainVM.ApplicationData.ApplicationMode != ApplicationData.Connection.USBConnection)
                        {
                            ConnectWiFiAccessPoint();
                        }
                        else
                        {
                            ConnectToAccessPoint();
                        }
                        Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                        Dispatcher.Run();
                    });

                    connectThread.SetApartmentState(ApartmentState.STA);
                    connectThread.Start();
                }
            }
            
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }

        /// <summary>
        /// Runs on the connect thread. Every branch hides the loading screen, then either moves to
        /// the completion page or queues ERR_APINFO on the UI dispatcher.
        /// </summary>
        private void ConnectWiFiAccessPoint()
        {
            Log.Info(String.Format("Selected AP: [SSID: {0}] [BSSID: {1}] [Security: {2}]",
                selectedAccessPoint.SSID, selectedAccessPoint.BSSID, selectedAccessPoint.Security.ToString()));
            // A null token means the login failed, and the same error as a rejected setting is
            // shown in that case.
            var newUserToken = deviceController.LoginViaUserInput(targetDevice.IP, mainVM.Username,
				mainVM.Password, mainVM.AuthMode, out _);
            // The token is stored on mainVM even when null, replacing any earlier one.
            mainVM.UserToken = newUserToken;

            if (newUserToken != null)
            {
                // Uses the token just stored. A false result shows ERR_APINFO, the same error as a
                // failed login.
                if (deviceController.ConnectWiFiAccessPoint(targetDevice.IP, mainVM.UserToken, selectedAccessPoint))
                {
                    mainVM.HideLoadingScreen();
                    mainVM.ChangeViewModel(new SetupCompleteInformationViewModel(mainVM));
                }
                else
                {
                    mainVM.HideLoadingScreen();
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                        MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_APINFO);
                    }));
                }
            }
            else
            {
                mainVM.HideLoadingScreen();
                Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                    MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_APINFO);
                }));
            }
        }

        /// <summary>
        /// Inverse of MapToSecurityIndex for 0 to 4; any other index gives Open. SharedKey is never
        /// produced, so a SharedKey network becomes Open in the model once NetworkAuthentication is
        /// set.
        /// </summary>
        private Dot11AuthAlgorithm MapIndexToAuth(int index)
        {
            Dot11AuthAlgorithm alg = Dot11AuthAlgorithm.IEEE80211_Open;
            switch (index)
            {
                case 0:
                    alg = Dot11AuthAlgorithm.IEEE80211_Open;
                    break;
                case 1:
                    alg = Dot11AuthAlgorithm.WPA_PSK;
                    break;
                case 2:
                    alg = Dot11AuthAlgorithm.RSNA_PSK;
                    break;
                case 3:
                    alg = Dot11AuthAlgorithm.WPA;
                    break;
                case 4:
                    alg = Dot11AuthAlgorithm.RSNA;
                    break;
                default:
                    alg = Dot11AuthAlgorithm.IEEE80211_Open;
                    break;
            }
            return alg;
        }

        /// <summary>
        /// For Open the cipher follows the WEP choice, as WEPEncryption sets it. For the WPA types
        /// index 1 means TKIP and anything else means CCMP. For the RSNA types the result is always
        /// CCMP whatever the index.
        /// </summary>
        private Dot11CipherAlgorithm MapIndexToEncryption(int index)
        {
            Dot11CipherAlgorithm enc = Dot11CipherAlgorithm.None;
            // Reads the Security already stored in the model rather than an argument. The default
            // branch gives None for SharedKey and any unlisted value.
            switch (selectedAccessPoint.Security)
            {
                case Dot11AuthAlgorithm.IEEE80211_Open:
                    enc = (wepencryption == 0) ? Dot11CipherAlgorithm.None : Dot11CipherAlgorithm.WEP;
                    break;
                case Dot11AuthAlgorithm.WPA:
                case Dot11AuthAlgorithm.WPA_PSK:
                    enc = (index == 1) ? Dot11CipherAlgorithm.TKIP : Dot11CipherAlgorithm.CCMP;
                    break;
                case Dot11AuthAlgorithm.RSNA:
                case Dot11AuthAlgorithm.RSNA_PSK:
                    enc = Dot11CipherAlgorithm.CCMP;
                    break;
                default:
                    enc = Dot11CipherAlgorithm.None;
                    break;
            }
            return enc;
        }

        private void UpdateEncryption(int encryption)
        {
            // Stores the index and the cipher derived from it together, so the model's pair stays
            // consistent after each call.
            selectedAccessPoint.EncryptionIndex = encryption;
            selectedAccessPoint.Encryption = MapIndexToEncryption(encryption);
        }

        /// <summary>
        /// Runs on the connect thread in USB mode. It refreshes the device's network list, finds
        /// the chosen network's row and sends six SET values through mainVM. It then waits for the
        /// reply thread and requires both the set result and the connection status to succeed.
        /// </summary>
        private void ConnectToAccessPoint()
        {
            if (!MockClientToolMode)
            {
                Log.Info("ConnectToAccessPoint() Method START");
                // The device's list is read first, so that the lookup below finds the network.
                GetAccessPointsNew();
                // These flags, with IsOneTimeResponseProcess below, are read by mainVM. They are
                // set here before any SET is queued, after GetAccessPointsNew left them the other
                // way round.
                mainVM.IsASetAccessPointsProcess = true;
                mainVM.IsAGetAccessPointsProcess = false;
                var index = 0;
                var security = "";
                var ssidInHex = "";
                var bssidInHex = "";
                mainVM.IsOneTimeResponseProcess = false;

                // A listed network is found by its BSSID. A manual one, whose BSSID is all zeros,
                // is found by its SSID in hex; for example, MyNet becomes 4D794E6574.
                if (!IsManualSetup())
                {
                    index = mainVM.GetIndexOfSelectedAP(selectedAccessPoint.BSSID);
                }
                else
                {
                    index = mainVM.GetIndexOfSelectedAPForManualSetup(ConvertStringToHex(SSID));
                }

                if (index != -1)
                {
                    // Column 1 of the row holds the SSID in hex and column 0 the BSSID, so the
                    // values sent come from the device's own list rather than from the page.
                    ssidInHex = mainVM.AccessPointsListResponse[index][1];
                    bssidInHex = mainVM.AccessPointsListResponse[index][0];
                    security = GetSecurityValueForSettingAP().ToString();

                    // Both keys are masked as *** in this log entry.
                    Log.Debug(new StringBuilder().Append("[1]: ").Append(ssidInHex).Append(" [2]: ")
                        .Append(security).Append(" [3]: ").Append(bssidInHex).Append(" [7]: ")
                        .Append(WEPIndex).Append(" [8]: ").Append("***").Append(" [9]: ")
                        .Append("***"));

                    mainVM.RunMailslotClientSetter("SET", "WIFI_SET_AP", "1.3.6.1.4.1.1347.40.40.1.1.1.1", ssidInHex, true);
                    mainVM.RunMailslotClientSetter("SET", "WIFI_SET_AP", "1.3.6.1.4.1.1347.40.40.1.1.2.1", security, false);
                    mainVM.RunMailslotClientSetter("SET", "WIFI_SET_AP", "1.3.6.1.4.1.1347.40.40.1.1.3.1", bssidInHex, true);
                    mainVM.RunMailslotClientSetter("SET", "WIFI_SET_AP", "1.3.6.1.4.1.1347.40.40.1.1.7.1", WEPIndex + "", false);
                    //If security is WEP(none-AUTO) and WEP Encryption is "Never Use", there will be no WEP Key.
                    mainVM.RunMailslotClientSetter("SET", "WIFI_SET_AP", "1.3.6.1.4.1.1347.40.40.1.1.8.1", WEPKey ?? "", true);
                    // The preshared key is hex-encoded, while the WEP key is sent as typed. A null
                    // or empty preshared key passes through ConvertStringToHex unchanged.
                    mainVM.RunMailslotClientSetter("SET", "WIFI_SET_AP", "1.3.6.1.4.1.1347.40.40.1.1.9.1", ConvertStringToHex(PresharedKey), true);
                    mainVM.IsExtractionDone = false;
                    // The reply reader runs on its own thread, but Join below blocks until it
                    // finishes, so the checks that follow see all replies.
                    Thread getMailSlotResponse = new Thread(mainVM.PopulateClientToolMailSlotResponse);
                    getMailSlotResponse.Start();

                    while (!getMailSlotResponse.IsAlive) ;

                    Thread.Sleep(1);

                    getMailSlotResponse.Join();

                    // Both checks must pass; otherwise ERR_APINFO is queued on the UI dispatcher.
                    if (mainVM.IsSetAPSuccessful() && mainVM.CheckConnectionStatus())
                    {
                        mainVM.HideLoadingScreen();
                        mainVM.ChangeViewModel(new SetupCompleteInformationViewModel(mainVM));
                    }
                    else
                    {
                        mainVM.HideLoadingScreen();
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_APINFO);
                        }));
                    }
                }
                else
                {   
                    // No matching row in the device's list: ERR_BSSIDNOTFOUND is shown and no SET
                    // is sent.
                    mainVM.HideLoadingScreen();
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                        MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_BSSIDNOTFOUND);
                    }));
                }
                Log.Info("ConnectToAccessPoint() Method END");
            }
            else
            {
                mainVM.HideLoadingScreen();
                mainVM.ChangeViewModel(new SetupCompleteInformationViewModel(mainVM));
            }
        }

        /// <summary>
        /// Turns the page's indexes into the numeric security code sent in the SET. Open with WEP
        /// on gives 1, WPA_PSK with CCMP gives 2 and WPA_PSK with TKIP gives 3. RSNA_PSK gives 4,
        /// because its Encryption is forced to 0. Open without WEP, WPA and RSNA all give 0.
        /// </summary>
        private int GetSecurityValueForSettingAP()
        {
            if (NetworkAuthentication == 0 && WEPEncryption == 1)
            {
                return 1;
            }
            else if (NetworkAuthentication == 1 && Encryption == 0)
            {
                return 2;
            }
            else if (NetworkAuthentication == 1 && Encryption == 1)
            {
                return 3;
            }
            else if (NetworkAuthentication == 2 && Encryption == 0)
            {
                return 4;
            }
            else
            { 
                return 0;
            }
        }

        /// <summary>
        /// Encodes with Encoding.Default, writes each byte as two uppercase hex digits and drops
        /// BitConverter's dashes. Example: AB becomes 41-42, then 4142. Null or empty input is
        /// returned as it was.
        /// </summary>
        private string ConvertStringToHex(string str)
        {
            var strInHex = "";
            if(!string.IsNullOrEmpty(str))
            {
                strInHex = BitConverter.ToString(System.Text.Encoding.Default.GetBytes(str));
                strInHex = strInHex.Replace("-", "");
            }
            else
            {
                strInHex = str;
            }
            return strInHex;
        }

        /// <summary>
        /// A BSSID of twelve zeros marks the manual case, in which ConnectToAccessPoint looks the
        /// network up by its SSID instead.
        /// </summary>
        private bool IsManualSetup()
        {
            const string DEFAULT_BSSID = "000000000000";
            return selectedAccessPoint.BSSID.Equals(DEFAULT_BSSID);
        }

        /// <summary>
        /// Reads the device's network list one entry at a time. For each entry it queues four GETs
        /// whose identifiers end in the 1-based entry number, then runs the reply reader and waits
        /// for it before moving to the next entry. With a count of zero, no GETs are sent, but the
        /// extraction still runs.
        /// </summary>
        private void GetAccessPointsNew()
        {
            var numberOfAccessPoints = mainVM.GetNumberOfAccessPoints();
            mainVM.IsASetAccessPointsProcess = false;
            for (int i = 0; i < numberOfAccessPoints; i++)
            {
                mainVM.RunMailslotClientGetter("GET", "WIFI_LIST", "1.3.6.1.4.1.1347.40.39.1.1.3.1." + (i + 1));
                mainVM.RunMailslotClientGetter("GET", "WIFI_LIST", "1.3.6.1.4.1.1347.40.39.1.1.1.1." + (i + 1));
                mainVM.RunMailslotClientGetter("GET", "WIFI_LIST", "1.3.6.1.4.1.1347.40.39.1.1.2.1." + (i + 1));
                mainVM.RunMailslotClientGetter("GET", "WIFI_LIST", "1.3.6.1.4.1.1347.40.39.1.1.6.1." + (i + 1));
                mainVM.IsExtractionDone = false;
                mainVM.IsAGetAccessPointsProcess = true;

                Thread getMailSlotResponse = new Thread(mainVM.PopulateClientToolMailSlotResponse);
                getMailSlotResponse.Start();

                while (!getMailSlotResponse.IsAlive) ;

                getMailSlotResponse.Join();
            }
            // Called once, after every entry's replies have been collected in mainVM.
            mainVM.ExtractValuesFromReturnedAPInfo();
        }
    }
}
