/*
 * Holds the settings for running an ETL or a single action and drives their editing: three
 * run-mode flags kept as "true"/"false" strings, a server connection and a remote directory. Edit
 * restores the values from the "Run Options" INI section and passes them to CxRunOptionsDialog. It
 * writes them back only when the dialog is confirmed. The remote directory is also shared with the
 * current ETL, CxEtl.Etl, which takes part in the value on restore and receives it on save.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Security.Cryptography;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Summary description for CxRunOptionsDefinition.
    /// </summary>
    public class CxRunOptionsDefinition : CxAbstractDefinition
    {
        protected const string SECTION_NAME = "Run Options";
        public CxRunOptionsDefinition()
        {
        }
        #region public properties
        public string RegularRun
        {
            get
            {
                return m_RegularRun;
            }
            set
            {
                m_RegularRun = value;
            }
        }
        public string SkipPrevent
        {
            get
            {
                return m_SkipPrevent;
            }
            set
            {
                m_SkipPrevent = value;
            }
        }
        public string JoinOpenEtl
        {
            get
            {
                return m_JoinOpenEtl;
            }
            set
            {
                m_JoinOpenEtl = value;
            }
        }

        public string ConnectionName
        {
            get
            {
                return Connection != null ? Connection.Name : "";
            }
            set
            {
                // The name is looked up at the System level and the result replaces Connection, so
                // ConnectionName is always read back from the Connection object.
                Connection = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager.FindConnectionByName(value,
                    NxConnectionTypeLevel.System);
            }
        }

        public CxServerConnectionDefinition Connection
        {
            get
            {
                return m_Connection;
            }
            set
            {
                m_Connection = value;
            }
        }
        public string RemoteDirectory
        {
            get
            {
                return m_RemoteDirectory;
            }
            set
            {
                m_RemoteDirectory = value;
            }
        }
        #endregion
        #region public methods

        public static bool Edit(CxAction action)
        {
            CxRunOptionsDefinition od = new CxRunOptionsDefinition();
            od.Restore();

            // When Restore leaves Connection null, the connection from the global options becomes
            // the default shown in the dialog.
            if (od.Connection == null)
                od.Connection = CxGlobalOptionsDefinition.GlobalOptions.Connection;
            od.ActionToRun = action;
            using(CxRunOptionsDialog optionsDialog = new CxRunOptionsDialog())
            {
                optionsDialog.Definition = od;
                //sets all control on dialog with fields of definition
                bool ok = optionsDialog.Edit();

                // Settings are saved only when the user confirms, so a cancelled dialog leaves
                // both the INI section and the ETL untouched.
                if (ok)
                    od.Save();

                return ok;
            }
        }
        #endregion
        #region protected methods
        protected void Restore()
        {
            ReadIni(SECTION_NAME);
            // After ReadIni has run, the INI value is reconciled with the remote directory stored
            // on the current ETL through CxUtils.Nvl.
            RemoteDirectory = CxUtils.Nvl(CxEtl.Etl.RemoteDirectory, RemoteDirectory);
        }

        protected void Save()
        {
            WriteIni(SECTION_NAME);

            // The ETL is marked Dirty only when the directory really changed, so confirming
            // unchanged options does not flag the ETL as modified.
            if (CxEtl.Etl.RemoteDirectory != RemoteDirectory)
            {
                CxEtl.Etl.RemoteDirectory = RemoteDirectory;
                CxEtl.Etl.Dirty = true;
            }
        }

        protected override bool IsStorable(string name)
        {
            // ConnectionName is reported as not storable, so the base INI read and write skip that
            // name.
            return name != "ConnectionName" &&
                base.IsStorable(name);
        }
        #endregion
        #region protected fields
        protected CxAction m_ActionToRun;
        /// <summary>
        /// The run-mode flags are strings rather than bools. By default SkipPrevent is "true" and
        /// the other two are "false".
        /// </summary>
        protected string m_RegularRun = "false";
        protected string m_SkipPrevent = "true";
        protected string m_JoinOpenEtl = "false";
        protected CxServerConnectionDefinition m_Connection = null;
        protected string m_RemoteDirectory = "./";
        #endregion
        public CxAction ActionToRun
        {
            get
            {
                return m_ActionToRun;
            }
            set
            {
                m_ActionToRun = value;
            }
        }

        public override string GetViewTitle()
        {
            // An action named Load gives "Run Load action"; with no action the title is "Run ETL".
            return "Run " + (ActionToRun != null ? ActionToRun.ActionDefinition.Name + " action" : "ETL");
        }
    }
}
