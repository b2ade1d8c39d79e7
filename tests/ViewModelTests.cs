using Jalrovik.CSharp.Common.Helpers.Wlan;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.ViewModelHelpers;
using Jalrovik.CSharp.Common.ViewModels;
using WifiSetupToolViewModels.ViewModelHelpers;
using Xunit;

namespace WifiSetupTool.Tests
{
    /// <summary>
    /// The page models' rules that run without WPF.
    /// </summary>
    public class ViewModelTests : PrinterFixture
    {
        /// <summary>
        /// Built anew for each test, so pages, navigation history and the token never carry over
        /// between tests.
        /// </summary>
        private readonly WifiSetupToolMainWindowViewModel mainVM = new WifiSetupToolMainWindowViewModel(new ApplicationData());

        [Fact]
        public void KeysAreCheckedByTheirRules()
        {
            InputValidators validators = new InputValidators();

            // A WEP key is accepted at 5 or 13 characters, or as 10 or 26 hex digits.
            Assert.True(validators.WEPValidator("abcde"));
            Assert.True(validators.WEPValidator("abcdefghijklm"));
            Assert.True(validators.WEPValidator("0123456789"));
            Assert.True(validators.WEPValidator("0123456789ABCDEF0123456789"));
            // Six characters matches no allowed length.
            Assert.False(validators.WEPValidator("abcdef"));
            // Ten characters, but 'G' is not a hex digit.
            Assert.False(validators.WEPValidator("012345678G"));
            // Five characters, but a newline is not accepted.
            Assert.False(validators.WEPValidator("abcd\n"));

            // A pre-shared key is accepted as 8 to 63 characters, or as exactly 64 hex digits.
            Assert.True(validators.PresharedKeyValidator("12345678"));
            Assert.True(validators.PresharedKeyValidator(new string('x', 63)));
            Assert.True(validators.PresharedKeyValidator(new string('a', 64)));
            Assert.False(validators.PresharedKeyValidator("1234567"));
            // Sixty-four characters passes only when every one is a hex digit.
            Assert.False(validators.PresharedKeyValidator(new string('x', 64)));
            // Rejected even though its length of 9 is in range.
            Assert.False(validators.PresharedKeyValidator("pass wörd"));
        }

        [Fact]
        public void SecurityChoiceSetsEncryptionChoices()
        {
            AccessPoint accessPoint = new AccessPoint { SSID = "Office", Security = Dot11AuthAlgorithm.WPA_PSK, Encryption = Dot11CipherAlgorithm.TKIP };
            var settings = new AccessPointSettingsViewModel(mainVM, new Device("Printer", PrinterIP), accessPoint, false);

            // WPA-PSK opens at authentication index 1, and TKIP at encryption index 1.
            Assert.Equal(1, settings.NetworkAuthentication);
            Assert.Equal(1, settings.Encryption);
            Assert.True(settings.IsPresharedEnabled);
            Assert.True(settings.IsAutoEnabled);

            // WPA2-PSK offers AES only.
            settings.NetworkAuthentication = 2;
            // Choosing index 2 resets the encryption to index 0, takes away the auto option, and
            // writes RSNA_PSK and CCMP straight into the AccessPoint passed in.
            Assert.Equal(0, settings.Encryption);
            Assert.False(settings.IsAutoEnabled);
            Assert.Equal(Dot11AuthAlgorithm.RSNA_PSK, accessPoint.Security);
            Assert.Equal(Dot11CipherAlgorithm.CCMP, accessPoint.Encryption);

            // Open follows its WEP choice.
            settings.NetworkAuthentication = 0;
            // Open with no WEP choice means no cipher.
            Assert.Equal(Dot11CipherAlgorithm.None, accessPoint.Encryption);
            settings.WEPEncryption = 1;
            Assert.False(settings.IsPresharedEnabled);
            // Under Open, WEPEncryption 1 switches the cipher to WEP and disables the pre-shared
            // key field; 0 switches it back to None.
            Assert.Equal(Dot11CipherAlgorithm.WEP, accessPoint.Encryption);
            settings.WEPEncryption = 0;
            Assert.Equal(Dot11CipherAlgorithm.None, accessPoint.Encryption);
        }

        [Fact]
        public void AccessPointOpensWithItsCipherAndNoneOpensEmpty()
        {
            AccessPoint accessPoint = new AccessPoint { SSID = "Legacy", Security = Dot11AuthAlgorithm.IEEE80211_Open, Encryption = Dot11CipherAlgorithm.WEP };
            var settings = new AccessPointSettingsViewModel(mainVM, new Device("Printer", PrinterIP), accessPoint, false);
            // An Open access point with the WEP cipher opens with WEPEncryption set to 1.
            Assert.Equal(0, settings.NetworkAuthentication);
            Assert.Equal(1, settings.WEPEncryption);
            // Passing an access point means its SSID is not typed in by hand.
            Assert.False(settings.IsManual);

            // WPA-PSK with AES, through both constructors (the second is USB mode's).
            AccessPoint office = new AccessPoint { SSID = "Office", Security = Dot11AuthAlgorithm.WPA_PSK, Encryption = Dot11CipherAlgorithm.CCMP };
            // Under WPA-PSK, CCMP is encryption index 0, the reverse of TKIP at index 1 above, and
            // opening the page leaves the cipher unchanged.
            Assert.Equal(0, new AccessPointSettingsViewModel(mainVM, new Device("Printer", PrinterIP), office, false).Encryption);
            Assert.Equal(Dot11CipherAlgorithm.CCMP, office.Encryption);
            office = new AccessPoint { SSID = "Office", Security = Dot11AuthAlgorithm.WPA_PSK, Encryption = Dot11CipherAlgorithm.CCMP };
            // A new access point is needed for each constructor because opening the page can write
            // to the one it is given.
            Assert.Equal(0, new AccessPointSettingsViewModel(mainVM, office, false).Encryption);
            Assert.Equal(Dot11CipherAlgorithm.CCMP, office.Encryption);

            // With no access point, the page switches to manual entry with an empty SSID.
            var typed = new AccessPointSettingsViewModel(mainVM, new Device("Printer", PrinterIP), null, false);
            Assert.True(typed.IsManual);
            Assert.Equal("", typed.SSID);
        }

        [Fact]
        public void BackShowsThePreviousPageReinitialized()
        {
            var welcome = (WifiConfigSelectionViewModel)mainVM.CurrentPageViewModel;
            string automatic = welcome.ToolOption;
            // The path goes welcome, auto-config information, setup type, LAN information, then
            // manual selection.
            mainVM.ChangeViewModel(new AutoConfigInformationViewModel(mainVM));
            ((AutoConfigInformationViewModel)mainVM.CurrentPageViewModel).Finish();
            ((WifiSetupTypeSelectionViewModel)mainVM.CurrentPageViewModel).NextPage();
            ((ConnectToLANInformationViewModel)mainVM.CurrentPageViewModel).NextPage();
            var selection = Assert.IsType<ManualConfigSelectionViewModel>(mainVM.CurrentPageViewModel);
            // The easy-setup option is enabled on this route.
            Assert.True(selection.EnableEasySetup);

            mainVM.GoBack();
            Assert.IsType<ConnectToLANInformationViewModel>(mainVM.CurrentPageViewModel);
            // These two backs go to the setup-type page and then to the auto-config information
            // page.
            mainVM.GoBack();
            mainVM.GoBack();
            // These changes are made just before the last back; the checks below show that back
            // undoes them.
            welcome.ToolOption = "changed";
            mainVM.SetupFinished = true;
            mainVM.GoBack();

            // Back shows the same welcome instance again, with its option reset and SetupFinished
            // cleared.
            Assert.Same(welcome, mainVM.CurrentPageViewModel);
            Assert.Equal(automatic, welcome.ToolOption);
            Assert.False(mainVM.SetupFinished);
            // Back from the first page leaves the welcome page showing.
            mainVM.GoBack();
            Assert.Same(welcome, mainVM.CurrentPageViewModel);
        }

        [Fact]
        public void ClosingAfterSetupLogsOutOfThePrinter()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;
            mainVM.UserToken = new DeviceController().LoginViaUserInput(PrinterIP, "Admin", "Admin", DeviceController.AuthMode.UseLocal, out result);
            string token = mainVM.UserToken.token;
            // The address the close handler sends the logout to.
            mainVM.UserTokenDeviceIP = PrinterIP;
            mainVM.SetupFinished = true;

            Assert.True(mainVM.CloseHandler());
            Assert.False(Printer.HoldsToken(token));
            Assert.Null(mainVM.UserToken);
        }

        [Fact]
        public void PrinterAddressComesFromEightHexDigits()
        {
            IPAddressUtility utility = new IPAddressUtility(mainVM);

            Assert.True(utility.IsIPAddressValidChecking("C0A80064"));
            // C0, A8, 00 and 64 give 192, 168, 0 and 100, one octet per pair of hex digits.
            Assert.Equal("192.168.0.100", utility.DeviceIPAddress);
            // Seven digits are rejected, and so is a digit that is not hex.
            Assert.False(utility.IsIPAddressValidChecking("C0A8006"));
            Assert.False(utility.IsIPAddressValidChecking("C0A8006Z"));
            // The flag follows the most recent check, which failed.
            Assert.False(utility.IsIPAddressValid);
        }
    }
}
