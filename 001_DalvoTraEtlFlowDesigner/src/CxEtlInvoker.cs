using System;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Runs ETL files on the GS ETLRunner server through a generated command or shell file.
	/// </summary>
	public class CxEtlInvoker
	{
		#region Static
		/// <summary>
		/// Returns the server path of the generated file.
		/// </summary>
		public static string GenerateCmdShellFile(CxServerConnectionDefinition connection, string etlFileName, CxRunOptionsDefinition runOptions)
		{
			return CxServer.GetController(connection).generateCmdShellFile(runOptions.RemoteDirectory, etlFileName, GetParameters(runOptions));
		}

		/// <summary>
		/// The server's answer comes back as an ExInfoException, which the run dialog shows once
		/// it has closed.
		/// </summary>
		public static void RunEtlCmdFile(CxServerConnectionDefinition connection, string serverCmdFileName)
		{
			string answer = CxServer.GetController(connection).runEtlCmdFile(serverCmdFileName);
			throw new ExInfoException(CxUtils.Nvl(answer, "ETL was started by " + serverCmdFileName + "."), "Run");
		}

		/// <summary>
		/// The run options as XML, with the name of the action to run when there is one.
		/// </summary>
		protected static string GetParameters(CxRunOptionsDefinition runOptions)
		{
			XmlDocument doc = CxXmlUtils.CreateDocument("parameters");
			runOptions.Write(doc.DocumentElement);
			if (runOptions.ActionToRun != null)
				CxXmlUtils.AppendTextElement(doc.DocumentElement, "ActionToRun", runOptions.ActionToRun.ActionDefinition.Name);
			return CxXmlUtils.DocToString(doc);
		}
		#endregion
	}
}
