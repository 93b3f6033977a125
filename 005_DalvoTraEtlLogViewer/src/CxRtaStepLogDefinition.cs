/*
 * Describes one step in the run-time log. It adds the step's ids, step and object names, row
 * counts and last-update time to the shared timing and status columns, and titles the view Step.
 * Row counts and times are kept as strings, so nothing here parses or formats them.
 */
using System;
using System.Collections.Specialized;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer {
    public class CxRtaStepLogDefinition : CxAbstractRtaLogDefinition {

        protected string m_StepId;
        protected string m_ActionId;

        protected string m_StepName;
        protected string m_ObjectName;
        protected string m_RowsSucceed;
        protected string m_RowsFailed;
        protected string m_TimeLastUpdate;

        public CxRtaStepLogDefinition() { }

        public string Step_Id {
            get { return m_StepId; }
            set { m_StepId = value; }
        }
        public string Action_Id {
            get { return m_ActionId; }
            set { m_ActionId = value; }
        }
        public string Step_Name {
            get { return m_StepName; }
            set { m_StepName = value; }
        }
        public string Object_Name {
            get { return m_ObjectName; }
            set { m_ObjectName = value; }
        }
        public string Rows_Succeed {
            get { return m_RowsSucceed; }
            set { m_RowsSucceed = value; }
        }
        public string Rows_Failed {
            get { return m_RowsFailed; }
            set { m_RowsFailed = value; }
        }
        public string Time_Last_Update {
            get { return m_TimeLastUpdate; }
            set { m_TimeLastUpdate = value; }
        }

        /// <summary>
        /// The eleven entries are in display order, which is also the order of the dialog rows and
        /// the copied text. Here "Id" labels the step id, and the parent action id is listed next.
        /// Only the success flag is expanded through CxUtils.ExpandCode.
        /// </summary>
        protected override NameValueCollection GetViewableProperties() {
            NameValueCollection viewableProperties = new NameValueCollection();
            viewableProperties.Add("Id", Step_Id);
            viewableProperties.Add("Action Id", Action_Id);
            viewableProperties.Add("Step Name", Step_Name);
            viewableProperties.Add("Object Name", Object_Name);
            viewableProperties.Add("Rows Succeed", Rows_Succeed);
            viewableProperties.Add("Rows Failed", Rows_Failed);
            viewableProperties.Add("Time Start", Time_Start);
            viewableProperties.Add("Time End", Time_End);
            viewableProperties.Add("Duration", Duration);
            viewableProperties.Add("Time Last Updated", Time_Last_Update);
            viewableProperties.Add("Success", CxUtils.ExpandCode(Success_Flg));
            return viewableProperties;
        }

        public override string GetViewTitle() {
            return "Step";
        }


    }
}
