/*
 * Links a condition's definition and widget, and points each of them back to this condition when
 * it is constructed. The flow-only constructor builds a default definition and a widget created
 * with null. CreateDialog returns a CxConditionDialog bound to the definition.
 */
using System.Xml.Schema;
using System.Windows.Forms;
using Northwoods.Go;


namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxCondition.
	/// </summary>
	public class CxCondition : CxAbstractEtlFlowElement
	{
		protected CxConditionDefinition m_ConditionDefinition;
		protected CxConditionWidget m_ConditionWidget;

		public CxCondition(CxEtlFlowDefinition etlFlowDefinition) : this(new CxConditionDefinition(etlFlowDefinition), new CxConditionWidget(null))
		{
		}

		public CxCondition(CxConditionDefinition conditionDefinition, CxConditionWidget conditionWidget)
		{
			ConditionDefinition = conditionDefinition;
			ConditionDefinition.Condition = this;
			ConditionWidget   = conditionWidget;
			ConditionWidget.Condition = this;
		}

		public CxConditionDefinition ConditionDefinition
		{
			get	{ return m_ConditionDefinition; }
			set	{ m_ConditionDefinition = value; }
		}

		public CxConditionWidget ConditionWidget
		{
			// The widget is kept in the base Widget property and cast back to its condition type
			// here.
			get	{ return (CxConditionWidget)Widget; }
			set	{ Widget = value; }
		}

		public override IxElementDialog CreateDialog()
		{
			CxConditionDialog dialog = new CxConditionDialog();
			dialog.Definition = ConditionDefinition;
			return dialog;
		}
	}
}
