/*
 * Stores how an action behaves when its launch moment prevents it from running: skip and continue,
 * treat it as failed, or wait. The three string flags read and write one shared choice. The wait
 * timeout is stored in seconds under WaitTimeout and edited in a chosen unit through
 * WaitTimeoutInUnits.
 */
using System;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxActionLaunchMomentListState.
	/// </summary>
	public class CxActionLaunchMomentListDefinition : CxAbstractLaunchMomentListDefinition
	{
		protected NxInvalidLaunchingMomentActionType m_InvalidMomentAction
			= NxInvalidLaunchingMomentActionType.GoFurther;
		/// <summary>
		/// Timeout in seconds, held as a string.
		/// </summary>
		protected String m_WaitTimeout = "300";
		protected NxTimeUnit m_WaitTimeoutTimeUnit = NxTimeUnit.Minutes;

		public CxActionLaunchMomentListDefinition()
		{
		}

		public String GoFurther
		{
			get
			{
				return m_InvalidMomentAction == NxInvalidLaunchingMomentActionType.GoFurther
					? "true" : "false";
			}
			set
			{
				// Only "true" changes the choice; any other value keeps it, so the three flags
				// behave like one radio group.
				m_InvalidMomentAction = value == "true" ? NxInvalidLaunchingMomentActionType.GoFurther
					: m_InvalidMomentAction;
			}
		}

		public String TreatAsFailed
		{
			get
			{
				return m_InvalidMomentAction == NxInvalidLaunchingMomentActionType.TreatAsFailed
					? "true" : "false";
			}
			set
			{
				m_InvalidMomentAction = value == "true" ? NxInvalidLaunchingMomentActionType.TreatAsFailed
					: m_InvalidMomentAction;
			}
		}

		public String Wait
		{
			get
			{
				return m_InvalidMomentAction == NxInvalidLaunchingMomentActionType.Wait
					? "true" : "false";
			}
			set
			{
				m_InvalidMomentAction = value == "true" ? NxInvalidLaunchingMomentActionType.Wait
					: m_InvalidMomentAction;
			}
		}

		public String WaitTimeout
		{
			get { return m_WaitTimeout; }
			set { m_WaitTimeout = value; }
		}

		public String WaitTimeoutInUnits
		{
			// Converts the stored seconds into the selected unit; the setter converts back, so
			// changing the unit alters only the displayed value.
			get { return CxTimeConverter.ConvertTime( WaitTimeout, NxTimeUnit.Seconds,
				WaitTimeoutTimeUnitEn ); }
			set { WaitTimeout = CxTimeConverter.ConvertTime( value, WaitTimeoutTimeUnitEn,
				NxTimeUnit.Seconds ); }
		}

		public String WaitTimeoutTimeUnit
		{
			get { return CxTimeConverter.TimeScaleUnitToString( m_WaitTimeoutTimeUnit ); }
			set { m_WaitTimeoutTimeUnit = CxTimeConverter.StringToTimeScaleUnit( value ); }
		}

		public NxTimeUnit WaitTimeoutTimeUnitEn
		{
			get { return m_WaitTimeoutTimeUnit; }
		}

		protected override bool IsEditable( string name )
		{
			// WaitTimeout is edited only through its unit-scaled form.
			if ( name == "WaitTimeout" )
				return false;
			return base.IsEditable( name );
		}

		protected override bool IsStorable( string name )
		{
			// Only the seconds value is stored, so the displayed form is never saved twice.
			if ( name == "WaitTimeoutInUnits" )
				return false;
			return base.IsStorable( name );
		}

		protected override IList GetTopProperties()
		{
			IList result = base.GetTopProperties();
			// The unit is added to the base's top properties; WaitTimeoutInUnits depends on it for
			// conversion.
			result.Add( "WaitTimeoutTimeUnit" );
			return result;
		}
	}
}
