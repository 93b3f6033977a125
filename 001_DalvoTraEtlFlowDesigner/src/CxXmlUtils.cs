using System;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// XML helpers. An encrypted document is stored as a document whose root element ENCRYPTED_TAG
	/// holds the text of CxUtils.EncryptWithEmbeddedPassword, so the password travels with it;
	/// LoadDocument and BytesToDoc decrypt such a document, and read a plain one as it is.
	/// </summary>
	public class CxXmlUtils
	{
		protected const string ENCRYPTED_TAG = "encrypted";

		#region Elements
		public static XmlDocument CreateDocument(string rootName)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement(rootName));
			return doc;
		}

		/// <summary>
		/// The new element is appended to the parent.
		/// </summary>
		public static XmlElement CreateElement(XmlNode parent, string tagName)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(tagName);
			parent.AppendChild(element);
			return element;
		}

		public static XmlElement AppendTextElement(XmlNode parent, string name, string text)
		{
			XmlElement element = CreateElement(parent, name);
			element.InnerText = text;
			return element;
		}

		/// <summary>
		/// Returns "" when the parent has no child element of that name.
		/// </summary>
		public static string ReadTextElement(XmlNode parent, string name)
		{
			XmlElement element = parent[name];
			return element != null ? element.InnerText : "";
		}

		/// <summary>
		/// The attributes come in name, value pairs.
		/// </summary>
		public static void AddAttributes(XmlElement element, params string[] attributes)
		{
			for (int i = 0; i + 1 < attributes.Length; i += 2)
				element.SetAttribute(attributes[i], attributes[i + 1]);
		}

		/// <summary>
		/// True when the name can be an element name (no namespace prefix).
		/// </summary>
		public static bool IsValidNodeName(string name)
		{
			try
			{
				XmlConvert.VerifyNCName(name);
				return true;
			}
			catch (XmlException)
			{
				return false;
			}
		}
		#endregion

		#region Documents
		public static XmlDocument LoadDocument(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			return DecryptDoc(doc);
		}

		public static void SaveDocument(XmlDocument doc, string fileName)
		{
			doc.Save(fileName);
		}

		/// <summary>
		/// An empty password saves the document as plain text.
		/// </summary>
		public static void SaveDocument(XmlDocument doc, string fileName, string password)
		{
			SaveDocument(CxUtils.IsEmpty(password) ? doc : EncryptDoc(doc, password), fileName);
		}

		public static XmlDocument StringToDoc(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc;
		}

		/// <summary>
		/// Reads the contents of a file, encrypted or not, as LoadDocument does.
		/// </summary>
		public static XmlDocument BytesToDoc(byte[] contents)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(new MemoryStream(contents));
			return DecryptDoc(doc);
		}

		public static string DocToString(XmlDocument doc)
		{
			return doc.OuterXml;
		}

		public static XmlDocument EncryptDoc(XmlDocument doc, string password)
		{
			XmlDocument result = CreateDocument(ENCRYPTED_TAG);
			result.DocumentElement.InnerText = CxUtils.EncryptWithEmbeddedPassword(DocToString(doc), password);
			return result;
		}

		/// <summary>
		/// A document that is not encrypted is returned as it is.
		/// </summary>
		protected static XmlDocument DecryptDoc(XmlDocument doc)
		{
			return doc.DocumentElement.Name == ENCRYPTED_TAG ? StringToDoc(CxUtils.Decrypt(doc.DocumentElement.InnerText)) : doc;
		}
		#endregion

		#region SQL parameters
		/// <summary>
		/// The parameter values of a statement for the server:
		/// &lt;values&gt;&lt;value type="T"&gt;text&lt;/value&gt;...&lt;/values&gt;, T one of String,
		/// Int32, Int64, Decimal, Double, Boolean, DateTime (yyyy-MM-ddTHH:mm:ss) and Null (for null
		/// and DBNull, empty text). Numbers are written in the invariant culture; any other type
		/// goes as a String of its ToString().
		/// </summary>
		public static string EncodeObjectValues(object[] values)
		{
			if (values == null || values.Length == 0)
				return "<values/>";

			StringBuilder sb = new StringBuilder("<values>");
			foreach (object value in values)
			{
				string type = "String";
				string text;
				if (value == null || value is DBNull)
				{
					type = "Null";
					text = "";
				}
				else if (value is bool)
				{
					type = "Boolean";
					text = (bool)value ? "true" : "false";
				}
				else if (value is DateTime)
				{
					type = "DateTime";
					text = ((DateTime)value).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
				}
				else if (value is int || value is long || value is decimal || value is double)
				{
					type = value is int ? "Int32" : value is long ? "Int64" : value is decimal ? "Decimal" : "Double";
					text = Convert.ToString(value, CultureInfo.InvariantCulture);
				}
				else
					text = value.ToString();
				sb.Append("<value type=\"" + type + "\">" + SecurityElement.Escape(text) + "</value>");
			}
			sb.Append("</values>");
			return sb.ToString();
		}
		#endregion
	}
}
