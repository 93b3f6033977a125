/*
 * Defines the contracts that tie the designer together. Element and action dialogs edit an element
 * and report the outcome through Edit. Widgets draw themselves on a CxEtlView and persist through
 * Read and Write on an XmlNode. Definitions work as string-keyed property bags that persist the
 * same way and can be deep-copied. Graph interfaces let layout code align and move nodes through
 * IxAlignable, whose MoveBy shifts by a delta rather than to an absolute position.
 */
using System;
using System.Collections;
using System.Drawing;


using System.Xml;

using System.Xml.Serialization;

using DevExpress.XtraBars;

using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	// interfaces *******************************************************************
	public interface IxElementDialog:IDisposable
	{
		CxAbstractEtlFlowElement Element { get; set; }
		bool Edit();
	}

	public interface IxActionDialog:IxElementDialog, IDisposable
	{
		CxAction Action { get; set; }
	}


	public interface IxAlignable
	{	
		PointF CenterObj { get; }
		SizeF Size { set; get; }
		void MoveBy(float dX, float dY); 
		SizeF LabelSize { get; }                             
	}

	public interface IxWidget
	{
		PointF Center { get; set; }
		void Draw(CxEtlView currView);     
		/// <summary>
		/// Has the same signature as IxAlignable.MoveBy, so a type implementing both interfaces can
		/// satisfy both with one public method.
		/// </summary>
		void MoveBy(float dX, float dY); 
		void Read(XmlNode parent);
		void Write(XmlNode parent);
	}

	public interface IxEtlBoundedObject
	{
		CxEtl Etl { get; set; }
	}

	public interface IxDefinition
	{
		string this[string name] { get; set; }

		IList EditableProperties { get; } 
		IList StorableProperties { get; } 

		string GetViewTitle();
		void Read(XmlNode parent);
		void Write(XmlNode parent);
		/// <summary>
		/// The copy is typed as IxDefinition, so it must be cast to reach members beyond this
		/// interface.
		/// </summary>
		IxDefinition DeepCopy();
	} 

	public interface IxDefinitionList
	{
		/// <summary>
		/// Takes the definition as well as the name, which lets an implementation tell a clash with
		/// another entry apart from the definition matching itself.
		/// </summary>
		bool AlreadyExists(string name, IxDefinition definition);
	}

	public interface IxValidatableObject
	{
		string Name { get; }
		string TypeName { get; }
		void Validate();
		bool Edit();
	}

	public interface IxNamedObject
	{
		string Name { get; set; }
	}

	public interface IxRunnableDefinition:IxDefinition
	{
		string Name { get; set; }
		string Description { get; set; }
		string Ignore { get; set; }
		string PreScript { get; set; }
		string PostScript { get; set; }
	} 

	public interface IxServerRepositoryCommunicator
	{
		CxServerConnectionDefinition Connection { get;}
		string TablePrefix { get;}
	}

	public interface IxImageListContainer
	{
		ImageList PaletteIconsImageList { get; }
		ImageList EnabledIconsImageList { get; }
		ImageList DisabledIconsImageList { get; }
	}
	
	public interface IxRowListMover
	{
		void MoveBy(int delta);
	}

	public interface IxActionWidget: IxWidget
	{
		CxAction Action {set; get;}
		PointF GetConnectionPoint(Point startPoint);
		CxEtlNode EtlNode {get; set;}
	}

	public interface IxConditionWidget: IxWidget
	{
		CxEtlCondition EtlCondition {set; get;}
	}

	public interface IxGraphNode:IxAlignable
	{
		IList EnclosedGraph { set; get; }
		IList LinkedObjects {set; get; }
	}

	public interface IxGraphConnection
	{
		/// <summary>
		/// Both ends are IxAlignable, so a connection can link any alignable object, not only graph
		/// nodes.
		/// </summary>
		IxAlignable Owner { get; }
		IxAlignable Predecessor { get; }
	}

	public interface IxConnectionUser
	{
		IList ConnectionList { get; }
		bool UsesConnection(CxAbstractConnectionDefinition connection);
	}
}
