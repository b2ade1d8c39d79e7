using System;
using System.Net;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.Services.DeviceSettings;
using Xunit;

namespace WifiSetupTool.Tests
{
    /// <summary>
    /// The SOAP message on the wire: what a request holds and what a reply must hold.
    /// </summary>
    public class SoapMessageTests : PrinterFixture
    {
        [Fact]
        public void FieldWhoseSpecifiedIsFalseIsLeftOut()
        {
            WIFI_ACCESS_POINT_INFORMATION_ENTRY entry = new WIFI_ACCESS_POINT_INFORMATION_ENTRY { ssid = "Net", wep_key_index = WEP_KEY_INDEX_TYPE.INDEX_1 };
            SoapRequest request = new SoapRequest("ns1", "connect_wifi_access_point", DeviceSettingService.namespace_device_control, "T0KEN");
            request.addParam("ns1", DeviceSettingService.namespace_device_control, "wifi_access_point_information", entry);

            string text = request.GetRequest();
            Assert.Contains("T0KEN</ns1:token>", text);
            Assert.Contains("<ns1:connect_wifi_access_pointRequest>", text);
            Assert.DoesNotContain("wep_key_index", text);

            entry.wep_key_indexSpecified = true;
            Assert.Contains("wep_key_index>INDEX_1<", request.GetRequest());
        }

        /// <summary>
        /// A reply that does not hold the type asked for is not read as that type, and a printer
        /// that does not answer gives no reply: Invoke throws for both. The client checks the
        /// certificates of its own requests only, not those of the whole process.
        /// </summary>
        [Fact]
        public void ReplyThatCannotBeReadOrIsMissingThrows()
        {
            StartPrinter(false);
            SoapClientService client = new SoapClientService("http://" + PrinterIP + ":9090/ws/km-wsdl/security/authentication_authorization");
            SoapRequest request = new SoapRequest("ns1", "get_authentication_status", AuthenticationAuthorizationService.@namespace);

            Assert.Throws<Exception>(() => client.Invoke(request, typeof(logout_systemResponse)));
            Assert.IsType<get_authentication_statusResponse>(client.Invoke(request, typeof(get_authentication_statusResponse)));
            Assert.Null(ServicePointManager.ServerCertificateValidationCallback);

            Printer.Dispose();
            Assert.Throws<Exception>(() => client.Invoke(request, typeof(get_authentication_statusResponse)));
        }
    }
}
