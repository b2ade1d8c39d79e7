/*
 * Drives a networked device through remote service calls: it logs a user in and out, switches the
 * device's wireless LAN on, scans for Wi-Fi access points and joins one. Each public operation
 * builds a fresh service proxy from the device IP, passed through IPAddressValidator.WrapIP. Every
 * operation except login needs the USERTOKEN_ENTRY that LoginViaUserInput returns, so a caller
 * logs in first, passes that token to the Wi-Fi methods and hands it to Logout at the end.
 * Exceptions inside the public operations are caught and logged, and reach callers only as a null
 * token, a false flag, an empty or partial list, or a LoginResult code. Several steps block the
 * calling thread in Thread.Sleep polling loops while the device wakes, restarts its network or
 * brings a link up. Private mappers translate between the Dot11 auth and cipher values of
 * AccessPoint and the device's WIRELESS_LAN_SECURITY_TYPE codes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.NetworkInformation;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Helpers.Wlan;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services.DeviceSettings;
using BRAVALIA.PasswordEncrypt;

namespace Jalrovik.CSharp.Common.Services
{
    /// <summary>
    /// Keeps no device or session state between calls apart from the logger: the device address and
    /// token are passed into every operation, so the login, Wi-Fi and logout order is the caller's
    /// to keep.
    /// </summary>
    public class DeviceController
    {
        /// <summary>
        /// UseLocal skips the device query and logs in with local authentication; any other value
        /// asks the device which authentication method it is configured for.
        /// </summary>
        public enum AuthMode:int { UseLocal=0, UseDeviceSettings=1 };

        /// <summary>
        /// NOT_VALID_USER covers a failed or thrown login_system call and a user-information reply
        /// that is not SUCCESS; NOT_ALLOWED_USER covers a login whose access level is not HIGH or
        /// whose user lookup throws; FAILED_DEVICE_CONNECTION covers exceptions thrown outside
        /// Login itself.
        /// </summary>
        public enum LoginResult : int { SUCCESS = 0, NOT_VALID_USER = 1, NOT_ALLOWED_USER = 2 , FAILED_DEVICE_CONNECTION = 3};

        private const int OPEN = 0;
        private const int WPA2_WPA_PSK = 1;
        private const int WPA2_PSK = 2;
        private const int WPA2_WPA_EAP = 3;
        private const int WPA2_EAP = 4;
        private const int DISABLE = 0;
        private const int WEP = 1;
        private const int AES = 0;
        private const int AUTO = 1;

        /// <summary>
        /// Created once per instance in the constructor; every method writes its entry and exit
        /// markers and the device's result codes here.
        /// </summary>
        LoggerService Log;

        public DeviceController()
        {
            // The logger is the only field set up here, so construction does no device work.
            Log = new LoggerService(typeof(DeviceController));
        }

        /// <summary>
        /// Returns the token only when loginResult is SUCCESS and null on every other outcome, so
        /// callers may test either value.
        /// </summary>
        public USERTOKEN_ENTRY LoginViaUserInput(string deviceIP, string userID, string password, AuthMode authMode, out LoginResult loginResult)
        {
            Log.Info(">>>>> LoginViaUserInput()");
            loginResult = LoginResult.NOT_VALID_USER;
            USERTOKEN_ENTRY usertokenEntry = null;

            try
            {
                // Exceptions from wrapping the IP or building this proxy reach the outer catch and
                // report FAILED_DEVICE_CONNECTION; the type query and Login catch their own
                // failures, so a device that does not answer them shows up as a user error
                // instead.
                AuthenticationAuthorizationService authenticationAuthorizationService = new AuthenticationAuthorizationService(IPAddressValidator.WrapIP(deviceIP));
                Log.Info("LoginViaUserInput(): authenticationAuthorizationService.URL == " + authenticationAuthorizationService.Url.ToString());

                AUTHENTICATION_TYPE authenticationType = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                
                if(authMode != AuthMode.UseLocal)
                {
                    // May block for up to about a minute while the device reports deep sleep, and
                    // falls back to local authentication on any failure.
                    authenticationType = GetDeviceAuthenticationType(authenticationAuthorizationService);
                }

                // This proxy is used for login_system, but Login builds a second proxy from
                // deviceIP for the user-information call.
                usertokenEntry = Login(authenticationAuthorizationService, authenticationType, userID, password, deviceIP, out loginResult);
            }
            catch (Exception e)
            {
                loginResult = LoginResult.FAILED_DEVICE_CONNECTION;
                usertokenEntry = null;
                Log.Error("LoginViaUserInput() Exception ", e);
            }

            Log.Info("<<<<< LoginViaUserInput()");
            return usertokenEntry;
        }

        /// <summary>
        /// The outcome is not returned and exceptions are only logged, so callers cannot tell from
        /// here whether the device accepted the logout.
        /// </summary>
        public void Logout(USERTOKEN_ENTRY userToken, string deviceIP)
        {
            Log.Info(">>>>> Logout");

            // With a null token there is nothing to send, so the device is not contacted at all.
            if (userToken == null)
            {
                Log.Info("User token is null!");
                return;
            }

            Log.Info("Device IP: " + deviceIP);

            try
            {
                AuthenticationAuthorizationService deviceAuthenticationAuthorizationService = new AuthenticationAuthorizationService(IPAddressValidator.WrapIP(deviceIP));

                logout_systemRequest logout_systemRequest = new logout_systemRequest();
                // The token from LoginViaUserInput tells the device which session to close.
                logout_systemRequest.usertoken = userToken;

                // No Timeout is set on this proxy, unlike the DeviceSettingService proxies, so the
                // call waits for the proxy's own default.
                logout_systemResponse logout_systemResponse = deviceAuthenticationAuthorizationService.logout_system(logout_systemRequest);

                if(logout_systemResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Debug("Logout Successful.");
                }
            }
            catch(Exception e)
            {
                Log.Error("Logout Exception", e);
            }

            Log.Info("<<<<< Logout");
        }

        /// <summary>
        /// Returns true when the wireless LAN was already on or the set call succeeded; false when
        /// the token is null, the read fails or has no wireless_lan block, the set call fails, or
        /// an exception is thrown.
        /// </summary>
        public bool TurnOnWiFi(USERTOKEN_ENTRY userToken, string deviceIP, DiscoveryParameters parameters)
        {
            Log.Info(">>>>> TurnOnWiFi()");

            if (userToken == null)
            {
                Log.Info("TurnOnWiFi() User token is null!");
                return false;
            }

            bool result = false;
            DeviceSettingService deviceSettingService = null;

            try
            {
                deviceSettingService = new DeviceSettingService(IPAddressValidator.WrapIP(deviceIP));
                deviceSettingService.UserToken = userToken;
                // The timeout is 60000 ms per call; the same value is set on every
                // DeviceSettingService built in this class.
                deviceSettingService.Timeout = 60000;
                
                //get_network_settingRequest
                get_network_settingRequest get_network_settingRequest = new get_network_settingRequest();
                // Only the wireless LAN entry is requested, which is why information.wireless_lan
                // is the block checked below.
                get_network_settingRequest.type = NETWORK_SETTING_ENTRY_TYPE.WIRELESS_LAN;
                
                //get_network_settingResponse
                get_network_settingResponse get_network_settingResponse = deviceSettingService.get_network_setting(get_network_settingRequest);
                Log.Info("TurnOnWiFi() get_network_setting Result = " + get_network_settingResponse.result.ToString());

                // A failure result or a missing information or wireless_lan block leaves result
                // false without any change being sent to the device.
                if ((get_network_settingResponse.result == RESULT_CODE_TYPE.SUCCESS) &&
                    (get_network_settingResponse.information != null) &&
                    (get_network_settingResponse.information.wireless_lan != null))
                {
                    Log.Info("TurnOnWiFi() get_network_setting >> wireless_lan_mode = " + get_network_settingResponse.information.wireless_lan.wireless_lan_mode.ToString());
                    if (get_network_settingResponse.information.wireless_lan.wireless_lan_mode == ON_OFF_TYPE.OFF)
                    {
                        //set_network_settingRequest
                        set_network_settingRequest set_network_settingRequest = new set_network_settingRequest();
                        set_network_settingRequest.type = NETWORK_SETTING_ENTRY_TYPE.WIRELESS_LAN;
                        set_network_settingRequest.information = new NETWORK_SETTING_ENTRY();
                        set_network_settingRequest.information.wireless_lan = new WIRELESS_LAN_ENTRY();
                        // The Specified flag must be true for the proxy to serialize
                        // wireless_lan_mode at all; the request carries only this field, so no
                        // other wireless setting is sent.
                        set_network_settingRequest.information.wireless_lan.wireless_lan_modeSpecified = true;
                        set_network_settingRequest.information.wireless_lan.wireless_lan_mode = ON_OFF_TYPE.ON;

                        //set_network_settingResponse
                        set_network_settingResponse set_network_settingResponse = deviceSettingService.set_network_setting(set_network_settingRequest);
                        Log.Info("TurnOnWiFi() set_network_setting Result = " + set_network_settingResponse.result.ToString());
                        // These checks only feed the log; success is decided by the result code
                        // alone below.
                        if(set_network_settingResponse.information != null)
                        {
                            if(set_network_settingResponse.information.wireless_lan != null)
                            {
                                Log.Info("TurnOnWiFi() set_network_setting >> wireless_lan_mode = " + set_network_settingResponse.information.wireless_lan.wireless_lan_mode.ToString());
                            }
                            else
                            {
                                Log.Info("TurnOnWiFi() set_network_setting >> [information >> wireless_lan] is NULL");
                            }
                        }
                        else
                        {
                            Log.Info("TurnOnWiFi() set_network_setting >> [information] is NULL");
                        }

                        if (set_network_settingResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            result = true;
                            // result is set first and RestartDeviceNetwork catches its own
                            // exceptions, so the return value does not depend on whether the
                            // device comes back; the call still blocks for up to about two
                            // minutes.
                            RestartDeviceNetwork(deviceSettingService, deviceIP, parameters);
                        }
                    }
                    else
                    {
                        // An ON reading counts as success with no set call and no network restart.
                        result = true;
                        Log.Info("TurnOnWiFi() Wireless Lan is already ON");
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                Log.Error("TurnOnWiFi() Exception: ", e);
            }

            Log.Info("<<<<< TurnOnWiFi()");
            return result;
        }

        /// <summary>
        /// Sends the access point settings to the device, retries until the device accepts them,
        /// then waits for the link; returns false on a null token, a connect that never reaches
        /// SUCCESS, a link that stays down, or an exception outside the retry loops.
        /// </summary>
        public bool ConnectWiFiAccessPoint(string deviceIP, USERTOKEN_ENTRY userToken, AccessPoint wifiSettings)
        {
            Log.Info(">>>>> ConnectWiFiAccessPoint()");

            if (userToken == null)
            {
                Log.Info("ConnectWiFiAccessPoint() User token is null!");
                return false;
            }

            // Starts true because the link-status loop only lowers it; the failed-connect branch
            // sets false explicitly.
            bool result = true;
            try
            {
                // Proxy, token and 60 s timeout are set up as in TurnOnWiFi; each public call
                // builds its own proxy.
                DeviceSettingService deviceSettingService = new DeviceSettingService(IPAddressValidator.WrapIP(deviceIP));
                deviceSettingService.UserToken = userToken;
                deviceSettingService.Timeout = 60000;

                // Logs the caller's raw values before mapping so they can be compared with the
                // mapped ssid and security logged just below.
                PrintAPInfoBeforeMapping(wifiSettings);
                //connect_wifi_access_pointRequest
                connect_wifi_access_pointRequest connect_wifi_access_pointRequest = new connect_wifi_access_pointRequest();
                // Builds the device entry from the caller's AccessPoint; key fields are filled
                // only for the security types that use them.
                connect_wifi_access_pointRequest.wifi_access_point_information = MapToWirelessLanSecurity(wifiSettings);
                Log.Info(string.Format("[SSID: {0}] [LAN Auth: {1}]", connect_wifi_access_pointRequest.wifi_access_point_information.ssid, connect_wifi_access_pointRequest.wifi_access_point_information.security.ToString()));
                //connect_wifi_access_pointResponse
                connect_wifi_access_pointResponse connect_wifi_access_pointResponse = new connect_wifi_access_pointResponse();

                /* This code block is to handle the busy state of the equipment being connected to WIFI/Access Point was not considered as 
                 * an error. Please refer to the bug CSES-5292 for details. Linking the equipment to WIFI (or) Access Point might take a while
                 * and based on the situation the WSDL connect wifi call might set the result as busy but will be connected eventually.
                   Now, this is triggering error message on the DCUI page and thereby creating a bad user experience*/
                int count = 0; const int maxCount = 480; const int sleepTimeSpanInMs = 500;
                 // Retries until SUCCESS for at most 480 attempts. Each completed call is followed
                 // by a 0.5 s sleep, even the successful one, so this loop sleeps at most 480 ×
                 // 0.5 = 240 s plus up to 60 s per call; an attempt that throws skips the sleep
                 // and retries at once.
                 do
                 {
                     try
                     {
                         connect_wifi_access_pointResponse = deviceSettingService.connect_wifi_access_point(connect_wifi_access_pointRequest);
                         Thread.Sleep(sleepTimeSpanInMs); //sleep for 0.5second
                     }
                     catch(Exception e)
                     {
                         // Marking the kept response as failed makes the loop condition retry; the
                         // empty response created above ensures there is an object to mark even on
                         // the first attempt.
                         connect_wifi_access_pointResponse.result = RESULT_CODE_TYPE.INVALID_VALUE_ERROR;
                         Log.Error("ConnectWiFiAccessPoint() connect_wifi_access_point() [Attempt: " + count + "]", e);
                     }
                     count++;
                 } while (connect_wifi_access_pointResponse != null && connect_wifi_access_pointResponse.result != RESULT_CODE_TYPE.SUCCESS  && count < maxCount);
                // Logged whatever the outcome; after 480 failed attempts the last failing code is
                // what this line and the branch below see.
                Log.Error("ConnectWiFiAccessPoint() [after connect] connect_wifi_access_point response: " + connect_wifi_access_pointResponse.result.ToString());

                if (connect_wifi_access_pointResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    // BUG #53422 
                    // recovery mechanism to avoid SSID length issue returns QUERY ERROR

                    //check_wifi_access_point_link_statusRequest
                    check_wifi_access_point_link_statusRequest check_wifi_access_point_link_statusRequest = new check_wifi_access_point_link_statusRequest();
                    check_wifi_access_point_link_statusRequest.idSpecified = true;
                    // The id from the successful connect response is the key for the link-status
                    // query.
                    check_wifi_access_point_link_statusRequest.id = connect_wifi_access_pointResponse.id;

                    //check_wifi_access_point_link_statusResponse
                    check_wifi_access_point_link_statusResponse check_wifi_access_point_link_statusResponse = new check_wifi_access_point_link_statusResponse();
                    // Preset to a non-SUCCESS code so that, if the first status call throws, the
                    // loop condition still sees a failure and retries.
                    check_wifi_access_point_link_statusResponse.result = RESULT_CODE_TYPE.ACCESS_ERROR;

                    // START - BUGFIX CSES-3190
                    // Wait until link is up then continue to the next step in the wifi setup wizard
                    // otherwise the we will endup on the wifi connected dialog but when we continue to refresh/reboot
                    // we will see the same dialog because the link is dow still.

                    count = 0;
                    // Polls the link status until a call returns SUCCESS with the link up, for at
                    // most 480 attempts at 0.5 s each.
                    do
                    {
                        try
                        {
                            check_wifi_access_point_link_statusResponse = deviceSettingService.check_wifi_access_point_link_status(check_wifi_access_point_link_statusRequest);
                            if(check_wifi_access_point_link_statusResponse != null && check_wifi_access_point_link_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                            {
                                // result starts as true, so reaching maxCount without any SUCCESS
                                // still returns true. Only a link still down at the last SUCCESS
                                // marks the connection as failed.
                                result = check_wifi_access_point_link_statusResponse.link_status != LINK_STATUS_TYPE.LINKDOWN;
                            }
                            // sleep every half second
                            Thread.Sleep(sleepTimeSpanInMs);
                            count++;
                        }
                        catch (Exception e)
                        {
                            // A throwing call counts as an attempt but skips the sleep, and the
                            // response from the previous attempt stays in place for the loop
                            // condition.
                            Log.Error("ConnectWiFiAccessPoint() check_wifi_access_point_link_status() [Attempt: " + count + "]", e);
                            count++;
                        }
                    }
                    // Ends on a SUCCESS reply whose link is not LINKDOWN, on a null reply, or
                    // after 480 attempts. Example: three SUCCESS replies with LINKDOWN, then one
                    // with the link up, end the loop at count 4 after 2 s of sleeps with result
                    // true; 480 LINKDOWN replies end it with result false.
                    while (check_wifi_access_point_link_statusResponse != null && (check_wifi_access_point_link_statusResponse.result != RESULT_CODE_TYPE.SUCCESS ||
                        check_wifi_access_point_link_statusResponse.link_status == LINK_STATUS_TYPE.LINKDOWN) && count < maxCount);
                    // count includes attempts that threw as well as those that returned.
                    Log.Info("ConnectWiFiAccessPoint attempts: " + count);
                }
                else
                {
                    // A connect that never reached SUCCESS skips the link check entirely.
                    result = false;
                    Log.Error("ConnectWiFiAccessPoint() connect_wifi_access_point response: " + connect_wifi_access_pointResponse.result.ToString());
                }
                // END BUGFIX CSES-3190
            }
            catch(Exception e)
            {
                // Any exception outside the two retry loops, including one thrown while mapping or
                // logging, makes the whole connect fail.
                result = false;
                Log.Error(e);
            }

            Log.Info("<<<<< ConnectWiFiAccessPoint()");
            return result;
        }

        /// <summary>
        /// Returns a new list on each call: empty on a null token, a failed enumeration, or an
        /// exception before any entry was read, and holding every entry already mapped if a later
        /// call throws.
        /// </summary>
        public List<AccessPoint> GetWiFiAccessPoints(string deviceIP, USERTOKEN_ENTRY userToken)
        {
            Log.Info(">>>>> GetWiFiAccessPoints()");

            List<AccessPoint> accessPoints = new List<AccessPoint>();
            if (userToken == null)
            {
                Log.Info("GetWiFiAccessPoints() User token is null!");
                return accessPoints;
            }

            try
            {
                DeviceSettingService deviceSettingService = new DeviceSettingService(IPAddressValidator.WrapIP(deviceIP));
                deviceSettingService.UserToken = userToken;
                deviceSettingService.Timeout = 60000;

                //create_wifi_access_point_enumerationRequest
                create_wifi_access_point_enumerationRequest create_wifi_access_point_enumerationRequest = new create_wifi_access_point_enumerationRequest();
                // The request's number field is 10; the loop below does not use it to stop, and
                // ends only on an empty or failed batch.
                create_wifi_access_point_enumerationRequest.number = 10;
                create_wifi_access_point_enumerationResponse create_wifi_access_point_enumerationResponse = deviceSettingService.create_wifi_access_point_enumeration(create_wifi_access_point_enumerationRequest);
                Log.Info("GetWiFiAccessPoints() create_wifi_access_point_enumeration Result = " + create_wifi_access_point_enumerationResponse.result.ToString());

                if (create_wifi_access_point_enumerationResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    //get_wifi_access_point_informationRequest: each answer holds the next entries, an empty one ends the list
                    get_wifi_access_point_informationRequest get_wifi_access_point_informationRequest = new get_wifi_access_point_informationRequest();
                    get_wifi_access_point_informationRequest.enumeration = create_wifi_access_point_enumerationResponse.enumeration;
                    WIFI_ACCESS_POINT_INFORMATION_ENTRY[] entries;
                    do
                    {
                        get_wifi_access_point_informationResponse get_wifi_access_point_informationResponse = deviceSettingService.get_wifi_access_point_information(get_wifi_access_point_informationRequest);
                        // A non-SUCCESS result becomes null so it ends the loop the same way as an
                        // empty batch; entries read before it stay in the list.
                        entries = (get_wifi_access_point_informationResponse.result == RESULT_CODE_TYPE.SUCCESS) ?
                            get_wifi_access_point_informationResponse.wifi_access_point_information : null;
                        if (entries != null)
                        {
                            foreach (WIFI_ACCESS_POINT_INFORMATION_ENTRY entry in entries)
                            {
                                accessPoints.Add(MapToAccessPoint(entry));
                            }
                        }
                    } while (entries != null && entries.Length > 0);

                    //destroy_wifi_access_point_enumerationRequest
                    destroy_wifi_access_point_enumerationRequest destroy_wifi_access_point_enumerationRequest = new destroy_wifi_access_point_enumerationRequest();
                    // Releases the enumeration handle from the create call once reading stops,
                    // whatever the last batch returned; this step runs only after a successful
                    // create.
                    destroy_wifi_access_point_enumerationRequest.enumeration = create_wifi_access_point_enumerationResponse.enumeration;
                    destroy_wifi_access_point_enumerationResponse destroy_wifi_access_point_enumerationResponse = deviceSettingService.destroy_wifi_access_point_enumeration(destroy_wifi_access_point_enumerationRequest);
                    Log.Info("GetWiFiAccessPoints() destroy_wifi_access_point_enumeration Result = " + destroy_wifi_access_point_enumerationResponse.result.ToString());
                }
            }
            catch (Exception e)
            {
                Log.Error("GetWiFiAccessPoints() Exception: ", e);
            }

            Log.Info("GetWiFiAccessPoints() access points: " + accessPoints.Count);
            Log.Info("<<<<< GetWiFiAccessPoints()");
            return accessPoints;
        }

        /// <summary>
        /// Defaults to LOCAL_AUTHENTICATION and switches to NETWORK_AUTHENTICATION only when the
        /// device replies SUCCESS with that method; any other reply, status or exception keeps the
        /// default.
        /// </summary>
        private AUTHENTICATION_TYPE GetDeviceAuthenticationType(AuthenticationAuthorizationService authenticationAuthorizationService)
        {
            AUTHENTICATION_TYPE authenticationType = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
            try
            {
                get_authentication_statusRequest statusRequest = new get_authentication_statusRequest();
                get_authentication_statusResponse statusResponse = authenticationAuthorizationService.get_authentication_status(statusRequest);

                // BUG #53650
                // API gets stuck for 40 seconds when installing new printer drivers
                for (uint repeat = 12; repeat > 0 && statusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR; repeat--)
                {
                    Thread.Sleep(5000);
                    statusResponse = authenticationAuthorizationService.get_authentication_status(statusRequest);
                }

                Log.Info("GetDeviceAuthenticationType() - statusResponse.result == " + statusResponse.result.ToString());
                if (statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Info("GetDeviceAuthenticationType() - statusResponse.authentication_method = " + statusResponse.authentication_method.ToString());
                    switch (statusResponse.authentication_method)
                    {
                        case AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                            authenticationType = AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
                            break;

                        case AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                        // OFF and any unlisted method map to local authentication, the same as the
                        // default.
                        case AUTHENTICATION_STATUS_TYPE.OFF:
                        default:
                            authenticationType = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("GetDeviceAuthenticationType() Error ", e);
            }

            Log.Info("GetDeviceAuthenticationType() - authenticationType = " + authenticationType.ToString());
            return authenticationType;
        }

        /// <summary>
        /// Returns the token only for a user whose access level is HIGH; a valid login at any lower
        /// level yields NOT_ALLOWED_USER and a null return.
        /// </summary>
        private USERTOKEN_ENTRY Login(AuthenticationAuthorizationService authService, AUTHENTICATION_TYPE authenticationType, string userID, string password, string deviceIP, out LoginResult loginResult)
        {
            USERTOKEN_ENTRY userToken = null;
            loginResult = LoginResult.NOT_VALID_USER;
            try
            {
                login_systemRequest loginRequest = new login_systemRequest();
                loginRequest.authentication_method = authenticationType;
                loginRequest.authentication_methodSpecified = true;
                loginRequest.userid = userID;
                // The password field gets getPasswordString's output computed from the user id and
                // the given password; it reads loginRequest.userid, so the user id must be
                // assigned first.
                loginRequest.password = new PasswordEncrypt().getPasswordString(loginRequest.userid, password);

                login_systemResponse loginResponse = authService.login_system(loginRequest);
                
                Log.Info("Login() - login_system() RESULT = " + loginResponse.result.ToString());
                if (loginResponse != null && loginResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    try
                    {
                        // A separate proxy built from deviceIP makes the user-information call
                        // with the newly issued token.
                        AuthenticationAuthorizationService authenticationAuthorizationService = new AuthenticationAuthorizationService(IPAddressValidator.WrapIP(deviceIP));
                        get_user_informationRequest get_user_informationRequest = new get_user_informationRequest();
                        get_user_informationRequest.usertoken = loginResponse.usertoken;
                        get_user_informationResponse get_user_informationResponse = authenticationAuthorizationService.get_user_information(get_user_informationRequest);
                        if (get_user_informationResponse != null)
                        {
                            Log.Info("Login(): get_user_information RESULT = " + get_user_informationResponse.result.ToString());
                        }
                        // A missing or non-SUCCESS reply here leaves loginResult at NOT_VALID_USER
                        // even though login_system itself succeeded.
                        if (get_user_informationResponse != null && get_user_informationResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            // Only HIGH access is accepted; any other level, and a reply with no
                            // user_information block, ends as NOT_ALLOWED_USER.
                            if (get_user_informationResponse.user_information != null && (get_user_informationResponse.user_information.access_level == ACCESS_LEVEL_TYPE.HIGH))
                            {
                                userToken = loginResponse.usertoken;
                                loginResult = LoginResult.SUCCESS;
                                Log.Info("Login(): userToken received");
                            }
                            else
                            {
                                Log.Error("Login() - get_user_informationRequest ACCESS_LEVEL = " + get_user_informationResponse.user_information.access_level.ToString());
                                loginResult = LoginResult.NOT_ALLOWED_USER;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception after a successful login is reported as NOT_ALLOWED_USER,
                        // not as an invalid user.
                        loginResult = LoginResult.NOT_ALLOWED_USER;
                        Log.Error("Login() - get_user_informationRequest ", e);
                    }
                }
            }
            catch(Exception e)
            {
                // Exceptions from building the request or from the login_system call itself are
                // reported as NOT_VALID_USER.
                loginResult = LoginResult.NOT_VALID_USER;
                Log.Error("Login() - login_systemRequest()", e);
            }
            return userToken;
        }

        /// <summary>
        /// Asks the device to restart its network, then blocks until the device can be discovered
        /// again or two minutes pass; the outcome is only logged, so the caller's result does not
        /// depend on it.
        /// </summary>
        private void RestartDeviceNetwork(DeviceSettingService deviceSettingsService, string deviceIP, DiscoveryParameters parameters)
        {
            Log.Info(">>>>> RestartDeviceNetwork");

            if (deviceSettingsService == null)
            {
                Log.Info("deviceSettingsService is NULL");
                return;
            }

            //restart_networkRequest
            restart_networkRequest restart_networkRequest = new restart_networkRequest();
            try
            {
                Log.Info("URL: " + deviceSettingsService.Url);
                // Only whether a token is present is logged, never the token itself.
                Log.Info("Token: " + (deviceSettingsService.UserToken != null ? "present" : "missing"));

                //restart_networkResponse
                restart_networkResponse restart_networkResponse = deviceSettingsService.restart_network(restart_networkRequest);
                Log.Info("Network Restart Request Result = " + restart_networkResponse.result.ToString());

                //Verify Device is Available after Updating Device Network
                //loop to check device availability for max 2 mins
                int count = 0; const int maxCount = 240; const int sleepTimeSpanInMs = 500;
                // Discovery uses the parameters TurnOnWiFi received from its caller.
                var discoverer = new Discoverer(parameters);
                DeviceInfo deviceInfo = null;

                // 240 polls × 0.5 s = 120 s at most. The sleep comes before each check, so the
                // first check runs 0.5 s after the restart request, and the wait runs even when
                // the restart result is not SUCCESS. A PingException ends the wait without a log
                // entry; other exceptions are logged.
                do
                {
                    Thread.Sleep(sleepTimeSpanInMs); //sleep for 0.5second

                    count++;
                } while (!discoverer.IsDeviceAvailable(deviceIP, ref deviceInfo) && count < maxCount);
            }
            catch(PingException)
            {
            }
            catch(Exception e)
            {
                Log.Error("RestartDeviceNetwork() Exception: ", e);
            }
            Log.Info("<<<<< RestartDeviceNetwork");
        }

        /// <summary>
        /// Builds the device's access point entry: ssid and security are always set, bssid is never
        /// left empty, the WEP fields are set only for WEP encryption, and the pre-shared key only
        /// for the four PSK and SAE auth types.
        /// </summary>
        private WIFI_ACCESS_POINT_INFORMATION_ENTRY MapToWirelessLanSecurity(AccessPoint accessPoint)
        {
            Log.Info(">>>>> MapToWirelessLanSecurity()");

            WIFI_ACCESS_POINT_INFORMATION_ENTRY wifiAccessPoint = new WIFI_ACCESS_POINT_INFORMATION_ENTRY();
            wifiAccessPoint.ssid = accessPoint.SSID;
            wifiAccessPoint.security = MapToLanSecurity(accessPoint.Security, accessPoint.Encryption);

            // A null or empty BSSID is replaced by the fixed all-zero string, so bssid is never
            // sent empty.
            if (accessPoint.BSSID != null && accessPoint.BSSID != String.Empty)
            {
                wifiAccessPoint.bssid = accessPoint.BSSID;
            }
            else
            {
                wifiAccessPoint.bssid = "000000000000";
            }

            //wep_key_index and wep_key
            if (accessPoint.Encryption == Dot11CipherAlgorithm.WEP)
            {
                // The Specified flag makes the index go out with the request; MapToWEPKeyIndex
                // turns any index outside 0 to 3 into INDEX_0.
                wifiAccessPoint.wep_key_indexSpecified = true;
                wifiAccessPoint.wep_key_index = MapToWEPKeyIndex(accessPoint.WepEncrptionIndex);
                wifiAccessPoint.wep_key = accessPoint.WEPKey;
            }

            //pre_shared_key
            if (accessPoint.Security == Dot11AuthAlgorithm.RSNA_PSK || accessPoint.Security == Dot11AuthAlgorithm.WPA_PSK || accessPoint.Security == Dot11AuthAlgorithm.WPA3_SAE || accessPoint.Security == Dot11AuthAlgorithm.WPA3_WPA2_PSK)
            {
                // Reached for RSNA_PSK, WPA_PSK, WPA3_SAE and WPA3_WPA2_PSK; the EAP types WPA and
                // RSNA and open networks send no pre-shared key.
                wifiAccessPoint.pre_shared_key = accessPoint.PreSharedKey;
            }

            Log.Info("<<<<< MapToWirelessLanSecurity()");
            return wifiAccessPoint;
        }

        /// <summary>
        /// Logs the descriptive and index fields of the access point; no key value is written to
        /// the log.
        /// </summary>
        private void PrintAPInfoBeforeMapping(AccessPoint ap)
        {
            Log.Info(">>>>> PrintAPInfoBeforeMapping()");
            Log.Info(string.Format("[SSID: {0}] [Network Auth (Text): {1}] [Security: {2}] [Network Auth (index): {3}] [Encryption (Text): {4}] [Encryption: {5}] [Encryption (index): {6}]", ap.SSID, ap.NetworkAuthenticationText, ap.Security.ToString(), ap.NetworkAuthIndex, ap.EncryptionText, ap.Encryption.ToString(), ap.EncryptionIndex));
            Log.Info("<<<<< PrintAPInfoBeforeMapping()");
        }

        /// <summary>
        /// For the two WPA types the cipher only picks the TKIP_AES or the AES variant: WPA_PSK
        /// with TKIP gives WPA2_WPA_PSK_TKIP_AES, and WPA_PSK with CCMP gives WPA2_WPA_PSK_AES. The
        /// WPA3 and RSNA types ignore the cipher.
        /// </summary>
        private WIRELESS_LAN_SECURITY_TYPE MapToLanSecurity(Dot11AuthAlgorithm auth, Dot11CipherAlgorithm encryption)
        {
            WIRELESS_LAN_SECURITY_TYPE lanSecurity = WIRELESS_LAN_SECURITY_TYPE.OPEN;

            Log.Info("MapToLanSecurity() Dot11AuthAlgorithm: " + auth.ToString());
            switch (auth)
            {
                case Dot11AuthAlgorithm.IEEE80211_Open:
                    // Open authentication with any cipher other than None is treated as WEP, so
                    // Open with WEP and Open with TKIP both give WEP.
                    if (encryption == Dot11CipherAlgorithm.None)
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.OPEN;
                    }
                    else
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WEP;
                    }
                    break;

                case Dot11AuthAlgorithm.WPA_PSK:
                    if (encryption == Dot11CipherAlgorithm.TKIP)
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_PSK_TKIP_AES;
                    }
                    else
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_PSK_AES;
                    }
                    break;

                case Dot11AuthAlgorithm.WPA:
                    if (encryption == Dot11CipherAlgorithm.TKIP)
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_EAP_TKIP_AES;
                    }
                    else
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_EAP_AES;
                    }
                    break;

                case Dot11AuthAlgorithm.WPA3_SAE: 
                    lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA3_SAE_AES;
                    break;

                case Dot11AuthAlgorithm.WPA3_WPA2_PSK: 
                    lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA3_WPA2_SAE_PSK_AES;
                    break;

                case Dot11AuthAlgorithm.RSNA:
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA2_EAP_AES;
                    }
                    break;

                case Dot11AuthAlgorithm.RSNA_PSK:
                    {
                        lanSecurity = WIRELESS_LAN_SECURITY_TYPE.WPA2_PSK_AES;
                    }
                    break;

                // Any other auth algorithm falls back to OPEN whatever the cipher.
                default:
                    lanSecurity = WIRELESS_LAN_SECURITY_TYPE.OPEN;
                    break;
            }

            return lanSecurity;
        }

        /// <summary>
        /// The reverse of MapToLanSecurity: an access point as the device lists it.
        /// </summary>
        private AccessPoint MapToAccessPoint(WIFI_ACCESS_POINT_INFORMATION_ENTRY entry)
        {
            // Each listed device code maps to an auth and cipher pair that MapToLanSecurity turns
            // back into the same code; for example, WPA2_PSK_AES becomes RSNA_PSK with CCMP and
            // maps back to WPA2_PSK_AES. Only SSID, BSSID, signal strength and the security pair
            // are copied, and no key field is set.
            AccessPoint accessPoint = new AccessPoint();
            accessPoint.SSID = entry.ssid;
            accessPoint.BSSID = entry.bssid;
            accessPoint.SignalStrength = entry.signal_strength;

            switch (entry.security)
            {
                case WIRELESS_LAN_SECURITY_TYPE.WEP:
                    accessPoint.Security = Dot11AuthAlgorithm.IEEE80211_Open;
                    accessPoint.Encryption = Dot11CipherAlgorithm.WEP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_PSK_TKIP_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.WPA_PSK;
                    accessPoint.Encryption = Dot11CipherAlgorithm.TKIP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_PSK_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.WPA_PSK;
                    accessPoint.Encryption = Dot11CipherAlgorithm.CCMP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_EAP_TKIP_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.WPA;
                    accessPoint.Encryption = Dot11CipherAlgorithm.TKIP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA2_WPA_EAP_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.WPA;
                    accessPoint.Encryption = Dot11CipherAlgorithm.CCMP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA3_SAE_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.WPA3_SAE;
                    accessPoint.Encryption = Dot11CipherAlgorithm.CCMP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA3_WPA2_SAE_PSK_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.WPA3_WPA2_PSK;
                    accessPoint.Encryption = Dot11CipherAlgorithm.CCMP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA2_EAP_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.RSNA;
                    accessPoint.Encryption = Dot11CipherAlgorithm.CCMP;
                    break;

                case WIRELESS_LAN_SECURITY_TYPE.WPA2_PSK_AES:
                    accessPoint.Security = Dot11AuthAlgorithm.RSNA_PSK;
                    accessPoint.Encryption = Dot11CipherAlgorithm.CCMP;
                    break;

                // Any other code, OPEN included, reads as an open network with no cipher.
                default:
                    accessPoint.Security = Dot11AuthAlgorithm.IEEE80211_Open;
                    accessPoint.Encryption = Dot11CipherAlgorithm.None;
                    break;
            }

            return accessPoint;
        }

        /// <summary>
        /// Indices 0 to 3 map one to one; any other value, such as -1 or 4, falls back to INDEX_0.
        /// </summary>
        private WEP_KEY_INDEX_TYPE MapToWEPKeyIndex(int index)
        {
            WEP_KEY_INDEX_TYPE wepKeyIndex = WEP_KEY_INDEX_TYPE.INDEX_0;
            switch (index)
            {
                case 0:
                    wepKeyIndex = WEP_KEY_INDEX_TYPE.INDEX_0;
                    break;

                case 1:
                    wepKeyIndex = WEP_KEY_INDEX_TYPE.INDEX_1;
                    break;

                case 2:
                    wepKeyIndex = WEP_KEY_INDEX_TYPE.INDEX_2;
                    break;

                case 3:
                    wepKeyIndex = WEP_KEY_INDEX_TYPE.INDEX_3;
                    break;

                default:
                    wepKeyIndex = WEP_KEY_INDEX_TYPE.INDEX_0;
                    break;
            }

            return wepKeyIndex;
        }
    }
}
