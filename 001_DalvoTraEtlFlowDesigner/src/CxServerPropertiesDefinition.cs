/*
 * Holds a server's property settings as a composite of a repository and a notification definition,
 * plus a separate connection that says which server to talk to. Callers set Connection first; the
 * read, write and validate methods all fetch the server controller through it. Data goes to the
 * server as "xml" text from the composite's writers, and text read back is loaded through Read.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    public class CxServerPropertiesDefinition : CxCompositeDefinition
    {
        //************************************************************
        //************************************************************
        protected CxServerRepositotyDefinition    m_Repository;		// Repository
        protected CxServerNotificationDefinition  m_Notification;		// Notification
		/// <summary>
		/// Not registered with the composite, so it is kept out of the serialized data; it stays
		/// null until assigned through the Connection property.
		/// </summary>
		protected CxServerConnectionDefinition    m_Connection;			// Connection definition

      
        public CxServerPropertiesDefinition()
        {
            m_Repository = new CxServerRepositotyDefinition();
            m_Notification = new CxServerNotificationDefinition();
         
         


            // Only these two children are registered with the composite.
            this.AddDefinition( m_Repository, "Repository");
            this.AddDefinition( m_Notification, "Notification");
        }

        #region Edit
        /// <summary>
        /// Shows the server properties dialog to user.
        /// </summary>
        public bool Edit()
        {
            using (CxServerPropertiesDialog dlg = new CxServerPropertiesDialog())
            {
                // The dialog works on this same instance, so any edits land here directly.
                dlg.Definition = this;

                bool bRet = dlg.Edit();

                return bRet;
            }
        }
        #endregion

        public CxServerConnectionDefinition Connection
        {
            get
            {
                return this.m_Connection;
            }
            set
            {
                this.m_Connection = value;
            }
        }


        public CxServerRepositotyDefinition Repository
        {
            get
            {
                return m_Repository;
            }
        }

        public CxServerNotificationDefinition Notification
        {
            get
            {
                return m_Notification;
            }
        }

        #region Server read write
        /// <summary>
        /// Read the server properties from server
        /// </summary>
        public void ReadDataFromServer()
        {


            string data    =   CxServer.GetController( this.Connection).getServerProperties();
          
            // Loads the server's returned text into this composite.
            Read( data );
        }

        /// <summary>
        /// Write the server properties to server
        /// </summary>
        public void WriteDataToServer()
        {
            // Saving uses the encrypted writer, while Validate below sends the plain Write output.
            string data = WriteEncrypted( "xml" );

            CxServer.GetController( this.Connection).setServerProperties( data );
        }
        #endregion

        #region Validate
        /// <summary>
        /// Validates the server properties on server
        /// </summary>
        public void Validate()
        {
            string data = Write( "xml" );

            CxServer.GetController(this.Connection).validateServerProperties( data );
        }
        #endregion
    }
}
