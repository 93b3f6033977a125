namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Xml;
	using System.Collections;
	
	public class CxOptionsNotifierDefinition : CxAbstractDefinition, IxNamedObject, IxValidatableObject
	{
		/// <summary>
		/// These tag names must stay in step with the ones Read and Write use under the document
		/// root.
		/// </summary>
		protected const string MAIL_TAG = "mail";
		protected const string MAILING_LISTS_TAG = "mailingLists";
		protected const string MAILING_LIST_TAG = "mailingList";
		protected const string EVENTS_TAG = "events";
		protected const string EVENT_TAG = "event";

		protected string m_Used = "true";
		protected string m_ClassName = "com.dalvotra.etl.util.GxEmailNotifier";
		protected string m_SmtpHost = "";
		protected string m_From = "";
		protected string m_MaxLength = "102400";
		protected string m_HeadOrTail = "1";
		protected ArrayList m_MailingLists = new ArrayList();
		protected ArrayList m_MailingEvents = new ArrayList();
		
		public CxOptionsNotifierDefinition()
		{
		}
		/// <summary>
		/// Gets or sets the used.
		/// </summary>
		/// <value>The used.</value>
		public string Used
		{
			get { return m_Used;}
			set { m_Used = value;}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is used.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is used; otherwise, <c>false</c>.
		/// </value>
		public bool IsUsed
		{
			// Only the exact lowercase string "true" counts as used. Values such as "True" or "1"
			// read as false.
			get { return Used == "true";}
			set { m_Used = value ? "true" : "false";}
		}
		/// <summary>
		/// Gets or sets the name of the class.
		/// </summary>
		/// <value>The name of the class.</value>
		public string Class_Name
		{
			get { return m_ClassName;}
			set { m_ClassName = value;}
		}
		/// <summary>
		/// Gets or sets the smtp host.
		/// </summary>
		/// <value>The smtp host.</value>
		public string Smtp_Host
		{
			get { return m_SmtpHost;}
			set { m_SmtpHost = value;}
		}
		/// <summary>
		/// Gets or sets from.
		/// </summary>
		/// <value>From.</value>
		public string From
		{
			get { return m_From;}
			set { m_From = value;}
		}
		/// <summary>
		/// Gets or sets the max_ length.
		/// </summary>
		/// <value>The max_ length.</value>
		public string Max_Length
		{
			get { return m_MaxLength;}
			set { m_MaxLength = value;}
		}
		/// <summary>
		/// Gets or sets the head_ or_ tail.
		/// </summary>
		/// <value>The head_ or_ tail.</value>
		public string Head_Or_Tail
		{
			get { return m_HeadOrTail;}
			set { m_HeadOrTail = value;}
		}
		/// <summary>
		/// Gets or sets the head.
		/// </summary>
		/// <value>The head.</value>
		public string Head
		{
			// Head and Tail are two views of Head_Or_Tail, where "0" means head and "1" means
			// tail. A value other than "0" or "1" makes both read "false".
			get { return Head_Or_Tail == "0" ? "true" : "false";}
			set { Head_Or_Tail = value == "true" ? "0" : "1";}
		}
		/// <summary>
		/// Gets or sets the tail.
		/// </summary>
		/// <value>The tail.</value>
		public string Tail
		{
			get { return Head_Or_Tail == "1" ? "true" : "false";}
			set { Head_Or_Tail = value == "true" ? "1" : "0";}
		}
		/// <summary>
		/// Gets the mailing lists.
		/// </summary>
		/// <value>The mailing lists.</value>
		public ArrayList MailingLists
		{
			// The getter sorts the list in place on every read, so the elements must be comparable
			// to each other. Code that reads the list sees a new order after each access.
			get 
			{
				m_MailingLists.Sort(); 
				return m_MailingLists;
			}
		}
		/// <summary>
		/// Gets the mailing events.
		/// </summary>
		/// <value>The mailing events.</value>
		public ArrayList MailingEvents
		{
			get { return m_MailingEvents;}
		}
		/// <summary>
		/// Adds the mailing list.
		/// </summary>
		/// <param name="mailingList">The mailing list.</param>
		public void AddMailingList(CxMailingListDefinition mailingList)
		{
			// Adding through the sorted getter keeps no order at insertion time. The list is
			// sorted again on the next read.
			MailingLists.Add(mailingList);
		}
		/// <summary>
		/// Determines whether the specified name is editable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is editable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsEditable(string name)
		{
			return name != "Class_Name" && name != "Head_Or_Tail" && name != "Name" &&
						 base.IsEditable(name);
		}
		/// <summary>
		/// Determines whether the specified name is storable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is storable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsStorable(string name)
		{
			return name != "Head" && name != "Tail" && name != "Name" && 
						 base.IsStorable(name);
		}
		/// <summary>
		/// Should the be written.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		protected override bool ShouldBeWritten (string name, ref string value)
		{
			return true;
		}
		/// <summary>
		/// Read raw definition
		/// </summary>
		/// <param name="parent">Parent node</param>
		public override void Read(XmlNode parent)
		{
			base.Read(parent);
      
			// The mail element is looked up from the document root, not under the parent node. If
			// the mail, mailingLists or events element is missing, the cast or the loop throws.
			XmlElement mailNode = (XmlElement)((XmlElement)parent.OwnerDocument.DocumentElement).SelectSingleNode(MAIL_TAG);
			XmlElement mailingListsNode = (XmlElement)mailNode.SelectSingleNode(MAILING_LISTS_TAG);
			// Lists are appended to what is already held, with no clearing, so reading twice
			// produces duplicate entries.
			foreach(XmlElement node in mailingListsNode.SelectNodes(MAILING_LIST_TAG))
			{
				CxMailingListDefinition mailingList = new CxMailingListDefinition();
				mailingList.Read(node);
				AddMailingList(mailingList);
			}

			XmlElement eventsNode = (XmlElement)mailNode.SelectSingleNode(EVENTS_TAG);
			foreach(XmlElement node in eventsNode.SelectNodes(EVENT_TAG))
			{
				CxMailingEventDefinition mailingEvents = new CxMailingEventDefinition();
				mailingEvents.Read(node);
				MailingEvents.Add(mailingEvents);
			}
		}
		/// <summary>
		/// Write raw definition
		/// </summary>
		/// <param name="parent">Parent node</param>
		public override void Write(System.Xml.XmlNode parent)
		{
			base.Write (parent);

			// The mail element is created under the document root, matching Read, so it sits
			// outside the parent node.
			XmlElement mailNode = CxXmlUtils.CreateElement(parent.OwnerDocument.DocumentElement, MAIL_TAG);
			XmlElement mailingListsNode = CxXmlUtils.CreateElement(mailNode, MAILING_LISTS_TAG);
			foreach(CxMailingListDefinition mailingList in MailingLists)
			{
				XmlElement mailingListNode = CxXmlUtils.CreateElement(mailingListsNode, MAILING_LIST_TAG);
				mailingList.Write(mailingListNode);
			}

			XmlElement mailingEventsNode = CxXmlUtils.CreateElement(mailNode, EVENTS_TAG);
			foreach(CxMailingEventDefinition mailingEvent in MailingEvents)
			{
				XmlElement eventNode = CxXmlUtils.CreateElement(mailingEventsNode, EVENT_TAG);
				mailingEvent.Write(eventNode);
			}
		}
		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override string GetDefaultValue(string name)
		{
			return name == "Used" ? "true" : base.GetDefaultValue(name);
		}

		#region IxNamedObject Members
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return "Mail options"; }
			set {}
		}
		/// <summary>
		/// Gets the name of the type.
		/// </summary>
		/// <value>The name of the type.</value>
		public string TypeName
		{
			get { return ""; }
		}
		#endregion

		#region IxValidatableObject Members
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public void Validate()
		{
			// When notification is off, none of the fields are required.
			if(!IsUsed)
				return;

			if(CxUtils.IsEmpty(Smtp_Host))
				throw new ExValidationException("SMTP host could not be empty");

			if(CxUtils.IsEmpty(From))
				throw new ExValidationException("Sender address could not be empty");

			// Max_Length must not be empty, but it is not checked to be a number.
			if(CxUtils.IsEmpty(Max_Length))
				throw new ExValidationException("Maximal attachment address could not be empty");
		}
		#endregion
		/// <summary>
		/// Edits this instance.
		/// </summary>
		/// <returns></returns>
		public bool Edit()
		{			
			return CxEtl.Etl.Options.Edit(this);
		}
	}
}
