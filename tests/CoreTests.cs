/*
 * Checks the rules that the designer's jobs rest on, with no form or server involved. Definitions
 * are written under a fresh root element by the Write helper, inspected with XPath and read back
 * with their Read method or indexer. CxIniFile values are written, read back with other letter
 * case, and removed by deleting their section.
 */
using System;
using System.IO;
using System.Xml;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>The rules the jobs rest on: definitions in XML, INI values.</summary>
	public class CoreTests
	{
		/// <summary>
		/// Creates a document whose root element is named root and writes the definition into it.
		/// The tests inspect that root with XPath and may pass it back to Read.
		/// </summary>
		static XmlElement Write(CxAbstractDefinition definition)
		{
			XmlDocument doc = CxXmlUtils.CreateDocument("root");
			definition.Write(doc.DocumentElement);
			return doc.DocumentElement;
		}

		[Fact]
		public void DottedNodeNamesBecomeNestedElementsThatReadBack()
		{
			CxOptionsOtherDefinition options = new CxOptionsOtherDefinition();
			options.Bcp = "/usr/bin/bcp";
			options.DisableTableMonitoring = "true";
			XmlElement root = Write(options);

			// The value sits at bcp/bcp_name, a nested path. The general element ends up with
			// exactly two children.
			Assert.Equal("/usr/bin/bcp", root.SelectSingleNode("bcp/bcp_name").InnerText);
			Assert.Equal(2, root.SelectSingleNode("general").ChildNodes.Count);
			// Its ShouldBeWritten hook writes default values too.
			Assert.Equal("sqlldr", root.SelectSingleNode("sql_loader/sql_loader_name").InnerText);

			CxOptionsOtherDefinition read = new CxOptionsOtherDefinition();
			read.Read(root);
			Assert.Equal("/usr/bin/bcp", read.Bcp);
			// The indexer accepts the lower-case property name.
			Assert.Equal("true", read["disabletablemonitoring"]);
		}

		[Fact]
		public void DefaultValuesAreLeftOutAndComeBackWhenMissing()
		{
			CxMailingListDefinition list = new CxMailingListDefinition();
			list.Name = "Operators";
			XmlElement root = Write(list);
			// Addresses was left at its default, so no element is written for it.
			Assert.NotNull(root.SelectSingleNode("Name"));
			Assert.Null(root.SelectSingleNode("Addresses"));

			CxOptionsNotifierDefinition notifier = new CxOptionsNotifierDefinition();
			notifier.Used = "false";
			// Used is written because false differs from its default. Once that element is
			// removed, Read gives the default "true" back.
			root = Write(notifier);
			root.RemoveChild(root.SelectSingleNode("Used"));
			notifier.Read(root);
			Assert.Equal("true", notifier.Used);
		}

		[Fact]
		public void UnknownPropertyNameIsRefused()
		{
			Assert.Throws<ExPropertyNotFoundException>(() => new CxMailingListDefinition()["NoSuchProperty"]);
		}

		[Fact]
		public void IniValuesAreWrittenAndReadBack()
		{
			string ini = Harness.TempFile("app.ini");
			CxIniFile.WritePrivateProfileString("Global Options", "ConnectionName", "Local", ini);
			CxIniFile.WritePrivateProfileInt("Global Options", "UndoLevels", 7, ini);
			// Section and key are looked up in lower case and still match.
			Assert.Equal("Local", CxIniFile.GetPrivateProfileString("global options", "connectionname", "", ini));
			Assert.Equal(7, CxIniFile.GetPrivateProfileInt("Global Options", "UndoLevels", 20, ini));

			// Once the section is deleted, the default passed in, 20, is returned.
			CxIniFile.DeletePrivateProfileSection("Global Options", ini);
			Assert.Equal(20, CxIniFile.GetPrivateProfileInt("Global Options", "UndoLevels", 20, ini));
		}
	}
}
