using System;
using System.Diagnostics;
using System.Linq;
using Jalrovik.CSharp.Common.Helpers.Wlan;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.Services.DeviceSettings;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Xunit;

namespace WifiSetupTool.Tests
{
    /// <summary>
    /// The printer jobs, through DeviceController as the page models call it, against the printer stand-in.
    /// </summary>
    public class DeviceControllerTests : PrinterFixture
    {
        /// <summary>
        /// A fresh controller for each test, because xUnit makes a new class instance per test.
        /// </summary>
        private readonly DeviceController controller = new DeviceController();

        /// <summary>
        /// Shared login that uses the device-settings auth mode; only the guest case in the next
        /// test calls with UseLocal directly.
        /// </summary>
        private USERTOKEN_ENTRY Login(string user, string password, out DeviceController.LoginResult result)
        {
            return controller.LoginViaUserInput(PrinterIP, user, password, DeviceController.AuthMode.UseDeviceSettings, out result);
        }

        [Fact]
        public void AdministratorLogsInAndOut()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            Assert.Equal(DeviceController.LoginResult.SUCCESS, result);
            Assert.True(Printer.HoldsToken(token.token));

            controller.Logout(token, PrinterIP);
            Assert.False(Printer.HoldsToken(token.token));
        }

        [Fact]
        public void LoginWithoutAdministratorRightsGivesNoToken()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;

            // A wrong password gives a null token and NOT_VALID_USER.
            Assert.Null(Login("Admin", "wrong", out result));
            Assert.Equal(DeviceController.LoginResult.NOT_VALID_USER, result);

            // A known user who lacks administrator rights is reported as NOT_ALLOWED_USER, which
            // is kept apart from NOT_VALID_USER.
            Assert.Null(controller.LoginViaUserInput(PrinterIP, "guest", "guest", DeviceController.AuthMode.UseLocal, out result));
            Assert.Equal(DeviceController.LoginResult.NOT_ALLOWED_USER, result);
        }

        [Fact]
        public void LoginToUnreachablePrinterGivesNoToken()
        {
            // StartPrinter is never called here, so nothing answers at PrinterIP.
            DeviceController.LoginResult result;

            // No reply reads as a refused login.
            Assert.Null(Login("Admin", "Admin", out result));
            Assert.Equal(DeviceController.LoginResult.NOT_VALID_USER, result);
        }

        [Fact]
        public void TurnOnWiFiSwitchesOnAndWaitsForRestart()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);
            // Timed from just before the call so the test can prove TurnOnWiFi blocks until the
            // printer has restarted its network.
            Stopwatch watch = Stopwatch.StartNew();

            Assert.True(controller.TurnOnWiFi(token, PrinterIP, DiscoveryParameters.Default));

            Assert.True(Printer.WirelessOn);
            Assert.Equal(1, Printer.NetworkRestarts);
            // Two seconds is the lower bound the test expects the call to wait before it returns.
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(2), "returned before the printer answered again");
        }

        [Fact]
        public void TurnOnWiFiWhenOnChangesNothing()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            Assert.True(controller.TurnOnWiFi(token, PrinterIP, DiscoveryParameters.Default));
            // When wireless is already on, the call still returns true but does not restart the
            // network.
            Assert.Equal(0, Printer.NetworkRestarts);
            // With a null token the call returns false instead of throwing.
            Assert.False(controller.TurnOnWiFi(null, PrinterIP, DiscoveryParameters.Default));
        }

        [Fact]
        public void ListsAccessPointsThePrinterSees()
        {
            // More access points than one batch of the enumeration (10) holds.
            StartPrinter(true, string.Concat(Enumerable.Range(1, 12).Select(i => "<accessPoint ssid=\"AP" + i + "\" bssid=\"0011223344" + i.ToString("D2") + "\" security=\"WPA2_WPA_PSK_TKIP_AES\" signal=\"-" + (40 + i) + "\" />")));
            // The test writes the 12 entries itself, so the order, BSSIDs and signals checked
            // below are known. AP12 gets BSSID "0011223344" + "12" and signal -(40 + 12) = -52.
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            var accessPoints = controller.GetWiFiAccessPoints(PrinterIP, token);

            // All 12 come back in the printer's order, which shows the batches are joined without
            // a loss or a repeat.
            Assert.Equal(Enumerable.Range(1, 12).Select(i => "AP" + i), accessPoints.Select(a => a.SSID));
            AccessPoint last = accessPoints[11];
            Assert.Equal("001122334412", last.BSSID);
            // The mixed WPA2/WPA TKIP+AES type is reported as WPA-PSK with TKIP.
            Assert.Equal(Dot11AuthAlgorithm.WPA_PSK, last.Security);
            Assert.Equal(Dot11CipherAlgorithm.TKIP, last.Encryption);
            Assert.Equal(-52, last.SignalStrength);
            Assert.Empty(controller.GetWiFiAccessPoints(PrinterIP, new USERTOKEN_ENTRY { token = "not held" }));
        }

        [Fact]
        public void ConnectsToAccessPointWithItsKey()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);
            // No BSSID is set, so the check below shows what is sent when it is missing.
            AccessPoint home = new AccessPoint { SSID = "HomeNetwork", Security = Dot11AuthAlgorithm.RSNA_PSK, Encryption = Dot11CipherAlgorithm.CCMP, PreSharedKey = "home-password" };

            // The link comes up a second after the connect: the first answers say it is down.
            Assert.True(controller.ConnectWiFiAccessPoint(PrinterIP, token, home));
            // RSNA-PSK with CCMP is sent to the printer as WPA2_PSK_AES.
            Assert.Equal(WIRELESS_LAN_SECURITY_TYPE.WPA2_PSK_AES, Printer.ReceivedAccessPoint.security);
            Assert.Equal("home-password", Printer.ReceivedAccessPoint.pre_shared_key);
            // A missing BSSID goes out as twelve zero digits.
            Assert.Equal("000000000000", Printer.ReceivedAccessPoint.bssid);

            home.PreSharedKey = "wrong-password";
            Assert.False(controller.ConnectWiFiAccessPoint(PrinterIP, token, home));
        }

        [Fact]
        public void ConnectsWithWEPKeyAndIndex()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);
            // Open authentication with the WEP cipher, with key index 2 given in
            // WepEncrptionIndex.
            AccessPoint legacy = new AccessPoint { SSID = "Legacy", BSSID = "001122334403", Security = Dot11AuthAlgorithm.IEEE80211_Open, Encryption = Dot11CipherAlgorithm.WEP, WEPKey = "12345", WepEncrptionIndex = 2 };

            Assert.True(controller.ConnectWiFiAccessPoint(PrinterIP, token, legacy));
            Assert.Equal(WIRELESS_LAN_SECURITY_TYPE.WEP, Printer.ReceivedAccessPoint.security);
            // The Specified flag has to be set, or the serializer leaves wep_key_index out of the
            // request.
            Assert.True(Printer.ReceivedAccessPoint.wep_key_indexSpecified);
            Assert.Equal(WEP_KEY_INDEX_TYPE.INDEX_2, Printer.ReceivedAccessPoint.wep_key_index);
            // A WEP connect carries no pre-shared key.
            Assert.Null(Printer.ReceivedAccessPoint.pre_shared_key);
        }

        /// <summary>
        /// Each security type the printer lists comes back unchanged when the listed access point is
        /// sent to it: the two mappings are each other's reverse. The cipher listed is the one the
        /// type names: none for OPEN, WEP for WEP, TKIP for the mixed TKIP/AES types, else CCMP.
        /// </summary>
        [Fact]
        public void SecurityMappingsAreEachOthersReverse()
        {
            var types = Enum.GetValues(typeof(WIRELESS_LAN_SECURITY_TYPE)).Cast<WIRELESS_LAN_SECURITY_TYPE>().ToList();
            // One access point per enum value, each with the value's name as both its SSID and its
            // security, so the loop can get the original type back from the SSID.
            StartPrinter(true, string.Concat(types.Select(t => "<accessPoint ssid=\"" + t + "\" bssid=\"001122334455\" security=\"" + t + "\" signal=\"-50\" />")));
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            var accessPoints = controller.GetWiFiAccessPoints(PrinterIP, token);

            Assert.Equal(types.Count, accessPoints.Count);
            foreach (AccessPoint accessPoint in accessPoints)
            {
                string type = accessPoint.SSID;
                Assert.Equal(type == "OPEN" ? Dot11CipherAlgorithm.None : type == "WEP" ? Dot11CipherAlgorithm.WEP :
                    type.Contains("TKIP") ? Dot11CipherAlgorithm.TKIP : Dot11CipherAlgorithm.CCMP, accessPoint.Encryption);
                // The return value is not checked; only what the printer received matters here.
                controller.ConnectWiFiAccessPoint(PrinterIP, token, accessPoint);
                Assert.Equal(accessPoint.SSID, Printer.ReceivedAccessPoint.security.ToString());
            }
        }
    }
}
