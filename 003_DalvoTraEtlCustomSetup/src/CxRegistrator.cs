/*
 * Applies registry entries from the embedded RegistryPatch.txt resource, but only when the setup
 * type is GUI. ReadEntries parses the resource into key=value pairs. On install, PatchRegistry
 * creates each key and sets its default value; on uninstall, it deletes each key's whole subtree.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using DalvoTra.EtlFlowDesigner;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.Configuration.Install;

namespace DalvoTra.EtlCustomSetup {
    [RunInstaller(true)]
    public class CxRegistrator : CxAbstractInstaller {
        /// <summary>
        /// Keys starting with this marker are skipped on install but still deleted on uninstall.
        /// </summary>
        protected string UNINSTALL_ONLY_PREFIX = "[-]";

        public CxRegistrator(): base() {
        }

        public override void Install(IDictionary savedState) {
            base.Install(savedState);
            if (SetupType == "/GUI")
                PatchRegistry(true);
        }

        public override void Uninstall(IDictionary savedState) {
            base.Uninstall(savedState);
            if (SetupType == "/GUI")
                PatchRegistry(false);
        }

        protected void PatchRegistry(bool install) {
            NameValueCollection entries = ReadEntries();
            foreach (string strKey in entries.Keys) {
                // The upper-cased copy is used only to match the marker and the root; the subkey
                // path below is cut from the original key, so it keeps its case.
                string striKey = strKey.Trim().ToUpper();
                bool uninstallOnly = false;
                if (striKey.StartsWith(UNINSTALL_ONLY_PREFIX)) {
                    uninstallOnly = true;
                    striKey = striKey.Substring(UNINSTALL_ONLY_PREFIX.Length).Trim();
                }
                RegistryKey rootRk;
                if (striKey.StartsWith( "HKEY_LOCAL_MACHINE\\" ))
                    rootRk = Registry.LocalMachine;
                else if (striKey.StartsWith("HKEY_CLASSES_ROOT\\"))
                    rootRk = Registry.ClassesRoot;
                else if (striKey.StartsWith("HKEY_CURRENT_USER\\"))
                    rootRk = Registry.CurrentUser;
                else
                    continue;

                // The first backslash ends the root name, so "HKEY_CURRENT_USER\Software\X" gives
                // the subkey "Software\X".
                int pos = strKey.IndexOf("\\");
                string subKey = strKey.Substring(pos + 1);
                try {
                    if (install) {
                        if (!uninstallOnly) {
                            RegistryKey rk = rootRk.CreateSubKey(subKey);
                            string value = entries[strKey];
                            // The empty name sets the key's default value; if a key appears more
                            // than once in the file, the NameValueCollection indexer returns its
                            // values joined by commas.
                            rk.SetValue("", value);
                        }
                    } else
                        rootRk.DeleteSubKeyTree(subKey);
                } catch (Exception ) {
                }
            }

        }


        protected NameValueCollection ReadEntries() {
            string strText = CxUtils.LoadFileContentsFromResource("RegistryPatch.txt", GetType());
            string appSubfolder = Path.Combine(CxUtils.GetAppFolder( ), "EtlFlowDesigner.exe");
            // The resource text is a format string in which {0} becomes the full path of
            // EtlFlowDesigner.exe in the application folder.
            strText = string.Format(strText, appSubfolder);
            IList lines = CxUtils.DecomposeWithSeparator(strText, "\n");
            NameValueCollection retRes = new NameValueCollection();
            foreach (string strLine in lines) {
                string s = strLine.Trim();
                // Blank lines, lines starting with ';' and lines without '=' are ignored.
                if (CxUtils.IsEmpty(s) || s.StartsWith(";") || s.IndexOf("=") == -1)
                    continue;
                int pos = s.IndexOf("=");
                string k = s.Substring(0, pos).Trim();
                // Only the first '=' splits the line, so "a=b=c" gives the value "b=c", and a
                // trailing '=' gives an empty value.
                string v = pos < s.Length - 1 ? s.Substring(pos + 1).Trim() : "";
                retRes.Add(k, v);
            } //-for
            return retRes;
        }

    }
}
