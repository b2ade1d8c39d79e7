namespace Jalrovik.CSharp.Common.Services {
        using System.Web.Services;
        using System.Diagnostics;
        using System.Web.Services.Protocols;
        using System.Xml.Serialization;
        using System;
        
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class AuthenticationAuthorizationService : SoapClientService {
            
            private const string prefix = "ns1";
            public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization";

            private USERTOKEN_ENTRY userToken;
            
            public AuthenticationAuthorizationService() : 
                    base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization") {
            }

			public AuthenticationAuthorizationService(string url) :
					base(string.Format("http://{0}:9090/ws/km-wsdl/security/authentication_authorization", url))
			{
			}

			public USERTOKEN_ENTRY UserToken
			{
				get
				{
					return userToken;
				}
				set
				{
					userToken = value;
				}
			}

			[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/ge" +
				"t_user_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
			[return: System.Xml.Serialization.XmlElementAttribute("get_user_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
			public get_user_informationResponse get_user_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] get_user_informationRequest get_user_informationRequest) {
				SoapRequest request = new SoapRequest(prefix, "get_user_information", @namespace);

				request.addParam(prefix, @namespace, "usertoken", get_user_informationRequest.usertoken);

				object retVal = this.Invoke(request, typeof(get_user_informationResponse));
				return ((get_user_informationResponse)(retVal));
			}
			
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/lo" +
                "gin_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlElementAttribute("login_systemResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
			public login_systemResponse login_system(login_systemRequest login_systemRequest)
			{
				SoapRequest request = new SoapRequest(prefix, "login_system", @namespace);

				request.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
				request.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
				if (!string.IsNullOrEmpty(login_systemRequest.password))
				{
					request.addParam(prefix, @namespace, "password", login_systemRequest.password);
				}

				object retVal = this.Invoke(request, typeof(login_systemResponse));
                return ((login_systemResponse) (retVal));
            }
			
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/lo" +
                "gout_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlElementAttribute("logout_systemResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
            public logout_systemResponse logout_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest) {
                SoapRequest request = new SoapRequest(prefix, "logout_system", @namespace, logout_systemRequest.usertoken.token);

                request.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);

                object retVal = this.Invoke(request, typeof(logout_systemResponse));
                return ((logout_systemResponse) (retVal));
            }
			
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/ge" +
                "t_authentication_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
            [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_statusResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
            public get_authentication_statusResponse get_authentication_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_authentication_status", @namespace);


                object retVal = this.Invoke(request, typeof(get_authentication_statusResponse));
                return ((get_authentication_statusResponse) (retVal));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class DATE_TIME_ENTRY {
            
            private int secondField;
            
            private int minuteField;
            
            private int hourField;
            
            private int dayField;
            
            private int monthField;
            
            private int yearField;
            
            private int wdayField;
            
            private int ydayField;
            
            private int is_dstField;
            
            private int time_zoneField;
            
            public int second {
                get {
                    return this.secondField;
                }
                set {
                    this.secondField = value;
                }
            }
            
            public int minute {
                get {
                    return this.minuteField;
                }
                set {
                    this.minuteField = value;
                }
            }
            
            public int hour {
                get {
                    return this.hourField;
                }
                set {
                    this.hourField = value;
                }
            }
            
            public int day {
                get {
                    return this.dayField;
                }
                set {
                    this.dayField = value;
                }
            }
            
            public int month {
                get {
                    return this.monthField;
                }
                set {
                    this.monthField = value;
                }
            }
            
            public int year {
                get {
                    return this.yearField;
                }
                set {
                    this.yearField = value;
                }
            }
            
            public int wday {
                get {
                    return this.wdayField;
                }
                set {
                    this.wdayField = value;
                }
            }
            
            public int yday {
                get {
                    return this.ydayField;
                }
                set {
                    this.ydayField = value;
                }
            }
            
            public int is_dst {
                get {
                    return this.is_dstField;
                }
                set {
                    this.is_dstField = value;
                }
            }
            
            public int time_zone {
                get {
                    return this.time_zoneField;
                }
                set {
                    this.time_zoneField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class USER_INFORMATION_ENTRY {
            
            private ACCESS_LEVEL_TYPE access_levelField;
            
            private string user_nameField;
            
            private string email_addressField;
            
            private JOB_AUTHORIZATION_ENTRY job_authorizationField;
            
            private DATE_TIME_ENTRY password_registration_timeField;
            
            private int password_validityField;
            
            private bool password_validityFieldSpecified;
            
            public ACCESS_LEVEL_TYPE access_level {
                get {
                    return this.access_levelField;
                }
                set {
                    this.access_levelField = value;
                }
            }
            
            public string user_name {
                get {
                    return this.user_nameField;
                }
                set {
                    this.user_nameField = value;
                }
            }
            
            public string email_address {
                get {
                    return this.email_addressField;
                }
                set {
                    this.email_addressField = value;
                }
            }
            
            public JOB_AUTHORIZATION_ENTRY job_authorization {
                get {
                    return this.job_authorizationField;
                }
                set {
                    this.job_authorizationField = value;
                }
            }
            
            public DATE_TIME_ENTRY password_registration_time {
                get {
                    return this.password_registration_timeField;
                }
                set {
                    this.password_registration_timeField = value;
                }
            }
            
            public int password_validity {
                get {
                    return this.password_validityField;
                }
                set {
                    this.password_validityField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool password_validitySpecified {
                get {
                    return this.password_validityFieldSpecified;
                }
                set {
                    this.password_validityFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class get_user_informationRequest {
            
            private USERTOKEN_ENTRY usertokenField;
            
            public USERTOKEN_ENTRY usertoken {
                get {
                    return this.usertokenField;
                }
                set {
                    this.usertokenField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class get_user_informationResponse {
            
            private USER_INFORMATION_ENTRY user_informationField;
            
            private RESULT_CODE_TYPE resultField;
            
            public USER_INFORMATION_ENTRY user_information {
                get {
                    return this.user_informationField;
                }
                set {
                    this.user_informationField = value;
                }
            }
            
            public RESULT_CODE_TYPE result {
                get {
                    return this.resultField;
                }
                set {
                    this.resultField = value;
                }
            }
        }

		[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		public partial class login_systemRequest
		{
			private string useridField;

			private string passwordField;

			private AUTHENTICATION_TYPE authentication_methodField;

			private bool authentication_methodFieldSpecified;

			public string userid
			{
				get
				{
					return this.useridField;
				}
				set
				{
					this.useridField = value;
				}
			}

			public string password
			{
				get
				{
					return this.passwordField;
				}
				set
				{
					this.passwordField = value;
				}
			}

			public AUTHENTICATION_TYPE authentication_method
			{
				get
				{
					return this.authentication_methodField;
				}
				set
				{
					this.authentication_methodField = value;
				}
			}

			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public bool authentication_methodSpecified
			{
				get
				{
					return this.authentication_methodFieldSpecified;
				}
				set
				{
					this.authentication_methodFieldSpecified = value;
				}
			}
		}

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
		public partial class login_systemResponse
        {

            private USERTOKEN_ENTRY usertokenField;

            private RESULT_CODE_TYPE resultField;
            
            public USERTOKEN_ENTRY usertoken {
                get {
                    return this.usertokenField;
                }
                set {
                    this.usertokenField = value;
                }
            }
            
            public RESULT_CODE_TYPE result {
                get {
                    return this.resultField;
                }
                set {
                    this.resultField = value;
                }
            }
        }

		[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		public partial class logout_systemRequest
		{

			private USERTOKEN_ENTRY usertokenField;

			public USERTOKEN_ENTRY usertoken
			{
				get
				{
					return this.usertokenField;
				}
				set
				{
					this.usertokenField = value;
				}
			}
		}

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public partial class logout_systemResponse {
            
            private RESULT_CODE_TYPE resultField;
            
            public RESULT_CODE_TYPE result {
                get {
                    return this.resultField;
                }
                set {
                    this.resultField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class get_authentication_statusRequest {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public partial class get_authentication_statusResponse {
            
            private AUTHENTICATION_STATUS_TYPE authentication_methodField;
            
            private RESULT_CODE_TYPE resultField;
            
            private PASSWORD_POLICY_ENTRY password_policyField;
            
            public AUTHENTICATION_STATUS_TYPE authentication_method {
                get {
                    return this.authentication_methodField;
                }
                set {
                    this.authentication_methodField = value;
                }
            }
            
            public RESULT_CODE_TYPE result {
                get {
                    return this.resultField;
                }
                set {
                    this.resultField = value;
                }
            }
            
            public PASSWORD_POLICY_ENTRY password_policy {
                get {
                    return this.password_policyField;
                }
                set {
                    this.password_policyField = value;
                }
            }
        }

		[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		public partial class PASSWORD_POLICY_ENTRY
		{

			private ON_OFF_TYPE enableField;

			private int password_lengthField;

			private bool password_lengthFieldSpecified;

			private PASSWORD_RANDOMNESS_ENTRY password_randomnessField;

			public ON_OFF_TYPE enable
			{
				get
				{
					return this.enableField;
				}
				set
				{
					this.enableField = value;
				}
			}

			public int password_length
			{
				get
				{
					return this.password_lengthField;
				}
				set
				{
					this.password_lengthField = value;
				}
			}

			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public bool password_lengthSpecified
			{
				get
				{
					return this.password_lengthFieldSpecified;
				}
				set
				{
					this.password_lengthFieldSpecified = value;
				}
			}

			public PASSWORD_RANDOMNESS_ENTRY password_randomness
			{
				get
				{
					return this.password_randomnessField;
				}
				set
				{
					this.password_randomnessField = value;
				}
			}
		}
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class PASSWORD_RANDOMNESS_ENTRY {
            
            private ON_OFF_TYPE policy_1Field;
            
            private bool policy_1FieldSpecified;
            
            private PASSWORD_RANDOMNESS_TYPE policy_2Field;
            
            private bool policy_2FieldSpecified;
            
            private PASSWORD_RANDOMNESS_TYPE policy_3Field;
            
            private bool policy_3FieldSpecified;
            
            private PASSWORD_RANDOMNESS_TYPE policy_4Field;
            
            private bool policy_4FieldSpecified;
            
            private PASSWORD_RANDOMNESS_TYPE policy_5Field;
            
            private bool policy_5FieldSpecified;
            
            public ON_OFF_TYPE policy_1 {
                get {
                    return this.policy_1Field;
                }
                set {
                    this.policy_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool policy_1Specified {
                get {
                    return this.policy_1FieldSpecified;
                }
                set {
                    this.policy_1FieldSpecified = value;
                }
            }
            
            public PASSWORD_RANDOMNESS_TYPE policy_2 {
                get {
                    return this.policy_2Field;
                }
                set {
                    this.policy_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool policy_2Specified {
                get {
                    return this.policy_2FieldSpecified;
                }
                set {
                    this.policy_2FieldSpecified = value;
                }
            }
            
            public PASSWORD_RANDOMNESS_TYPE policy_3 {
                get {
                    return this.policy_3Field;
                }
                set {
                    this.policy_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool policy_3Specified {
                get {
                    return this.policy_3FieldSpecified;
                }
                set {
                    this.policy_3FieldSpecified = value;
                }
            }
            
            public PASSWORD_RANDOMNESS_TYPE policy_4 {
                get {
                    return this.policy_4Field;
                }
                set {
                    this.policy_4Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool policy_4Specified {
                get {
                    return this.policy_4FieldSpecified;
                }
                set {
                    this.policy_4FieldSpecified = value;
                }
            }
            
            public PASSWORD_RANDOMNESS_TYPE policy_5 {
                get {
                    return this.policy_5Field;
                }
                set {
                    this.policy_5Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool policy_5Specified {
                get {
                    return this.policy_5FieldSpecified;
                }
                set {
                    this.policy_5FieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class USERTOKEN_ENTRY {
            
            private ENCODE_TYPE encodeField;
            
            private string tokenField;
            
            public ENCODE_TYPE encode {
                get {
                    return this.encodeField;
                }
                set {
                    this.encodeField = value;
                }
            }
            
            public string token {
                get {
                    return this.tokenField;
                }
                set {
                    this.tokenField = value;
                }
            }
        }
    }
