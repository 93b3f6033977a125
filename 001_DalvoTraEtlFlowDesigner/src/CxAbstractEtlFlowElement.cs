/*
 * Base for elements of an ETL flow, holding the flow definition, the element's definition and its
 * widget. Edit shows the dialog a subclass creates, marks the global Etl dirty only when the
 * dialog reports success, and disposes the dialog.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	public abstract class CxAbstractEtlFlowElement
	{
		protected CxEtlFlowDefinition m_EtlFlowDefinition = null;
		protected IxDefinition m_Definition = null;
		protected IxWidget m_Widget = null;

		// construction
		public CxAbstractEtlFlowElement()
		{
		}

		// properties
		public CxEtlFlowDefinition EtlFlowDefinition
		{
			get { return m_EtlFlowDefinition; }
			set { m_EtlFlowDefinition = value; }
		}

		public IxDefinition Definition
		{
			get { return m_Definition; }
			set { m_Definition = value; }
		}

		public IxWidget Widget
		{
			get { return m_Widget; }
			set { m_Widget = value; }
		}

		// abstract methods
		public abstract IxElementDialog CreateDialog();

		// common function
		public bool Edit()
		{
			using (IxElementDialog dialog = CreateDialog())
			{
				bool success = dialog.Edit();
				if (success) 
					CxEtl.Etl.Dirty = true;
				return success;
			}
		}
	}
}
