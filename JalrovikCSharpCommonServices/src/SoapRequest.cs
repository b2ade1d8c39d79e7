using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Jalrovik.CSharp.Common.Services
{
	/// <summary>
	/// One SOAP 1.2 request message ("application/soap+xml"), as it is sent to the device:
	/// <code>
	/// &lt;env:Envelope xmlns:env="http://www.w3.org/2003/05/soap-envelope" xmlns:ns1="{namespace}"&gt;
	///   &lt;env:Header&gt;&lt;ns1:token&gt;{user token}&lt;/ns1:token&gt;&lt;/env:Header&gt;
	///   &lt;env:Body&gt;&lt;ns1:{method}Request&gt;{one element per parameter}&lt;/ns1:{method}Request&gt;&lt;/env:Body&gt;
	/// &lt;/env:Envelope&gt;
	/// </code>
	/// The header is there only when a user token is given. Each parameter is written by
	/// XmlSerializer under its own name, so a complex value whose *Specified flag is false leaves
	/// that field out; a null parameter is left out.
	/// </summary>
	public class SoapRequest
	{
		public const string ENVELOPE_NAMESPACE = "http://www.w3.org/2003/05/soap-envelope";
		private const string ENVELOPE_PREFIX = "env";

		private readonly string prefix;
		private readonly string method;
		private readonly string @namespace;
		private readonly string token;
		private readonly List<KeyValuePair<XmlRootAttribute, object>> parameters = new List<KeyValuePair<XmlRootAttribute, object>>();

		public SoapRequest(string prefix, string method, string @namespace) : this(prefix, method, @namespace, null)
		{
		}

		public SoapRequest(string prefix, string method, string @namespace, string token)
		{
			this.prefix = prefix;
			this.method = method;
			this.@namespace = @namespace;
			this.token = token;
		}

		/// <summary>
		/// Adds a parameter element to the request body
		/// </summary>
		public void addParam(string prefix, string @namespace, string name, object value)
		{
			if (value != null)
			{
				parameters.Add(new KeyValuePair<XmlRootAttribute, object>(new XmlRootAttribute(name) { Namespace = @namespace }, value));
			}
		}

		/// <summary>
		/// The whole request message as text
		/// </summary>
		public string GetRequest()
		{
			StringBuilder text = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true };
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add(prefix, @namespace);

			using (XmlWriter writer = XmlWriter.Create(new StringWriter(text), settings))
			{
				writer.WriteStartElement(ENVELOPE_PREFIX, "Envelope", ENVELOPE_NAMESPACE);
				writer.WriteAttributeString("xmlns", prefix, null, @namespace);
				if (token != null)
				{
					writer.WriteStartElement(ENVELOPE_PREFIX, "Header", ENVELOPE_NAMESPACE);
					writer.WriteElementString(prefix, "token", @namespace, token);
					writer.WriteEndElement();
				}
				writer.WriteStartElement(ENVELOPE_PREFIX, "Body", ENVELOPE_NAMESPACE);
				writer.WriteStartElement(prefix, method + "Request", @namespace);
				foreach (KeyValuePair<XmlRootAttribute, object> parameter in parameters)
				{
					new XmlSerializer(parameter.Value.GetType(), parameter.Key).Serialize(writer, parameter.Value, namespaces);
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}

			return text.ToString();
		}
	}
}
