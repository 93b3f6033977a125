/*
 * Describes one ETL run in the run-time log. It adds the run's id, name and prevent-run flag to
 * the shared timing and status columns, and titles the view ETL Run.
 */
using System.Collections.Specialized;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer {
    public class CxRtaEtlLogDefinition : CxAbstractRtaLogDefinition {

        protected string m_EtlId;
        protected string m_EtlName;
        protected string m_PreventRunFlg;

        public CxRtaEtlLogDefinition() { }

        public string Etl_Id {
            get { return m_EtlId; }
            set { m_EtlId = value; }
        }
        public string Etl_Name {
            get { return m_EtlName; }
            set { m_EtlName = value; }
        }
        public string Prevent_Run_Flg {
            get { return m_PreventRunFlg; }
            set { m_PreventRunFlg = value; }
        }

        /// <summary>
        /// The seven entries are in display order. Both flag columns go through CxUtils.ExpandCode,
        /// while ids, names and times are shown as stored. The labels must stay distinct because
        /// the collection merges duplicate keys.
        /// </summary>
        protected override NameValueCollection GetViewableProperties() {
            NameValueCollection viewableProperties = new NameValueCollection();
            viewableProperties.Add("Id", Etl_Id);
            viewableProperties.Add("Name", Etl_Name);
            viewableProperties.Add("Time Start", Time_Start);
            viewableProperties.Add("Time End", Time_End);
            viewableProperties.Add("Duration", Duration);
            viewableProperties.Add("Success", CxUtils.ExpandCode(Success_Flg));
            viewableProperties.Add("Prevented from Run", CxUtils.ExpandCode(Prevent_Run_Flg));
            return viewableProperties;
        }

        public override string GetViewTitle() {
            return "ETL Run";
        }

    }
}
