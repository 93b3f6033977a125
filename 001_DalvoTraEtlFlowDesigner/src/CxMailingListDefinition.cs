/*
 * Holds a named mailing list with its address text, and opens CxMailingListDialog on itself for
 * editing.
 */
using System.Windows.Forms;
using DalvoTra;

namespace DalvoTra.EtlFlowDesigner{
public class CxMailingListDefinition: CxAbstractNameIgnoreDefinition{
	//-------------------------------------------------------------------------
	protected string m_Addresses="";
	//-------------------------------------------------------------------------
	public CxMailingListDefinition() {
		}
	//-------------------------------------------------------------------------
	public string Addresses {get{return m_Addresses;} set{m_Addresses=value;}}
	//-------------------------------------------------------------------------
	public bool Edit() {
		// The dialog is disposed when Edit returns, and the return value is the dialog's own Edit
		// result.
		using(CxMailingListDialog dialog=new CxMailingListDialog()) {
			dialog.Definition=this;
			return dialog.Edit();
			}
		}
	//-------------------------------------------------------------------------
	public override string GetViewTitle() {return "Mailing List";}
	}// CxMailingListDefinition 
}
