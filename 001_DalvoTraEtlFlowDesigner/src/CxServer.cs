using System;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Access to the GS ETLRunner server: the SOAP proxy pointed at a server connection.
	/// </summary>
	public class CxServer
	{
		#region Static
		public static EtlTaskScheduler._Base.GxControllerService GetController(CxServerConnectionDefinition connection)
		{
			if (connection == null)
				throw new ExException("GS ETLRunner server connection is not set.");
			EtlTaskScheduler._Base.GxControllerService controller = new EtlTaskScheduler._Base.GxControllerService();
			controller.Url = "http://" + connection.Host + ":" + connection.Port + "/EtlRunner/services/IxController";
			return controller;
		}

		/// <summary>
		/// The proxy for the server connection of the global options.
		/// </summary>
		public static EtlTaskScheduler._Base.GxControllerService Controller
		{
			get { return GetController(CxGlobalOptionsDefinition.GlobalOptions.Connection); }
		}

		/// <summary>
		/// Pings the server. On failure the reason is shown and editConnection lets the user fix
		/// the settings; its answer is returned. Without editConnection the failure is thrown.
		/// </summary>
		public static bool CheckConnection(CxServerConnectionDefinition connection, DxEditConnection editConnection)
		{
			try
			{
				GetController(connection).ping();
				return true;
			}
			catch (Exception e)
			{
				if (editConnection == null)
					throw;
				MessageBox.Show(CxUtils.MainForm, e.Message, "GS ETLRunner Server Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return editConnection();
			}
		}
		#endregion
	}
}
