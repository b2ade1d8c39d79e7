// Stand-in for the printer, which cannot be had here: it answers, on 127.0.0.1:9090, the SOAP
// operations that DeviceController sends, in the message format of SoapRequest (requests) and
// SoapResponseParser (responses: the response object, serialized by XmlSerializer, as the first
// element of the SOAP body). A plain GET answers the model name, as the discovery stand-in reads it.
// Its state starts from a data file (printer.xml) and changes as requests arrive: users and their
// access levels, the tokens of logged-in users, wireless on or off, the access points it sees with
// their keys, and the link after each connect, which comes up linkSeconds after a connect with
// the right key. A request with a token it does not hold answers ACCESS_ERROR.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BRAVALIA.PasswordEncrypt;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.Services.DeviceSettings;

namespace PrinterStandIn
{
    public class Printer : IDisposable
    {
        public const string Address = "http://127.0.0.1:9090/";

        private class User
        {
            public string Password;
            public ACCESS_LEVEL_TYPE Level;
        }

        private class Enumeration
        {
            public int Number;
            public Queue<WIFI_ACCESS_POINT_INFORMATION_ENTRY> Entries;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();
        private readonly Dictionary<string, User> users = new Dictionary<string, User>();
        private readonly Dictionary<string, User> tokens = new Dictionary<string, User>();
        private readonly List<WIFI_ACCESS_POINT_INFORMATION_ENTRY> accessPoints = new List<WIFI_ACCESS_POINT_INFORMATION_ENTRY>();
        private readonly Dictionary<string, string> keys = new Dictionary<string, string>();
        private readonly Dictionary<string, Enumeration> enumerations = new Dictionary<string, Enumeration>();
        // When the link of each connect comes up; DateTime.MaxValue for never
        private readonly Dictionary<int, DateTime> links = new Dictionary<int, DateTime>();
        private readonly TimeSpan restartTime;
        private readonly TimeSpan linkTime;
        private DateTime downUntil = DateTime.MinValue;
        private int lastId;
        private Thread thread;

        public Printer(string dataFile)
        {
            XElement printer = XDocument.Load(dataFile).Root;
            Model = (string)printer.Attribute("model");
            WirelessOn = (string)printer.Attribute("wireless") == "ON";
            restartTime = TimeSpan.FromSeconds((double)printer.Attribute("restartSeconds"));
            linkTime = TimeSpan.FromSeconds((double)printer.Attribute("linkSeconds"));
            foreach (XElement user in printer.Elements("user"))
            {
                users[(string)user.Attribute("id")] = new User
                {
                    Password = (string)user.Attribute("password"),
                    Level = (ACCESS_LEVEL_TYPE)Enum.Parse(typeof(ACCESS_LEVEL_TYPE), (string)user.Attribute("level"))
                };
            }
            foreach (XElement accessPoint in printer.Elements("accessPoint"))
            {
                accessPoints.Add(new WIFI_ACCESS_POINT_INFORMATION_ENTRY
                {
                    ssid = (string)accessPoint.Attribute("ssid"),
                    bssid = (string)accessPoint.Attribute("bssid"),
                    security = (WIRELESS_LAN_SECURITY_TYPE)Enum.Parse(typeof(WIRELESS_LAN_SECURITY_TYPE), (string)accessPoint.Attribute("security")),
                    signal_strength = (int)accessPoint.Attribute("signal")
                });
                keys[(string)accessPoint.Attribute("ssid")] = (string)accessPoint.Attribute("key") ?? "";
            }
            listener.Prefixes.Add(Address);
        }

        public string Model { get; private set; }

        public bool WirelessOn { get; private set; }

        /// <summary>
        /// The access point of the last connect request, as the printer received it
        /// </summary>
        public WIFI_ACCESS_POINT_INFORMATION_ENTRY ReceivedAccessPoint { get; private set; }

        public int NetworkRestarts { get; private set; }

        public bool HoldsToken(string token)
        {
            lock (sync)
            {
                return tokens.ContainsKey(token);
            }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            if (DateTime.Now < downUntil)
            {
                // The network is restarting.
                context.Response.StatusCode = 503;
                return;
            }
            if (context.Request.HttpMethod != "POST")
            {
                Write(context, "text/plain", Model);
                return;
            }

            XmlDocument document = new XmlDocument();
            document.Load(context.Request.InputStream);
            XmlElement body = document.GetElementsByTagName("Body", SoapRequest.ENVELOPE_NAMESPACE).OfType<XmlElement>().First();
            XmlElement request = body.ChildNodes.OfType<XmlElement>().First();
            XmlElement token = document.GetElementsByTagName("Header", SoapRequest.ENVELOPE_NAMESPACE).OfType<XmlElement>()
                .SelectMany(h => h.ChildNodes.OfType<XmlElement>()).FirstOrDefault(e => e.LocalName == "token");
            string operation = request.LocalName.Substring(0, request.LocalName.Length - "Request".Length);

            object response;
            lock (sync)
            {
                response = Perform(operation, request, token == null ? null : token.InnerText);
            }
            if (response == null)
            {
                context.Response.StatusCode = 500;
                Write(context, "text/plain", "Unknown operation " + operation);
                return;
            }

            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(new StringWriter(text), new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("env", "Envelope", SoapRequest.ENVELOPE_NAMESPACE);
                writer.WriteStartElement("env", "Body", SoapRequest.ENVELOPE_NAMESPACE);
                new XmlSerializer(response.GetType()).Serialize(writer, response);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            Write(context, "application/soap+xml; charset=utf-8", text.ToString());
        }

        private static void Write(HttpListenerContext context, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static T Parameter<T>(XmlElement request, string name)
        {
            XmlElement element = request.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
            if (element == null)
            {
                return default(T);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = element.NamespaceURI });
            return (T)serializer.Deserialize(new XmlNodeReader(element));
        }

        /// <summary>
        /// Carries out one operation; null for an operation the printer does not know
        /// </summary>
        private object Perform(string operation, XmlElement request, string token)
        {
            switch (operation)
            {
                case "login_system":
                    return Login(Parameter<string>(request, "userid"), Parameter<string>(request, "password"));
                case "get_authentication_status":
                    return new get_authentication_statusResponse { result = RESULT_CODE_TYPE.SUCCESS, authentication_method = AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION };
                case "get_user_information":
                    USERTOKEN_ENTRY usertoken = Parameter<USERTOKEN_ENTRY>(request, "usertoken");
                    if (usertoken == null || !tokens.ContainsKey(usertoken.token))
                    {
                        return new get_user_informationResponse { result = RESULT_CODE_TYPE.ACCESS_ERROR };
                    }
                    return new get_user_informationResponse
                    {
                        result = RESULT_CODE_TYPE.SUCCESS,
                        user_information = new USER_INFORMATION_ENTRY { access_level = tokens[usertoken.token].Level }
                    };
            }

            bool allowed = token != null && tokens.ContainsKey(token);
            RESULT_CODE_TYPE result = allowed ? RESULT_CODE_TYPE.SUCCESS : RESULT_CODE_TYPE.ACCESS_ERROR;
            switch (operation)
            {
                case "logout_system":
                    if (allowed)
                    {
                        tokens.Remove(token);
                    }
                    return new logout_systemResponse { result = result };
                case "get_network_setting":
                    return new get_network_settingResponse { result = result, information = allowed ? WirelessSetting() : null };
                case "set_network_setting":
                    NETWORK_SETTING_ENTRY information = Parameter<NETWORK_SETTING_ENTRY>(request, "information");
                    if (allowed && information != null && information.wireless_lan != null && information.wireless_lan.wireless_lan_modeSpecified)
                    {
                        WirelessOn = information.wireless_lan.wireless_lan_mode == ON_OFF_TYPE.ON;
                    }
                    return new set_network_settingResponse { result = result, information = allowed ? WirelessSetting() : null };
                case "restart_network":
                    if (allowed)
                    {
                        downUntil = DateTime.Now + restartTime;
                        NetworkRestarts++;
                    }
                    return new restart_networkResponse { result = result };
                case "create_wifi_access_point_enumeration":
                    return CreateEnumeration(allowed, Parameter<int>(request, "number"));
                case "get_wifi_access_point_information":
                    return NextAccessPoints(allowed, Parameter<string>(request, "enumeration"));
                case "destroy_wifi_access_point_enumeration":
                    string enumeration = Parameter<string>(request, "enumeration");
                    return new destroy_wifi_access_point_enumerationResponse
                    {
                        result = !allowed ? result : (enumerations.Remove(enumeration ?? "") ? RESULT_CODE_TYPE.SUCCESS : RESULT_CODE_TYPE.INVALID_VALUE_ERROR)
                    };
                case "connect_wifi_access_point":
                    return Connect(allowed, Parameter<WIFI_ACCESS_POINT_INFORMATION_ENTRY>(request, "wifi_access_point_information"));
                case "check_wifi_access_point_link_status":
                    int id = Parameter<int>(request, "id");
                    if (allowed && !links.ContainsKey(id))
                    {
                        result = RESULT_CODE_TYPE.INVALID_VALUE_ERROR;
                    }
                    return new check_wifi_access_point_link_statusResponse { result = result, link_status = links.ContainsKey(id) && DateTime.Now >= links[id] ? LINK_STATUS_TYPE.LINKUP : LINK_STATUS_TYPE.LINKDOWN };
            }
            return null;
        }

        private login_systemResponse Login(string userid, string password)
        {
            User user;
            if (userid == null || !users.TryGetValue(userid, out user) || new PasswordEncrypt().getPasswordString(userid, user.Password) != password)
            {
                return new login_systemResponse { result = RESULT_CODE_TYPE.ACCESS_ERROR };
            }
            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            tokens[token] = user;
            return new login_systemResponse { result = RESULT_CODE_TYPE.SUCCESS, usertoken = new USERTOKEN_ENTRY { encode = ENCODE_TYPE.BASE64, token = token } };
        }

        private NETWORK_SETTING_ENTRY WirelessSetting()
        {
            return new NETWORK_SETTING_ENTRY
            {
                wireless_lan = new WIRELESS_LAN_ENTRY { wireless_lan_modeSpecified = true, wireless_lan_mode = WirelessOn ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF }
            };
        }

        private create_wifi_access_point_enumerationResponse CreateEnumeration(bool allowed, int number)
        {
            if (!allowed)
            {
                return new create_wifi_access_point_enumerationResponse { result = RESULT_CODE_TYPE.ACCESS_ERROR };
            }
            string enumeration = (++lastId).ToString();
            enumerations[enumeration] = new Enumeration
            {
                Number = Math.Max(1, number),
                // The printer sees access points only while its wireless is on.
                Entries = new Queue<WIFI_ACCESS_POINT_INFORMATION_ENTRY>(WirelessOn ? accessPoints : Enumerable.Empty<WIFI_ACCESS_POINT_INFORMATION_ENTRY>())
            };
            return new create_wifi_access_point_enumerationResponse { result = RESULT_CODE_TYPE.SUCCESS, enumeration = enumeration };
        }

        private get_wifi_access_point_informationResponse NextAccessPoints(bool allowed, string enumeration)
        {
            Enumeration entries;
            if (!allowed || enumeration == null || !enumerations.TryGetValue(enumeration, out entries))
            {
                return new get_wifi_access_point_informationResponse { result = allowed ? RESULT_CODE_TYPE.INVALID_VALUE_ERROR : RESULT_CODE_TYPE.ACCESS_ERROR };
            }
            List<WIFI_ACCESS_POINT_INFORMATION_ENTRY> next = new List<WIFI_ACCESS_POINT_INFORMATION_ENTRY>();
            while (next.Count < entries.Number && entries.Entries.Count > 0)
            {
                next.Add(entries.Entries.Dequeue());
            }
            return new get_wifi_access_point_informationResponse { result = RESULT_CODE_TYPE.SUCCESS, wifi_access_point_information = next.ToArray() };
        }

        /// <summary>
        /// The link comes up, linkSeconds later, when the printer's wireless is on and it sees the
        /// access point with the same SSID, security type and key.
        /// </summary>
        private connect_wifi_access_pointResponse Connect(bool allowed, WIFI_ACCESS_POINT_INFORMATION_ENTRY information)
        {
            if (!allowed || information == null)
            {
                return new connect_wifi_access_pointResponse { result = allowed ? RESULT_CODE_TYPE.INVALID_VALUE_ERROR : RESULT_CODE_TYPE.ACCESS_ERROR };
            }
            ReceivedAccessPoint = information;
            WIFI_ACCESS_POINT_INFORMATION_ENTRY accessPoint = accessPoints.FirstOrDefault(a => a.ssid == information.ssid && a.security == information.security);
            string key = information.security == WIRELESS_LAN_SECURITY_TYPE.WEP ? information.wep_key
                : information.security == WIRELESS_LAN_SECURITY_TYPE.OPEN ? "" : information.pre_shared_key;
            links[++lastId] = WirelessOn && accessPoint != null && keys[accessPoint.ssid] == (key ?? "") ? DateTime.Now + linkTime : DateTime.MaxValue;
            return new connect_wifi_access_pointResponse { result = RESULT_CODE_TYPE.SUCCESS, id = lastId };
        }
    }
}
