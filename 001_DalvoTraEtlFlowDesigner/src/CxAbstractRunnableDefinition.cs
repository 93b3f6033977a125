
/*
 * Adds the runnable parts to a named definition: an ignore flag and pre- and post-run scripts.
 * Validate checks both scripts against the global options' connection. By default the definition
 * declines editing and takes its type name from its view title.
 */
namespace DalvoTra.EtlFlowDesigner
{
	public abstract class CxAbstractRunnableDefinition: CxAbstractEntityDefinition, IxRunnableDefinition
	{
		#region Properties

		protected string m_Ignore = "";
		public string Ignore {get{return m_Ignore;} set{m_Ignore = value;}}

		protected string m_PreScript = "";
		public string PreScript {get{return m_PreScript;} set{m_PreScript = value;}}

		protected string m_PostScript = "";
		public string PostScript {get{return m_PostScript;} set{m_PostScript = value;}}

		#endregion

		public CxAbstractRunnableDefinition()
		{
		}

		public override void Clear() 
		{
			base.Clear();
			// Clear sets Ignore to the string "false", not to the empty initial value.
			Ignore = "false";
			PreScript = "";
			PostScript = "";
		}

		public virtual string TypeName {get{return GetViewTitle();}}

		public virtual void Validate() 
		{
			// The pre-script is validated first, then the post-script, both against the one global
			// connection.
			CxValidator.ValidateScript(CxGlobalOptionsDefinition.GlobalOptions.Connection, PreScript);
			CxValidator.ValidateScript(CxGlobalOptionsDefinition.GlobalOptions.Connection, PostScript);
		}

		public virtual bool Edit() 
		{
			return false;
		}

		string IxRunnableDefinition.Description 
		{
			get {return Description;}
			set {Description = value;}
		}
	}
}
