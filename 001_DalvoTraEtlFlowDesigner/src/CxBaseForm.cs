/*
 * Base form for the designer's windows, layering shared behaviour on WinForms events. On Load it
 * walks every nested control and adjusts multiline and rich text boxes, numeric spinners,
 * DevExpress grids and combo boxes. On its first Activated it records itself as
 * CxUtils.CurrentForm, and on Closed it puts the previous form back. Controls can be read and
 * written by name through the string indexer, toolbar buttons and bar items are bound to methods
 * by naming convention through reflection, and F1 opens a topic from a compiled help file. Window
 * state, bounds and column widths go to and come from the application INI file in sections
 * prefixed by GetFormNameForIniFile.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

namespace DalvoTra.EtlFlowDesigner {
	public class CxBaseForm : System.Windows.Forms.Form {

		public CxBaseForm() {

			// Only wires Load, HelpRequested, Closed and Activated; all per-control adjustments
			// wait until Load, when derived forms have created their controls.
			InitializeComponent();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            //
            // CxBaseForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "CxBaseForm";
            this.Text = "CxBaseForm";
            this.Load += new System.EventHandler(this.CxBaseForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CxBaseForm_HelpRequested);
            this.Closed += new System.EventHandler(this.CxBaseForm_Closed);
            this.Activated += new System.EventHandler(this.CxBaseForm_Activated);
        }

		#endregion

		#region Public

		/// <summary>
		/// Public, static and not readonly, so any code can change the company segment that
		/// GetAppRootPathInRegistry uses for every form.
		/// </summary>
		public static string COMPANY_NAME = "DalvoTra";

		public static string REG_SOFTWARE = "Software";

		/// <summary>
		/// Reads or writes an editable control's value by name: form["City"] uses the first
		/// editable control whose name, after CxUtils.TrimPrefix, equals "City" ignoring case; an
		/// unknown name throws ExControlNotFoundException for both get and set.
		/// </summary>
		public string this[string name] {
			get { return GetField(name); }
			set { SetField(name, value); }
        }

		protected virtual string GetField(string name) {
			Control control = FindControlOrThrow(name);
			return GetControlValue(control);
        }

		protected virtual void SetField(string name, string value) {
			Control control = FindControlOrThrow(name);
			SetControlValue(control, value);
        }

		/// <summary>
		/// Conversion between a control and a string is delegated to CxUtils; override this pair to
		/// change how values are read or written on one form.
		/// </summary>
		protected virtual string GetControlValue(Control control) {
			return CxUtils.GetControlValue(control);
        }

		protected virtual void SetControlValue(Control control, string value) {
			CxUtils.SetControlValue(control, value);
        }

		/// <summary>
		/// Matches the full control name, prefix included, for any control type, ignoring case by
		/// upper-casing both sides; returns the first match in AllControls order, or null.
		/// </summary>
		protected virtual Control FindWinFormControl(string name) {
			foreach (Control control in AllControls)
				if (control.Name.ToUpper() == name.ToUpper()) {
					return control;
				}
			return null;
        }

		/// <summary>
		/// Unlike FindWinFormControl, compares the name with its prefix trimmed and accepts only
		/// controls CxUtils.IsEditableControl reports as editable, so a label sharing the trimmed
		/// name is passed over; the first match wins, null if none.
		/// </summary>
		protected virtual Control FindControl(string name) {
			foreach (Control control in AllControls)
				if (CxUtils.TrimPrefix(control.Name).ToUpper() == name.ToUpper() &&
                    CxUtils.IsEditableControl(control)) {
					return control;
				}
			return null;
        }

		/// <summary>
		/// Lets the indexer fail with ExControlNotFoundException on an unknown name instead of
		/// working on null.
		/// </summary>
		protected virtual Control FindControlOrThrow(string name) {
			Control control = FindControl(name);
			if (control == null) {
				throw new ExControlNotFoundException(name);
			}
			return control;
        }

		/// <summary>
		/// Dispatches a toolbar click by convention: a button whose Tag is "Save" runs a non-public
		/// instance or static method named Save_Click on the runtime type, passing the original
		/// sender and event args.
		/// </summary>
		protected virtual void HandleToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e) {
			// Tag must be a string or null; any other type makes this cast throw
			// InvalidCastException.
			string toolBarButtonClick = (string)e.Button.Tag + "_Click";
			MethodInfo method = this.GetType().GetMethod(toolBarButtonClick, 
				BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (method != null) {
				// Exceptions thrown inside the invoked method reach the caller wrapped by
				// reflection in TargetInvocationException.
				method.Invoke(this, new object[] {sender, e});
			} else {
				// With no matching method the click raises ExException naming the method and the
				// form class instead of being ignored.
				throw new ExException("Method " + toolBarButtonClick + " not found in " + this.GetType().FullName + " class.");
			}
        }

		/// <summary>
		/// Returns the text of a Label whose trimmed name equals the control's trimmed name,
		/// ignoring case; without such a label the trimmed name itself is the caption.
		/// </summary>
		public virtual string FindCaption(Control control) {
			string ctrlName = CxUtils.TrimPrefix(control.Name);
			foreach (Control ctrl in AllControls)
				if (ctrl is Label && CxUtils.TrimPrefix(ctrl.Name).ToUpper() == ctrlName.ToUpper()) {
					return ((Label) ctrl).Text;
				}
			return ctrlName;
        }

		#endregion

		#region Private

        /// <summary>
        /// Row indicator width given to every grid passed to SetDevXGridProperties; static and
        /// writable, so a change affects grids configured afterwards on any form.
        /// </summary>
        static protected int GRID_INDICATOR_WIDTH = 10;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the form's AcceptButton while a rich text box has focus; RichEdit_Enter writes it
		/// and RichEdit_Leave reads it back.
		/// </summary>
		protected System.Windows.Forms.IButtonControl m_AcceptButton = null;

		/// <summary>
		/// Cleared on the first Activated so DoBeforeShow runs once, although Activated fires each
		/// time the form regains focus.
		/// </summary>
		protected bool m_FirstActivate = true;

        /// <summary>
        /// The CxUtils.CurrentForm value seen when this form first activated; DoBeforeClose writes
        /// it back, so nested forms unwind to the one that opened them.
        /// </summary>
        protected CxBaseForm m_OldCurrentForm = null;

        private void CxBaseForm_Load(object sender, System.EventArgs e) {
			
			// The overridable hook runs before AlterContents, so whatever it changes is already in
			// place when the per-type settings are applied.
			FixVsNetBugs();

			AlterContents();
        }

        /// <summary>
        /// Visits only the controls present at Load; controls created later receive none of these
        /// settings. Each branch ends with continue, so a control gets at most one adjustment.
        /// </summary>
        protected virtual void AlterContents() {
			foreach (Control ctrl in AllControls) {
				
				// separate AcceptsReturn for each MultilineTextBox to allow changing its value
				// by inheritance
				if (ctrl is TextBox && ((TextBox)ctrl).Multiline) {
					((TextBox)ctrl).AcceptsReturn = true;
					continue;
                }

				if (ctrl is RichTextBox) {
					RichTextBox rtf = (RichTextBox) ctrl;
					// temporary suppresses AcceptsButton handling
					rtf.Enter += new EventHandler(RichEdit_Enter);
					// Leave is wired together with Enter so the AcceptButton cleared on entry is
					// put back when focus moves on.
					rtf.Leave += new EventHandler(RichEdit_Leave);
					// turns off http: detection
					rtf.DetectUrls = false;
					continue;
                }

				// Checks the spinner's value against its range each time focus leaves it, in
				// NumericUpDown_Leave.
				if (ctrl is NumericUpDown) {
					((NumericUpDown) ctrl).Leave += new EventHandler(NumericUpDown_Leave);
					continue;
                }

				// A grid whose Tag is already set keeps its own look; only untagged grids receive
				// the shared styles.
				if (ctrl is DevExpress.XtraGrid.GridControl && ctrl.Tag == null) {
					SetDevXGridProperties((DevExpress.XtraGrid.GridControl)ctrl);
					continue;
                }

				// Turns off value cycling on double-click for DevExpress combo boxes; editable
				// combo columns inside grids get the same setting in SetDevXGridProperties.
				if (ctrl is DevExpress.XtraEditors.ComboBox) {
					((DevExpress.XtraEditors.ComboBox)ctrl).Properties.CycleOnDblClick = false;
					continue;
                }
            }
        }

		// temporary suppresses AcceptButton handling for a rich form
		protected virtual void RichEdit_Enter(object sender, System.EventArgs e) {
			// Saving before clearing lets Enter inside the rich text box act as input instead of
			// clicking the form's default button.
			m_AcceptButton = AcceptButton;
			AcceptButton = null;
        }

		protected virtual void RichEdit_Leave(object sender, System.EventArgs e) {
			// Puts back the button saved by RichEdit_Enter, overwriting any AcceptButton change
			// made while the rich text box had focus.
			AcceptButton = m_AcceptButton; 
        }

		protected virtual void NumericUpDown_Leave(object sender, System.EventArgs e) {
			NumericUpDown upDown = (NumericUpDown)sender;
			// Clamps the value into the Minimum..Maximum range; with Minimum 1 and Maximum 10, a
			// value of 0 becomes 1 and 12 becomes 10.
			if (upDown.Value < upDown.Minimum) upDown.Value = upDown.Minimum;
			else if (upDown.Value > upDown.Maximum) upDown.Value = upDown.Maximum;
        }

		#endregion
		
		#region Utils

		/// <summary>
		/// Recomputed on each read by walking the control tree, so every loop over it costs a full
		/// traversal.
		/// </summary>
		public System.Collections.IList AllControls {
			get { return GetAllControls(); }
        }
		
		protected virtual System.Collections.IList GetAllControls() {
			return CxUtils.ListAllChildControls(this);
        }
		
		/// <summary>
		/// Keeps a menu command and its toolbar button in step; any of the three targets may be
		/// null and is then skipped.
		/// </summary>
		public void SetEnabledState(MenuItem menuItem1, MenuItem menuItem2, ToolBarButton button, bool enabled) {			
			if (menuItem1 != null) {
				menuItem1.Enabled = enabled;
			}
			if (menuItem2 != null) {
				menuItem2.Enabled = enabled;
			}
			if (button != null) {
				button.Enabled = enabled;
			}			
        }

		public void SetEnabledState(MenuItem menuItem, ToolBarButton button, bool enabled) {			
			SetEnabledState(menuItem, null, button, enabled);			
        }

		/// <summary>
		/// Prefix for every INI section this form writes; it defaults to the form's Name, so two
		/// forms with the same Name share saved settings unless one overrides it.
		/// </summary>
		protected virtual string GetFormNameForIniFile() {
			return Name;
        }

        /// <summary>
        /// Clears the old section first so no stale keys remain, then stores WindowState as an int;
        /// bounds are written only in the Normal state, so closing maximised leaves the earlier
        /// geometry section untouched.
        /// </summary>
        protected virtual void SaveFormPosition() {
			string fn = CxIniFile.GetAppIniFileName();
			// For a form named MainForm this is "MainForm.Form Position"; the bounds go to a
			// separate section, "MainForm.MainForm.Geometry", built by SaveControlGeometry.
			string section = this.GetFormNameForIniFile() + ".Form Position";
			CxIniFile.DeletePrivateProfileSection(section,fn);
			CxIniFile.WritePrivateProfileInt(section,"State",(int)WindowState,fn);
			if (WindowState == FormWindowState.Normal) {
				SaveControlGeometry(this);
			}
        }

        protected virtual void RestoreFormPosition() {
			string fn = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + ".Form Position";
			// The current WindowState is passed as the default for a missing key, and the stored
			// int is cast back to FormWindowState.
			WindowState = (FormWindowState)CxIniFile.GetPrivateProfileInt(section, "State", (int)WindowState, fn);
			if (WindowState == FormWindowState.Normal) {
				RestoreControlGeometry(this);
			} else
				if (WindowState == FormWindowState.Minimized) {
					// A form saved while minimised reopens in the Normal state, but its bounds are
					// not restored in that case.
					WindowState = FormWindowState.Normal;
				}
        }

        /// <summary>
        /// Works for any control, not only the form: the control's section is cleared, then Left,
        /// Top, Width and Height are written.
        /// </summary>
        protected void SaveControlGeometry(Control control) {
			string file = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + "." + control.Name + ".Geometry";
			CxIniFile.DeletePrivateProfileSection(section,file);
			CxIniFile.WritePrivateProfileInt(section,"Left",control.Left,file);
			CxIniFile.WritePrivateProfileInt(section,"Top",control.Top,file);
			CxIniFile.WritePrivateProfileInt(section,"Width",control.Width,file);
			CxIniFile.WritePrivateProfileInt(section,"Height",control.Height,file);
        }

        protected void RestoreControlGeometry(Control control) {
			string file = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + "." + control.Name + ".Geometry";
			// Negative saved positions are raised to 0, so a window saved partly past the left or
			// top edge returns at that edge: a stored Left of -8 gives 0. Width and Height are
			// applied as stored.
			control.Left = Math.Max(0, CxIniFile.GetPrivateProfileInt(section,"Left",control.Left,file));
			control.Top = Math.Max(0, CxIniFile.GetPrivateProfileInt(section,"Top",control.Top,file));
			control.Width = CxIniFile.GetPrivateProfileInt(section,"Width",control.Width,file);
			control.Height = CxIniFile.GetPrivateProfileInt(section,"Height",control.Height,file);
        }

        protected void SaveListViewProps(ListView listView) {
			string file = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + "." + listView.Name;
			CxIniFile.DeletePrivateProfileSection(section,file);
			for (int i = 0; i < listView.Columns.Count; i++) {
				ColumnHeader header = listView.Columns[i];
				// Widths are keyed by column index ("0", "1", ...), not by column name, so they
				// map back by position.
				CxIniFile.WritePrivateProfileInt(section,"" + i,header.Width,file);
			}
        }

        protected void SaveDxGridProps(DevExpress.XtraGrid.GridControl dxGrid) {
			string file = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + "." + dxGrid.Name;
			// The section is cleared before the GridView check, so a grid whose default view is
			// another type ends up with an empty section.
			CxIniFile.DeletePrivateProfileSection(section,file);
            GridView gridView = GetGridView(dxGrid);
			if (gridView == null) return;
			for (int i = 0; i < gridView.Columns.Count; i++) {
				GridColumn col = gridView.Columns[i];
				CxIniFile.WritePrivateProfileInt(section,"" + i,col.Width,file);
			}
        }

        protected void RestoreListViewProps(ListView listView) {
			string file = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + "." + listView.Name;
			for (int i = 0; i < listView.Columns.Count; i++) {
				ColumnHeader header = listView.Columns[i];        
				// A column with no saved key keeps its current width, which is passed as the
				// default; saved keys beyond the current column count are ignored.
				int w = CxIniFile.GetPrivateProfileInt(section,"" + i,header.Width,file);
				header.Width = w;
			}
        }

        protected void RestoreDxGridProps(DevExpress.XtraGrid.GridControl dxGrid) {
			string file = CxIniFile.GetAppIniFileName();
			string section = GetFormNameForIniFile() + "." + dxGrid.Name;
            GridView gridView = GetGridView(dxGrid);
			// Nothing changes when the default view is not a GridView.
			if (gridView == null) return;
			for (int i = 0; i < gridView.Columns.Count; i++) {
				GridColumn col = gridView.Columns[i];
				int w = CxIniFile.GetPrivateProfileInt(section,"" + i,col.Width,file);
				col.Width = w;
			}
        }

        /// <summary>
        /// An override that skips this base call leaves m_OldCurrentForm null, which DoBeforeClose
        /// then writes into CxUtils.CurrentForm.
        /// </summary>
        protected virtual void DoBeforeShow() {
			m_OldCurrentForm = CxUtils.CurrentForm;
			CxUtils.CurrentForm = this;
		}

        private void CxBaseForm_Activated(object sender, System.EventArgs e) {
			if (m_FirstActivate) {
				DoBeforeShow();
				m_FirstActivate = false;
			}
        }

        protected virtual void FixVsNetBugs() {
        }

		#endregion
		
		#region Registry save/restore code

		public string NameCompany {
			get { return COMPANY_NAME; }
        }

		/// <summary>
		/// Builds a registry subkey path under Software from COMPANY_NAME and the executable's file
		/// name without extension, ending in a backslash; for Runner.exe this is
		/// Software\&lt;company&gt;\Runner\.
		/// </summary>
		public string GetAppRootPathInRegistry() {
			return REG_SOFTWARE + @"\" + NameCompany + @"\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + @"\";
        }
		
		#endregion

		#region Bar Manager events handling
		
		/// <summary>
		/// Walks a DevExpress bar's links, recursing into submenus, and subscribes
		/// BarItemEventHandler to each item that has a matching Name_ItemClick method; an item
		/// without one shows a message box and writes its name to the console.
		/// </summary>
		protected virtual void SetBarItemHandlers(BarItemLinks itemLinks) {
			Type eventHandlerType = typeof(ItemClickEventHandler);
			ConstructorInfo eventHandlerConstructor = eventHandlerType.GetConstructor(new Type[] {typeof(Object), typeof(IntPtr)});
			foreach (BarItemLink link in itemLinks) {
				// Links that carry no item are skipped.
				if (link.Item==null) {
					continue;
				}
				BarItem item = link.Item;
                if (item is BarSubItem) {
					SetBarItemHandlers(((BarSubItem)item).ItemLinks);
				} else {
					Object target = this;
					MethodInfo mi = GetBarItemHandler(item);
					if (mi==null) {
						MessageBox.Show(item.Name + " does not have handler");
						Console.WriteLine(item.Name);
                    } else {
						ItemClickEventHandler handler = (ItemClickEventHandler)eventHandlerConstructor.Invoke(
							new System.Object[] {target, mi.MethodHandle.GetFunctionPointer()});
						item.ItemClick -= handler;
						// The shared BarItemEventHandler looks the target method up again on each
						// click instead of being bound to it here.
						item.ItemClick += new ItemClickEventHandler(BarItemEventHandler);
                    }
                }
			}
		}

		/// <summary>
		/// Looks for a non-public instance or static method named after the item plus _ItemClick,
		/// taking exactly (object, ItemClickEventArgs); item barSave maps to barSave_ItemClick.
		/// Returns null if none matches.
		/// </summary>
		protected virtual MethodInfo GetBarItemHandler(BarItem item) {
			string methodName = item.Name + "_ItemClick";
			return GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, 
				null, new Type[] {typeof(object), typeof(ItemClickEventArgs)}, null);
		}

		protected virtual void BarItemEventHandler(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try{
				MethodInfo mi = GetBarItemHandler(e.Item);
				mi.Invoke(this, new object[]{sender, e});
			}
			catch(Exception ex) {
				// Any failure, including a handler exception wrapped by reflection in
				// TargetInvocationException or a null method from the lookup, goes to
				// Application.OnThreadException instead of escaping the bar's event.
				System.Windows.Forms.Application.OnThreadException(ex);
			}
		}    	
		
		#endregion

		#region Context Help

        private void CxBaseForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
			// Marking the event handled stops WinForms from passing the help request on to parent
			// controls.
			hlpevent.Handled = true;
			ShowHelp();
        }

		/// <summary>
		/// Uses the form's own topic; the base GetFormTopic throws, so a form that does not
		/// override it raises ExException when F1 is pressed.
		/// </summary>
		public virtual void ShowHelp() {
			ShowHelp(GetFormTopic());
        }

		public virtual void ShowHelp(string helpTopic) {
			string url = GetHelpUrl();
			// Help opens only when CxUtils.NotEmpty accepts both the file path and the topic;
			// otherwise the request is dropped without a message.
			if (CxUtils.NotEmpty(url) && CxUtils.NotEmpty(helpTopic)) {
				Help.ShowHelp(this, url, HelpNavigator.Topic, helpTopic);
            }
        }
		protected virtual string GetHelpUrl() {
			return SelectHelpFileLocation("ETLRunner_Help.chm");
        }

        /// <summary>
        /// For help file X.chm it checks ..\..\App\X.chm, then ..\..\..\App\X.chm, relative to the
        /// application folder, and otherwise returns X.chm in that folder without checking that it
        /// exists.
        /// </summary>
        protected virtual string SelectHelpFileLocation(string helpFileName) {
			string appFolder = CxUtils.GetAppFolder();
			string path1 = CxUtils.ConvertIntoAbsolutePath(@"..\..\App\" + helpFileName, appFolder);
			string path2 = CxUtils.ConvertIntoAbsolutePath(@"..\..\..\App\" + helpFileName, appFolder);
			string path3 = CxUtils.ConvertIntoAbsolutePath(helpFileName, appFolder);
			return File.Exists(path1) ? path1 : (File.Exists(path2) ? path2 : path3);
        }

        protected virtual string GetFormTopic() {
			throw new ExException("Help topic for the " + this.Name + " form not defined");
        }

		#endregion

		#region Form closing event

        private void CxBaseForm_Closed(object sender, System.EventArgs e) {
			DoBeforeClose();
        }

		/// <summary>
		/// Writes back the CurrentForm seen at first activation; a form closed without ever
		/// activating writes null.
		/// </summary>
		protected virtual void DoBeforeClose() {			
			CxUtils.CurrentForm = m_OldCurrentForm;
        }
		
		#endregion

		/// <summary>
		/// Returns null when the default view is another view type, and callers check for that
		/// before touching columns.
		/// </summary>
		protected DevExpress.XtraGrid.Views.Grid.GridView GetGridView(DevExpress.XtraGrid.GridControl dxGrid) {
			return dxGrid.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
        }

		/// <summary>
		/// Replaces six named grid styles covering even rows, selection, focus and grid lines, then
		/// adjusts the default GridView.
		/// </summary>
		protected void SetDevXGridProperties(DevExpress.XtraGrid.GridControl grid) {
			grid.Styles.AddReplace("EvenRow", new DevExpress.Utils.ViewStyle("EvenRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", default(DevExpress.Utils.StyleOptions), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.OldLace, System.Drawing.SystemColors.WindowText));
			grid.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlText));
			grid.Styles.AddReplace("HorzLine", new DevExpress.Utils.ViewStyle("HorzLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseImage) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight));
			grid.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Info, System.Drawing.SystemColors.ControlText));
			grid.Styles.AddReplace("VertLine", new DevExpress.Utils.ViewStyle("VertLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseImage) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment))), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight));
			grid.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Info, System.Drawing.SystemColors.WindowText));
			DevExpress.XtraGrid.Views.Grid.GridView mainView = GetGridView(grid);
			// The styles above are applied even when the view is not a GridView; only the view
			// settings below are skipped.
			if (mainView == null) return;
			mainView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			mainView.IndicatorWidth = GRID_INDICATOR_WIDTH;
			// ORs the flag in so the view's other existing options are kept.
			mainView.ViewOptions = mainView.ViewOptions | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.HeaderSort;
			for (int i = 0; i < mainView.Columns.Count; i++) {
				if (mainView.Columns[i].FormatType == DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime) {
					// DateTime columns lose only the SortGroup option; AND NOT leaves their other
					// options as they were.
					mainView.Columns[i].Options = mainView.Columns[i].Options & ~DevExpress.XtraGrid.Columns.ColumnOptions.SortGroup;
				}
				// Read-only combo columns are left unchanged; editable ones stop cycling values on
				// double-click.
				if (mainView.Columns[i].ColumnEdit is RepositoryItemComboBox && !(mainView.Columns[i].ReadOnly))
					((RepositoryItemComboBox)(mainView.Columns[i].ColumnEdit)).Properties.CycleOnDblClick = false;
			}
		}

		#region Nested classes
		
		/// <summary>
		/// Shows the wait cursor for the object's lifetime: the constructor saves the current
		/// cursor and Dispose restores it, so in a using block the cursor returns even if the block
		/// throws, and nested uses restore in reverse order.
		/// </summary>
		protected class CxWaitCursor : IDisposable {
			
			public CxWaitCursor() {
				m_Cursor = Cursor.Current;
				Cursor.Current=Cursors.WaitCursor;
			}
			
			/// <summary>
			/// May run more than once; each call sets the same saved cursor again.
			/// </summary>
			public virtual void Dispose() {
				Cursor.Current = m_Cursor;
			}

			private System.Windows.Forms.Cursor m_Cursor;
		}

		#endregion

	}
}
