/*
 * Stored data of a diagram comment: its text, a name, the flow it belongs to and, optionally, the
 * action it is attached to. Besides the properties the base class reads and writes, Read and Write
 * handle a child "widget" element that holds the linked CxComment's widget state, so Comment must
 * be set before either is called.
 */
using System;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxCommentDefinition: CxAbstractDefinition
	{
		protected CxEtlFlowDefinition m_EtlFlow;
		protected CxAction m_Owner;
		protected string m_CommentText;
		protected CxComment m_Comment;
		protected string m_Name;

		public CxCommentDefinition(CxEtlFlowDefinition etlFlow)
		{
			m_Name = "";
			m_EtlFlow = etlFlow;
		}

		public CxCommentDefinition(CxAction owner):this(owner.EtlFlowDefinition)
		{
			Owner = owner;
		}

		public CxEtlFlowDefinition EtlFlowDefinition {get {return m_EtlFlow;} set {m_EtlFlow = value;}}

		public string Name
		{
			// An empty name is replaced by a new GUID on first read, and later reads keep that
			// value.
			get 
			{
				if (CxUtils.IsEmpty(m_Name))
					m_Name = Guid.NewGuid().ToString();

				return m_Name;
			}
			set 
			{
				m_Name = value;
			}
		}

		public string CommentText {get {return m_CommentText;} set {m_CommentText = value;}}
		public CxAction Owner {get {return m_Owner;} set {m_Owner = value;}}

		public string OwnerName
		{
			get
			{
				return Owner != null ? Owner.ActionDefinition.Name : "";
			}
			// Resolves the owner by name within the flow this definition belongs to.
			set
			{
				Owner = m_EtlFlow.FindActionByName(value);
			}
		}

		public string CommentFree
		{
			get 
			{
				return (Owner == null ? "true" : "false");
			}
			// Writing "true" clears the owner, and any other value assigns m_Owner to itself, so
			// this can detach a comment but never attach one. CommentOnAction below works the same
			// way with the values reversed.
			set 
			{
				Owner = value == "true" ? null : m_Owner;
			}
		}

		public string CommentOnAction
		{
			get 
			{
				return (Owner == null ? "false" : "true");
			}
			set 
			{
				Owner = value == "true" ? m_Owner : null;
			}
		}

		public CxComment Comment {get {return m_Comment;} set {m_Comment = value;}}

		public override void Read(XmlNode parent)
		{
			base.Read (parent);

			XmlNode sVisual = parent.SelectSingleNode("widget");

			m_Comment.CommentWidget.Read(sVisual);
		}

		public override void Write(XmlNode parent)
		{
			base.Write(parent);

			XmlElement visual = CxXmlUtils.CreateElement(parent, "widget");

			m_Comment.CommentWidget.Write(visual);

			parent.AppendChild(visual);
		}

		/// <summary>
		/// The two flag properties are derived from Owner and left out of storage.
		/// </summary>
		protected override bool IsStorable(string name)
		{
			return name != "CommentOnAction" && name != "CommentFree" && base.IsStorable(name);
		}
	}
}
