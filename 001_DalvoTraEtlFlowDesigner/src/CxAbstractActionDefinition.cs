/*
 * Defines the base for action definitions in the ETL flow designer. Durations, delay and timeout
 * are kept as strings in seconds, and each has an "InUnits" companion that converts through
 * CxTimeConverter to and from a unit the user picks. Icons come from an image-list container found
 * by reflection in the subclass's assembly, indexed by the subclass's GetImageIndex. Read and
 * Write add the action's widget node and an optional launch-moments node to the base XML.
 * IsEditable and IsStorable split the property pairs: unit-converted values are edited but not
 * stored, and raw second values are hidden from editing.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public abstract class CxAbstractActionDefinition: CxAbstractRunnableDefinition, IxActionDefinition, IxConnectionUser
	{
		#region Properties

		public const string TYPE_NAME_TAG = "typeName";
		public const string Launch_MOMENTS_TAG = "LaunchMoments";

		protected CxAction m_Action;
		public CxAction Action {get{return m_Action;} set{m_Action = value;}}

		protected CxEtl m_Etl;

		/// <summary>
		/// Without an explicit ETL this falls back to the shared CxEtl.Etl. The setter goes through
		/// SetEtl so the launch-moment list receives the same ETL.
		/// </summary>
		public CxEtl Etl {get{return m_Etl != null ? m_Etl : CxEtl.Etl;} set{SetEtl(value);}}

		/// <summary>
		/// The value is in seconds, default 60; EstimatedDurationInUnits shows it in
		/// ExecutionTimeUnit, which defaults to minutes.
		/// </summary>
		protected string m_EstimatedDuration = "60";
		public string EstimatedDuration 
		{
			get{return m_EstimatedDuration;}
			set{m_EstimatedDuration = value;}
		}

		public string EstimatedDurationInUnits 
		{
			get 
			{
				return CxTimeConverter.ConvertTime(EstimatedDuration, NxTimeUnit.Seconds, CxTimeConverter.StringToTimeScaleUnit(ExecutionTimeUnit));
			}
			set 
			{
				EstimatedDuration = CxTimeConverter.ConvertTime(value, CxTimeConverter.StringToTimeScaleUnit(ExecutionTimeUnit), NxTimeUnit.Seconds);
			}
		}

		protected string m_ActualDuration = "0";
		public string ActualDuration 
		{
			get{return m_ActualDuration;}
			set{m_ActualDuration = value;}
		}

		public string ActualDurationInUnits 
		{
			get 
			{
				// This converts into m_ExecutionTimeUnit, the same unit EstimatedDurationInUnits
				// uses.
				return CxTimeConverter.ConvertTime(ActualDuration, NxTimeUnit.Seconds, m_ExecutionTimeUnit);
			}

			set 
			{
			}
		}

		public int ExecutionDuration 
		{
			get{return GetExecutionDuration();}
		}

		public virtual int GetExecutionDuration() 
		{
			// The actual duration is used only when the timing option UseActualTime is the exact
			// string "true" and ActualDuration is non-empty and not "0". For example, with
			// UseActualTime "true" and ActualDuration "0", the estimated "60" is parsed instead.
			return Etl.Options.TimingOptions.UseActualTime == "true" && CxUtils.NotEmpty(ActualDuration) && ActualDuration != "0" ? 
				CxUtils.ParseInt(ActualDuration, 1) : CxUtils.ParseInt(EstimatedDuration, 1);
		}

		protected NxTimeUnit m_ExecutionTimeUnit = NxTimeUnit.Minutes;
		public string ExecutionTimeUnit 
		{
			get{return CxTimeConverter.TimeScaleUnitToString(m_ExecutionTimeUnit);}
			set{m_ExecutionTimeUnit = CxTimeConverter.StringToTimeScaleUnit(value);}
		}

		/// <summary>
		/// The delay is in seconds, default "0", and IsTimeConstrained treats "0" as no delay.
		/// </summary>
		protected string m_Delay = "0";
		public string Delay 
		{
			get{return m_Delay;}
			set{m_Delay = value;}
		}

		public string DelayInUnits 
		{
			get 
			{
				return CxTimeConverter.ConvertTime(Delay, NxTimeUnit.Seconds, DelayTimeUnitEn);
			}
			set 
			{
				Delay = CxTimeConverter.ConvertTime(value, DelayTimeUnitEn, NxTimeUnit.Seconds);
			}
		}

		protected NxTimeUnit m_DelayTimeUnit = NxTimeUnit.Minutes;
		public string DelayTimeUnit
		{
			get{return CxTimeConverter.TimeScaleUnitToString(m_DelayTimeUnit);}
			set{m_DelayTimeUnit = CxTimeConverter.StringToTimeScaleUnit(value);}
		}
		public NxTimeUnit DelayTimeUnitEn 
		{
			get{return m_DelayTimeUnit;}
		}


		/// <summary>
		/// The list starts empty, so Write omits the launch-moments node until something is added.
		/// </summary>
		protected CxActionLaunchMomentListDefinition m_LaunchMoments = new CxActionLaunchMomentListDefinition();
		public CxActionLaunchMomentListDefinition LaunchMoments 
		{
			get{return m_LaunchMoments;} 
			set{m_LaunchMoments = value;}
		}

		protected string m_TimeoutOnOff = "false";
		public string TimeoutOnOff 
		{
			get{return m_TimeoutOnOff;}
			set{m_TimeoutOnOff = value;}
		}

		/// <summary>
		/// The timeout is in seconds, default 3600. With the default Hours unit below,
		/// TimeoutInUnits converts it into hours, so it appears as one hour.
		/// </summary>
		protected string m_Timeout = "3600";
		public string Timeout 
		{
			get{return m_Timeout;}
			set{m_Timeout = value;}
		}

		public string TimeoutInUnits 
		{
			get 
			{
				return CxTimeConverter.ConvertTime(Timeout, NxTimeUnit.Seconds, TimeoutTimeUnitEn);
			}
			set 
			{
				m_Timeout = CxTimeConverter.ConvertTime(value,  TimeoutTimeUnitEn, NxTimeUnit.Seconds);
			}
		}

		protected NxTimeUnit m_TimeoutTimeUnit = NxTimeUnit.Hours;
		public string TimeoutTimeUnit
		{
			get{return CxTimeConverter.TimeScaleUnitToString(m_TimeoutTimeUnit);}
			set{m_TimeoutTimeUnit = CxTimeConverter.StringToTimeScaleUnit(value);}
		}
		public NxTimeUnit TimeoutTimeUnitEn 
		{
			get{return m_TimeoutTimeUnit;}
		}


		/// <summary>
		/// Stop-type string conversion is shared with CxSchedulerLaunchMomentListDefinition. The
		/// constructor may replace Immediate with Soft.
		/// </summary>
		protected NxStopType m_StopType = NxStopType.Immediate;
		public string StopType 
		{
			get{return CxSchedulerLaunchMomentListDefinition.StopTypeToString(m_StopType);}
			set{m_StopType = CxSchedulerLaunchMomentListDefinition.StringToStopType(value);}
		}
		public NxStopType StopTypeEn {get{return m_StopType;}}

		/// <summary>
		/// This exposes the enum name for display; IsEditable keeps it out of editing.
		/// </summary>
		public string StopTypeS 
		{
			get{return StopTypeEn.ToString();}
			set
			{
			}
		}

		/// <summary>
		/// This is a read-only summary of the launch moments, and IsStorable keeps it out of the
		/// XML.
		/// </summary>
		public string LaunchMomentsDescription 
		{
			get{return LaunchMoments.GetDescription();}
			set
			{
			}
		}

		#endregion

		/// <summary>
		/// SetEtl and IsSafeStopEnable are virtual and run here, before a subclass constructor
		/// body, so overrides must not depend on state set there.
		/// </summary>
		public CxAbstractActionDefinition(CxEtl etl) 
		{
			Etl = etl;
			// A new action that allows a safe stop starts with the soft stop; a stored stop type
			// replaces it on load.
			if (IsSafeStopEnable()) m_StopType = NxStopType.Soft;
		}
		
		#region Properties
 
		public System.Drawing.Image Icon {get{return GetIcon();}}
		public System.Drawing.Image ViewIcon {get{return GetViewIcon();}}
		public System.Drawing.Image ViewIconIgnore {get{return GetViewIconIgnore();}}

		protected System.Drawing.Image GetIcon()
		{
			ImageList paletteImageList = GetPaletteImageList();
			return paletteImageList.Images[GetImageIndex()];
		}

		protected virtual ImageList GetPaletteImageList()
		{
			IxImageListContainer imageListContainer = GetImageListContainer();
			return imageListContainer.PaletteIconsImageList;
		}

		protected System.Drawing.Image GetViewIcon()
		{
			ImageList viewImageList = GetViewImageList();
			return viewImageList.Images[GetImageIndex()];
		}

		public virtual ImageList GetViewImageList()
		{
			IxImageListContainer imageListContainer = GetImageListContainer();
			return imageListContainer.EnabledIconsImageList;
		}

		protected System.Drawing.Image GetViewIconIgnore()
		{
 			ImageList viewIgnoreImageList = GetViewIgnoreImageList();
			return viewIgnoreImageList.Images[GetImageIndex()];
		}

		public virtual ImageList GetViewIgnoreImageList()
		{
			IxImageListContainer imageListContainer = GetImageListContainer();
			return imageListContainer.DisabledIconsImageList;
		}

		public IxImageListContainer GetImageListContainer()
		{
			// The scan takes the first type in the subclass's assembly whose full name ends with
			// "CxImageListForm" and returns null when none matches.
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(GetType());

			foreach (System.Type type in assembly.GetTypes()) 
			{
				if (type.FullName.EndsWith("CxImageListForm")) 
				{
					IxImageListContainer container = (IxImageListContainer)CxUtils.CreateClass(assembly, type.FullName, typeof(IxImageListContainer));
					return container;
				}
			}
			return null;
		}

		public abstract int GetImageIndex();
		#endregion

		public override void Read(XmlNode parent)
		{
			base.Read (parent);
			// The widget node is read unconditionally, so Action and its ActionWidget must be set
			// before Read. A missing launch-moments node leaves the current list unchanged.
			XmlNode widgetNode = parent.SelectSingleNode("widget");
			Action.ActionWidget.Read(widgetNode);
			XmlNode launchMomentsNode = parent.SelectSingleNode(Launch_MOMENTS_TAG);
			if (launchMomentsNode != null) 
			{
				LaunchMoments.Read(launchMomentsNode);
			}
		}

		public override void Write(XmlNode parent)
		{
			base.Write (parent);
			// The type name comes from Action.ActionType.Name. The launch-moments element is
			// written only when the list is non-empty, matching Read's optional handling.
			CxXmlUtils.AppendTextElement(parent, TYPE_NAME_TAG, Action.ActionType.Name);
			XmlElement widgetNode = CxXmlUtils.CreateElement(parent, "widget");
			Action.ActionWidget.Write(widgetNode);
			if (!LaunchMoments.Empty) 
			{
				XmlElement launchMomentsNode = CxXmlUtils.CreateElement(parent, Launch_MOMENTS_TAG);
				LaunchMoments.Write(launchMomentsNode);
			}
		}

        public override string GetViewTitle() 
		{
			return Action.ActionType.Descr;
		}

		public virtual bool IsOrJoiner() 
		{
			return false;
		}

		public virtual string GetToolTip() 
		{
			// For example, Name "Load" with type description "Copy" gives "Load (Copy)", and a
			// non-empty Description adds a second line.
			return Name + " (" + Action.ActionType.Descr + ")" + (CxUtils.NotEmpty(Description) ? "\n" + Description : "");		
		}

		public override bool Edit() 
		{
			return Action.Edit();
		}

		protected override bool IsEditable(string name) 
		{
			// Raw second values and StopTypeS are blocked here, so the user edits their
			// unit-converted or string counterparts instead.
			return name != "ActualDuration" && name != "EstimatedDuration" &&
				name != "Delay" &&
				name != "Timeout" &&
				name != "StopTypeS" &&
				base.IsEditable(name);
		}

		protected override bool IsStorable(string name) 
		{
			// The unit-converted values and the description are derived from stored fields, so
			// they are excluded from persistence.
			return name != "EstimatedDurationInUnits" && name != "ActualDurationInUnits" && 
				name != "DelayInUnits" && 
				name != "TimeoutInUnits" && 
				name != "LaunchMomentsDescription" && base.IsStorable(name);
		}

		protected override IList GetTopProperties() 
		{
			// These five names are appended after the base class's top properties.
			IList result = base.GetTopProperties();
			result.Add("ExecutionTimeUnit");
			result.Add("DelayTimeUnit");
			result.Add("TimeoutTimeUnit");
			result.Add("StopType");
			result.Add("TimeoutOnOff");
			return result;
		}

		protected virtual void SetEtl(CxEtl etl) 
		{
			// The ETL is handed on to the current launch-moment list, so a list swapped in later
			// through LaunchMoments or ClearLaunchMoments does not receive it here.
			m_Etl = etl;
			LaunchMoments.Etl = etl;
		}

		IList IxConnectionUser.ConnectionList {get{return GetConnectionList();}}

		bool IxConnectionUser.UsesConnection(CxAbstractConnectionDefinition connection) 
		{
			// Membership is tested with IList.IndexOf on the list from GetConnectionList, which
			// subclasses may extend.
			return GetConnectionList().IndexOf(connection) != -1;
		}

		protected virtual IList GetConnectionList() 
		{
			return ((IxConnectionUser)LaunchMoments).ConnectionList;
		}

		public void ClearLaunchMoments() 
		{
			m_LaunchMoments = new CxActionLaunchMomentListDefinition();
		}

		public virtual IList GetFileList() 
		{
			return new ArrayList();
		}

		public virtual bool IsSafeStopEnable() 
		{
			return false;
		}

		public virtual bool IsTimeConstrained() 
		{
			// Nvl makes a null Delay count as "0". For example, an empty list with Delay "0" gives
			// false, and Delay "30" gives true.
			return !LaunchMoments.Empty || CxUtils.Nvl(Delay, "0") != "0";
		}

		string IxRunnableDefinition.Description 
		{
			get {return Description;}
			set {Description = value;}
		}
	}
}
