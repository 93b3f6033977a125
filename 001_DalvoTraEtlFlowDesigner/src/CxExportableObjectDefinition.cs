/*
 * Wraps one named object, such as a connection or a mailing list, as a row in an export or import
 * list, with a selection flag and an optional new name. Name gives the new name when one is set
 * and the object's own name otherwise. GetProblemDescription therefore checks the current ETL for
 * collisions under the name the object would be imported with. Check turns such a collision into a
 * validation error for that row.
 */
namespace DalvoTra.EtlFlowDesigner {
	using System;
  using System.Windows.Forms;


  public class CxExportableObjectDefinition : CxAbstractNameDefinition {
    protected NxExportableObjectType m_Type;
    protected IxNamedObject m_Object;
    /// <summary>
    /// Rows start selected and, through m_Direction below, as export rows.
    /// </summary>
    protected bool m_Selected = true;
    protected string m_NewName = "";

    protected NxExportImportDirection m_Direction = NxExportImportDirection.Export;

    public CxExportableObjectDefinition(NxExportableObjectType type, IxNamedObject obj) {
      m_Type = type;
      m_Object = obj;
    }

    public NxExportableObjectType Type {
      get {return m_Type;}
    }

    public IxNamedObject Object {
      get {return m_Object;}
    }

    public bool Selected {
      get {return m_Selected;}
      set {m_Selected = value;}
    }

    public string ObjectName {
      get {return m_Object.Name;}
    }

    public string TypeDescription {
      get {
        return m_Object is IxDefinition ? ((IxDefinition)m_Object).GetViewTitle() : "";
      }
    }

    public NxExportImportDirection Direction {
      get {return m_Direction;}
      set {m_Direction = value;}
    }

    public string NewName {
      get {return m_NewName;}
      set {m_NewName = value;}
    }

    public override string Name{
      get {return CxUtils.NotEmpty(NewName) ? NewName : ObjectName;}
      set {NewName = value;}
    }

    public string ProblemDescription {
      get {return GetProblemDescription();}
    }

    public virtual string[] GetCells() {
      if (Direction != NxExportImportDirection.Export) {
        // Any direction other than Export gives four cells, adding the new name and the problem
        // text with its line-break characters passed through CxUtils.ReplaceChars. Export rows
        // show only the name and type.
        return new string[]{ObjectName, TypeDescription, NewName, CxUtils.ReplaceChars(ProblemDescription, "\n\r", "  ")};
      } else {
        return new string[]{ObjectName, TypeDescription};
      }
    }

    protected string GetProblemDescription() {
      // This is recomputed on every read, so renaming the object to a free name clears the
      // problem. Only connections at EtlFile level and mailing lists are checked; every other type
      // gives an empty string.
      if (Type == NxExportableObjectType.Connection && CxEtl.Etl.ConnectionManager.FindConnectionByName(Name, NxConnectionTypeLevel.EtlFile) != null) {
        return Name + ": connection with the same name already exists in ETL. Please rename it.";
      } else if (Type == NxExportableObjectType.MailingList && CxUtils.FindListByString(CxEtl.Etl.Options.NotifierOptions.MailingLists, Name) != null) {
        return Name + ": mailing list with the same name already exists in ETL. Please rename it.";
      } else {
        return "";
      }
    }

    public virtual void Check(CxConnectionExportImportDefinition definition, ListView listView) {
      if (Direction == NxExportImportDirection.Import && CxUtils.NotEmpty(ProblemDescription)) {
        // The offending row is selected before the throw so the user sees which entry needs a new
        // name.
        ListViewItem LitViewItem = CxUtils.FindLitViewItemByDefinition(listView, this);
        LitViewItem.Selected = true;
        throw new ExValidationException(ProblemDescription, listView);
      }
    }

    protected override bool IsEditable(string name) {
      return name == "Name";
    }

    public bool Edit() {
      using (CxNewNameDialog Dialog = new CxNewNameDialog()) {
        Dialog.Definition = this;
        return Dialog.Edit();
      }
    }
    public override string GetViewTitle() {
      return TypeDescription;
    }
  }
}
