namespace Jalrovik.CSharp.Common.Services.DeviceSettings
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceSettingService", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class DeviceSettingService : SoapClientService
    {
        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting";

        public const string namespace_device_control = "http://www.cydalio.com/ws/km-wsdl/information/device_control";
        private const string prefix = "ns1";

        public DeviceSettingService() :
            base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting")
        {
        }
        public DeviceSettingService(string url) :
            base(string.Format("http://{0}:9090/ws/km-wsdl/setting/device_setting", url))
        {
        }

        USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

        public USERTOKEN_ENTRY UserToken {
            get { return userToken; }
            set { userToken = value; }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_network_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_network_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_network_settingResponse get_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_network_settingRequest get_network_settingRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_network_setting", @namespace, userToken.token);
            request.addParam(prefix, @namespace, "type", get_network_settingRequest.type);
            object results = this.Invoke(
                    request,
                    typeof(get_network_settingResponse));
            return ((get_network_settingResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_network_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_network_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_network_settingResponse set_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_network_settingRequest set_network_settingRequest) {
            SoapRequest request = new SoapRequest(prefix, "set_network_setting", @namespace, userToken.token);
            request.addParam(prefix, @namespace, "type", set_network_settingRequest.type);
            request.addParam(prefix, @namespace, "information", set_network_settingRequest.information);
            object results = this.Invoke(
                    request,
                    typeof(set_network_settingResponse));
            return ((set_network_settingResponse)(results));
        }

        // ########## DEVICE CONTROL ################################################################
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/set_network_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("restart_networkResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public restart_networkResponse restart_network([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] restart_networkRequest restart_networkRequest) {

            SoapRequest request = new SoapRequest(prefix, "restart_network", namespace_device_control, this.UserToken.token);
            object results = this.Invoke(
                    request,
                    typeof(restart_networkResponse));
            return ((restart_networkResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/create_wifi_access_point_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_wifi_access_point_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public create_wifi_access_point_enumerationResponse create_wifi_access_point_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] create_wifi_access_point_enumerationRequest create_wifi_access_point_enumerationRequest) {
            SoapRequest request = new SoapRequest(prefix, "create_wifi_access_point_enumeration", namespace_device_control, userToken.token);
            request.addParam(prefix, namespace_device_control, "number", create_wifi_access_point_enumerationRequest.number);
            object results = this.Invoke(
                    request,
                    typeof(create_wifi_access_point_enumerationResponse));
            return ((create_wifi_access_point_enumerationResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/get_wifi_access_point_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_wifi_access_point_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public get_wifi_access_point_informationResponse get_wifi_access_point_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] get_wifi_access_point_informationRequest get_wifi_access_point_informationRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_wifi_access_point_information", namespace_device_control, userToken.token);
            request.addParam(prefix, namespace_device_control, "enumeration", get_wifi_access_point_informationRequest.enumeration);
            object results = this.Invoke(
                    request,
                    typeof(get_wifi_access_point_informationResponse));
            return ((get_wifi_access_point_informationResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/destroy_wifi_access_point_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_wifi_access_point_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public destroy_wifi_access_point_enumerationResponse destroy_wifi_access_point_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] destroy_wifi_access_point_enumerationRequest destroy_wifi_access_point_enumerationRequest) {
            SoapRequest request = new SoapRequest(prefix, "destroy_wifi_access_point_enumeration", namespace_device_control, userToken.token);
            request.addParam(prefix, namespace_device_control, "enumeration", destroy_wifi_access_point_enumerationRequest.enumeration);
            object results = this.Invoke(
                    request,
                    typeof(destroy_wifi_access_point_enumerationResponse));
            return ((destroy_wifi_access_point_enumerationResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/get_service_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] get_service_informationRequest get_service_informationRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_service_information", namespace_device_control, userToken.token);
            object results = this.Invoke(
                    request,
                    typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/connect_wifi_access_point", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("connect_wifi_access_pointResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public connect_wifi_access_pointResponse connect_wifi_access_point([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] connect_wifi_access_pointRequest connect_wifi_access_pointRequest) {
            SoapRequest request = new SoapRequest(prefix, "connect_wifi_access_point", namespace_device_control, userToken.token);
            request.addParam(prefix, namespace_device_control, "wifi_access_point_information", connect_wifi_access_pointRequest.wifi_access_point_information);
            object results = this.Invoke(
                    request,
                    typeof(connect_wifi_access_pointResponse));
            return ((connect_wifi_access_pointResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/check_wifi_access_point_link_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("check_wifi_access_point_link_statusResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public check_wifi_access_point_link_statusResponse check_wifi_access_point_link_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] check_wifi_access_point_link_statusRequest check_wifi_access_point_link_statusRequest) {
            SoapRequest request = new SoapRequest(prefix, "check_wifi_access_point_link_status", namespace_device_control, userToken.token);
            request.addParam(prefix, namespace_device_control, "id", check_wifi_access_point_link_statusRequest.id);
            object results = this.Invoke(
                    request,
                    typeof(check_wifi_access_point_link_statusResponse));
            return ((check_wifi_access_point_link_statusResponse)(results));
        }

        /// <remarks/>
        public System.IAsyncResult Beginget_service_information(get_service_informationRequest get_service_informationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_service_information", new object[] {
                        get_service_informationRequest}, callback, asyncState);
        }

        /// <remarks/>
        public get_service_informationResponse Endget_service_information(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((get_service_informationResponse)(results[0]));
        }

        /// <remarks/>
        public void get_service_informationAsync(get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationAsync(get_service_informationRequest, null);
        }

        /// <remarks/>
        public void get_service_informationAsync(get_service_informationRequest get_service_informationRequest, object userState) {
            if ((this.get_service_informationOperationCompleted == null)) {
                this.get_service_informationOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_service_informationOperationCompleted);
            }
            this.InvokeAsync("get_service_information", new object[] {
                        get_service_informationRequest}, this.get_service_informationOperationCompleted, userState);
        }

        private void Onget_service_informationOperationCompleted(object arg) {
            if ((this.get_service_informationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_service_informationCompleted(this, new get_service_informationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        // ########## DEVICE CONTROL ################################################################


        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/restart_device", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("restart_deviceResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public restart_deviceResponse restart_device([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] restart_deviceRequest restart_deviceRequest) {
            object[] results = this.Invoke("restart_device", new object[] {
                        restart_deviceRequest});
            return ((restart_deviceResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginrestart_device(restart_deviceRequest restart_deviceRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("restart_device", new object[] {
                        restart_deviceRequest}, callback, asyncState);
        }

        /// <remarks/>
        public restart_deviceResponse Endrestart_device(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((restart_deviceResponse)(results[0]));
        }

        /// <remarks/>
        public void restart_deviceAsync(restart_deviceRequest restart_deviceRequest) {
            this.restart_deviceAsync(restart_deviceRequest, null);
        }

        /// <remarks/>
        public void restart_deviceAsync(restart_deviceRequest restart_deviceRequest, object userState) {
            if ((this.restart_deviceOperationCompleted == null)) {
                this.restart_deviceOperationCompleted = new System.Threading.SendOrPostCallback(this.Onrestart_deviceOperationCompleted);
            }
            this.InvokeAsync("restart_device", new object[] {
                        restart_deviceRequest}, this.restart_deviceOperationCompleted, userState);
        }

        private void Onrestart_deviceOperationCompleted(object arg) {
            if ((this.restart_deviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restart_deviceCompleted(this, new restart_deviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public System.IAsyncResult Beginrestart_network(restart_networkRequest restart_networkRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("restart_network", new object[] {
                        restart_networkRequest}, callback, asyncState);
        }

        /// <remarks/>
        public restart_networkResponse Endrestart_network(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((restart_networkResponse)(results[0]));
        }

        /// <remarks/>
        public void restart_networkAsync(restart_networkRequest restart_networkRequest) {
            this.restart_networkAsync(restart_networkRequest, null);
        }

        /// <remarks/>
        public void restart_networkAsync(restart_networkRequest restart_networkRequest, object userState) {
            if ((this.restart_networkOperationCompleted == null)) {
                this.restart_networkOperationCompleted = new System.Threading.SendOrPostCallback(this.Onrestart_networkOperationCompleted);
            }
            this.InvokeAsync("restart_network", new object[] {
                        restart_networkRequest}, this.restart_networkOperationCompleted, userState);
        }

        private void Onrestart_networkOperationCompleted(object arg) {
            if ((this.restart_networkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restart_networkCompleted(this, new restart_networkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/reset_factory_default", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("reset_factory_defaultResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public reset_factory_defaultResponse reset_factory_default([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] reset_factory_defaultRequest reset_factory_defaultRequest) {
            object[] results = this.Invoke("reset_factory_default", new object[] {
                        reset_factory_defaultRequest});
            return ((reset_factory_defaultResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginreset_factory_default(reset_factory_defaultRequest reset_factory_defaultRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("reset_factory_default", new object[] {
                        reset_factory_defaultRequest}, callback, asyncState);
        }

        /// <remarks/>
        public reset_factory_defaultResponse Endreset_factory_default(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((reset_factory_defaultResponse)(results[0]));
        }

        /// <remarks/>
        public void reset_factory_defaultAsync(reset_factory_defaultRequest reset_factory_defaultRequest) {
            this.reset_factory_defaultAsync(reset_factory_defaultRequest, null);
        }

        /// <remarks/>
        public void reset_factory_defaultAsync(reset_factory_defaultRequest reset_factory_defaultRequest, object userState) {
            if ((this.reset_factory_defaultOperationCompleted == null)) {
                this.reset_factory_defaultOperationCompleted = new System.Threading.SendOrPostCallback(this.Onreset_factory_defaultOperationCompleted);
            }
            this.InvokeAsync("reset_factory_default", new object[] {
                        reset_factory_defaultRequest}, this.reset_factory_defaultOperationCompleted, userState);
        }

        private void Onreset_factory_defaultOperationCompleted(object arg) {
            if ((this.reset_factory_defaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.reset_factory_defaultCompleted(this, new reset_factory_defaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/get_option_kit_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_option_kit_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public get_option_kit_informationResponse get_option_kit_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] get_option_kit_informationRequest get_option_kit_informationRequest) {
            object[] results = this.Invoke("get_option_kit_information", new object[] {
                        get_option_kit_informationRequest});
            return ((get_option_kit_informationResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginget_option_kit_information(get_option_kit_informationRequest get_option_kit_informationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_option_kit_information", new object[] {
                        get_option_kit_informationRequest}, callback, asyncState);
        }

        /// <remarks/>
        public get_option_kit_informationResponse Endget_option_kit_information(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((get_option_kit_informationResponse)(results[0]));
        }

        /// <remarks/>
        public void get_option_kit_informationAsync(get_option_kit_informationRequest get_option_kit_informationRequest) {
            this.get_option_kit_informationAsync(get_option_kit_informationRequest, null);
        }

        /// <remarks/>
        public void get_option_kit_informationAsync(get_option_kit_informationRequest get_option_kit_informationRequest, object userState) {
            if ((this.get_option_kit_informationOperationCompleted == null)) {
                this.get_option_kit_informationOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_option_kit_informationOperationCompleted);
            }
            this.InvokeAsync("get_option_kit_information", new object[] {
                        get_option_kit_informationRequest}, this.get_option_kit_informationOperationCompleted, userState);
        }

        private void Onget_option_kit_informationOperationCompleted(object arg) {
            if ((this.get_option_kit_informationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_option_kit_informationCompleted(this, new get_option_kit_informationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/activate_option_kit", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("activate_option_kitResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public activate_option_kitResponse activate_option_kit([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/information/device_control")] activate_option_kitRequest activate_option_kitRequest)
        {
            object[] results = this.Invoke("activate_option_kit", new object[] {
                        activate_option_kitRequest});
            return ((activate_option_kitResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginactivate_option_kit(activate_option_kitRequest activate_option_kitRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("activate_option_kit", new object[] {
                        activate_option_kitRequest}, callback, asyncState);
        }

        /// <remarks/>
        public activate_option_kitResponse Endactivate_option_kit(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((activate_option_kitResponse)(results[0]));
        }

        /// <remarks/>
        public void activate_option_kitAsync(activate_option_kitRequest activate_option_kitRequest)
        {
            this.activate_option_kitAsync(activate_option_kitRequest, null);
        }

        /// <remarks/>
        public void activate_option_kitAsync(activate_option_kitRequest activate_option_kitRequest, object userState)
        {
            if ((this.activate_option_kitOperationCompleted == null))
            {
                this.activate_option_kitOperationCompleted = new System.Threading.SendOrPostCallback(this.Onactivate_option_kitOperationCompleted);
            }
            this.InvokeAsync("activate_option_kit", new object[] {
                        activate_option_kitRequest}, this.activate_option_kitOperationCompleted, userState);
        }

        private void Onactivate_option_kitOperationCompleted(object arg)
        {
            if ((this.activate_option_kitCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activate_option_kitCompleted(this, new activate_option_kitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/register_to_google_cloud_print", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("register_to_google_cloud_printResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public register_to_google_cloud_printResponse register_to_google_cloud_print([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] register_to_google_cloud_printRequest register_to_google_cloud_printRequest) {
            object[] results = this.Invoke("register_to_google_cloud_print", new object[] {
                        register_to_google_cloud_printRequest});
            return ((register_to_google_cloud_printResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginregister_to_google_cloud_print(register_to_google_cloud_printRequest register_to_google_cloud_printRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("register_to_google_cloud_print", new object[] {
                        register_to_google_cloud_printRequest}, callback, asyncState);
        }

        /// <remarks/>
        public register_to_google_cloud_printResponse Endregister_to_google_cloud_print(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((register_to_google_cloud_printResponse)(results[0]));
        }

        /// <remarks/>
        public void register_to_google_cloud_printAsync(register_to_google_cloud_printRequest register_to_google_cloud_printRequest) {
            this.register_to_google_cloud_printAsync(register_to_google_cloud_printRequest, null);
        }

        /// <remarks/>
        public void register_to_google_cloud_printAsync(register_to_google_cloud_printRequest register_to_google_cloud_printRequest, object userState) {
            if ((this.register_to_google_cloud_printOperationCompleted == null)) {
                this.register_to_google_cloud_printOperationCompleted = new System.Threading.SendOrPostCallback(this.Onregister_to_google_cloud_printOperationCompleted);
            }
            this.InvokeAsync("register_to_google_cloud_print", new object[] {
                        register_to_google_cloud_printRequest}, this.register_to_google_cloud_printOperationCompleted, userState);
        }

        private void Onregister_to_google_cloud_printOperationCompleted(object arg) {
            if ((this.register_to_google_cloud_printCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.register_to_google_cloud_printCompleted(this, new register_to_google_cloud_printCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/unregister_from_google_cloud_print", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("unregister_from_google_cloud_printResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public unregister_from_google_cloud_printResponse unregister_from_google_cloud_print([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] unregister_from_google_cloud_printRequest unregister_from_google_cloud_printRequest) {
            object[] results = this.Invoke("unregister_from_google_cloud_print", new object[] {
                        unregister_from_google_cloud_printRequest});
            return ((unregister_from_google_cloud_printResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginunregister_from_google_cloud_print(unregister_from_google_cloud_printRequest unregister_from_google_cloud_printRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("unregister_from_google_cloud_print", new object[] {
                        unregister_from_google_cloud_printRequest}, callback, asyncState);
        }

        /// <remarks/>
        public unregister_from_google_cloud_printResponse Endunregister_from_google_cloud_print(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((unregister_from_google_cloud_printResponse)(results[0]));
        }

        /// <remarks/>
        public void unregister_from_google_cloud_printAsync(unregister_from_google_cloud_printRequest unregister_from_google_cloud_printRequest) {
            this.unregister_from_google_cloud_printAsync(unregister_from_google_cloud_printRequest, null);
        }

        /// <remarks/>
        public void unregister_from_google_cloud_printAsync(unregister_from_google_cloud_printRequest unregister_from_google_cloud_printRequest, object userState) {
            if ((this.unregister_from_google_cloud_printOperationCompleted == null)) {
                this.unregister_from_google_cloud_printOperationCompleted = new System.Threading.SendOrPostCallback(this.Onunregister_from_google_cloud_printOperationCompleted);
            }
            this.InvokeAsync("unregister_from_google_cloud_print", new object[] {
                        unregister_from_google_cloud_printRequest}, this.unregister_from_google_cloud_printOperationCompleted, userState);
        }

        private void Onunregister_from_google_cloud_printOperationCompleted(object arg) {
            if ((this.unregister_from_google_cloud_printCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unregister_from_google_cloud_printCompleted(this, new unregister_from_google_cloud_printCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/check_google_cloud_print_registration_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("check_google_cloud_print_registration_statusResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public check_google_cloud_print_registration_statusResponse check_google_cloud_print_registration_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] check_google_cloud_print_registration_statusRequest check_google_cloud_print_registration_statusRequest) {
            object[] results = this.Invoke("check_google_cloud_print_registration_status", new object[] {
                        check_google_cloud_print_registration_statusRequest});
            return ((check_google_cloud_print_registration_statusResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Begincheck_google_cloud_print_registration_status(check_google_cloud_print_registration_statusRequest check_google_cloud_print_registration_statusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("check_google_cloud_print_registration_status", new object[] {
                        check_google_cloud_print_registration_statusRequest}, callback, asyncState);
        }

        /// <remarks/>
        public check_google_cloud_print_registration_statusResponse Endcheck_google_cloud_print_registration_status(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((check_google_cloud_print_registration_statusResponse)(results[0]));
        }

        /// <remarks/>
        public void check_google_cloud_print_registration_statusAsync(check_google_cloud_print_registration_statusRequest check_google_cloud_print_registration_statusRequest) {
            this.check_google_cloud_print_registration_statusAsync(check_google_cloud_print_registration_statusRequest, null);
        }

        /// <remarks/>
        public void check_google_cloud_print_registration_statusAsync(check_google_cloud_print_registration_statusRequest check_google_cloud_print_registration_statusRequest, object userState) {
            if ((this.check_google_cloud_print_registration_statusOperationCompleted == null)) {
                this.check_google_cloud_print_registration_statusOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheck_google_cloud_print_registration_statusOperationCompleted);
            }
            this.InvokeAsync("check_google_cloud_print_registration_status", new object[] {
                        check_google_cloud_print_registration_statusRequest}, this.check_google_cloud_print_registration_statusOperationCompleted, userState);
        }

        private void Oncheck_google_cloud_print_registration_statusOperationCompleted(object arg) {
            if ((this.check_google_cloud_print_registration_statusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.check_google_cloud_print_registration_statusCompleted(this, new check_google_cloud_print_registration_statusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public System.IAsyncResult Begincreate_wifi_access_point_enumeration(create_wifi_access_point_enumerationRequest create_wifi_access_point_enumerationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("create_wifi_access_point_enumeration", new object[] {
                        create_wifi_access_point_enumerationRequest}, callback, asyncState);
        }

        /// <remarks/>
        public create_wifi_access_point_enumerationResponse Endcreate_wifi_access_point_enumeration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((create_wifi_access_point_enumerationResponse)(results[0]));
        }

        /// <remarks/>
        public void create_wifi_access_point_enumerationAsync(create_wifi_access_point_enumerationRequest create_wifi_access_point_enumerationRequest) {
            this.create_wifi_access_point_enumerationAsync(create_wifi_access_point_enumerationRequest, null);
        }

        /// <remarks/>
        public void create_wifi_access_point_enumerationAsync(create_wifi_access_point_enumerationRequest create_wifi_access_point_enumerationRequest, object userState) {
            if ((this.create_wifi_access_point_enumerationOperationCompleted == null)) {
                this.create_wifi_access_point_enumerationOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncreate_wifi_access_point_enumerationOperationCompleted);
            }
            this.InvokeAsync("create_wifi_access_point_enumeration", new object[] {
                        create_wifi_access_point_enumerationRequest}, this.create_wifi_access_point_enumerationOperationCompleted, userState);
        }

        private void Oncreate_wifi_access_point_enumerationOperationCompleted(object arg) {
            if ((this.create_wifi_access_point_enumerationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.create_wifi_access_point_enumerationCompleted(this, new create_wifi_access_point_enumerationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public System.IAsyncResult Beginget_wifi_access_point_information(get_wifi_access_point_informationRequest get_wifi_access_point_informationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_wifi_access_point_information", new object[] {
                        get_wifi_access_point_informationRequest}, callback, asyncState);
        }

        /// <remarks/>
        public get_wifi_access_point_informationResponse Endget_wifi_access_point_information(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((get_wifi_access_point_informationResponse)(results[0]));
        }

        /// <remarks/>
        public void get_wifi_access_point_informationAsync(get_wifi_access_point_informationRequest get_wifi_access_point_informationRequest) {
            this.get_wifi_access_point_informationAsync(get_wifi_access_point_informationRequest, null);
        }

        /// <remarks/>
        public void get_wifi_access_point_informationAsync(get_wifi_access_point_informationRequest get_wifi_access_point_informationRequest, object userState) {
            if ((this.get_wifi_access_point_informationOperationCompleted == null)) {
                this.get_wifi_access_point_informationOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_wifi_access_point_informationOperationCompleted);
            }
            this.InvokeAsync("get_wifi_access_point_information", new object[] {
                        get_wifi_access_point_informationRequest}, this.get_wifi_access_point_informationOperationCompleted, userState);
        }

        private void Onget_wifi_access_point_informationOperationCompleted(object arg) {
            if ((this.get_wifi_access_point_informationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_wifi_access_point_informationCompleted(this, new get_wifi_access_point_informationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public System.IAsyncResult Begindestroy_wifi_access_point_enumeration(destroy_wifi_access_point_enumerationRequest destroy_wifi_access_point_enumerationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("destroy_wifi_access_point_enumeration", new object[] {
                        destroy_wifi_access_point_enumerationRequest}, callback, asyncState);
        }

        /// <remarks/>
        public destroy_wifi_access_point_enumerationResponse Enddestroy_wifi_access_point_enumeration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((destroy_wifi_access_point_enumerationResponse)(results[0]));
        }

        /// <remarks/>
        public void destroy_wifi_access_point_enumerationAsync(destroy_wifi_access_point_enumerationRequest destroy_wifi_access_point_enumerationRequest) {
            this.destroy_wifi_access_point_enumerationAsync(destroy_wifi_access_point_enumerationRequest, null);
        }

        /// <remarks/>
        public void destroy_wifi_access_point_enumerationAsync(destroy_wifi_access_point_enumerationRequest destroy_wifi_access_point_enumerationRequest, object userState) {
            if ((this.destroy_wifi_access_point_enumerationOperationCompleted == null)) {
                this.destroy_wifi_access_point_enumerationOperationCompleted = new System.Threading.SendOrPostCallback(this.Ondestroy_wifi_access_point_enumerationOperationCompleted);
            }
            this.InvokeAsync("destroy_wifi_access_point_enumeration", new object[] {
                        destroy_wifi_access_point_enumerationRequest}, this.destroy_wifi_access_point_enumerationOperationCompleted, userState);
        }

        private void Ondestroy_wifi_access_point_enumerationOperationCompleted(object arg) {
            if ((this.destroy_wifi_access_point_enumerationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.destroy_wifi_access_point_enumerationCompleted(this, new destroy_wifi_access_point_enumerationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public System.IAsyncResult Beginconnect_wifi_access_point(connect_wifi_access_pointRequest connect_wifi_access_pointRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("connect_wifi_access_point", new object[] {
                        connect_wifi_access_pointRequest}, callback, asyncState);
        }

        /// <remarks/>
        public connect_wifi_access_pointResponse Endconnect_wifi_access_point(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((connect_wifi_access_pointResponse)(results[0]));
        }

        /// <remarks/>
        public void connect_wifi_access_pointAsync(connect_wifi_access_pointRequest connect_wifi_access_pointRequest) {
            this.connect_wifi_access_pointAsync(connect_wifi_access_pointRequest, null);
        }

        /// <remarks/>
        public void connect_wifi_access_pointAsync(connect_wifi_access_pointRequest connect_wifi_access_pointRequest, object userState) {
            if ((this.connect_wifi_access_pointOperationCompleted == null)) {
                this.connect_wifi_access_pointOperationCompleted = new System.Threading.SendOrPostCallback(this.Onconnect_wifi_access_pointOperationCompleted);
            }
            this.InvokeAsync("connect_wifi_access_point", new object[] {
                        connect_wifi_access_pointRequest}, this.connect_wifi_access_pointOperationCompleted, userState);
        }

        private void Onconnect_wifi_access_pointOperationCompleted(object arg) {
            if ((this.connect_wifi_access_pointCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.connect_wifi_access_pointCompleted(this, new connect_wifi_access_pointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public System.IAsyncResult Begincheck_wifi_access_point_link_status(check_wifi_access_point_link_statusRequest check_wifi_access_point_link_statusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("check_wifi_access_point_link_status", new object[] {
                        check_wifi_access_point_link_statusRequest}, callback, asyncState);
        }

        /// <remarks/>
        public check_wifi_access_point_link_statusResponse Endcheck_wifi_access_point_link_status(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((check_wifi_access_point_link_statusResponse)(results[0]));
        }

        /// <remarks/>
        public void check_wifi_access_point_link_statusAsync(check_wifi_access_point_link_statusRequest check_wifi_access_point_link_statusRequest) {
            this.check_wifi_access_point_link_statusAsync(check_wifi_access_point_link_statusRequest, null);
        }

        /// <remarks/>
        public void check_wifi_access_point_link_statusAsync(check_wifi_access_point_link_statusRequest check_wifi_access_point_link_statusRequest, object userState) {
            if ((this.check_wifi_access_point_link_statusOperationCompleted == null)) {
                this.check_wifi_access_point_link_statusOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheck_wifi_access_point_link_statusOperationCompleted);
            }
            this.InvokeAsync("check_wifi_access_point_link_status", new object[] {
                        check_wifi_access_point_link_statusRequest}, this.check_wifi_access_point_link_statusOperationCompleted, userState);
        }

        private void Oncheck_wifi_access_point_link_statusOperationCompleted(object arg) {
            if ((this.check_wifi_access_point_link_statusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.check_wifi_access_point_link_statusCompleted(this, new check_wifi_access_point_link_statusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private System.Threading.SendOrPostCallback get_service_informationOperationCompleted;

        private System.Threading.SendOrPostCallback restart_deviceOperationCompleted;

        private System.Threading.SendOrPostCallback restart_networkOperationCompleted;

        private System.Threading.SendOrPostCallback reset_factory_defaultOperationCompleted;

        private System.Threading.SendOrPostCallback get_option_kit_informationOperationCompleted;

        private System.Threading.SendOrPostCallback activate_option_kitOperationCompleted;

        private System.Threading.SendOrPostCallback register_to_google_cloud_printOperationCompleted;

        private System.Threading.SendOrPostCallback unregister_from_google_cloud_printOperationCompleted;

        private System.Threading.SendOrPostCallback check_google_cloud_print_registration_statusOperationCompleted;

        private System.Threading.SendOrPostCallback create_wifi_access_point_enumerationOperationCompleted;

        private System.Threading.SendOrPostCallback get_wifi_access_point_informationOperationCompleted;

        private System.Threading.SendOrPostCallback destroy_wifi_access_point_enumerationOperationCompleted;

        private System.Threading.SendOrPostCallback connect_wifi_access_pointOperationCompleted;

        private System.Threading.SendOrPostCallback check_wifi_access_point_link_statusOperationCompleted;

        /// <remarks/>
        public event get_service_informationCompletedEventHandler get_service_informationCompleted;

        /// <remarks/>
        public event restart_deviceCompletedEventHandler restart_deviceCompleted;

        /// <remarks/>
        public event restart_networkCompletedEventHandler restart_networkCompleted;

        /// <remarks/>
        public event reset_factory_defaultCompletedEventHandler reset_factory_defaultCompleted;

        /// <remarks/>
        public event get_option_kit_informationCompletedEventHandler get_option_kit_informationCompleted;

        /// <remarks/>
        public event activate_option_kitCompletedEventHandler activate_option_kitCompleted;

        /// <remarks/>
        public event register_to_google_cloud_printCompletedEventHandler register_to_google_cloud_printCompleted;

        /// <remarks/>
        public event unregister_from_google_cloud_printCompletedEventHandler unregister_from_google_cloud_printCompleted;

        /// <remarks/>
        public event check_google_cloud_print_registration_statusCompletedEventHandler check_google_cloud_print_registration_statusCompleted;

        /// <remarks/>
        public event create_wifi_access_point_enumerationCompletedEventHandler create_wifi_access_point_enumerationCompleted;

        /// <remarks/>
        public event get_wifi_access_point_informationCompletedEventHandler get_wifi_access_point_informationCompleted;

        /// <remarks/>
        public event destroy_wifi_access_point_enumerationCompletedEventHandler destroy_wifi_access_point_enumerationCompleted;

        /// <remarks/>
        public event connect_wifi_access_pointCompletedEventHandler connect_wifi_access_pointCompleted;

        /// <remarks/>
        public event check_wifi_access_point_link_statusCompletedEventHandler check_wifi_access_point_link_statusCompleted;

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
