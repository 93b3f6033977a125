/*
 * Carries one error or information message and shows it modally. Callers go through the static
 * Show because the constructor is protected. Show fills every property and then calls Edit, which
 * opens an error dialog, hands it this object and disposes the dialog once the dialog's Edit
 * returns.
 */
namespace DalvoTra.EtlFlowDesigner
{
	public class CxErrorDefinition : CxAbstractDefinition {
		// Class methods
		
			public static void Show(string title, string message, string details, NxErrorType errorType, 
				CxFixingDeedDelegate fixingDeed) {
				// First create the error object			
				CxErrorDefinition errorDefinition = new CxErrorDefinition();
				errorDefinition.Title = title;
				errorDefinition.Message = message;
				errorDefinition.Details = details;
				errorDefinition.ErrorType = errorType;
				errorDefinition.FixingDeed = fixingDeed;
				// Must run after the setters, because the dialog reads Details, ErrorType and
				// FixingDeed as it opens.
				errorDefinition.Edit();
			}

		// Instance variables
			protected CxFixingDeedDelegate m_FixingDeed;
			protected string m_Title = "";
			protected string m_Message = "";
			protected string m_Details = "";
			/// <summary>
			/// The dialog hides its error icon and disables its details button only when this is
			/// Information.
			/// </summary>
			protected NxErrorType m_ErrorType = NxErrorType.Error;
	
		// Instance constructors
			protected CxErrorDefinition() {
			}

		// Instance properties
		
			public string Title {
				get { return m_Title; }
				set { m_Title = value; }
			}
			public string Message {
				get { return m_Message; }
				set { m_Message = value; }
			}
			public string Details {
				get { return m_Details; }
				set { m_Details = value; }
			}
			public NxErrorType ErrorType {
				get { return m_ErrorType; }
				set { m_ErrorType = value; }
			}
			public CxFixingDeedDelegate FixingDeed {
				get { return m_FixingDeed; }
				set { m_FixingDeed = value;
				}
			}

		// Protected methods
			
			protected void Edit() {
				// Display the error object
				using (CxErrorDialog errorDialog = new CxErrorDialog()) {
					errorDialog.Definition = this;
					errorDialog.Edit();
				}
			}
			protected override bool IsEditable(string name) {
				// Title is never editable; other names fall back to the base rule.
				return name != "Title" && base.IsEditable(name);
			}

		#region xi test descr
		public override string GetViewTitle() {
			return this.Title;
		}
		#endregion
	}
}
