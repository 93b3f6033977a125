/*
 * Converts time values between units from seconds to years, treating a month as 30 days and a year
 * as 360 days. It also keeps spin editors in step with a unit combo box. Register wires a
 * converter to the combo's SelectedIndexChanged event and keeps no other reference to it. On each
 * unit change, the editors' values are rewritten in the new unit. The editors are then set to
 * whole-number input for seconds and decimal input for other units. Static helpers parse unit
 * names, convert value strings and build wrapped labels for a time scale.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using ComboBox = System.Windows.Forms.ComboBox;

namespace DalvoTra.EtlFlowDesigner {
	public class CxTimeConverter {
		protected ComboBox m_TimeUnitCombo;
		protected SpinEdit m_PrimaryTimeEdit;
		protected SpinEdit m_SecondaryTimeEdit;
		/// <summary>
		/// When set, the secondary editor is always recomputed from this fixed seconds value rather
		/// than from its own text, so repeated unit switches do not compound rounding.
		/// </summary>
		protected string m_SecondaryTimeInSeconds;
		/// <summary>
		/// The unit the editors' current values are expressed in; it is used as the source unit for
		/// the next conversion.
		/// </summary>
		protected NxTimeUnit m_LastTimeUnit;

		public static void Register (ComboBox timeUnitCombo, SpinEdit primaryTimeEdit, SpinEdit secondaryTimeEdit, string secondaryTimeInSeconds) {
			new CxTimeConverter (timeUnitCombo, primaryTimeEdit, secondaryTimeEdit, secondaryTimeInSeconds); 
		}
		public static void Register (ComboBox timeUnitCombo, SpinEdit primaryTimeEdit, SpinEdit secondaryTimeEdit) { Register (timeUnitCombo, primaryTimeEdit, secondaryTimeEdit, null); }
		public static void Register (ComboBox timeUnitCombo, SpinEdit primaryTimeEdit) { Register (timeUnitCombo, primaryTimeEdit, null, null); }

		protected CxTimeConverter (ComboBox timeUnitCombo, SpinEdit primaryTimeEdit, SpinEdit secondaryTimeEdit, string secondaryTimeInSeconds) {
			m_TimeUnitCombo = timeUnitCombo;
			m_PrimaryTimeEdit  = primaryTimeEdit;
			m_SecondaryTimeEdit = secondaryTimeEdit;
			m_SecondaryTimeInSeconds = secondaryTimeInSeconds;
			// The starting unit is read from the combo's text, so the combo must already show its
			// unit when Register is called.
			m_LastTimeUnit = StringToTimeScaleUnit (m_TimeUnitCombo.Text);
			m_TimeUnitCombo.SelectedIndexChanged += new EventHandler (TimeUnitChanged);
		}

		protected void TimeUnitChanged (object sender, EventArgs e) {
			ConvertTimeInEdits ();
			ChangeEditProps ();
		}

		protected void ConvertTimeInEdits () {
			NxTimeUnit toUnit = StringToTimeScaleUnit (m_TimeUnitCombo.Text);
			// Reselecting the same unit leaves the values untouched.
			if (toUnit != m_LastTimeUnit) {
				m_PrimaryTimeEdit.Text = ConvertTime (m_PrimaryTimeEdit.Text, m_LastTimeUnit, toUnit);
				if (m_SecondaryTimeEdit != null)
					m_SecondaryTimeEdit.Text = CxUtils.NotEmpty (m_SecondaryTimeInSeconds) ?
						ConvertTime (m_SecondaryTimeInSeconds, NxTimeUnit.Seconds, toUnit) : ConvertTime (m_SecondaryTimeEdit.Text,m_LastTimeUnit, toUnit);
			}
			m_LastTimeUnit = toUnit;
		}

		protected void ChangeEditProps () {
			// Only the text "seconds", in any case, gives whole-number input.
			bool isFloat = m_TimeUnitCombo.Text.ToLower () != NxTimeUnit.Seconds.ToString ().ToLower ();
			m_PrimaryTimeEdit.Properties.IsFloatValue = isFloat;
			if (m_SecondaryTimeEdit != null)
				m_SecondaryTimeEdit.Properties.IsFloatValue = isFloat;
		}

		public static string TimeScaleUnitToString (NxTimeUnit timeUnit) {
			return timeUnit.ToString ().ToLower ();
		}

		public static NxTimeUnit StringToTimeScaleUnit (string timeUnit) {
			// Matching ignores case, and any unrecognised text falls back to Seconds.
			string unit = timeUnit.ToLower ();
			if      (unit == NxTimeUnit.Minutes.ToString ().ToLower()) return NxTimeUnit.Minutes;
			else if (unit == NxTimeUnit.Hours.ToString ().ToLower  ()) return NxTimeUnit.Hours;
			else if (unit == NxTimeUnit.Days.ToString ().ToLower   ()) return NxTimeUnit.Days;
			else if (unit == NxTimeUnit.Weeks.ToString ().ToLower  ()) return NxTimeUnit.Weeks;
			else if (unit == NxTimeUnit.Months.ToString ().ToLower ()) return NxTimeUnit.Months;
			else if (unit == NxTimeUnit.Years.ToString ().ToLower  ()) return NxTimeUnit.Years;
			else return NxTimeUnit.Seconds;
		}

		/// <summary>
		/// Converts scalePos from fromScaleUnit to seconds and then to toScaleUnit. It keeps only
		/// the part below the next larger unit (60 s, 60 min, 24 h, 30 days, 4 weeks, 12 months),
		/// so labels wrap around. For example, 90 minutes shown in minutes gives 90, which wraps to
		/// 30, so the label is "30". The same 90 minutes shown in hours gives 1.5, so the label is
		/// "01.5".
		/// </summary>
		public static string GetTimeScaleLabel (float scalePos, NxTimeUnit fromScaleUnit, NxTimeUnit toScaleUnit, bool showUnitName) {
			float k = scalePos;
			int i =
				fromScaleUnit == NxTimeUnit.Seconds ? 1 :
				fromScaleUnit == NxTimeUnit.Minutes ? 60 :
				fromScaleUnit == NxTimeUnit.Hours   ? 60 * 60 :
				fromScaleUnit == NxTimeUnit.Days    ? 60 * 60 * 24 :
				fromScaleUnit == NxTimeUnit.Weeks   ? 60 * 60 * 24 * 7 :
				fromScaleUnit == NxTimeUnit.Months  ? 60 * 60 * 24 * 30 :
				fromScaleUnit == NxTimeUnit.Years   ? 60 * 60 * 24 * 30 * 12 : 1;
			float totalTimeInSeconds = k * i;

			// The cast in GetShortTimeUnit depends on NxTimeUnitShort members having the same
			// numeric values as NxTimeUnit.
			NxTimeUnitShort unit = GetShortTimeUnit (toScaleUnit);
			string shortTimeUnit = unit.ToString ().ToLower ();
			// Convert totalTimeInSeconds to toScaleUnit
			switch (toScaleUnit) {
				case NxTimeUnit.Seconds :
					k = (totalTimeInSeconds / 60 < 1) ? totalTimeInSeconds : totalTimeInSeconds - (int)(totalTimeInSeconds / 60) * 60;
					break;
				case NxTimeUnit.Minutes :
					totalTimeInSeconds /= 60;
					k = (totalTimeInSeconds / 60 < 1) ? totalTimeInSeconds : totalTimeInSeconds - (int)(totalTimeInSeconds / 60) * 60;
					break;
				case NxTimeUnit.Hours :
					totalTimeInSeconds = totalTimeInSeconds / 60f / 60;
					k = (totalTimeInSeconds / 24 < 1) ? totalTimeInSeconds : totalTimeInSeconds - (int)(totalTimeInSeconds / 24) * 24;
					break;
				case NxTimeUnit.Days :
					totalTimeInSeconds = totalTimeInSeconds / 60f / 60 / 24;
					k = (totalTimeInSeconds / 30 < 1) ? totalTimeInSeconds : totalTimeInSeconds - (int)(totalTimeInSeconds / 30) * 30;
					break;
				case NxTimeUnit.Weeks :
					totalTimeInSeconds = totalTimeInSeconds / 60f / 60 / 24 / 7;
					k = (totalTimeInSeconds / 4 < 1) ? totalTimeInSeconds : totalTimeInSeconds - (int)(totalTimeInSeconds / 4) * 4;
					break;
				case NxTimeUnit.Months :
					totalTimeInSeconds = totalTimeInSeconds / 60f / 60 / 24 / 30;
					k = (totalTimeInSeconds / 12 < 1) ? totalTimeInSeconds : totalTimeInSeconds - (int)(totalTimeInSeconds / 12) * 12;
					break;
				case NxTimeUnit.Years :
					totalTimeInSeconds = totalTimeInSeconds / 60f / 60 / 24 / 30 / 12;
					k = totalTimeInSeconds;
					break;
				default :
					k = totalTimeInSeconds;
					break;
			}
			string label = k.ToString () + (showUnitName ? " " + shortTimeUnit : "");
			// Values below 10 get a leading "0", including fractions: 0.5 becomes "00.5".
			if (k < 10)
				label = "0" + label;
			return label;
		}

   		// Convert to seconds then convert to the desired unit
		public static string ConvertTime (string time, NxTimeUnit fromUnit, NxTimeUnit toUnit) {
			double t = Convert.ToDouble (CxUtils.Nvl (time, "0"));
			if (fromUnit != toUnit) {
				// Convert fromUnit to seconds
				t =
					fromUnit == NxTimeUnit.Minutes ? t * 60 :
					fromUnit == NxTimeUnit.Hours   ? t * 60 * 60 :
					fromUnit == NxTimeUnit.Days    ? t * 60 * 60 * 24 :
					fromUnit == NxTimeUnit.Weeks   ? t * 60 * 60 * 24 * 7 :
					fromUnit == NxTimeUnit.Months  ? t * 60 * 60 * 24 * 30 :
					fromUnit == NxTimeUnit.Years   ? t * 60 * 60 * 24 * 30 * 12 : t;

				// Convert seconds to toUnit
				t =
					toUnit == NxTimeUnit.Minutes ? t / 60 :
					toUnit == NxTimeUnit.Hours   ? t / 60 / 60 :
					toUnit == NxTimeUnit.Days    ? t / 60 / 60 / 24 :
					toUnit == NxTimeUnit.Weeks   ? t / 60 / 60 / 24 / 7 :
					toUnit == NxTimeUnit.Months  ? t / 60 / 60 / 24 / 30 :
					toUnit == NxTimeUnit.Years   ? t / 60 / 60 / 24 / 30 / 12 : t;
				// Seconds are rounded to whole numbers and other units to 3 decimals. For example,
				// "90" in Minutes converts to Hours as 5400 s and then 1.5. As another example,
				// "1.5" in Minutes converts to Seconds as 90.
				t = Math.Round (t, toUnit == NxTimeUnit.Seconds ? 0 : 3);
			}
			return t.ToString ();
		}

		public static NxTimeUnit GetPreviouseTimeScaleUnit (NxTimeUnit unit) {
			// Returns the enum member one step above the given one, and Years maps to itself.
			return (unit == NxTimeUnit.Years) ? NxTimeUnit.Years : (NxTimeUnit)((int)unit + 1);
		}
		public static NxTimeUnitShort GetShortTimeUnit (NxTimeUnit timeUnit) { return (NxTimeUnitShort)timeUnit; }
    }
}
