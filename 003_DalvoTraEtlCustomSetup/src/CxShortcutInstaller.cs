/*
 * Runs the AlterShortcuts.js script from the application folder through wscript.exe on both
 * install and uninstall, passing the setup-type switch followed by /A or /D respectively.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using DalvoTra.EtlFlowDesigner;
using Microsoft.Win32;
using System.Configuration.Install;
using System.Text.RegularExpressions;

namespace DalvoTra.EtlCustomSetup {
    [RunInstaller(true)]
    public class CxShortcutInstaller : CxAbstractInstaller {

        public CxShortcutInstaller(): base() {
        }

        public override void Install(IDictionary savedState) {
            base.Install(savedState);
            RunScript(SetupType + " /A");
        }

        public override void Uninstall(IDictionary savedState) {
            base.Uninstall(savedState);
            RunScript(SetupType + " /D");
        }

        protected void RunScript(string args) {
            // Removes every character except letters, digits, underscore, hyphen, slash and space
            // before the arguments are put on the command line.
            args = Regex.Replace(args ?? "", @"[^A-Za-z0-9_\-/ ]", "");
            string scriptFile = Path.Combine(CxUtils.GetAppFolder(), "AlterShortcuts.js");
            string param = "\"" + scriptFile + "\" " + args;
            CxUtils.Run("wscript.exe", param);
        }

    }
}
