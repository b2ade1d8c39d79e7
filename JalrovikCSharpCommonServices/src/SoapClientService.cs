using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Jalrovik.CSharp.Common.Services
{
	/// <summary>
	/// This service wraps a single SOAP request. This is used by the generated web services
	/// </summary>
	[WebServiceBinding(Name = "", Namespace = "")]
	public class SoapClientService : SoapHttpClientProtocol
	{
		public const string SSL_MODE_HAS_CHANGED = "SSL_MODE_HAS_CHANGED";

		private LoggerService Log;
		private Dictionary<string, byte[]> messageParts = new Dictionary<string, byte[]>();

		public SoapClientService(string service)
		{
			Url = service;
			Log = new LoggerService(typeof(SoapClientService));
		}

		/// <summary>
		/// Invokes a remote method
		/// </summary>
		/// <param name="request">SOAP request instance</param>
		/// <param name="retType">Expected return type</param>
		/// <returns>A deserialized return value</returns>
		/// <exception cref="System.Exception">If the service method invocation call failed with a web exception</exception>
		public object Invoke(SoapRequest request, Type retType)
		{
			return Invoke(request, retType, null, true);
		}

		/// <summary>
		/// Invokes a remote method
		/// </summary>
		/// <param name="request">SOAP request instance</param>
		/// <param name="retType">Expected return type</param>
		/// <param name="rootName">Root element name to be located on response</param>
		/// <param name="useSSL">If SSL should be used when trying to reach the device</param>
		/// <returns>A deserialized return value</returns>
		/// <exception cref="System.Exception">If the service method invocation call failed with a web exception</exception>
		public object Invoke(SoapRequest request, Type retType, string rootName, bool useSSL)
		{
			Log.Info(">>>>> Invoke()");

			object retVal = null;

			if (useSSL)
			{
				// change request port to use SSL
				Uri url = new Uri(this.Url);
				UriBuilder uriBuilder = new UriBuilder(
								 "https",
								 url.Host,
								 9091,
								 url.PathAndQuery);
				this.Url = uriBuilder.ToString();
			}

			WebResponse response = null;
			Stream responseStream = null;

			WebException we = null;

			try
			{
				HttpWebRequest webRequest = GetWebRequest(request, out we);

				if (webRequest != null)
				{
					response = webRequest.GetResponse();
					responseStream = response.GetResponseStream();

					retVal = ProcessResponse(responseStream, retType, rootName);
				}
				else
				{
					Log.Info("Invoke() Cannot connect to device using HTTPS, redirecting to HTTP");

					if (we != null)
					{
						Uri url = new Uri(this.Url);
						if (url.Scheme == "https" && url.Port == 9091)
						{
							UriBuilder uriBuilder = new UriBuilder(
										 "http",
										 url.Host,
										 9090,
										 url.PathAndQuery);
							this.Url = uriBuilder.ToString();

							return this.Invoke(request, retType, rootName, false);
						}
						throw we;
					}
				}
			}
			catch (WebException we1)
			{
				try
				{
					Log.Error("Invoke() WebException e.Message: " + we1.Message);
					Log.Error("Invoke() WebException e.StackTrace: " + we1.StackTrace);
					if (we1.InnerException != null)
					{
						Log.Error("Invoke() WebException e.InnerException.Message: " + we1.InnerException.Message);
						Log.Error("Invoke() WebException e.InnerException.StackTrace: " + we1.InnerException.StackTrace);
					}
				}
				catch
				{

				}
				string message = we1.Message;
				if (we1.Response != null)
				{
					// The error content the device sent, read before its response is released
					message += " " + new StreamReader(we1.Response.GetResponseStream()).ReadToEnd();
					we1.Response.Close();
				}
				throw new Exception(message, we1);
			}
			catch (Exception exception)
			{
				Log.Error("Invoke() Exception e.Message: ", exception);
				throw;
			}
			finally
			{
				// Release resources
				if (responseStream != null)
				{
					responseStream.Close();
				}

				if (response != null)
				{
					response.Close();
				}
			}

			Log.Info($"Invoke() result is {(retVal == null ? "" : "not")} null");
			Log.Info("<<<<< Invoke()");

			return retVal;
		}

		/// <summary>
		/// Gets a configured HttpWebRequest to send with current SOAP request
		/// </summary>
		/// <returns>Configured HttpWebRequest</returns>
		private HttpWebRequest GetWebRequest(SoapRequest request, out WebException we)
		{
			Log.Info(">>>>> GetWebRequest()");

			HttpWebRequest webRequest = null;
			we = null;

			int attempts = 0;
			int maxAttempts = 2;
			bool requestSent = false;

			do
			{
				try
				{
					Log.Error($"GetWebRequest() URI: {Url}; attempts: {attempts}/{maxAttempts}");

					try
					{
						Log.Info($"[GetWebRequest] DefaultWebProxy: {WebRequest.DefaultWebProxy.GetProxy(new Uri(Url))} | GetSystemWebProxy: {WebRequest.GetSystemWebProxy().GetProxy(new Uri(Url))}");
					}
					catch (Exception ex)
					{
						Log.Error("[GetWebRequest] Logging of Proxy details", ex);
					}

					webRequest = (HttpWebRequest)GetWebRequest(new Uri(Url));
					webRequest.ServerCertificateValidationCallback = ValidateServerCertificate;
					webRequest.Proxy = new WebProxy();
					webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; ..NET CLR 1.1.4322; InfoPath.1; .NET CLR 2.0.50727)";
					webRequest.Accept = "*/*";
					webRequest.Headers["Accept-Language"] = "en-us";
					webRequest.KeepAlive = false;
					webRequest.ContentType = "application/soap+xml";
					webRequest.Method = "POST";
					webRequest.SendChunked = false;
					webRequest.MaximumResponseHeadersLength = -1;

					// Prepare and write request
					Log.Info("GetWebRequest() Sending data");

					byte[] bytes = Encoding.UTF8.GetBytes(request.GetRequest());
					webRequest.ContentLength = bytes.Length;
					using (Stream requestStream = webRequest.GetRequestStream())
					{
						requestStream.Write(bytes, 0, bytes.Length);
					}

					requestSent = true;
				}

				catch (Exception ex)
				{
					Log.Error("GetWebRequest() WebException: " + ex.ToString());
					attempts++;

					if (ex is WebException)
					{
						Log.Error("GetWebRequest() WebException Caught: " + ex.Message);
						Log.Error("GetWebRequest() WebException Caught: " + ex.StackTrace);
						Log.Error("GetWebRequest() WebException Caught: ", ex);

						we = (ex as WebException);
					}
					else
					{
						requestSent = false;
					}

					if (attempts >= maxAttempts)
					{
						// Connection has not worked, return null
						webRequest = null;
					}

				}
			}
			while (attempts < maxAttempts && !requestSent);

			Log.Info($"GetWebRequest() result is {(webRequest == null ? "" : "not")} null");
			Log.Info("<<<<< GetWebRequest()");

			return webRequest;
		}

		/// <summary>
		/// Processes given response stream
		/// </summary>
		/// <param name="responseStream">Response stream as returned from Http service</param>
		/// <param name="retType">Expected return type</param>
		/// <param name="rootName">Root element name to be located on response</param>
		/// <returns>Deserialized response object</returns>
		private object ProcessResponse(Stream responseStream, Type retType, string rootName)
		{
			object retVal = null;

			if (retType != null)
			{
				SoapResponseParser responseParser = new SoapResponseParser(responseStream, retType, rootName, false);
				messageParts = responseParser.MessageParts;

				Stream soapMsgPartStream = responseParser.OutputStream();
				try
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.IgnoreWhitespace = false;

					XmlReader xmlReader = XmlReader.Create(new StreamReader(soapMsgPartStream), settings);
					XmlSerializer xmlSerializer = new XmlSerializer(retType);
					retVal = xmlSerializer.Deserialize(xmlReader);
				}
				catch (InvalidOperationException invalidOperationException)
				{
					try
					{
						Log.Error("ProcessResponse() ex.Message: " + invalidOperationException.Message);

						Log.Error("ProcessResponse() ex.InnerException.Message: " + invalidOperationException.InnerException.Message);

						Log.Error("ProcessResponse() ex.InnerException.StackTrace: " + invalidOperationException.InnerException.StackTrace);

						Log.Error("ProcessResponse() responceParser.ResultString: " + responseParser.ResultString);
					}
					catch
					{

					}
					if (responseParser.MessageParts.ContainsKey("soap-xml"))
					{
						throw new Exception(Encoding.ASCII.GetString(responseParser.MessageParts["soap-xml"]), invalidOperationException);
					}
					else if (responseParser.ResultString != null)
					{
						throw new Exception(responseParser.ResultString, invalidOperationException);
					}
					else
					{
						throw;
					}
				}
				soapMsgPartStream.Close();
			}

			return retVal;
		}

		/// <summary>
		/// The various message parts of the returned response
		/// </summary>
		public Dictionary<string, byte[]> MessageParts
		{
			get
			{
				return this.messageParts;
			}
		}

		/// <summary>
		/// Server certificate validation callback of this client's own requests; accepts every certificate
		/// </summary>
		public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return true;
		}

	}
}
