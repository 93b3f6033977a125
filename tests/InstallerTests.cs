/*
 * Runs the registration and shortcut installers as installutil would, with SetupType set to GUI,
 * and then uninstalls them. It checks the .etl and .etlx associations in HKEY_CLASSES_ROOT and the
 * script runs that a wscript.exe in the program folder writes to wscript.log. Uninstall runs in
 * the same order as install. The finally block restores the working folder and removes every key
 * the installers could leave.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using DalvoTra.EtlCustomSetup;
using DalvoTra.EtlFlowDesigner;
using Microsoft.Win32;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>The installers of 003 as installutil runs them from the program folder.</summary>
	public class InstallerTests
	{
		[Fact]
		public void GuiSetupRegistersTheEtlFilesAndRunsTheScriptUninstallUndoesBoth()
		{
			string bin = CxUtils.GetAppFolder();
			string log = Path.Combine(bin, "wscript.log");
			string current = Environment.CurrentDirectory;
			File.Delete(log);
			// wscript.exe is started by name: Mono finds it in the current folder, the program folder.
			Environment.CurrentDirectory = bin;
			try
			{
				// Each installer gets its own context, and each Install call gets a new, empty
				// state Hashtable.
				Installer[] installers = { new CxRegistrator(), new CxShortcutInstaller() };
				foreach (Installer installer in installers)
				{
					installer.Context = new InstallContext();
					installer.Context.Parameters["SetupType"] = "GUI";
					installer.Install(new Hashtable());
				}
				Assert.Equal("DalvoTra.EtlFlowDesigner.etl", Registry.ClassesRoot.OpenSubKey(".etl").GetValue(""));
				Assert.Equal("\"" + Path.Combine(bin, "EtlFlowDesigner.exe") + "\" \"%1\"",
					Registry.ClassesRoot.OpenSubKey(@"DalvoTra.EtlFlowDesigner.etlx\shell\open\command").GetValue(""));

				foreach (Installer installer in installers)
					installer.Uninstall(new Hashtable());
				Assert.Null(Registry.ClassesRoot.OpenSubKey(".etl"));
				Assert.Null(Registry.ClassesRoot.OpenSubKey("DalvoTra.EtlFlowDesigner.etlx"));

				// Without SetupType=GUI no key is written.
				new CxRegistrator { Context = new InstallContext() }.Install(new Hashtable());
				Assert.Null(Registry.ClassesRoot.OpenSubKey(".etl"));

				string script = Path.Combine(bin, "AlterShortcuts.js");
				// Two lines only: install ran the script with /GUI /A and uninstall with /GUI /D.
				Assert.Equal(new[] { script + " /GUI /A", script + " /GUI /D" }, File.ReadAllLines(log));
			}
			finally
			{
				Environment.CurrentDirectory = current;
				// With false, DeleteSubKeyTree doesn't throw for a missing key, so cleanup works
				// whichever step failed.
				foreach (string key in new[] { ".etl", ".etlx", "DalvoTra.EtlFlowDesigner.etl", "DalvoTra.EtlFlowDesigner.etlx" })
					Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
		}
	}
}
