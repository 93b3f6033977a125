/*
 * Base for the setup installers; SetupType turns the SetupType install parameter into a switch
 * such as "/GUI", or an empty string when the parameter is absent.
 */
using DalvoTra.EtlFlowDesigner;
using Microsoft.Win32;
using System.Configuration.Install;

namespace DalvoTra.EtlCustomSetup {
    public class CxAbstractInstaller : Installer {
        protected string SetupType {
            get {
                return Context.Parameters.ContainsKey("SetupType") ? "/" + Context.Parameters["SetupType"] : "";
            }
        }

        public CxAbstractInstaller() {
        }
    }

}
