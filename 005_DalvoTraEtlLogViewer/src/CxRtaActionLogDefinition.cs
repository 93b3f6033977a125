/*
 * Describes one action entry of the run-time log. It adds the action's identifiers, name,
 * description, type and OEM code to the shared timing and status columns and presents them under
 * the title Action. GetViewableProperties fixes both the labels and the order in which the dialog
 * shows and copies them.
 */
using System;
using System.Collections.Specialized;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer {
    public class CxRtaActionLogDefinition : CxAbstractRtaLogDefinition {

        protected string m_ActionId;
        protected string m_EtlId;

        protected string m_ActionName;
        protected string m_ActionDesc;
        protected string m_ActionType;

        protected string m_OemCd;

        public CxRtaActionLogDefinition() { }

        public string Action_Id {
            get { return m_ActionId; }
            set { m_ActionId = value; }
        }
        public string Etl_Id {
            get { return m_EtlId; }
            set { m_EtlId = value; }
        }
        public string Action_Name {
            get { return m_ActionName; }
            set { m_ActionName = value; }
        }
        public string Action_Desc {
            get { return m_ActionDesc; }
            set { m_ActionDesc = value; }
        }
        public string Action_Type {
            get { return m_ActionType; }
            set { m_ActionType = value; }
        }
        public string Oem_Cd {
            get { return m_OemCd; }
            set { m_OemCd = value; }
        }

        /// <summary>
        /// The ten entries are added in display order. NameValueCollection keeps insertion order
        /// and merges values added under an existing key, so the labels must stay distinct or rows
        /// would collapse. Only the success flag goes through CxUtils.ExpandCode; the other values
        /// are shown as stored.
        /// </summary>
        protected override NameValueCollection GetViewableProperties() {
            NameValueCollection viewableProperties = new NameValueCollection();
            viewableProperties.Add("Action Id", Action_Id);
            viewableProperties.Add("ETL Id", Etl_Id);
            viewableProperties.Add("Name", Action_Name);
            viewableProperties.Add("Time Start", Time_Start);
            viewableProperties.Add("Time End", Time_End);
            viewableProperties.Add("Duration", Duration);
            viewableProperties.Add("Description", Action_Desc);
            viewableProperties.Add("Type", Action_Type);
            viewableProperties.Add("OEM Code", Oem_Cd);
            viewableProperties.Add("Success", CxUtils.ExpandCode(Success_Flg));
            return viewableProperties;
        }

        public override string GetViewTitle() {
            return "Action";
        }


    }
}
