namespace Jalrovik.CSharp.Common.Services {
        
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum RESULT_CODE_TYPE {
            
            /// <remarks/>
            SUCCESS,
            
            /// <remarks/>
            ACCESS_ERROR,
            
            /// <remarks/>
            INVALID_VALUE_ERROR,
            
            /// <remarks/>
            DEEP_SLEEP_NOW_ERROR
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum ON_OFF_TYPE {
            
            /// <remarks/>
            ON,
            
            /// <remarks/>
            OFF
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum AUTHENTICATION_TYPE {
            
            /// <remarks/>
            LOCAL_AUTHENTICATION,
            
            /// <remarks/>
            NETWORK_AUTHENTICATION
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum AUTHENTICATION_STATUS_TYPE {
            
            /// <remarks/>
            OFF,
            
            /// <remarks/>
            LOCAL_AUTHENTICATION,
            
            /// <remarks/>
            NETWORK_AUTHENTICATION
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum ACCESS_LEVEL_TYPE {
            
            /// <remarks/>
            HIGH,
            
            /// <remarks/>
            LOW
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum ENCODE_TYPE {
            
            /// <remarks/>
            BASE64
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public enum PASSWORD_RANDOMNESS_TYPE {
            
            /// <remarks/>
            OFF
        }

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public partial class JOB_AUTHORIZATION_ENTRY {
        }
}
