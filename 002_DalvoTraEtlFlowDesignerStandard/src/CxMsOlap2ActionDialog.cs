/*
 * Edits an OLAP processing action. When the whole-database box is checked, every other control in
 * the objects panel is disabled. When it is unchecked, at least one of the dimension, cube or
 * mining model lists must be filled. Each browse button opens an object picker seeded with its
 * field's current text and writes the result back only on confirmation. The Validate button checks
 * the form, then validates a new definition built from it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxMsOlap2ActionDialog : CxAbstractConnectActionDialog {
		protected System.Windows.Forms.Button btValidate;
		protected Panel pnObjects;
		protected Button btrowseForMiningModels;
		protected TextBox edMiningModels;
		protected Button btBrowseForDimensions;
		protected TextBox edDimensions;
		protected Button btBrowseForCubes;
		protected TextBox edCubes;
		protected Label lbMiningModels;
		protected CheckBox cxProcessEntireDatabase;
		protected Label lbDimensions;
		protected Label lbCubes;
		private System.ComponentModel.IContainer components = null;

		public CxMsOlap2ActionDialog() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override NxConnectionType GetConnectionType(Control control) {
			return NxConnectionType.MsOlapConnection;
		}
		protected override void ValidateControls() {
			base.ValidateControls();
			// Applies only when the value is exactly "false". The error is attached to the cubes
			// browse button.
			if (base["ProcessEntireDatabase"] == "false" &&
				CxUtils.IsEmpty(base["Dimensions"]) &&
				CxUtils.IsEmpty(base["Cubes"]) &&
				CxUtils.IsEmpty(base["MiningModels"])) {
				throw new ExValidationException(
					"List either dimesnions or cubes or mining models to process or mark Process whole database checkbox.",
					btBrowseForCubes);
			}
		}
		
		private void cxProcessEntireDatabase_CheckedChanged(object sender, EventArgs e) {
			SetControlState();
		}
		protected void SetControlState() {
			bool state = (base["ProcessEntireDatabase"] == "true");
			IList list = CxUtils.ListAllChildControls(pnObjects);
			// The checkbox is removed from the list so it stays enabled; otherwise the user could
			// not uncheck it again.
			list.Remove(cxProcessEntireDatabase);
			CxUtils.SetControlEnabled(list, !state, true);
		}
		
		private void btValidate_Click(object sender, EventArgs e) {
			ValidateObjects();
		}
		protected virtual void ValidateObjects() {
			ValidateControls();
			using (new CxBaseForm.CxWaitCursor()) {
				CxMsOlap2ActionDefinition definition = new CxMsOlap2ActionDefinition(((IxActionDefinition)Definition).Etl);
				WriteDataToDefinition(definition);
				definition.Validate();
			}
			CxUtils.ShowValidationOk(this, "MS OLAP connection, cube, dimension and mining model names are valid.");
		}
		protected void BrowseForMsOlapObjects(NxMsOlapObjectType objectType, string propertyName) {
			// Runs first because the picker needs the dialog's connection.
			CheckConnectionPresence();
			using (new CxBaseForm.CxWaitCursor()) {
				using (CxMsOlapObjectsDialog form = new CxMsOlapObjectsDialog()) {
					CxMsOlapObjectsDefinition definition = new CxMsOlapObjectsDefinition();
					definition.ObjectType = objectType;
					definition.Connection = (CxMsOlapConnectionDefinition)Connection;
					definition.ObjectString = base[propertyName];
					form.Definition = definition;
					if (form.Edit()) {
						base[propertyName] = definition.ObjectString;
					}
				}
			}
		}

		private void btBrowseForDimensions_Click(object sender, EventArgs e) {
			BrowseForMsOlapObjects(NxMsOlapObjectType.Dimension, "Dimensions");
		}

		private void btBrowseForCubes_Click(object sender, EventArgs e) {
			BrowseForMsOlapObjects(NxMsOlapObjectType.Cube, "Cubes");
		}

		private void btBrowseForMiningModels_Click(object sender, EventArgs e) {
			BrowseForMsOlapObjects(NxMsOlapObjectType.MiningModel, "MiningModels");
		}
	}
}
