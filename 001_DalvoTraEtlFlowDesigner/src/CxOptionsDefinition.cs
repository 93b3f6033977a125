namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Xml;

	/// <summary>
	/// The options of an ETL, in five groups. The tags name the dialog controls of a group
	/// (cbLog__ConnectionName) and its element under the config element; the other options and the
	/// user-defined ones are written straight into the config element.
	/// </summary>
	public class CxOptionsDefinition : CxCompositeDefinition
	{
		protected CxEtl m_Etl;
		protected CxOptionsLogDefinition m_LogOptions;
		protected CxOptionsNotifierDefinition m_NotifierOptions;
		protected CxOptionsTimingDefinition m_TimingOptions;
		protected CxOptionsOtherDefinition m_OtherOptions;
		protected CxOptionsUserDefinedDefinition m_UserDefinedOptions;

		public CxOptionsDefinition(CxEtl etl)
		{
			m_Etl = etl;
			m_LogOptions = new CxOptionsLogDefinition(etl);
			m_NotifierOptions = new CxOptionsNotifierDefinition();
			m_TimingOptions = new CxOptionsTimingDefinition();
			m_OtherOptions = new CxOptionsOtherDefinition();
			m_UserDefinedOptions = new CxOptionsUserDefinedDefinition();

			AddDefinition(m_LogOptions, "Log");
			AddDefinition(m_NotifierOptions, "Notifier");
			AddDefinition(m_TimingOptions, "Timing");
			AddDefinition(m_OtherOptions, "");
			AddDefinition(m_UserDefinedOptions, "");
		}
		/// <summary>
		/// The setters replace the group, keeping its tag (used by the import of option groups).
		/// </summary>
		public CxOptionsLogDefinition LogOptions
		{
			get { return m_LogOptions;}
			set { ReplaceDefinition(m_LogOptions, value); m_LogOptions = value;}
		}
		public CxOptionsNotifierDefinition NotifierOptions
		{
			get { return m_NotifierOptions;}
			set { ReplaceDefinition(m_NotifierOptions, value); m_NotifierOptions = value;}
		}
		public CxOptionsTimingDefinition TimingOptions
		{
			get { return m_TimingOptions;}
			set { ReplaceDefinition(m_TimingOptions, value); m_TimingOptions = value;}
		}
		public CxOptionsOtherDefinition OtherOptions
		{
			get { return m_OtherOptions;}
			set { ReplaceDefinition(m_OtherOptions, value); m_OtherOptions = value;}
		}
		public CxOptionsUserDefinedDefinition UserDefinedOptions
		{
			get { return m_UserDefinedOptions;}
			set { ReplaceDefinition(m_UserDefinedOptions, value); m_UserDefinedOptions = value;}
		}
		/// <summary>
		/// Edits the options.
		/// </summary>
		/// <returns></returns>
		public bool Edit()
		{
			return Edit(null);
		}
		/// <summary>
		/// Edits the options, opening the dialog on the page of the given group. Confirmed changes
		/// mark the ETL dirty.
		/// </summary>
		/// <param name="startWith">The group.</param>
		/// <returns></returns>
		public bool Edit(IxDefinition startWith)
		{
			using (CxOptionsDialog dialog = new CxOptionsDialog())
			{
				dialog.Definition = this;
				dialog.StartWith = startWith;
				bool result = dialog.Edit();
				if (result)
					m_Etl.Dirty = true;
				return result;
			}
		}
		/// <summary>
		/// Only the log options use a connection.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <returns></returns>
		public bool UsesConnection(CxAbstractConnectionDefinition connection)
		{
			return LogOptions.UsesConnection(connection);
		}
	}
}
