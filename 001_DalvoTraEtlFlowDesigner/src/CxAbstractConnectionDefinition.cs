/*
 * Base for connection definitions. Edit opens the dialog a subclass creates, bound to this
 * definition, and returns its result. The view title and TypeName come from a static GetTypeDescr
 * looked up on the runtime type.
 */
#region Using directives

using System;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	// base class for connection definitions
	public abstract class CxAbstractConnectionDefinition : CxAbstractEntityDefinition, IxValidatableObject
	{
		protected CxConnectionList m_ConnectionList = null;

		/// <summary>
		/// Type has no setter, so subclasses fill this field.
		/// </summary>
		protected NxConnectionType m_Type;

		// construction
		public CxAbstractConnectionDefinition(): base()
		{
		}

		// properties
		public CxConnectionList ConnectionList
		{
			get { return m_ConnectionList; }
			set { m_ConnectionList = value; }
		}

		public NxConnectionType Type
		{
			get { return m_Type; } 
		}

		// abstract  methods
		public abstract CxAbstractConnectionDialog  CreateDialog();

		// common methods
		public bool Edit()
		{
			// The dialog is disposed when Edit returns, whatever the result.
			using (CxAbstractConnectionDialog  dialog = CreateDialog() )
			{
				dialog.Definition = this;
				bool success = dialog.Edit();
				return success;
			}
		}

		// override base
		public override string GetViewTitle()
		{
			// Reflection on GetType() reaches the concrete class, which must declare a static
			// GetTypeDescr that returns a string.
			string typeDescr = (string) CxUtils.InvokeStaticMethod(this.GetType(), "GetTypeDescr", null);

			return typeDescr;
		}
		
		// override IxValidatableObject
		public virtual void Validate()
		{
		}

		public virtual void ValidateWithEtlRunner()
		{
            // Checks this connection against the connection held in the global options.
            CxValidator.ValidateConnection(CxGlobalOptionsDefinition.GlobalOptions.Connection, this);
        }

		public string TypeName
		{
			get { return GetViewTitle(); }
		}
	}
}
