/*
 * Holds a condition between two actions of a flow: owner, predecessor, condition type, and a delay
 * with its time unit and its start-or-end reference. Actions are edited and stored by name and
 * looked up through the flow; an unknown name throws ExActionNotFoundException. The type appears
 * both as a display string and as three "true"/"false" flags. IsEditable and IsStorable filter
 * which of these views the editor and storage use. Read and Write also handle the condition's
 * widget in a "widget" child element, so Condition must already be set.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Windows.Forms;
using Northwoods.Go;


namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxConditionDefinition.
	/// </summary>
	public class CxConditionDefinition : CxAbstractDefinition
	{
		protected CxEtlFlowDefinition m_EtlFlow;
		protected CxAction m_Owner;
		protected CxAction m_Predecessor;
		protected CxCondition m_Condition;
		protected NxConditionType m_Type = NxConditionType.OnSuccess;

		/// <summary>
		/// The delay is held as a string in seconds; DelayInUnits converts to and from the chosen
		/// unit.
		/// </summary>
		protected String m_Delay = "0";
		protected NxTimeUnit m_DelayTimeUnit = NxTimeUnit.Minutes;
		protected NxDelayType m_DelayType = NxDelayType.End;
		


		public CxConditionDefinition(CxEtlFlowDefinition etlFlow) 
		{ 
			m_EtlFlow = etlFlow; 
		}

		/// <summary>
		/// Takes the flow from the owner, so the owner must not be null.
		/// </summary>
		public CxConditionDefinition(CxAction owner, CxAction predecessor, NxConditionType type) : this(owner.EtlFlowDefinition)
		{ 
			Owner = owner;
			Predecessor = predecessor;
			Type = type; 
		}

		public CxAction Owner
		{
			get	{ return m_Owner; }
			set	{ m_Owner = value; }
		}

		public CxAction Predecessor
		{
			get	{ return m_Predecessor; }
			set	{ m_Predecessor = value; }
		}

		public NxConditionType Type
		{
			get	{ return m_Type; }
			set	{ m_Type = value; }
		}

		public CxCondition Condition
		{
			get	{ return m_Condition; }
			set	{ m_Condition = value; }
		}

		public string OwnerName
		{
			get	{ return Owner.ActionDefinition.Name; }
			set 
			{ 
				// The owner is replaced before the check, so an unknown name leaves Owner null
				// when the exception is thrown.
				Owner = m_EtlFlow.FindActionByName(value); 
				if(Owner == null)
					throw new ExActionNotFoundException(value); 
			}
		}

		public string PredecessorName
		{
			get	{ return Predecessor.ActionDefinition.Name; }
			set 
			{ 
				Predecessor = m_EtlFlow.FindActionByName(value); 
				if(Predecessor == null)
					throw new ExActionNotFoundException(value); 
			}
		}

		public string ConditionType
		{
			get	{ return ConditionTypeToString(Type); }
			set	{ Type = StringToConditionType(value); }
		}

		public string OnComplete
		{
			get	{ return Type == NxConditionType.OnComplete ? "true" : "false"; }
			// A value other than "true" keeps the current type; only "true" switches it. The three
			// flags therefore act like radio selections.
			set	{ Type = (value == "true") ? NxConditionType.OnComplete : m_Type; }
		}

		public string OnFailure
		{
			get	{ return Type == NxConditionType.OnFailure ? "true" : "false"; }
			set	{ Type = (value == "true") ? NxConditionType.OnFailure : m_Type; }
		}

		public string OnSuccess
		{
			get	{ return Type == NxConditionType.OnSuccess ? "true" : "false"; }
			set	{ Type = value == "true" ? NxConditionType.OnSuccess : m_Type; }
		}

		public static string ConditionTypeToString(NxConditionType type)
		{
			// Any type other than OnSuccess or OnFailure is shown as "On complete".
			return type == NxConditionType.OnSuccess ? "On success" : (type == NxConditionType.OnFailure ? "On failure" : "On complete");
		}

		public static NxConditionType StringToConditionType(string type)
		{
			// Both display strings and enum names are accepted, for example "OnFailure" or "On
			// failure". Any other text, including empty, maps to OnSuccess.
			return (type == "On failure" || type == NxConditionType.OnFailure.ToString()) ? NxConditionType.OnFailure :
					(type == "On complete" || type == NxConditionType.OnComplete.ToString()) ? NxConditionType.OnComplete : NxConditionType.OnSuccess;
		}

		public override void Read(XmlNode parent)
		{
			base.Read(parent);
			XmlNode widgetNode = parent.SelectSingleNode("widget");
			// Relies on m_Condition being set, which the CxCondition constructor does.
			m_Condition.ConditionWidget.Read(widgetNode);
		}

		public override void Write(XmlNode parent)
		{
			base.Write(parent);
			XmlElement widgetNode = CxXmlUtils.CreateElement(parent, "widget");
			m_Condition.ConditionWidget.Write(widgetNode);
			parent.AppendChild(widgetNode);
		}


		

		protected override bool IsEditable(string name)
		{
			if( name == "ConditionType"
				|| name == "DelayTime")
				return false;

			return base.IsEditable (name);
		}

		/// <summary>
		/// The three flags and DelayInUnits are derived from Type and Delay, so they are left out
		/// of storage.
		/// </summary>
		protected override bool IsStorable(string name)
		{
			if( name == "OnComplete" 
				|| name == "OnFailure" 
				|| name == "OnSuccess" 
				|| name == "DelayInUnits")
				return false;

			return base.IsStorable (name);
		}

		public string Delay
		{
			get	{ return m_Delay; }
			set	{ m_Delay = value; }
		}

		public string DelayInUnits
		{
			// Reads the stored seconds converted into DelayTimeUnitEn; the setter converts back to
			// seconds. Changing the unit therefore changes only how the delay is shown.
			get	{ return CxTimeConverter.ConvertTime(Delay, NxTimeUnit.Seconds, DelayTimeUnitEn); }
			set	{ Delay = CxTimeConverter.ConvertTime(value, DelayTimeUnitEn, NxTimeUnit.Seconds); }
		}

		public string DelayTimeUnit
		{
			get	{ return CxTimeConverter.TimeScaleUnitToString(m_DelayTimeUnit); }
			set	{ m_DelayTimeUnit = CxTimeConverter.StringToTimeScaleUnit(value); }
		}

		public NxTimeUnit DelayTimeUnitEn
		{
			get	{ return m_DelayTimeUnit; }
		}

		public string DelayType
		{
			get	{ return DelayTypeToString(m_DelayType); }
			set	{ m_DelayType = StringToDelayType(value); }
		}

		public NxDelayType DelayTypeEn
		{
			get	{ return m_DelayType; }
		}

		public static string DelayTypeToString(NxDelayType delayType)
		{
			// Writes the enum name in lower case, for example End becomes "end".
			return delayType.ToString().ToLower();
		}

		public static NxDelayType StringToDelayType(string delayType)
		{
			// Matching ignores case, and only "start" gives Start; any other text gives End.
			return (delayType.ToLower() == "start") ? NxDelayType.Start : NxDelayType.End; 
		}

		protected override System.Collections.IList GetTopProperties()
		{
			IList propers =  base.GetTopProperties ();
			// DelayTimeUnit is appended after the base class's top properties.
			propers.Add("DelayTimeUnit");

			return propers;
		}
	}
}
