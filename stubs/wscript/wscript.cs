// Stand-in for Windows Script Host (wscript.exe), which is not on this machine: it runs no script. It only appends
// its command line (script path and arguments) to wscript.log beside itself, so the installer's call can be checked.
using System;
using System.IO;
using System.Reflection;

namespace DalvoTra.Stubs
{
	public class CxWScript
	{
		public static int Main(string[] args)
		{
			string logFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "wscript.log");
			File.AppendAllText(logFile, string.Join(" ", args) + Environment.NewLine);
			return 0;
		}
	}
}
