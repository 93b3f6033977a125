/*
 * Describes one kind of action read from a plugin XML element: its name, description, help topic,
 * visibility and the class names of its definition, dialog and widget in the plugin assembly. The
 * constructor builds one instance of each class; the definition supplies the icon and view image
 * lists. The Create methods later build fresh instances for each action.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxActionType.
	/// </summary>
	public class CxActionType
	{
		protected String m_Name;
		protected String m_Descr;
		protected String m_DefinitionClass;
		protected String m_DialogClass;
		protected String m_WidgetClass;
		protected Assembly m_Assembly;
		protected Image m_Icon;
		protected String m_HelpFileName;
		protected String m_HelpTopic;
		/// <summary>
		/// True only when the attribute is exactly "true".
		/// </summary>
		protected bool m_Invisible;
		protected ImageList m_ViewImageList;
		protected ImageList m_ViewIgnoreImageList;
		/// <summary>
		/// Starts at 0; only changed from outside through its setter.
		/// </summary>
		protected int m_ViewIconShift = 0;

		public CxActionType( Assembly assembly, XmlElement actionElement, String helpFileName )
		{
			m_Assembly = assembly;
			m_HelpFileName = helpFileName;
			m_Name = actionElement.GetAttribute( "typeName" );
			m_Descr = actionElement.GetAttribute( "typeDescr" );
			m_DefinitionClass = actionElement.GetAttribute( "definitionClass" );
			m_DialogClass = actionElement.GetAttribute( "dialogClass" );
			m_WidgetClass = actionElement.GetAttribute( "widgetClass" );
			m_HelpTopic = actionElement.GetAttribute( "helpTopic" );
			m_Invisible = actionElement.GetAttribute( "invisible" ) == "true";
			// The definition is built for the global ETL; the dialog and widget results are
			// discarded.
			IxActionDefinition actn = CreateDefinition( CxEtl.Etl );
			CreateDialog();
			CreateWidget();
			m_Icon = actn.Icon;
			m_ViewImageList = actn.GetViewImageList();
			m_ViewIgnoreImageList = actn.GetViewIgnoreImageList();
		}

		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public String Descr
		{
			get { return m_Descr; }
			set { m_Descr = value; }
		}

		public Image Icon
		{
			get { return m_Icon; }
		}

		public String HelpFileName
		{
			get { return m_HelpFileName; }
		}

		public String HelpTopic
		{
			get { return m_HelpTopic; }
		}

		public bool Invisible
		{
			get { return m_Invisible; }
		}
	
		public ImageList ViewImageList
		{
			get { return m_ViewImageList; }
		}

		public ImageList ViewIgnoreImageList
		{
			get { return m_ViewIgnoreImageList; }
		}

		public int ViewIconShift
		{
			get { return m_ViewIconShift; }
			set { m_ViewIconShift = value; }
		}

		public IxActionDefinition CreateDefinition( CxEtl etl )
		{
			// The ETL is passed as the sole constructor argument, with the definition interface as
			// the expected type.
			return ( IxActionDefinition )CxUtils.CreateClass( m_Assembly, m_DefinitionClass,
				typeof( IxActionDefinition ), new object[]{ etl } );
		}

		public IxActionDialog CreateDialog()
		{
			// Dialogs and widgets are built without arguments.
			return ( IxActionDialog )CxUtils.CreateClass( m_Assembly, m_DialogClass,
				typeof( IxActionDialog ) );
		}

		public IxActionWidget CreateWidget()
		{
			return ( IxActionWidget )
				CxUtils.CreateClass( m_Assembly, m_WidgetClass, typeof( IxActionWidget ) );
		}
	}
}
