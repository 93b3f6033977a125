/*
 * Starts the designer in two ways. In process, TestMainForm is shown and the action types loaded
 * from the shipped descriptor are counted. As a separate mono process, the registration dialog's
 * Quit button is found and clicked on the X server through xdotool, and the exit code must be 0.
 * XDoTool runs the tool under a 30-second timeout and fails the test on a non-zero exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	public class DesignerTests
	{
		[Fact]
		public void MainWindowOpensWithThePaletteOfTheShippedDescriptor()
		{
			using (TestMainForm form = new TestMainForm())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal(11, CxActionConfig.ActionConfig.ActionTypeList.Count);
				form.Close();
			}
		}

		/// <summary>The program started as the README says, unregistered: Quit in its registration dialog ends it.</summary>
		[Fact]
		public void QuitInTheRegistrationDialogEndsTheProgram()
		{
			// The executable is looked for next to the assembly that holds CxMainForm.
			string program = Path.Combine(Path.GetDirectoryName(typeof(CxMainForm).Assembly.Location), "EtlFlowDesigner.exe");
			using (Process designer = Process.Start(new ProcessStartInfo("mono", "\"" + program + "\"") { UseShellExecute = false }))
			{
				try
				{
					// the Quit button, clicked through the X server as a user would
					string quit = XDoTool("search --sync --onlyvisible --name ^Quit$").Split('\n')[0];
					XDoTool("mousemove --window " + quit + " 20 10 click 1");
					Assert.True(designer.WaitForExit(10000), "the designer still runs after Quit");
					Assert.Equal(0, designer.ExitCode);
				}
				finally
				{
					// The process is killed when an assertion failed first, so that no designer
					// outlives the test.
					if (!designer.HasExited) designer.Kill();
				}
			}
		}

		static string XDoTool(string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo("timeout", "30 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process xdotool = Process.Start(info))
			{
				// Standard output is read to its end before WaitForExit, so a full pipe cannot
				// keep xdotool from finishing.
				string output = xdotool.StandardOutput.ReadToEnd();
				Assert.True(xdotool.WaitForExit(30000) && xdotool.ExitCode == 0, "xdotool " + arguments);
				return output;
			}
		}
	}
}
