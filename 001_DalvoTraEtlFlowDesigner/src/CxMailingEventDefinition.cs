/*
 * Describes one mail notification rule: the event class (ETL or action), the name, the event type
 * and result, and the mailing lists that receive it. For the ETL class, Name reads the shared
 * CxEtl.Etl's name and ignores the stored one, although setting it still stores the value. Edit
 * opens CxMailingEventDialog on this instance and returns its result.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using DalvoTra;

namespace DalvoTra.EtlFlowDesigner{
public class CxMailingEventDefinition: CxAbstractNameIgnoreDefinition{
	//-------------------------------------------------------------------------
	protected IList m_MailingLists;
	//-------------------------------------------------------------------------
	protected string m_Klass="ETL";
	/// <summary>
	/// Together with Klass, these defaults describe a failed stop of the ETL itself.
	/// </summary>
	protected string m_Type="Stop";
	protected string m_Code="Failure";
	protected string m_To="";
	//-------------------------------------------------------------------------
	public CxMailingEventDefinition() {
		}
	//-------------------------------------------------------------------------
	public string Klass {get{return m_Klass;} set{m_Klass=value;}}
	//-------------------------------------------------------------------------
	public override string Name {get{return Klass=="ETL" ? CxEtl.Etl.Name : m_Name;} set{m_Name=value;}}
	//-------------------------------------------------------------------------
	public string Type {get{return m_Type;} set{m_Type=value;}}
	//-------------------------------------------------------------------------
	public string Code {get{return m_Code;} set{m_Code=value;}}
	//-------------------------------------------------------------------------
	public string To {get{return m_To;} set{m_To=value;}}
	//-------------------------------------------------------------------------
	public IList MailingLists {get{return m_MailingLists;} set{m_MailingLists=value;}}
	// for a dialog
	//-------------------------------------------------------------------------
	public bool Edit() {
		// The using block disposes the dialog once Edit returns; the dialog works directly on this
		// definition.
		using(CxMailingEventDialog dialog=new CxMailingEventDialog()) {
			dialog.Definition=this;
			return dialog.Edit();
			}
		}
	//-------------------------------------------------------------------------
	public override string GetViewTitle() {return "Mailing Event";}
	}// CxMailingEventDefinition 
}
