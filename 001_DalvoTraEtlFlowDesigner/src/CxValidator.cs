/*
 * Builds XML validation requests for connections, SQL and scripts, sends them to the controller
 * returned by CxServer.GetController, and turns a reported failure into ExValidationException.
 * Each Validate* method gets an object element from PrepareDocumentForValidation, fills it, and
 * passes its OwnerDocument to Validate. Validate serializes the document, calls the controller's
 * validate and hands the reply to DecodeValidationResult. A method returns normally when no
 * failure is reported. Ping, IsFileExists and IsDirectoryExists call the controller directly and
 * build no document.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace DalvoTra.EtlFlowDesigner
{
    public class CxValidator
    {
        public static void ValidateConnection(CxServerConnectionDefinition serverConnection, CxAbstractConnectionDefinition connection)
        {
            // The type attribute is set on the same element that connection.Write then writes
            // into.
            XmlElement root = PrepareDocumentForValidation(NxValidationObjectType.Connection);
            root.SetAttribute("type", connection.Type.ToString());
            connection.Write(root);

            Validate(serverConnection, root.OwnerDocument);
        }

		public static void ValidateSql(CxServerConnectionDefinition serverConnection, CxDbConnectionDefinition dbConnection, string sql, params string[] attributes)
		{
            XmlElement root = PrepareDocumentForValidation(NxValidationObjectType.Sql);
            CxXmlUtils.AddAttributes(root, attributes);
            CxXmlUtils.AppendTextElement(root, "sql", sql);
            CxDbConnectionDefinition dbCon = dbConnection;
            //if the databse is not yet chosen, then use the predefined database on the server
            if (dbConnection == null)
            {
                // This costs one extra server call, getServerProperties, whose string result is
                // read into a CxServerPropertiesDefinition before the connection definition is
                // built from it.
                string serverProperties = CxServer.GetController(serverConnection).getServerProperties();
                CxServerPropertiesDefinition serverPropertiesDefinition = new CxServerPropertiesDefinition();
                serverPropertiesDefinition.Read(serverProperties);
                dbCon = new CxDbConnectionDefinition(serverPropertiesDefinition);
            }
            XmlElement connection = CxXmlUtils.CreateElement(root, "connection");
            dbCon.Write(connection);

            Validate(serverConnection, root.OwnerDocument);
		}

		public static void ValidateScript(CxServerConnectionDefinition serverConnection, string script, params string[] attributes)
		{
            // When the trimmed script is empty, the method returns before any request is sent, so
            // such a script passes.
            if (CxUtils.IsEmpty(CxUtils.TrimSpace(script))) return;

            XmlElement root = PrepareDocumentForValidation(NxValidationObjectType.Script);
            CxXmlUtils.AddAttributes(root, attributes);
            CxXmlUtils.AppendTextElement(root, "script", script);

            Validate(serverConnection, root.OwnerDocument);
		}

		public static void Validate(CxServerConnectionDefinition serverConnection, XmlDocument doc)
		{
            string request = CxXmlUtils.DocToString(doc);
            
            string result = CxServer.GetController(serverConnection).validate(request);

            DecodeValidationResult(result);
		}

        /// <summary>
        /// The caller receives the object element, not the document root, and reaches the document
        /// through OwnerDocument; NxValidationObjectType.Sql gives a child named Sql.
        /// </summary>
        public static XmlElement PrepareDocumentForValidation(NxValidationObjectType objectType)
        {
            XmlDocument document = CxXmlUtils.CreateDocument("xml");
            XmlElement xml = document.DocumentElement;
            XmlElement validationRegimeElement = CxXmlUtils.CreateElement(xml, objectType.ToString());

            return validationRegimeElement;
        }

        protected static void DecodeValidationResult(string resultXml)
        {
            XmlDocument resultDoc = CxXmlUtils.StringToDoc(resultXml);
            XmlElement xmlResultElement = resultDoc.DocumentElement;

            // other_failure on the root means validation itself could not run, and its message is
            // thrown without a stack.
            string xmlCode = CxUtils.Nvl(xmlResultElement.GetAttribute("code")).ToLower();
            if (xmlCode == "other_failure")
            {
                string message = CxXmlUtils.ReadTextElement(xmlResultElement, "message");
                throw new ExValidationException("Error during validation:\r\n" + message);
            }

            // Otherwise the root's first child holds the per-object result, and the cast requires
            // it to be an element. Only a code of failure throws; any other code returns normally.
            XmlElement xmlObjectResultElement = (XmlElement)xmlResultElement.FirstChild;
            string resultElementName = xmlObjectResultElement.Name;
            string code = CxUtils.Nvl(xmlObjectResultElement.GetAttribute("code")).ToLower();
            if (code == "failure")
            {
                string message = CxXmlUtils.ReadTextElement(xmlObjectResultElement, "message");
                string stack = CxXmlUtils.ReadTextElement(xmlObjectResultElement, "stack");
                // The prefix comes from the result element's name. Sql gives "SQL validation
                // failed:", and an unmatched name such as Script gives "Script validation
                // failed:".
                string validationObjectName = " validation";
                if (resultElementName == NxValidationObjectType.Sql.ToString())
                    validationObjectName = "SQL" + validationObjectName;
                else if (resultElementName == NxValidationObjectType.LogTablePresence.ToString())
                    validationObjectName = "Log table presence" + validationObjectName;
                else if (resultElementName == NxValidationObjectType.CreateLogObjects.ToString())
                    validationObjectName = "Log objects creation ";
                else
                    validationObjectName = resultElementName + validationObjectName;
                // The server's stack text travels separately from the message and can be read
                // through GetStack.
                throw new ExValidationException(validationObjectName + " failed:\r\n" + message, stack);
            }
        }

		public static void Ping(CxServerConnectionDefinition serverConnection, string hostName, int port)
		{
			try
			{
                CxServer.GetController(serverConnection).pingHost(hostName, port);
			}
			catch (SoapException e)
			{
				// Only SoapException is translated, using a cleaned message plus the host and
				// port; other exceptions propagate unchanged.
				throw new ExValidationException(string.Format("Invalid host name ({0}) or port ({1}):\r\n{2}", hostName, port, CxExceptionHandler.CleanSoapErrorMessage(e.Message)));
			}
		}

		public static bool IsFileExists(CxServerConnectionDefinition serverConnection, string fileName)
		{
            return CxServer.GetController(serverConnection).isFileExists(fileName);
		}

		public static bool IsDirectoryExists(CxServerConnectionDefinition serverConnection, string directoryName)
		{
            return CxServer.GetController(serverConnection).isDirectoryExists(directoryName);
		}
	}
}
