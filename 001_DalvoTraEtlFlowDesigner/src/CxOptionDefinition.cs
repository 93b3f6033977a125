namespace DalvoTra.EtlFlowDesigner {
	using System;

	/// <summary>
	/// A user-defined option: Name is the element it is written to, Value its text.
	/// </summary>
	public class CxOptionDefinition : CxAbstractNameDefinition
	{
		protected string m_Value = "";

		public CxOptionDefinition()
		{
		}
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public string Value
		{
			get { return m_Value;}
			set { m_Value = value;}
		}
		/// <summary>
		/// Edits this instance; DefinitionList must be set for the uniqueness check of the name.
		/// </summary>
		/// <returns></returns>
		public bool Edit()
		{
			using (CxOptionDialog dialog = new CxOptionDialog())
			{
				dialog.Definition = this;
				return dialog.Edit();
			}
		}

		public override string GetViewTitle()
		{
			return "Option";
		}
	}
}
