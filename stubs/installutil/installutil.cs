// Stand-in for the .NET Framework's installutil.exe, which is not on this machine. Mono's own installutil cannot host
// the installers of 003: it rejects every /Name=Value option, hands the installers no Context and calls Install for /u.
//   installutil [/u] [/Name=Value ...] assembly.dll
// creates each [RunInstaller(true)] installer of the assembly, gives it a Context whose Parameters hold the options,
// and calls its Install (or Uninstall with /u).
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace DalvoTra.Stubs
{
	public class CxInstallUtil
	{
		public static int Main(string[] args)
		{
			bool uninstall = false;
			string assemblyFile = null;
			InstallContext context = new InstallContext();
			foreach (string arg in args)
			{
				int pos = arg.IndexOf("=");
				if (arg == "/u" || arg == "/uninstall")
					uninstall = true;
				else if (arg.StartsWith("/") && pos > 0)
					context.Parameters[arg.Substring(1, pos - 1)] = arg.Substring(pos + 1);
				else
					assemblyFile = arg;
			}
			foreach (Type type in Assembly.LoadFrom(assemblyFile).GetTypes())
			{
				RunInstallerAttribute attribute = (RunInstallerAttribute) Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
				if (attribute == null || !attribute.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
					continue;
				Installer installer = (Installer) Activator.CreateInstance(type);
				installer.Context = context;
				Console.WriteLine((uninstall ? "Uninstalling " : "Installing ") + type.FullName);
				if (uninstall)
					installer.Uninstall(new Hashtable());
				else
					installer.Install(new Hashtable());
			}
			return 0;
		}
	}
}
