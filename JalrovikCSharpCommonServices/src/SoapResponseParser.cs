using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Jalrovik.CSharp.Common.Services
{
	/// <summary>
	/// Reads a SOAP response and finds the element that holds the returned value: the element
	/// named rootName inside the body, or the body's first element when no name is given.
	/// </summary>
	public class SoapResponseParser
	{
		private LoggerService Log;
		private Dictionary<string, byte[]> messageParts = new Dictionary<string, byte[]>();
		private string responseElement;

		/// <param name="responseStream">Response stream as returned from Http service</param>
		/// <param name="retType">Expected return type</param>
		/// <param name="rootName">Root element name to be located on response; null for the body's first element</param>
		/// <param name="logResponse">If the whole response text should be logged</param>
		public SoapResponseParser(Stream responseStream, Type retType, string rootName, bool logResponse)
		{
			Log = new LoggerService(typeof(SoapResponseParser));

			MemoryStream buffer = new MemoryStream();
			responseStream.CopyTo(buffer);
			byte[] bytes = buffer.ToArray();
			ResultString = Encoding.UTF8.GetString(bytes);
			if (logResponse)
			{
				Log.Debug("SoapResponseParser() response for " + retType + ": " + ResultString);
			}

			try
			{
				XmlDocument document = new XmlDocument();
				document.LoadXml(ResultString);
				messageParts["soap-xml"] = bytes;

				XmlElement body = document.GetElementsByTagName("Body", SoapRequest.ENVELOPE_NAMESPACE).OfType<XmlElement>().FirstOrDefault();
				XmlElement value = body == null ? null : (rootName == null
					? body.ChildNodes.OfType<XmlElement>().FirstOrDefault()
					: body.GetElementsByTagName(rootName, "*").OfType<XmlElement>().FirstOrDefault());
				responseElement = value == null ? null : value.OuterXml;
			}
			catch (XmlException e)
			{
				Log.Error("SoapResponseParser() response is not XML", e);
			}
		}

		/// <summary>
		/// The response text as it was received
		/// </summary>
		public string ResultString { get; private set; }

		/// <summary>
		/// The parts of the response; "soap-xml" holds the SOAP envelope when the response is XML
		/// </summary>
		public Dictionary<string, byte[]> MessageParts
		{
			get
			{
				return messageParts;
			}
		}

		/// <summary>
		/// The located value element, or the whole response when none was found
		/// </summary>
		public Stream OutputStream()
		{
			return new MemoryStream(Encoding.UTF8.GetBytes(responseElement ?? ResultString));
		}
	}
}
