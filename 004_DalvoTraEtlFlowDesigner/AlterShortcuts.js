// Run by the installer (CxShortcutInstaller) through Windows Script Host from the program folder:
//   wscript.exe AlterShortcuts.js <SetupType> /A   adds the Start menu shortcuts of both programs,
//   wscript.exe AlterShortcuts.js <SetupType> /D   deletes them.
var shell = WScript.CreateObject("WScript.Shell");
var fso = WScript.CreateObject("Scripting.FileSystemObject");
var appFolder = fso.GetParentFolderName(WScript.ScriptFullName);
var menuFolder = shell.SpecialFolders("Programs") + "\\GS ETLRunner";
var programs = [["GS ETLFlowDesigner", "EtlFlowDesigner.exe"], ["GS ETLLogViewer", "EtlLogViewer.exe"]];

for (var i = 0; i < WScript.Arguments.length; i++) {
	var arg = WScript.Arguments(i).toUpperCase();
	if (arg == "/A") {
		if (!fso.FolderExists(menuFolder))
			fso.CreateFolder(menuFolder);
		for (var j = 0; j < programs.length; j++) {
			var link = shell.CreateShortcut(menuFolder + "\\" + programs[j][0] + ".lnk");
			link.TargetPath = appFolder + "\\" + programs[j][1];
			link.WorkingDirectory = appFolder;
			link.Save();
		}
	}
	else if (arg == "/D") {
		if (fso.FolderExists(menuFolder))
			fso.DeleteFolder(menuFolder, true);
	}
}
