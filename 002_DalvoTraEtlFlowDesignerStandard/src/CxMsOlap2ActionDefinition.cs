/*
 * Describes an OLAP processing action that processes either the whole database or named cubes,
 * dimensions and mining models. Validation copies the server and database from the selected
 * connection into a new connection definition, together with the three object lists, and lets that
 * object check them. The selected connection itself is not modified.
 */
using System;

namespace DalvoTra.EtlFlowDesigner._Standard {
	public class CxMsOlap2ActionDefinition : CxAbstractConnectActionDefinition {
		protected string m_ProcessEntireDatabase = "true";
		protected string m_Cubes = "";
		protected string m_Dimensions = "";
		protected string m_MiningModels = "";

		public CxMsOlap2ActionDefinition(CxEtl etl) : base(etl) {}
		public override int GetImageIndex() {
			return CxImageListForm.MSOLAP_ICON_INDEX;
		}
		/// <summary>
		/// The flag is compared with "true" and "false" case-insensitively. The object lists are
		/// shown only when it equals false, so any other text shows "No" with no lists.
		/// </summary>
		public override string GetToolTip() {
			return base.GetToolTip() +
				string.Format("\nConnection: {0}\nProcess entire database: {1}",
					Connection, (ProcessEntireDatabase.ToLower() == bool.TrueString.ToLower()) ?
					"Yes" : "No") +
					((ProcessEntireDatabase.ToLower() == bool.FalseString.ToLower()) ?
					string.Format("\nDimensions: {0}\nCubes: {1}\nMining models {2}",Dimensions, Cubes, MiningModels) : "");
		}
		public string Cubes {
			get { return m_Cubes; }
			set { m_Cubes = value; }
		}
		public string Dimensions {
			get { return m_Dimensions; }
			set { m_Dimensions = value; }
		}
		public string MiningModels {
			get { return m_MiningModels; }
			set { m_MiningModels = value; }
		}
		public string ProcessEntireDatabase {
			get { return m_ProcessEntireDatabase; }
			set { m_ProcessEntireDatabase = value; }
		}
		public override void Validate() {
			base.Validate();
			ValidateObjects();
		}
		protected void ValidateObjects() {
			// Checked before the cast so that a missing connection gives a readable message.
			if (m_Connection == null) {
				throw new ExValidationException("Please select MS OLAP connection before validation.");
			}
			CxMsOlapConnectionDefinition msOlapConnection = (CxMsOlapConnectionDefinition)m_Connection;
			CxMsOlapConnectionDefinition connection = new CxMsOlapConnectionDefinition();
			connection.Server = msOlapConnection.Server;
			connection.Database = msOlapConnection.Database;
			connection.Cubes = this.Cubes;
			connection.Dimensions = this.Dimensions;
			connection.MiningModels = this.MiningModels;
			connection.Validate();
		}
	}


}
