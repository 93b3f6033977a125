/*
 * Binds a form and a help topic, so that any event with the EventHandler signature can open that
 * topic through the form's ShowHelp.
 */
namespace DalvoTra.EtlFlowDesigner {

	public class CxHelpHandlerWrapper
	{
		protected CxBaseForm m_Form;
		protected string m_Topic;

		public CxHelpHandlerWrapper( CxBaseForm form, string topic )
		{
			m_Form	= form;
			m_Topic = topic;
		}//CxHelpHandlerWrapper::CxHelpHandlerWrapper()

        public void HelpRequestHandler(object sender, System.EventArgs e)
		{
			m_Form.ShowHelp( m_Topic );
		}//CxHelpHandlerWrapper::HelpRequestHandler()
	}
}
