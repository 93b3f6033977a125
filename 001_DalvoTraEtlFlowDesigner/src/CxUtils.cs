/*
 * Static helpers shared by the designer's Windows Forms screens. They cover reflection-based
 * object creation, string and path conversion, file and folder dialogs, numeric input validation,
 * launching other processes, a hex-encoded XOR text scheme, saving toolbar and dock layout to the
 * registry, and loading XML result sets into DataTables. Every file dialog goes through
 * ShowFileDialog. The relative-path browsers first make the edit text absolute with
 * ConvertIntoAbsolutePath, show the dialog, then write the result back through
 * ConvertIntoRelativePath. Encrypt, Decrypt and EncryptWithEmbeddedPassword are built on
 * EncryptOrDecrypt plus EncodeToHex/DecodeFromHex. Shared state is limited to the MainForm and
 * CurrentForm references set by callers and the lazily built yes/no lookup table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Net.Sockets;
using System.ComponentModel;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Persistent;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Samples.WinForms.Extras;
using Northwoods.Go;
using ComboBox = System.Windows.Forms.ComboBox;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// All members are static or const, so the class holds no per-instance state; callers use it
	/// only through the type name.
	/// </summary>
	public class CxUtils
	{
		#region constants

		/// <summary>
		/// First folder level under the local application data folder in GetUserSettingsFolder.
		/// </summary>
		public const String COMPANY_NAME      = "DalvoTra";
		public const String ETL_FLOW_DESIGNER = "EtlFlowDesigner";
		public const String ETL_LOG_VIEWER    = "EtlLogViewer";
		/// <summary>
		/// Second folder level in GetUserSettingsFolder, nested under COMPANY_NAME.
		/// </summary>
		public const String ETL_RUNNER        = "GS ETLRunner";
		/// <summary>
		/// Base name of the settings XML file built by GetFamilyXmlFileName, shared by the related
		/// executables rather than named after the running one.
		/// </summary>
		public const String FAMILY_NAME       = "ETLRunner";
		public const String HELP_FILE_NAME    = "ETLRunner_Help.chm";

		public const String MAGIC_WORD         = "SQL*Loader";
		public const String ACTION_LIMIT       = "/A:";

		public const String VERSION            = "2.3.0";

		public const String UNENCRYPTED_ETL_EXT = "etl";
		public const String ENCRYPTED_ETL_EXT   = "etlx";
		/// <summary>
		/// Save dialogs default to the encrypted extension because SAVE_FILE_FILTER lists it first
		/// and ShowFileDialog always selects filter index 1.
		/// </summary>
		public const String DEFAULT_ETL_EXT     = ENCRYPTED_ETL_EXT;

		// Make sure BOTH encrypted and unencrypted files are listed FIRST!
		public const String OPEN_FILE_FILTER =
			"ETL files (*."  + ENCRYPTED_ETL_EXT + ";*." + UNENCRYPTED_ETL_EXT + ")|" +
			"*."             + ENCRYPTED_ETL_EXT + ";*." + UNENCRYPTED_ETL_EXT + "|" +
			"All files (*.*)|*.*";

		/// <summary>
		/// The filter entries pair as description|pattern; the first pair is the one preselected,
		/// since ShowFileDialog sets FilterIndex to 1.
		/// </summary>
		public const String SAVE_FILE_FILTER =
			"Encrypted ETL files (*."      + ENCRYPTED_ETL_EXT   + ")|*." + ENCRYPTED_ETL_EXT   + "|" +
			"Unencrypted ETL files (*."    + UNENCRYPTED_ETL_EXT + ")|*." + UNENCRYPTED_ETL_EXT + "|" +
			"All files (*.*)|*.*";

		public const String LOG_EXT    = "log";
		public const String LOG_FILTER = "Log files (*." + LOG_EXT + ")|*." + LOG_EXT + "|All files (*.*)|*.*";

		public const String DIR_SEPARATOR = "/";
		/// <summary>
		/// Used with DateTime.ParseExact, so text must match exactly, including the three
		/// millisecond digits; FillDataTable parses every DateTime cell with it.
		/// </summary>
		protected const String DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
		/// <summary>
		/// Pattern used by FormatDate/ParseDate, and therefore by GetControlValue and
		/// SetControlValue for date pickers.
		/// </summary>
		protected const String DATE_FORMAT      = "yyyy.MM.dd";
		protected const String TIME_FORMAT      = "HH:mm:ss";

		public const int MAX_PWDLEN_LENGTH = 8;

		/// <summary>
		/// ExtractDataRowValue compares the upper-cased column name against this prefix to decide
		/// that a column holds a duration rather than plain text.
		/// </summary>
		public const String DURATION_PREFIX = "F_DUR__";

		public const int ICON_SUCCESS = 0;
		public const int ICON_FAILURE = 1;
		public const int ICON_RUNNING = 2;
		public const int ICON_SKIPPED = 3;

		#endregion constants

		#region static-fields

		// Holds reference to the Main Form of the Application
		protected static Form       m_MainForm    = null;
		// Holds reference to the Current Form of the Application
		protected static CxBaseForm m_CurrentForm = null;

		#endregion static-fields

		#region static-properties

		/// <summary>
		/// DoValidate may close a splash form held here and swap in the real main form.
		/// </summary>
		public static Form MainForm
		{
			get { return m_MainForm;  }
			set { m_MainForm = value; }
		}

		/// <summary>
		/// ShowInfo uses this as the owner window of its message box.
		/// </summary>
		public static CxBaseForm CurrentForm
		{
			get { return m_CurrentForm;  }
			set { m_CurrentForm = value; }
		}

		#endregion static-properties

		#region static-methods

		#region Reflexion

		/// <summary>
		/// Lookup order is the given assembly first, then the executing assembly. It throws
		/// ExClassNotFoundException when neither yields an instance, and
		/// ExIncompatibleClassException when the object is not assignable to type, so a non-null
		/// return is always of that type.
		/// </summary>
		public static Object CreateClass(Assembly assembly, String className, Type type, params Object[] parameters)
		{
			// Create Instance by Assembly.Name
			Object obj = CreateInstance(assembly, className, parameters);
			if (obj == null)
			{
				// Create Instance by Current ExecutingAssembly because Reflexion can't Resolve
				// the case when Extended Assembly has Reference to Core one
				obj = CreateInstance(Assembly.GetExecutingAssembly(), className, parameters);
				if (obj == null)
					throw new ExClassNotFoundException(assembly, className);
			}
			if (!type.IsInstanceOfType(obj))
				throw new ExIncompatibleClassException(className, type);
			else return obj;
		}


		/// <summary>
		/// Returns null instead of throwing when the type or a constructor matching the runtime
		/// types of the arguments is missing, which lets CreateClass try its fallback. A null
		/// argument fails when its GetType is called.
		/// </summary>
		public static Object CreateInstance(Assembly assembly, String className, params Object[] parameters)
		{
			Type type = assembly.GetType(className);
			if (type == null) return null;

			Type[] types = new Type[parameters.Length];
			for (int i = 0; i < types.Length; i++) types[i] = parameters[i].GetType();

			ConstructorInfo constr = type.GetConstructor(types);
			if (constr == null) return null;
			Object obj = constr.Invoke(parameters);

			return obj;
		}


		/// <summary>
		/// Goes through Assembly.CreateInstance with the full name, so the type needs a public
		/// parameterless constructor.
		/// </summary>
		public static Object CreateInstance(Type type) { return type.Assembly.CreateInstance(type.FullName); }

		
		/// <summary>
		/// Finds public or non-public static methods by name and invokes them with a null target;
		/// exceptions thrown inside arrive wrapped, which GetOriginalException unwraps.
		/// </summary>
		public static Object InvokeStaticMethod(Type type, String methodName, Object[] parameters)
		{
			MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic);
			Object obj = method.Invoke(null, parameters);
			return obj;
		}

		#endregion Reflexion

		#region controlName parsing

		/// <summary>
		/// Drops the first two characters, e.g. "tbName" becomes "Name"; names of two characters or
		/// fewer are returned unchanged.
		/// </summary>
		public static String TrimPrefix(String controlName) { return controlName.Length > 2 ? controlName.Substring(2) : controlName; }

		#endregion controlName parsing

		#region StringUtils


		/// <summary>
		/// Trims only space, LF, CR and tab from both ends, not every Unicode whitespace character.
		/// </summary>
		public static String TrimSpace(String s) { return s.Trim(new char[] {' ', '\n', '\r', '\t'}); }


		/// <summary>
		/// Only null and "" count as empty; "  " is not empty here.
		/// </summary>
		public static bool IsEmpty(String s) { return (s == null) || (s == ""); }


		/// <summary>
		/// Works on the trimmed input and uses the first occurrence of separator. For " key=value "
		/// and "=", true gives "key" and false gives "value"; when the separator is absent the
		/// result is "".
		/// </summary>
		public static String GetStringPart(String srcStr, String separator, bool beforeSeparator)
		{
			String rslt = srcStr.Trim();

			int at = rslt.IndexOf(separator);
			if ((at >= 0) && (rslt.Length > separator.Length))
				if (beforeSeparator) rslt = rslt.Substring(0, at);
				else rslt = rslt.Substring(at + separator.Length);
			else rslt = "";

			return rslt;
		}


		/// <summary>
		/// Builds the reversed string one character at a time, e.g. "abc" becomes "cba".
		/// </summary>
		public static String ReverseString(String srcStr)
		{
			String rslt = "";
			for (int i = srcStr.Length - 1; i >= 0; i--) rslt += srcStr.Substring(i, 1);

			return rslt;
		}

		#endregion StringUtils

		#region File I/O

		public static bool NotEmpty(String s) { return !IsEmpty(s); }



		/// <summary>
		/// Existence of the chosen file is not enforced, unlike ShowOpenExistingFileDialog; both
		/// share the protected overload below.
		/// </summary>
		public static bool ShowOpenFileDialog(ref String fileName, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler)
		{ return ShowOpenFileDialog(ref fileName, filter, defaultExt, title, false, helpHandler); }


		public static bool ShowOpenExistingFileDialog(ref String fileName, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler)
		{ return ShowOpenFileDialog(ref fileName, filter, defaultExt, title, true, helpHandler); }


		/// <summary>
		/// The cast is needed because the variable is typed as FileDialog; the using block disposes
		/// the dialog after ShowFileDialog returns.
		/// </summary>
		protected static bool ShowOpenFileDialog(ref String fileName, String filter, String defaultExt, String title, bool existingFileOnly, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new OpenFileDialog())
			{
				((OpenFileDialog) fileDialog).CheckFileExists = existingFileOnly;
				return ShowFileDialog(ref fileName, filter, defaultExt, title, helpHandler, fileDialog);
			}
		}

		/// <summary>
		/// Multi-select variant: on OK, fileNames is replaced by every name the user picked, and
		/// only the first incoming entry seeds the dialog.
		/// </summary>
		public static bool ShowOpenFileDialog(ref String[] fileNames, String filter, String defaultExt, String title, bool existingFileOnly, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new OpenFileDialog())
			{
				((OpenFileDialog) fileDialog).CheckFileExists = existingFileOnly;
				((OpenFileDialog) fileDialog).Multiselect     = true;
				return ShowFileDialog(ref fileNames, filter, defaultExt, title, helpHandler, fileDialog);
			}
		}


		public static bool ShowSaveFileDialog(ref String fileName, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new SaveFileDialog())
			{
				return ShowFileDialog(ref fileName, filter, defaultExt, title, helpHandler, fileDialog);
			}
		}


		/// <summary>
		/// fileName both seeds the dialog and receives the result. It is updated only when the user
		/// presses OK, so on cancel the caller's value is left as it was.
		/// </summary>
		protected static bool ShowFileDialog(ref String fileName, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler, FileDialog fileDialog)
		{
			// A name ending in "\." (as produced by ConvertIntoAbsolutePath for an empty path) or
			// in a separator means a folder with no file, so no file name is preselected.
			fileDialog.FileName         = IsEmpty(fileName) || fileName.EndsWith("\\.") || fileName.EndsWith("\\") || fileName.EndsWith("/") ? "" : Path.GetFullPath(fileName);
			fileDialog.Filter           = filter;
			// Index 1 is the first filter pair, which is why the filter constants put the ETL
			// formats first.
			fileDialog.FilterIndex      = 1;
			fileDialog.RestoreDirectory = false;
			fileDialog.DefaultExt       = defaultExt;
			// For "C:\Data\." the folder is used as given; otherwise GetFileDirectory derives it,
			// falling back to the current directory when fileName is empty or invalid.
			fileDialog.InitialDirectory = NotEmpty(fileName) && fileName.EndsWith("\\.") ? fileName : GetFileDirectory(fileName);
			fileDialog.Title            = title;
			// The Help button is shown only when a handler exists to receive HelpRequest.
			fileDialog.ShowHelp         = helpHandler != null;
			if (helpHandler != null) fileDialog.HelpRequest += helpHandler.HelpRequestHandler;

			if (DialogResult.OK == fileDialog.ShowDialog())
			{
				fileName = fileDialog.FileName;
				return true;
			}
			else return false;
		}

		protected static bool ShowFileDialog(ref String[] fileNames, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler, FileDialog fileDialog)
		{
			// Only the first entry of fileNames seeds the file name and folder; a null array
			// behaves like an empty name.
			fileDialog.FileName         = fileNames == null || IsEmpty(fileNames[0]) || fileNames[0].EndsWith("\\.") || fileNames[0].EndsWith("\\") || fileNames[0].EndsWith("/") ? "" : Path.GetFullPath(fileNames[0]);
			fileDialog.Filter           = filter;
			fileDialog.FilterIndex      = 1;
			fileDialog.RestoreDirectory = false;
			fileDialog.DefaultExt       = defaultExt;
			fileDialog.InitialDirectory = fileNames != null && NotEmpty(fileNames[0]) && fileNames[0].EndsWith("\\.") ? fileNames[0] : GetFileDirectory(fileNames != null ? fileNames[0] : null);
			fileDialog.Title            = title;
			fileDialog.ShowHelp         = helpHandler != null;
			if (helpHandler != null) fileDialog.HelpRequest += helpHandler.HelpRequestHandler;

			if (DialogResult.OK == fileDialog.ShowDialog())
			{
				fileNames = fileDialog.FileNames;
				return true;
			}
			else return false;
		}


		/// <summary>
		/// Returns true only when the user pressed OK and picked a name different from the edit's
		/// previous text; pressing OK on the same name writes it back but returns false.
		/// </summary>
		protected static bool BrowseForFileName(TextBox edit, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler, FileDialog fileDialog)
		{
			String fileName = edit.Text;

			String oldFileName = fileName;
			if (ShowFileDialog(ref fileName, filter, defaultExt, title, helpHandler, fileDialog))
			{
				edit.Text = fileName;
				return fileName != oldFileName;
			}
			else return false;
		}


		/// <summary>
		/// The OpenFileDialog is created here and disposed after BrowseForFileName has used it.
		/// </summary>
		public static bool BrowseForOpenFileName(TextBox edit, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new OpenFileDialog())
			{
				return BrowseForFileName(edit, filter, defaultExt, title, helpHandler, fileDialog);
			}
		}


		public static bool BrowseForSaveFileName(TextBox edit, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new SaveFileDialog())
			{
				return BrowseForFileName(edit, filter, defaultExt, title, helpHandler, fileDialog);
			}
		}

		/// <summary>
		/// Relative folder names are resolved against the process current directory before being
		/// shown; folderName is replaced only on OK.
		/// </summary>
		public static bool ShowFolderDialog(ref String folderName, String title)
		{
			using (Microsoft.Samples.WinForms.Extras.FolderBrowser folderDialog = new Microsoft.Samples.WinForms.Extras.FolderBrowser())
			{
				folderDialog.DirectoryPath    = NotEmpty(folderName) ? Path.GetFullPath(folderName) : folderName; // initial folder
				folderDialog.OnlyFilesystem   = true;
				folderDialog.OnlySubfolders   = true; // must browse for subfolders
				folderDialog.SelectComputer   = false;
				folderDialog.SelectFiles      = false;
				folderDialog.SelectPrinter    = false;
				folderDialog.ShowNetworkFolders = true;
				folderDialog.ShowTextBox      = false; // don't let them type in the folder name; must pick one of the browse folders below...
				folderDialog.Description      = title;
				if (folderDialog.ShowDialog() == DialogResult.OK)
				{
					folderName = folderDialog.DirectoryPath;
					return true;
				}
				return false;
			}
		}


		/// <summary>
		/// Edit text is both the starting folder and, after OK, the destination of the chosen
		/// folder.
		/// </summary>
		public static void BrowseForFolder(TextBox edit, String title)
		{
			String fileName = edit.Text;

			if (ShowFolderDialog(ref fileName, title)) edit.Text = fileName;
		}


		/// <summary>
		/// Same as the TextBox overload but for a DevExpress ButtonEdit.
		/// </summary>
		public static void BrowseForFolder(ButtonEdit edit, String title)
		{
			String fileName = edit.Text;

			if (ShowFolderDialog(ref fileName, title)) edit.Text = fileName;
		}


		/// <summary>
		/// For "C:\a\b.txt" returns "C:\a". When GetFullPath rejects the argument (for example an
		/// empty string), the current directory is returned instead, because the directory of
		/// "&lt;current&gt;\" is the current directory itself.
		/// </summary>
		public static String GetFileDirectory(String fileName)
		{
			try
			{
				return Path.GetDirectoryName(Path.GetFullPath(fileName));
			}
			catch (ArgumentException)
			{
				return Path.GetDirectoryName(Path.GetFullPath("." + Path.DirectorySeparatorChar));
			}
		}

		#endregion File I/O

		#region ListUtils


		/// <summary>
		/// Peels off every nested TargetInvocationException layer, such as those added by
		/// reflective Invoke in CreateInstance and InvokeStaticMethod, and returns the first other
		/// exception.
		/// </summary>
		public static Exception GetOriginalException(Exception e)
		{
			if (e is TargetInvocationException) return GetOriginalException(e.InnerException);
			else return e;
		}


		/// <summary>
		/// Changes list in place and returns the same instance. IList.Remove deletes only the first
		/// match, so each entry of listToRemove removes one occurrence.
		/// </summary>
		public static IList RemoveAll(IList list, IList listToRemove)
		{
			foreach (Object obj in listToRemove) list.Remove(obj);
			return list;
		}


		/// <summary>
		/// Replaces any existing items, so the combo mirrors list exactly.
		/// </summary>
		public static void PopulateComboBox(ComboBox comboBox, IList list)
		{
			comboBox.Items.Clear();
			foreach (Object obj in list) comboBox.Items.Add(obj);
		}

		/// <summary>
		/// Each object is wrapped in a DevExpress ComboBoxItem; FindDxComboBoxItemByString later
		/// matches on that item's Description.
		/// </summary>
		public static void PopulateDxComboBox(DevExpress.XtraEditors.ComboBox comboBox, IList list)
		{
			comboBox.Properties.Items.Clear();
			foreach (Object obj in list) comboBox.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(obj));
		}


		public static void PopulateListBox(ListBox listBox, IList list)
		{
			listBox.Items.Clear();
			foreach (Object obj in list) listBox.Items.Add(obj);
		}


		/// <summary>
		/// Appends without clearing, unlike PopulateListBox.
		/// </summary>
		public static void AddRangeToListBox(ListBox listBox, IList list)
		{
			foreach (Object obj in list) listBox.Items.Add(obj);
		}

		#endregion ListUtils


		/// <summary>
		/// If the control sits on a tab page, that page is selected first so the control can become
		/// visible before Focus is called. The tab page's parent is assumed to be a TabControl.
		/// </summary>
		public static void SetFocus(Control control)
		{
			if (control == null) return;
			TabPage tabPage = (TabPage) FindTypedParent(control, typeof(TabPage));
			if (tabPage != null && tabPage.Parent != null) ((TabControl) tabPage.Parent).SelectedTab = tabPage;
			control.Focus();
		}


		/// <summary>
		/// Starts at the control's parent, never the control itself, and walks upward; returns null
		/// when the top is reached without a match.
		/// </summary>
		public static Control FindTypedParent(Control control, Type type)
		{
			Control parent = control.Parent;
			if (parent == null) return null;
			else if (type.IsInstanceOfType(parent)) return parent;
			else return FindTypedParent(parent, type);
		}


		/// <summary>
		/// Checks direct children only, in Controls order, with no recursion.
		/// </summary>
		public static Control FindFirstTypedChild(Control parent, Type type)
		{
			foreach (Control child in parent.Controls)
				if (type.IsInstanceOfType(child)) return child;

			return null;
		}


		/// <summary>
		/// The exception is built first so that unparseable text and out-of-range values give the
		/// same message. Bounds are inclusive: with 1..10, "10" passes while "11" and "abc" throw.
		/// Convert.ToInt32 turns a null string into 0, which then faces the range check.
		/// </summary>
		public static int ValidateInteger(String value, Control control, int minValue, int maxValue)
		{
			Exception exc = new ExValidationException(ComposeInvalidIntegerMessage(control, minValue, maxValue), control);

			int intValue = 0;
			try { intValue = Convert.ToInt32(value); }
			catch (Exception) { throw exc; }

			if (intValue < minValue || intValue > maxValue) throw exc;

			return intValue;
		}

		/// <summary>
		/// Same as the Control overload, but the message uses the given name and the exception
		/// carries no control.
		/// </summary>
		public static int ValidateInteger(String value, String controlName, int minValue, int maxValue)
		{
			Exception exc = new ExValidationException(ComposeInvalidIntegerMessage(controlName, minValue, maxValue), (Control)null);

			int intValue = 0;
			try { intValue = Convert.ToInt32(value); }
			catch (Exception) { throw exc; }

			if (intValue < minValue || intValue > maxValue) throw exc;

			return intValue;
		}


		/// <summary>
		/// Int32.MinValue and Int32.MaxValue mean no bound. With 1 and 10 the suffix is " and
		/// between 1 and 10"; with 0 and Int32.MaxValue it is " and greater than 0"; with both
		/// extremes it is empty.
		/// </summary>
		public static String ComposeInvalidIntegerMessage(Control control, int minValue, int maxValue)
		{
			String s1 = FindControlCaption(control);
			String s2 = " should be integer";
			String s3 =
				minValue > Int32.MinValue && maxValue < Int32.MaxValue ? " and between " + minValue + " and " + maxValue :
				minValue > Int32.MinValue                              ? " and greater than " + minValue :
				maxValue < Int32.MaxValue                              ? " and less than " + maxValue : "";
			return s1 + s2 + s3;
		}

		/// <summary>
		/// Same wording rules as the Control overload, with the caller's name in place of the form
		/// caption.
		/// </summary>
		public static String ComposeInvalidIntegerMessage(String controlName, int minValue, int maxValue)
		{
			String s1 = controlName;
			String s2 = " should be integer";
			String s3 =
				minValue > Int32.MinValue && maxValue < Int32.MaxValue ? " and between " + minValue + " and " + maxValue :
				minValue > Int32.MinValue ? " and greater than " + minValue :
				maxValue < Int32.MaxValue ? " and less than " + maxValue : "";
			return s1 + s2 + s3;
		}


		public static double ValidateDouble(String value, Control control, double minValue, double maxValue)
		{
			Exception exc = new ExValidationException(ComposeInvalidDoubleMessage(control, minValue, maxValue), control);

			double doubleValue = 0;
			try { doubleValue = Convert.ToDouble(value); }
			catch (Exception) { throw exc; }

			if (doubleValue < minValue || doubleValue > maxValue) throw exc;

			return doubleValue;
		}


		/// <summary>
		/// Double.MinValue and Double.MaxValue act as the no-bound sentinels, in the same way as
		/// the integer message.
		/// </summary>
		public static String ComposeInvalidDoubleMessage(Control control, double minValue, double maxValue)
		{
			String s1 = FindControlCaption(control);
			String s2 = " should be decimal";
			String s3 =
				minValue > Double.MinValue && maxValue < Double.MaxValue ? " and between " + minValue + " and " + maxValue :
				minValue > Double.MinValue                               ? " and greater than " + minValue :
				maxValue < Double.MaxValue                               ? " and less than " + maxValue : "";
			return s1 + s2 + s3;
		}

		public static String ComposeInvalidDoubleMessage(String controlName, double minValue, double maxValue)
		{
			String s1 = controlName;
			String s2 = " should be double";
			String s3 =
				minValue > Double.MinValue && maxValue < Double.MaxValue ? " and between " + minValue + " and " + maxValue :
				minValue > Double.MinValue ? " and greater than " + minValue :
				maxValue < Double.MaxValue ? " and less than " + maxValue : "";
			return s1 + s2 + s3;
		}

		/// <summary>
		/// The control must be on a CxBaseForm, whose FindCaption supplies the user-visible label.
		/// </summary>
		public static String FindControlCaption(Control control) { return ((CxBaseForm) control.FindForm()).FindCaption(control); }


		/// <summary>
		/// After deleting the first selected item, the selection stays at the same index, or moves
		/// back one when the last item was removed; e.g. with 3 items, deleting index 2 selects
		/// index 1. An empty result selects nothing.
		/// </summary>
		public static void DeleteListViewItem(ListView listView)
		{
			if (listView.SelectedItems.Count == 0) return;

			int index = listView.SelectedIndices[0];
			listView.Items.Remove(listView.SelectedItems[0]);

			if (listView.Items.Count > 0)
			{
				int newIndex = index == listView.Items.Count ? index - 1 : index;
				listView.Items[newIndex].Selected = true;
			}
		}

		// only works for listBoxes with single items selected!
		public static void DeleteListBoxItem(ListBox listBox)
		{
			// Same index rule as DeleteListViewItem: the next item takes the freed slot, or the
			// previous one when the last item went.
			if (listBox.SelectedItem == null) return;

			int index = listBox.SelectedIndex;
			listBox.Items.Remove(listBox.SelectedItem);

			if (listBox.Items.Count > 0)
				listBox.SelectedIndex = index == listBox.Items.Count ? index - 1 : index;
		}


		/// <summary>
		/// Compares upper-cased names, so the match ignores case. Every item's Tag must be a
		/// CxAbstractNameDefinition or the cast throws.
		/// </summary>
		public static CxAbstractNameDefinition FindDefinitionInListView(ListView listView, String name)
		{
			foreach (ListViewItem item in listView.Items)
			{
				CxAbstractNameDefinition definition = ((CxAbstractNameDefinition) item.Tag);
				if (definition.Name.ToUpper() == name.ToUpper()) return definition;
			}

			return null;
		}


		/// <summary>
		/// Exact, case-sensitive match on ToString; the first match wins and null means none.
		/// </summary>
		public static Object FindComboBoxItemByString(ComboBox comboBox, String name)
		{
			foreach (Object obj in comboBox.Items)
				if (obj.ToString() == name) return obj;
			return null;
		}

		/// <summary>
		/// Matches on each item's Description, the object wrapped by PopulateDxComboBox or
		/// AddNewConnection.
		/// </summary>
		public static ComboBoxItem FindDxComboBoxItemByString(DevExpress.XtraEditors.ComboBox comboBox, String name)
		{
			foreach (ComboBoxItem obj in comboBox.Properties.Items)
				if (obj.Description.ToString() == name) return obj;
			return null;
		}


		/// <summary>
		/// Reads a double-quoted token at the start of s, where "" inside stands for one quote.
		/// tokenEnd receives the index of the closing quote. For "a""b",c the result is a"b with
		/// tokenEnd 5. Input not starting with a quote comes back unchanged with tokenEnd 0. With
		/// no closing quote the result is empty and tokenEnd is the length.
		/// </summary>
		protected static String ExtractQuotedString(String s, out int tokenEnd)
		{
			tokenEnd = 0;
			if (IsEmpty(s) || s[0] != '\"') return s;

			int length = s.Length;
			tokenEnd = length;
			StringBuilder sb = new StringBuilder(length);
			int searchFrom = 1;
			int pos = s.IndexOf('\"', searchFrom);
			while (pos != -1)
			{
				sb.Append(s.Substring(searchFrom, pos - searchFrom));

				searchFrom = pos;
				// A quote that is last or not followed by another quote closes the token; a
				// doubled quote adds one literal quote and the search skips past both.
				if (pos + 1 == length || s[pos + 1] != '\"')
				{
					tokenEnd = pos;
					break;
				}

				sb.Append('\"');
				searchFrom += 2;
				pos = s.IndexOf('\"', searchFrom);
			}

			return sb.ToString();
		}

		#region ErrProviderUtils

		/// <summary>
		/// Splits a separator-delimited string, trimming unquoted values and unescaping quoted ones
		/// through ExtractQuotedString, so a separator inside quotes does not split. Example:
		/// a,"b,c",d with "," gives a, b,c and d. Null or blank input gives an empty String array.
		/// </summary>
		public static IList DecomposeWithSeparator(String str, String separator)
		{
			ArrayList list = new ArrayList();
			String s = Nvl(str).Trim();

			if (IsEmpty(s)) return new String[0];

			int length = s.Length;
			int separatorLength = separator.Length;

			// Starting one separator-length before 0 makes the first value begin at index 0 under
			// the same pos + separatorLength rule as every later value.
			int pos = -separatorLength;

			while (pos < length - 1)
			{
				int valueStart = pos + separatorLength;
				for (; valueStart < length; valueStart++)
					if (!Char.IsWhiteSpace(s[valueStart])) break;

				if (valueStart >= length) break;
				if (s[valueStart] == '\"')
				{
					int endPos;
					String val = ExtractQuotedString(s.Substring(valueStart), out endPos);
					list.Add(val);
					// newPos is the index just after the closing quote. pos is then set so that
					// the next pass starts right after the following separator, or the loop ends
					// at the string end.
					int newPos = endPos + 1 + valueStart;
					pos = newPos == length ? length :
						newPos < s.Length && s.IndexOf(separator, newPos) == newPos ? newPos : newPos - separatorLength;
				}
				else
				{
					int newPos = s.IndexOf(separator, valueStart);
					if (newPos == -1)
					{
						list.Add(s.Substring(pos + separatorLength).Trim());
						break;
					}
					list.Add(s.Substring(pos + separatorLength, newPos - pos - separatorLength).Trim());
					pos = newPos;
				}
			}

			return list;
		}


		/// <summary>
		/// Inverse of DecomposeWithSeparator. Any item containing a character of the separator or a
		/// quote is wrapped in quotes with inner quotes doubled, e.g. a and b,c joined with ","
		/// give a,"b,c". Items must be Strings.
		/// </summary>
		public static String ComposeWithSeparator(IList list, String separator)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < list.Count; i++)
			{
				String s = (String) list[i];
				if (s.IndexOfAny((separator + "\"").ToCharArray()) != -1) s = GetQuotedString(s, "\"\"");
				sb.Append(s);
				if (i != list.Count - 1) sb.Append(separator);
			}
			return sb.ToString();
		}


		/// <summary>
		/// Characters below space, including CR and LF, become spaces, so quoted values always stay
		/// on one line.
		/// </summary>
		protected static String GetQuotedString(String s, String quoteReplacer)
		{
			int length = s.Length;
			StringBuilder sb = new StringBuilder(length * 2);
			sb.Append("\"");
			for (int i = 0; i < length; i++)
			{
				char c = s[i];
				if (c < ' ') sb.Append(' ');
				else if (c == '\"') sb.Append(quoteReplacer);
				else sb.Append(c);
			}
			sb.Append("\"");
			return sb.ToString();
		}

		#endregion ErrProviderUtils

		#region Process

		/// <summary>
		/// Null or "" become "", so callers can Trim or compare without a null check.
		/// </summary>
		public static String Nvl(String s) { return Nvl(s, ""); }

		public static String Nvl(String s, String defaultValue) { return IsEmpty(s) ? defaultValue : s; }


		/// <summary>
		/// Starts the program via the shell and polls every 100 ms. It returns FileAppeared as soon
		/// as fileToWait exists, even if the process is still running, or a result once the process
		/// exits. fileToWait is deleted first so a leftover copy is not mistaken for new output.
		/// Close frees the handle only and does not stop the process.
		/// </summary>
		public static NxExecuteResult Execute(String exeFileName, String workingDir, String fileToWait)
		{
			if (NotEmpty(fileToWait)) File.Delete(fileToWait);

			ProcessStartInfo psi = new ProcessStartInfo(exeFileName);
			psi.ErrorDialog       = true;
			psi.UseShellExecute   = true;
			psi.WorkingDirectory  = workingDir;
			psi.WindowStyle       = ProcessWindowStyle.Minimized;

			Process p;
			// Launch failures surface as Win32Exception, which becomes ErrorOnStart instead of
			// propagating.
			try { p = Process.Start(psi); }
			catch (Win32Exception) { return NxExecuteResult.ErrorOnStart; }

			try
			{
				while (true)
				{
					if (NotEmpty(fileToWait) && File.Exists(fileToWait))
					{
						// A further 100 ms passes before reporting the file.
						Thread.Sleep(100);
						return NxExecuteResult.FileAppeared;
					}
					p.WaitForExit(100);
					if (p.HasExited) return NotEmpty(fileToWait) && File.Exists(fileToWait) ? NxExecuteResult.FileAppeared : NxExecuteResult.FinishedWithoutFile;
				}
			}
			finally { p.Close(); }
		}


		/// <summary>
		/// Blocks until the program exits; only a Win32Exception at start gives false, and the exit
		/// code is ignored.
		/// </summary>
		public static bool TryToRun(String exeFileName)
		{
			try { Run(exeFileName); return true; }
			catch (Win32Exception) { return false; }
		}


		public static int Run(String exeFileName) { return Run(exeFileName, ""); }


		/// <summary>
		/// Waits without a timeout for the process to finish and returns its exit code.
		/// </summary>
		public static int Run(String exeFileName, String args)
		{
			ProcessStartInfo psi = new ProcessStartInfo(exeFileName);
			psi.Arguments  = args;
			psi.WindowStyle = ProcessWindowStyle.Minimized;

			Process p = Process.Start(psi);
			p.WaitForExit();
			int exitCode = p.ExitCode;

			p.Close();
			return exitCode;
		}

		#endregion Process

		#region ControlUtils

		/// <summary>
		/// Case-sensitive: only "Y" and "N" are expanded, any other code passes through.
		/// </summary>
		public static String ExpandCode(String code) { return code == "Y" ? "Yes" : code == "N" ? "No" : code; }

		/// <summary>
		/// Compares by reference over the owning table's Rows and returns -1 when the row is not in
		/// that collection.
		/// </summary>
		public static int IndexOfDataRow(DataRow dataRow)
		{
			DataRowCollection rows = dataRow.Table.Rows;
			for (int i = 0; i < rows.Count; i++)
				if (rows[i] == dataRow) return i;

			return -1;
		}


		/// <summary>
		/// Seconds include milliseconds and are rounded up. Minutes appear when non-zero or when
		/// there are whole hours. Hours come from TotalHours, so days are folded in. 90 s gives "1
		/// min 30 sec"; 59.2 s gives "60 sec"; 12 h gives "12 hours 0 min 0 sec".
		/// </summary>
		public static String FormatTimeSpan(TimeSpan ts)
		{
			String s = "" + (int) Math.Ceiling(ts.Seconds + ts.Milliseconds / 1000.0) + " sec";
			if (ts.Minutes != 0 || (int) ts.TotalHours != 0) s = "" + ts.Minutes    + " min " + s;
			if (ts.TotalHours >= 1.0)                        s = "" + (int) ts.TotalHours + " hours " + s;

			return s;
		}


		public static void LaunchFamilyMember(String exeFileName) { LaunchFamilyMember(exeFileName, ""); }


		/// <summary>
		/// exeFileName is a process name without ".exe". If an instance is running, the first one
		/// found is brought to the foreground. Otherwise the program is started from the folder of
		/// the current executable and its handle released at once.
		/// </summary>
		public static void LaunchFamilyMember(String exeFileName, String parameters)
		{
			Process[] procs = Process.GetProcessesByName(exeFileName);

			if (procs.Length > 0) CxImports.SetForegroundWindow(procs[0].MainWindowHandle);

			else
			{
				String fullName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), exeFileName + ".exe");
				Process p = Process.Start(fullName, parameters);
				p.Close();
			}
		}

		/// <summary>
		/// Lower-cased copies are used for case-insensitive searching, while origpath is cut at the
		/// same offsets so the result keeps the caller's casing. With an empty currPath, IndexOf
		/// finds it at 0 and the path is returned unchanged.
		/// </summary>
		public static string ConvertIntoRelativePath
			(String path, String currPath)

		{
			String cp = Path.DirectorySeparatorChar.ToString();
			String dp = ".." + cp;

			// Path to convert
			String origlowpath = path.ToLower();
			String origpath = path;
			// Base Path
			String currlowpath = currPath.ToLower();

			// First try - may be path already relative
			int at = origlowpath.IndexOf(currlowpath);

			int count = 0;
			int counter = 0;

			// currPath is not part of path: trailing segments are removed from currPath until the
			// rest appears in path. For path C:\Data\In\a.csv and currPath C:\Data\Etl, the first
			// cut finds C:\Data and gives ..\In\a.csv. With no common prefix (another drive), path
			// is returned unchanged.
			if (at == -1)
			{
				String s = currlowpath.Replace("/", cp);

				//-- Remove last empty element
				s = RemoveLastSlash(s);

				do
				{
					// Trim last Base Path element
					at = s.LastIndexOf(cp);
					if (at != -1)
					{
						s = s.Substring(0, at);
						count = origlowpath.IndexOf(s);
						if (count == -1) counter++; // Add ../ in the Relative Path
						else
						{
							// Change /../
							origlowpath = origlowpath.Substring(count + s.Length + 1);
							origpath = origpath.Substring(count + s.Length + 1);
							s = "";
							// counter holds the cuts that found nothing, so counter + 1 parent
							// steps are added. From C:\Data\Etl\Sub the same file becomes
							// ..\..\In\a.csv.
							for (int i = 0; i <= counter; i++) s = s + dp;
							origlowpath = s + origlowpath;
							origpath = s + origpath;
							s = "";
						}
					}
					else s = "";
				} while (s.Length > 0);
			}

			else if (NotEmpty(currlowpath))
			{
				if (path.ToLower() != currlowpath)
				{
					// Skips currPath plus one separator character: C:\Data\Etl\a.etl against
					// C:\Data gives Etl\a.etl.
					origlowpath = path.Substring(at + currlowpath.Length + 1);
					origpath    = path.Substring(at + currlowpath.Length + 1);
				}
				else
				{
					origlowpath = "";
					origpath    = "";
				}
			}

			return origpath;
		}


		/// <summary>
		/// Produces a forward-slash path prefixed with "./", e.g. C:\Data\Etl\a.etl against C:\Data
		/// gives ./Etl/a.etl. A result that would climb above currPath via ".." collapses to "./".
		/// </summary>
		public static String ConvertIntoRemoteRelativePath(String path, String currPath)
		{
			String ParentFolder = "..";

			String relativePath = ConvertIntoRelativePath(path, currPath);
			relativePath = GetPathWithCorrectDirSeparator(relativePath);

			if (relativePath.StartsWith(ParentFolder)) relativePath = "";

			return "./" + relativePath;
		}

		/// <summary>
		/// A backslash anywhere selects backslash; otherwise, even with no separator at all,
		/// forward slash is returned.
		/// </summary>
		public static String GetDirSeparator(String path)
		{
			if      (path.IndexOf("\\") != -1) return "\\";
			else if (path.IndexOf("/")  != -1) return "/";
			else                               return "/";
		}

		#endregion ControlUtils

		#region FileUtils

		/// <summary>
		/// An empty path becomes pathToCompare + "\.", which ShowFileDialog treats as a folder with
		/// no file. Otherwise relative paths are resolved against pathToCompare by switching the
		/// process-wide current directory, which finally restores even when GetFullPath throws.
		/// </summary>
		public static String ConvertIntoAbsolutePath(String path, String pathToCompare)
		{
			if (IsEmpty(path)) return pathToCompare + "\\.";

			String currDir = Directory.GetCurrentDirectory();
			try
			{
				if (NotEmpty(pathToCompare)) Directory.SetCurrentDirectory(pathToCompare);
				return Path.GetFullPath(path);
			}
			finally { Directory.SetCurrentDirectory(currDir); }
		}


		public static bool ShowOpenFileDialogWithRelativePath(ref String fileName, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new OpenFileDialog())
			{
				return ShowFileDialog(ref fileName, filter, defaultExt, title, helpHandler, fileDialog);
			}
		}


		/// <summary>
		/// TextBox variant; the edit receives the chosen name made relative to currentPath.
		/// </summary>
		public static bool BrowseForOpenFileNameWithRelativePath
			(TextBox edit, String filter, String defaultExt, String title, String currentPath, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new OpenFileDialog())
			{
				return BrowseForFileNameWithRelativePath(edit, filter, defaultExt, title, helpHandler, fileDialog, currentPath);
			}
		}


		/// <summary>
		/// ButtonEdit variant of the relative-path browser, with the same conversions as the
		/// TextBox one.
		/// </summary>
		public static bool BrowseForOpenFileNameWithRelativePath
			(ButtonEdit edit, String filter, String defaultExt, String title, String currentPath, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new OpenFileDialog())
			{
				return BrowseForFileNameWithRelativePath(edit, filter, defaultExt, title, helpHandler, fileDialog, currentPath);
			}
		}


		/// <summary>
		/// Save-dialog variant of the relative-path browser.
		/// </summary>
		public static bool BrowseForSaveFileNameWithRelativePath
			(TextBox edit, String filter, String defaultExt, String title, String currentPath, CxHelpHandlerWrapper helpHandler)
		{
			using (FileDialog fileDialog = new SaveFileDialog())
			{
				return BrowseForFileNameWithRelativePath(edit, filter, defaultExt, title, helpHandler, fileDialog, currentPath);
			}
		}


		/// <summary>
		/// Converts the edit text to absolute so the dialog opens in the right folder. The file's
		/// own extension is preferred over defaultExt. On OK the chosen name is written back
		/// relative to currentPath.
		/// </summary>
		protected static bool BrowseForFileNameWithRelativePath(TextBox edit, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler,
		                                                        FileDialog fileDialog, String currentPath)
		{
			String fileName = ConvertIntoAbsolutePath(edit.Text, currentPath);

			String ext = Nvl(Path.GetExtension(fileName), defaultExt);
			String oldFileName = fileName;
			if (ShowFileDialog(ref fileName, filter, ext, title, helpHandler, fileDialog))
			{
				edit.Text = ConvertIntoRelativePath(fileName, currentPath);
				return edit.Text != oldFileName;
			}
			else return false;
		}

		protected static bool BrowseForFileNameWithRelativePath(ButtonEdit edit, String filter, String defaultExt, String title, CxHelpHandlerWrapper helpHandler,
		                                                        FileDialog fileDialog, String currentPath)
		{
			// Same flow as the TextBox overload, for a DevExpress ButtonEdit.
			String fileName = ConvertIntoAbsolutePath(edit.Text, currentPath);

			String ext = Nvl(Path.GetExtension(fileName), defaultExt);
			String oldFileName = fileName;
			if (ShowFileDialog(ref fileName, filter, ext, title, helpHandler, fileDialog))
			{
				edit.Text = ConvertIntoRelativePath(fileName, currentPath);
				return edit.Text != oldFileName;
			}
			else return false;
		}

		#endregion FileUtils

		/// <summary>
		/// Null or DBNull give "". In duration columns a DateTime is measured from the fixed base
		/// DateTime built here, and a Decimal counts days, so 0.5 gives "12 hours 0 min 0 sec".
		/// Other types in such columns give "". Any other column is shown via ToString with Y/N
		/// expanded.
		/// </summary>
		public static String ExtractDataRowValue(DataRow dataRow, String columnName)
		{
			Object obj = dataRow[columnName];

			if (obj == null || obj == DBNull.Value) return "";

			String value = "";
			if (columnName.ToUpper().StartsWith(DURATION_PREFIX))
					value =
						obj is DateTime ? FormatTimeSpan(((DateTime) obj).Subtract(new DateTime(1900, 1, 1))) :
						obj is Decimal  ? FormatTimeSpan(new TimeSpan((long) (Convert.ToDouble((Decimal) obj) * 24.0 * 60 * 60 * 10000000))) : "";
			else
			{
				value = obj.ToString();
				value = ExpandCode(value);
			}

			return value;
		}


		/// <summary>
		/// Same duration conversion as ExtractDataRowValue without the column-name check; types
		/// other than DateTime and Decimal give "".
		/// </summary>
		public static String ConvertTimeToString(Object value)
		{
			String val = value is DateTime ? FormatTimeSpan(((DateTime) value).Subtract(new DateTime(1900, 1, 1))) :
				value is Decimal  ? FormatTimeSpan(new TimeSpan((long) (Convert.ToDouble((Decimal) value) * 24.0 * 60 * 60 * 10000000))) : "";

			return val;
		}


		/// <summary>
		/// First element whose ToString equals name exactly; null when none.
		/// </summary>
		public static Object FindListByString(IList list, String name)
		{
			foreach (Object obj in list)
				if (obj.ToString() == name) return obj;
			return null;
		}


		/// <summary>
		/// Matches on reference identity of each item's Tag, not on name.
		/// </summary>
		public static ListViewItem FindLitViewItemByDefinition(ListView listView, IxDefinition definition)
		{
			foreach (ListViewItem item in listView.Items)
				if (item.Tag == definition) return item;
			return null;
		}


		/// <summary>
		/// Returns name if unused. Otherwise it numbers the name and retries recursively until
		/// free: with "Task" and "Task (2)" taken, "Task" becomes "Task (2)", which is taken and
		/// becomes "Task (3)". The base name excludes the character before "(" (the space the
		/// format inserts); empty parentheses count as 1.
		/// </summary>
		public static String GetUniqueName(IList existingNames, String name)
		{
			if (FindListByString(existingNames, name) == null) return name;

			// strip off the digits within parentheses at the end
			Regex regEx = new Regex(".*\\([0-9]*\\)", RegexOptions.IgnoreCase);
			if (regEx.Match(name).Success)
			{
				// check is the current name already contains number between parenthesys
				int pos = name.LastIndexOf("(");
				// get base name
				String baseName = name.Substring(0, pos - 1);

				// get number
				String stNum = name.Substring(pos + 1, name.Length - pos - 2);
				int num = ParseInt(stNum, 1);
				return GetUniqueName(existingNames, String.Format("{0} ({1})", baseName, num + 1));
			}
			else return GetUniqueName(existingNames, name + " (2)");
		}


		/// <summary>
		/// XORs each character with a key character derived from the password, adding i % 17 to the
		/// password character at position i. XOR is its own inverse, so this one method both
		/// encrypts and decrypts. The password repeats over longer input, and an empty password
		/// with non-empty s divides by zero.
		/// </summary>
		protected internal static String EncryptOrDecrypt(String s, String password)
		{
			int length = password.Length;
			char[] ss = new char[length];
			for (int i = 0; i < length; i++) ss[i] = (char) (password[i] + (i % 17));

			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = (char) (s[i] ^ ss[i % length]);
				sb.Append(c);
			}

			return sb.ToString();
		}


		/// <summary>
		/// The XOR output can hold any character, including control characters, so it is
		/// hex-encoded, making the result four times the input length.
		/// </summary>
		protected internal static String Encrypt(String s, String password)
		{
			String r1 = EncryptOrDecrypt(s, password);
			String r2 = EncodeToHex(r1);
			return r2;
		}


		/// <summary>
		/// Layout: encrypted data in hex, then the password in hex, then the hex of the
		/// password-hex length written as 8 decimal digits (32 hex characters). Decrypt(String)
		/// reads these pieces back from the end.
		/// </summary>
		protected internal static String EncryptWithEmbeddedPassword(String s, String password)
		{
			String data = Encrypt(s, password);
			String encodedPassword = EncodeToHex(password);
			String encodedLength = EncodeToHex(encodedPassword.Length.ToString().PadLeft(8, '0'));
			return data + encodedPassword + encodedLength;
		}


		/// <summary>
		/// Reverse of Encrypt: hex decode, then the same XOR with the same password.
		/// </summary>
		protected internal static String Decrypt(String s, String password)
		{
			String s1 = DecodeFromHex(s);
			String s2 = EncryptOrDecrypt(s1, password);
			return s2;
		}


		protected internal static String Decrypt(String s)
		{
			// Reads only the last 16 hex characters, i.e. the last four of the eight length
			// digits, which holds while the encoded password is shorter than 10,000 characters.
			// The password then sits just before the 32-character length field, and the data is
			// everything before it.
			int length = int.Parse(DecodeFromHex(s.Substring(s.Length - 16, 16)));
			String password = DecodeFromHex(s.Substring(s.Length - 32 - length, length));
			String data = s.Substring(0, s.Length - 32 - length);

			String result = Decrypt(data, password);
			return result;
		}


		/// <summary>
		/// Each UTF-16 character becomes four upper-case hex digits, e.g. "A" gives "0041".
		/// </summary>
		public static String EncodeToHex(String s)
		{
			StringBuilder sb = new StringBuilder(s.Length * 4);
			foreach (char c in s) sb.Append(((int) c).ToString("X4"));
			return sb.ToString();
		}


		/// <summary>
		/// Adds each group of four digits with weights 0x1000, 0x100, 0x10 and 1 and emits one
		/// character per group. Letters use c - '7', which maps 'A' to 10, so only upper-case hex
		/// as written by EncodeToHex decodes correctly. A trailing partial group is dropped.
		/// </summary>
		public static String DecodeFromHex(String s)
		{
			StringBuilder sb = new StringBuilder(s.Length / 4);
			int start = 0x1000;
			int total = 0;
			foreach (char c in s)
			{
				int i = (c - (Char.IsDigit(c) ? '0' : '7')) * start;
				total += i;

				if (start == 1)
				{
					sb.Append((char) total);
					total = 0;
					start = 0x1000;
				}
				else start = start / 16;
			}

			return sb.ToString();
		}


		/// <summary>
		/// Case-insensitive comparison of each element's ToString; first index or -1.
		/// </summary>
		public static int IndexOfIgnoreCase(IList searchArray, String findString)
		{
			String s         = findString.ToLower();
			int    returnIdx = -1;

			for (int i = 0; i < searchArray.Count; i++)
			{
				if (searchArray[i].ToString().ToLower() == s)
				{
					returnIdx = i;
					break;
				}
			}

			return returnIdx;
		}


		/// <summary>
		/// Upper-cases only the first character and leaves the rest as is; an empty string makes
		/// Substring throw.
		/// </summary>
		public static String ToTitleCase(String s) { return s.Substring(0, 1).ToUpper() + s.Substring(1); }


		public static String NormalizeCrLf(String s)
		{
			int length = s.Length;
			StringBuilder sb = new StringBuilder(length);
			for (int i = 0; i < length; i++)
			{
				char c = s[i];
				// A LF not preceded by CR becomes CRLF, while existing CRLF pairs and lone CRs are
				// kept: "a\nb\r\nc" becomes "a\r\nb\r\nc".
				if (i == 0 || s[i - 1] != '\r') if (c == '\n') { sb.Append("\r\n");  continue; }
				sb.Append(c);
			}
			return sb.ToString();
		}


		/// <summary>
		/// Maps U+9998 to LF and U+9999 to CR; FillDataTable applies this to every cell value
		/// before trimming.
		/// </summary>
		public static String DecodeCrLf(String s) { return s.Replace('\u9998', '\n').Replace('\u9999', '\r'); }


		/// <summary>
		/// Takes ownership of the reader and closes it even on error. Each line, the last included,
		/// gets CRLF appended, so mixed line endings come out as CRLF.
		/// </summary>
		public static String GetStreamReaderAsString(StreamReader streamReader)
		{
			StringBuilder sb = new StringBuilder(1024 * 10);
			try
			{
				while (streamReader.Peek() > -1)
				{
					String s = streamReader.ReadLine();
					sb.Append(s);
					sb.Append("\r\n");
				}
			}
			finally { streamReader.Close(); }

			return sb.ToString();
		}


		public static String GetFileAsString(String fileName)
		{
			StreamReader streamReader = new StreamReader(fileName);
			return GetStreamReaderAsString(streamReader);
		}

		/// <summary>
		/// Downloads the remote file into memory, then reuses the same line reading. The directory
		/// is split with GetDirectoryName, which keeps the path's own separator style for the
		/// server.
		/// </summary>
		public static String GetFileAsString
			(CxServerConnectionDefinition connection, String fileName)
		{
			byte[] dataBytes = CxFileTransfer.DownloadFile
					(connection, GetDirectoryName(fileName), Path.GetFileName(fileName));
			StreamReader ms = new StreamReader(new MemoryStream(dataBytes));

			return GetStreamReaderAsString(ms);
		}


		/// <summary>
		/// Overwrites any existing file.
		/// </summary>
		public static void WriteStringToFile(String fileName, String s)
		{
			using (StreamWriter writer = new StreamWriter(fileName))
				writer.Write(s);
		}


		/// <summary>
		/// Returns a new list in reverse order; the input is left as it is.
		/// </summary>
		public static IList Revert(IList list)
		{
			ArrayList list2 = new ArrayList(list.Count);
			for (int i = list.Count - 1; i >= 0; i--) list2.Add(list[i]);
			return list2;
		}


		/// <summary>
		/// Tests writability without changing content: an existing file is opened for writing and
		/// closed, otherwise a file is created and deleted at once. Any failure becomes an
		/// ExValidationException naming the file.
		/// </summary>
		public static void CheckFileForWriting(String fileName)
		{
			try
			{
				if (File.Exists(fileName)) { using (File.OpenWrite(fileName))   {} }
				else { using (File.Create(fileName)) {  };  File.Delete(fileName); }
			}
			catch (Exception exc) { throw new ExValidationException("Error writing to file " + fileName + "\r\n" + exc.Message); }
		}


		/// <summary>
		/// Character at position i of charsToReplace becomes character i of replacementChars, or is
		/// deleted when there is none. ("a-b_c", "-_", "+") gives "a+bc". Steps run in order, so
		/// ("ab", "ab", "ba") gives "aa".
		/// </summary>
		public static String ReplaceChars(String s, String charsToReplace, String replacementChars)
		{
			String temp = s;
			for (int i = 0; i < charsToReplace.Length; i++)
			{
				String oldChars = new String(charsToReplace[i], 1);
				String newChars = i < replacementChars.Length ? new String(replacementChars[i], 1) : "";
				temp = temp.Replace(oldChars, newChars);
			}
			return temp;
		}


		public static void SelectFirstItem(ListView listView)
		{
			if (listView.Items.Count > 0) listView.Items[0].Selected = true;
		}


		/// <summary>
		/// Depth-first, parents before their children; the starting control itself is not included.
		/// </summary>
		public static IList ListAllChildControls(Control parent)
		{
			ArrayList list = new ArrayList();
			ListAllChildControls(parent, list);
			return list;
		}

		protected static void ListAllChildControls(Control parent, IList list)
		{
			foreach (Control child in parent.Controls)
			{
				list.Add(child);
				ListAllChildControls(child, list);
			}
		}


		/// <summary>
		/// The parent is added after its descendants so it is enabled or disabled along with them.
		/// </summary>
		public static void SetControlEnabled(Control parent, bool enabled, bool clear)
		{
			IList    list     = ListAllChildControls(parent);
			list.Add(parent);

			SetControlEnabled(list, enabled, clear);
		}


		/// <summary>
		/// Values are cleared only when disabling with clear set. A ComboBox counts as an edit, so
		/// it gets both empty Text and SelectedIndex -1.
		/// </summary>
		public static void SetControlEnabled(IList controls, bool enabled, bool clear)
		{
			foreach (Control control in controls)
			{
				control.Enabled = enabled;
				if (clear && !enabled)
				{
					if (IsControlEdit(control)) control.Text = "";
					if (control is ComboBox) ((ComboBox) control).SelectedIndex = -1;
					else if (control is CheckBox) ((CheckBox) control).Checked = false;
					else if (control is ListView) ((ListView) control).Items.Clear();
				}
			}
		}


		public static bool IsControlEdit(Control control)
		{
			// DevExpress ComboBox is from DevExpras DLL, not a System one!
			return control is TextBox || control is ComboBox || control is DomainUpDown || control is NumericUpDown || control is RichTextBox || control is DateTimePicker ||
					control is DevExpress.XtraEditors.TextEdit;
		}


		public static bool IsEditableControl(Control control)
		{
			return control is CheckBox || control is RadioButton || IsControlEdit(control);
		}


		/// <summary>
		/// Separators are recognised by the "-" text.
		/// </summary>
		private static bool IsMenuSeparator(MenuItem item) { return item.Text == "-"; }


		/// <summary>
		/// Applies visibility to every item at every depth.
		/// </summary>
		public static void SetMenuVisibility(Menu menu, bool visibility)
		{
			for (int i = 0; i < menu.MenuItems.Count; i++)
			{
				menu.MenuItems[i].Visible = visibility;
				if (menu.MenuItems[i].MenuItems.Count > 0)
					SetMenuVisibility(menu.MenuItems[i], visibility);
			}
		}


		/// <summary>
		/// Looks only at items visible on entry. It hides a separator that follows another
		/// separator, then hides a separator left first or last, and recurses into visible
		/// submenus. Visible "-", Open, "-", "-", Close, "-" becomes Open, "-", Close.
		/// </summary>
		public static void ManageMenuSeparators(Menu menu)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < menu.MenuItems.Count; i++)
				if (menu.MenuItems[i].Visible) list.Add(menu.MenuItems[i]);

			bool prevSeparatorState = false, curSeparatorState = false;
			for (int i = 0; i < list.Count; i++)
			{
				curSeparatorState = IsMenuSeparator((MenuItem) list[i]);
				if (curSeparatorState == true && prevSeparatorState == true && ((MenuItem) list[i]).Visible)
				        ((MenuItem) list[i]).Visible = false;
				if (curSeparatorState == true && prevSeparatorState == false && ((MenuItem) list[i]).Visible == false &&
				    i > 0 && i < list.Count - 1) ((MenuItem) list[i]).Visible = true;
				prevSeparatorState = curSeparatorState;
			}

			ArrayList list2 = new ArrayList();
			for (int i = 0; i < list.Count; i++) if (((MenuItem) list[i]).Visible) list2.Add((MenuItem) list[i]);
			if (list2.Count > 0)
			{
				if (IsMenuSeparator((MenuItem) list2[0])) ((MenuItem) list2[0]).Visible = false;
				if (IsMenuSeparator((MenuItem) list2[list2.Count - 1])) ((MenuItem) list2[list2.Count - 1]).Visible = false;
			}

			for (int i = 0; i < menu.MenuItems.Count; i++)
				if (menu.MenuItems[i].Visible && menu.MenuItems[i].MenuItems.Count > 0)
					ManageMenuSeparators(menu.MenuItems[i]);
		}

		// Connection handling

		public static void AddNewConnection(ComboBox combobox, NxConnectionType connectionType)
		{
			// A null connection from the manager leaves the combo unchanged; otherwise the new
			// connection is appended and selected.
			CxAbstractConnectionDefinition connection = CxEtl.Etl.ConnectionManager.AddNewConnection(connectionType);

			if (connection != null)
			{
				combobox.Items.Add(connection);
				combobox.SelectedItem = connection;
			}
		}

		// Added for DevExpress combo
		public static void AddNewConnection(DevExpress.XtraEditors.ComboBox combobox, NxConnectionType connectionType)
		{
			// The connection is wrapped in a ComboBoxItem so FindDxComboBoxItemByString can match
			// it on Description.
			CxAbstractConnectionDefinition connection = CxEtl.Etl.ConnectionManager.AddNewConnection(connectionType);

			if (connection != null)
			{
				DevExpress.XtraEditors.Controls.ComboBoxItem newItem
					= new DevExpress.XtraEditors.Controls.ComboBoxItem(connection);
				combobox.Properties.Items.Add(newItem);
				combobox.SelectedItem = newItem;
			}
		}

		// Added for DevExpress combo
		public static void EditConnection
			(CxAbstractConnectionDefinition connection, DevExpress.XtraEditors.ComboBox combobox)
		{
			// Selects the item again by its current text after a successful edit, since ToString
			// may now give a new display name.
			if (CxEtl.Etl.ConnectionManager.EditConnection(connection))
				SetControlValue(combobox, connection.ToString());
		}

		// DB Connection Test
		public static void Ping(String hostName, int port)
		{
			// pings the host
			try
			{
				// Tests only that a TCP connection to host and port can be opened; a
				// SocketException becomes an ExValidationException carrying both values.
				TcpClient tcpClient = new TcpClient();
				tcpClient.Connect(hostName, port);
				tcpClient.Close();
			}
			catch (SocketException exc)
			{
				throw new ExValidationException(String.Format("Invalid host name ({0}) or port ({1}):\r\n{2}", hostName, port, exc.Message));
			}
		}

		/// <summary>
		/// The point must be in the toolbar's own coordinates, which is what button rectangles use;
		/// first containing button, or null.
		/// </summary>
		public static ToolBarButton GetToolBarButtonByPoint(ToolBar toolbar, System.Drawing.Point currentPoint)
		{
			for (int i = 0; i < toolbar.Buttons.Count; i++)
			{
				if (toolbar.Buttons[i].Rectangle.Contains(currentPoint)) return toolbar.Buttons[i];
			}
			return null;
		}

		/// <summary>
		/// Folder of the assembly holding this class, not necessarily of the running executable.
		/// </summary>
		public static String GetAppFolder() { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }


		public static void SaveToolBarsPosition(BarManager barManager, string rootRegistryPath)
		{
			// The key under HKEY_CURRENT_USER is opened for writing, or created when absent.
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(rootRegistryPath , true);
			if (rk == null) rk = Registry.CurrentUser.CreateSubKey(rootRegistryPath);

			// One subkey per bar, named by BarName, and one per dock window, named by Name;
			// LoadToolBarsPosition reads the same names.
			foreach (Bar bar in barManager.Bars ) SaveToolBarPosition(bar , rk);
			foreach(BarDockWindow docWnd in barManager.DockWindows) SaveDockWindowPosition(docWnd , rk);
		}


		/// <summary>
		/// All values are written as strings; the loaders parse them back with int.Parse and
		/// compare flags to bool.TrueString.
		/// </summary>
		public static void SaveToolBarPosition(Bar toolBar, RegistryKey registryPath)
		{
			RegistryKey bar = registryPath.OpenSubKey(toolBar.BarName , true);
			if (bar == null) bar = registryPath.CreateSubKey(toolBar.BarName);

			bar.SetValue("DocStyle" , toolBar.DockStyle.ToString());
			bar.SetValue("DocCol" , toolBar.DockCol.ToString());
			bar.SetValue("DocRow" , toolBar.DockRow.ToString());			
			bar.SetValue("FloatLocationX" , toolBar.FloatLocation.X.ToString());
			bar.SetValue("FloatLocationY" , toolBar.FloatLocation.Y.ToString());
			
			bar.SetValue("FloatSizeHeight" , toolBar.FloatSize.Height.ToString());
			bar.SetValue("FloatSizeWidth" , toolBar.FloatSize.Width.ToString());
			bar.SetValue("MultiLine" , toolBar.MultiLine.ToString());
		}


		public static void SaveDockWindowPosition(BarDockWindow docWnd, RegistryKey registryPath)
		{
			RegistryKey docWnd0 = registryPath.OpenSubKey(docWnd.Name , true);
			if (docWnd0 == null) docWnd0 = registryPath.CreateSubKey(docWnd.Name);

			docWnd0.SetValue("DocStyle" , docWnd.DockStyle.ToString());
			docWnd0.SetValue("DocCol" , docWnd.DockCol.ToString());
			docWnd0.SetValue("DocRow" , docWnd.DockRow.ToString());			
			docWnd0.SetValue("FloatLocationX" , docWnd.FloatLocation.X.ToString());
			docWnd0.SetValue("FloatLocationY" , docWnd.FloatLocation.Y.ToString());
			
			docWnd0.SetValue("FloatSizeHeight" , docWnd.FloatSize.Height.ToString());
			docWnd0.SetValue("FloatSizeWidth" , docWnd.FloatSize.Width.ToString());

			docWnd0.SetValue("DockSizeHeight" , docWnd.DockedSize.Height.ToString());		
			docWnd0.SetValue("DockSizeWidth" , docWnd.DockedSize.Width.ToString());

			string openDock = bool.TrueString;
			// Tag must hold a bool giving whether the window is open; other contents make the
			// unboxing cast throw.
			if(!(bool) docWnd.Tag)openDock = bool.FalseString;
			docWnd0.SetValue("DockWindowOpen" ,  openDock);
		}


		public static void LoadToolBarsPosition(BarManager barManager, String rootRegistryFolder)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(rootRegistryFolder, true);
			if (rk == null) rk = Registry.CurrentUser.CreateSubKey(rootRegistryFolder);

			// Restoring happens between BeginInit and EndInit so the manager applies changes as
			// one batch; ApplyDockRowCol then runs after EndInit so stored rows and columns take
			// effect.
			barManager.BeginInit();
			foreach (Bar bar in barManager.Bars) LoadToolBarPosition(bar, rk);
			foreach(BarDockWindow docWnd in barManager.DockWindows) LoadDockWindowPosition(docWnd, rk);
			barManager.EndInit();

			foreach (Bar bar in barManager.Bars ) bar.ApplyDockRowCol();			
		}


		public static void LoadToolBarPosition(Bar toolBar, RegistryKey registryPath)
		{
			// Bars with no stored subkey keep their current layout.
			RegistryKey bar = registryPath.OpenSubKey(toolBar.BarName , true);
			if (bar != null)
			{
				// Apply wrap  flag
				string wrap		= bar.GetValue("MultiLine" , "False").ToString();
				// BeginUpdate and EndUpdate wrap the changes so the bar refreshes once.
				toolBar.BeginUpdate();
				if (wrap == bool.TrueString) toolBar.SetOption(BarOptionFlags.Wrappable , true);
				else toolBar.SetOption(BarOptionFlags.Wrappable , false);

				string dockStyle = bar.GetValue("DocStyle").ToString();
				if(dockStyle==BarDockStyle.Top.ToString())
				{
					// setting bottom to proper reset
					toolBar.DockStyle = BarDockStyle.Bottom;
					// Same two-step assignment as Top, applied to Bottom, Left and Right through
					// their opposite sides.
					toolBar.DockStyle = BarDockStyle.Top;
				}
				else if(dockStyle==BarDockStyle.Bottom.ToString()) 
				{
					toolBar.DockStyle = BarDockStyle.Top;
					toolBar.DockStyle = BarDockStyle.Bottom;
				}
				else if(dockStyle==BarDockStyle.None.ToString()) toolBar.DockStyle = BarDockStyle.None;
				else if(dockStyle==BarDockStyle.Left.ToString())
				{
					toolBar.DockStyle = BarDockStyle.Right;
					toolBar.DockStyle = BarDockStyle.Left;
				}
				else if(dockStyle==BarDockStyle.Right.ToString()) 
				{
					toolBar.DockStyle = BarDockStyle.Left;
					toolBar.DockStyle = BarDockStyle.Right;
				}
				// A floating bar restores location and size, a docked bar restores column and row.
				if ( toolBar.DockStyle == DevExpress.XtraBars.BarDockStyle.None )
				{
					string floatLocationX = bar.GetValue("FloatLocationX").ToString();
					string floatLocationY = bar.GetValue("FloatLocationY").ToString();
					if (floatLocationX!=null && floatLocationY!=null) toolBar.FloatLocation
							= new Point(int.Parse(floatLocationX) , int.Parse(floatLocationY));

					string sizeHeight = bar.GetValue("FloatSizeHeight").ToString();
					string sizeWidth = bar.GetValue("FloatSizeWidth").ToString();
					if (sizeHeight!=null && sizeWidth!=null) toolBar.FloatSize
							= new Size(int.Parse(sizeWidth) , int.Parse(sizeHeight));
				}
				else
				{
					// assign docking column
					string docCol = bar.GetValue("DocCol").ToString();
					if (docCol!=null) toolBar.DockCol = int.Parse(docCol);

					// assign docking row
					string docRow = bar.GetValue("DocRow").ToString();
					if (docRow!=null) toolBar.DockRow = int.Parse(docRow);
				}
				toolBar.EndUpdate();
			}
		}


		/// <summary>
		/// Unlike bars, dock windows restore docked size, dock position, float location and size
		/// regardless of style, then the open flag into Tag as a bool.
		/// </summary>
		public static void LoadDockWindowPosition(BarDockWindow docWnd, RegistryKey registryPath)
		{
			RegistryKey dWnd = registryPath.OpenSubKey(docWnd.Name , true);
			if (dWnd != null)
			{

				string sizeHeight = dWnd.GetValue("DockSizeHeight").ToString();
				string sizeWidth = dWnd.GetValue("DockSizeWidth").ToString();
				if (sizeHeight!=null && sizeWidth!=null) docWnd.DockedSize
						= new Size(int.Parse(sizeWidth) , int.Parse(sizeHeight));

				string dockStyle = dWnd.GetValue("DocStyle").ToString();
				if(dockStyle==BarDockStyle.Top.ToString()) 
				{
					// setting bottom to proper reset
					docWnd.DockStyle = BarDockStyle.Bottom;
					docWnd.DockStyle = BarDockStyle.Top;
				}
				else if(dockStyle==BarDockStyle.Bottom.ToString()) 
				{
					docWnd.DockStyle = BarDockStyle.Top;
					docWnd.DockStyle = BarDockStyle.Bottom;
				}
				else if(dockStyle==BarDockStyle.None.ToString())
				{
					docWnd.DockStyle = BarDockStyle.Bottom;
					docWnd.DockStyle = BarDockStyle.None;
				}
				else if(dockStyle==BarDockStyle.Left.ToString())
				{
					docWnd.DockStyle = BarDockStyle.Right;
					docWnd.DockStyle = BarDockStyle.Left;
				}
				else if(dockStyle==BarDockStyle.Right.ToString()) 
				{
					docWnd.DockStyle = BarDockStyle.Left;
					docWnd.DockStyle = BarDockStyle.Right;
				}
				// assign docking column
				string docCol = dWnd.GetValue("DocCol").ToString();
				if (docCol!=null) docWnd.DockCol = int.Parse(docCol);

				// assign docking row
				string docRow = dWnd.GetValue("DocRow").ToString();
				if (docRow!=null) docWnd.DockRow = int.Parse(docRow);

				string floatLocationX = dWnd.GetValue("FloatLocationX").ToString();
				string floatLocationY = dWnd.GetValue("FloatLocationY").ToString();
				if (floatLocationX!=null && floatLocationY!=null) docWnd.FloatLocation
						= new Point(int.Parse(floatLocationX) , int.Parse(floatLocationY));

				string floatSizeHeight = dWnd.GetValue("FloatSizeHeight").ToString();
				string floatSizeWidth = dWnd.GetValue("FloatSizeWidth").ToString();
				if (floatSizeHeight!=null && floatSizeWidth!=null) docWnd.FloatSize
						= new Size(int.Parse(floatSizeWidth) , int.Parse(floatSizeHeight));

				string openDock = dWnd.GetValue("DockWindowOpen").ToString();
				if(openDock == bool.TrueString) docWnd.Tag = true;
				else docWnd.Tag = false;
			}
		}


		public static string LoadFileContentsFromResource(String fileName, Type type)
		{
		  // The resource name is the type's namespace, a dot and the file name. The bytes are
		  // decoded as ASCII, so bytes above 127 become '?'.
		  Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace+"."+fileName);
		  byte[] b = new byte[stream.Length];
		  stream.Read(b , 0 , (int) stream.Length);
		  Decoder d = Encoding.ASCII.GetDecoder();
		  char[] c = new char[d.GetCharCount(b , 0 , b.Length)];	
		  d.GetChars(b , 0 , b.Length , c , 0);					
		  return new string(c);
		}


		/// <summary>
		/// Rebuilds the tab order with pageToInsert placed right after insertAfter, or first when
		/// insertAfter is null. It works whether or not the page is already in the control. Tabs A,
		/// B, C with new D after A give A, D, B, C; moving existing C after A gives A, C, B.
		/// </summary>
		public static void InsertTabPage(TabPage pageToInsert, TabPage insertAfter)
		{
			// Without insertAfter, pageToInsert must already belong to a TabControl, since its
			// parent is the target.
			TabControl parentTabControl = (TabControl) (insertAfter != null ? insertAfter.Parent : pageToInsert.Parent);
			parentTabControl.SuspendLayout();

			// len is the final tab count: one more when the page is new, the same when it is only
			// moved.
			int len = parentTabControl.TabCount + (parentTabControl.TabPages.IndexOf(pageToInsert) == -1 ? 1 : 0);
			parentTabControl.TabPages.Remove(pageToInsert);
			TabPage[] pages = new TabPage[len - 1];
			for (int i = 0; i < parentTabControl.TabPages.Count; i++) pages[i] = parentTabControl.TabPages[i];

			TabPage[] newPages = new TabPage[len];
			if (insertAfter == null)
			{
				newPages[0] = pageToInsert;
				Array.Copy(pages, 0, newPages, 1, len-1);
			}
			else
			{
				// The position is read after pageToInsert was removed, so moving a page does not
				// shift its own target index.
				int at = parentTabControl.TabPages.IndexOf(insertAfter) + 1;
				Array.Copy(pages, 0, newPages, 0, at);
				newPages[at] = pageToInsert;
				Array.Copy(pages, at, newPages, at + 1, pages.Length - at);
			}

			parentTabControl.TabPages.Clear();
			parentTabControl.TabPages.AddRange(newPages);
			parentTabControl.ResumeLayout(false);
		}


		public static void CopyDataRow(DataRow source, DataRow target)
		{
			// Copies by column index, so target needs at least as many columns as source, in the
			// same order.
			for (int i = 0; i < source.Table.Columns.Count; i++) target[i] = source[i];
		}


		public static void AddDataRow(DataTable table, Object value, params Object[] firstColumnValues)
		{
			DataRow row = table.NewRow();
			// Leading columns take firstColumnValues and the rest take value: 4 columns, value 0
			// and ("x", "y") give x, y, 0, 0.
			for (int i = 0; i < table.Columns.Count; i++) row[i] = i < firstColumnValues.Length ? firstColumnValues[i] : value;
			table.Rows.Add(row);
		}


		/// <summary>
		/// Keeps buttons before startFrom and removes the rest.
		/// </summary>
		public static void DeleteExtraButtons(ButtonEdit edit, int startFrom) { edit.Properties.Buttons.RemoveRange(startFrom, edit.Properties.Buttons.Count - startFrom); }


		public static void DeleteExtraComboItems(RepositoryItemComboBox combo, int startFrom) { combo.Properties.Items.RemoveRange(startFrom, combo.Properties.Items.Count - startFrom); }


		/// <summary>
		/// Keeps the first item of each ToString text. The inner loop runs backward from the end so
		/// removals never shift items not yet checked.
		/// </summary>
		public static void DeleteDuplicatedComboItems(RepositoryItemComboBox combo)
		{
			for (int i = 0; i < combo.Properties.Items.Count; i++)
			{
				ComboBoxItem boxItem = combo.Properties.Items[i];

				for (int j = combo.Properties.Items.Count - 1; j > i; j--)
				{
					ComboBoxItem item = combo.Properties.Items[j];
					if (item.ToString() == boxItem.ToString()) combo.Properties.Items.Remove(item);
				}
			}
		}


		public static void SetLookupForYesNoField(GridColumn column, PersistentRepository repository)
		{
			// The lookup table is built once and shared by every editor this method creates. Its
			// rows are Y/Yes, N/No, a null key shown as a blank, and a row with both columns null.
			if (m_TableYesNo == null)
			{
				m_TableYesNo = new DataTable();
				m_TableYesNo.Columns.Add("KEY", typeof(String));
				m_TableYesNo.Columns.Add("NAME", typeof(String));
				
				DataRow row;
				
				row = m_TableYesNo.NewRow();
				row["KEY"] = "Y";
				row["NAME"] = "Yes";
				m_TableYesNo.Rows.Add(row);
				
				row = m_TableYesNo.NewRow();
				row["KEY"] = "N";
				row["NAME"] = "No";
				m_TableYesNo.Rows.Add(row);

				row = m_TableYesNo.NewRow();
				row["KEY"] = DBNull.Value;
				row["NAME"] = " ";
				m_TableYesNo.Rows.Add(row);

				row = m_TableYesNo.NewRow();
				m_TableYesNo.Rows.Add(row);
			}

			// A new lookup editor is added to repository on every call, each bound to the shared
			// table by KEY and showing NAME.
			RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
			edit.BeginInit();
			repository.Items.AddRange(new RepositoryItem[] {edit});

			edit.Properties.AllowFocused = false;
			edit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			edit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
			edit.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			edit.Properties.LookUpData.DataSource = m_TableYesNo;
			edit.Properties.LookUpData.DisplayField = "NAME";
			edit.Properties.LookUpData.KeyField = "KEY";
			edit.Properties.LookUpData.ListFields.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 66, ""));
			edit.Properties.NullString = "";

			column.ColumnEdit = edit;
			edit.EndInit();
		}

		// Web Services management
		public static String AlterWebServiceUrl(String urlToAlter, String realAddress)
		{
		  String modifRealAddress ;
		  if(realAddress.EndsWith("/")) modifRealAddress = realAddress.Substring(0,realAddress.Length-1);
		  else modifRealAddress = realAddress;

			int doubleSlashStartIdx = urlToAlter.IndexOf("//" ,0);
			int afterDoubleSlashStartIdx = urlToAlter.IndexOf("/" ,doubleSlashStartIdx+2);	
			int afterPortIdx = urlToAlter.IndexOf("/" , afterDoubleSlashStartIdx+1);			
		 	
		 
			String modifiedUrlToAlter = modifRealAddress + urlToAlter.Substring(afterPortIdx);
			
			return modifiedUrlToAlter;
		}


		public static void FillDataTable(DataTable table, XmlDocument resultSetDoc)
		{
			XmlElement root = resultSetDoc.DocumentElement;

			// Columns come from METADATA children: the element name upper-cased, with the type
			// attribute mapped to Decimal for numeric SQL names, DateTime for date and time names,
			// and String otherwise.
			table.Columns.Clear();
			XmlElement metadata = (XmlElement) root.SelectSingleNode("METADATA");
			foreach (XmlElement column in metadata.ChildNodes)
			{
				String name = column.Name.ToUpper();
				String type = column.GetAttribute("type").ToUpper();
				Type dataType =
					type == "NUMBER" || type == "INTEGER" || type == "DECIMAL" || type == "NUMERIC" || type == "INT"
						|| type == "SMALLINT" || type == "BIGINT" || type == "FLOAT" || type == "REAL" || type == "MONEY"
						|| type == "SMALLMONEY" ? typeof(Decimal) :
						type == "DATE" || type == "DATETIME" || type == "SMALLDATETIME" || type == "TIMESTAMP" ? typeof(DateTime) :
						typeof(String);
				table.Columns.Add(name, dataType);
			}

			// Each ROW child fills the column of the same upper-cased name. Text is decoded with
			// DecodeCrLf and trimmed; empty becomes DBNull, decimals parse with '.' and no group
			// separator, dates need DATE_TIME_FORMAT exactly.
			XmlElement rowData = (XmlElement) root.SelectSingleNode("ROWDATA");
			XmlNodeList rows = rowData.SelectNodes("ROW");

			foreach (XmlElement row in rows)
			{
				DataRow dataRow = table.NewRow();
				foreach (XmlElement column in row.ChildNodes)
				{
					String columnName = column.Name.ToUpper();
					DataColumn dataColumn = table.Columns[columnName];
					String value = TrimSpace(DecodeCrLf(CxXmlUtils.ReadTextElement(row, columnName)));
					Object dataValue =
							IsEmpty(value) ? DBNull.Value :
							dataColumn.DataType == typeof(Decimal) ? (Object) StringToDecimal(value) :
							dataColumn.DataType == typeof(DateTime) ? (Object) DateTime.ParseExact(value, DATE_TIME_FORMAT, null) :
							value;

					dataRow[dataColumn] = dataValue;
				}
				table.Rows.Add(dataRow);
			}
		}


		/// <summary>
		/// True when the host process is an executable named devenv.exe, compared
		/// case-insensitively.
		/// </summary>
		public static bool IsInDesignerMode() { return Application.ExecutablePath != null && Application.ExecutablePath.ToLower().EndsWith("\\devenv.exe"); }

		#region CONTROL VALUE SETTING AND GETTING

		/// <summary>
		/// Gives the string form used for storage: "true"/"false" for check and radio buttons
		/// (indeterminate counts as false), DATE_FORMAT or TIME_FORMAT for pickers, "" for a blank
		/// DateEdit, and trimmed text otherwise.
		/// </summary>
		public static String GetControlValue(Control control)
		{
			if (control is CheckBox)
				return ((CheckBox) control).CheckState == CheckState.Checked ? "true" : "false";
			else if (control is RadioButton) return ((RadioButton) control).Checked ? "true" : "false";
			else if (control is DateTimePicker)
			{
				DateTimePicker picker = (DateTimePicker) control;
				return picker.Format == DateTimePickerFormat.Time ? FormatTime(picker.Value) : FormatDate(picker.Value);
			}
			else if (control is DevExpress.XtraEditors.DateEdit)
			{
				DevExpress.XtraEditors.DateEdit picker = (DevExpress.XtraEditors.DateEdit)control;
				return IsEmpty(picker.Text.Trim()) ? "" : FormatDate(picker.DateTime);
			}
			else return TrimSpace(control.Text);
		}

		/// <summary>
		/// Inverse of GetControlValue. "true" is matched case-insensitively. A drop-down-list combo
		/// or DevExpress combo without a matching item is deselected instead of given free text.
		/// Picker values must match DATE_FORMAT or TIME_FORMAT exactly or ParseExact throws. An
		/// empty value blanks a DateEdit.
		/// </summary>
		public static void SetControlValue(Control control, String value)
		{
			if (control is CheckBox) ((CheckBox) control).CheckState = value.ToLower() == "true" ? CheckState.Checked : CheckState.Unchecked;
			else if (control is RadioButton) ((RadioButton) control).Checked = value.ToLower() == "true";
			else if (control is System.Windows.Forms.ComboBox && ((ComboBox) control).DropDownStyle == ComboBoxStyle.DropDownList)
			{
				ComboBox cb = (ComboBox)control;
				if (FindComboBoxItemByString(cb, value) == null) cb.SelectedIndex = -1;
				else cb.Text = value;
			}
			else if (control is DevExpress.XtraEditors.ComboBox)
			{
				DevExpress.XtraEditors.ComboBox cb = (DevExpress.XtraEditors.ComboBox)control;
				ComboBoxItem item = FindDxComboBoxItemByString(cb, value);
				if (item == null) cb.SelectedIndex = -1;
				else
				{
					cb.Text = value;
					cb.SelectedItem = item;
				}
			}
			else if (control is DateTimePicker)
			{
				DateTimePicker picker = (DateTimePicker) control;
				picker.Value =
					picker.Format == DateTimePickerFormat.Time
						? ParseTime(value)
						: ParseDate(value);
			}
			else if (control is DevExpress.XtraEditors.DateEdit)
			{
				DevExpress.XtraEditors.DateEdit picker = (DevExpress.XtraEditors.DateEdit) control;
				if( NotEmpty(value) )
					picker.DateTime = ParseDate(value);
				else picker.Text = "";
			}
			else control.Text = value;
		}

		#endregion CONTROL VALUE SETTING AND GETTING

		#region ShowValidationOk

		public static void ShowValidationOk(Form form, String message)
		        {  MessageBox.Show(form, message, "Validation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information); }

		#endregion ShowValidationOk

		#region DataType Checkup Methods

		/// <summary>
		/// Trims before parsing; null, "", or text that is not a whole number (such as "4.2")
		/// return defValue instead of throwing.
		/// </summary>
		public static int ParseInt(String s, int defValue)
		{
			if (IsEmpty(s)) return defValue;

			try { return int.Parse(s.Trim()); }
			catch (Exception) { return defValue; }
		}


		/// <summary>
		/// '.' is the decimal separator whatever the user's culture: "1.5" gives 1.5.
		/// </summary>
		public static double ParseDouble(String s)
		{
			System.Globalization.NumberFormatInfo myProvider = new System.Globalization.NumberFormatInfo();
			myProvider.NumberDecimalSeparator = ".";

			Double num = Convert.ToDouble(s, myProvider);
			return num;
		}


		/// <summary>
		/// Mirror of ParseDouble, so the text round-trips through it in any culture.
		/// </summary>
		public static String FormatDouble(Double d)
		{
			System.Globalization.NumberFormatInfo myProvider = new System.Globalization.NumberFormatInfo();
			myProvider.NumberDecimalSeparator = ".";

			String s = Convert.ToString(d, myProvider);
			return s;
		}


		/// <summary>
		/// format must match exactly; a null provider means the current culture supplies any
		/// culture-specific parts.
		/// </summary>
		public static DateTime ParseDateTime(String s, String format) { return DateTime.ParseExact(s, format, null); }


		public static DateTime ParseDateTime(String s) { return ParseDateTime(s, DATE_TIME_FORMAT); }
		public static DateTime ParseDate(String s)     { return ParseDateTime(s, DATE_FORMAT); }
		public static DateTime ParseTime(String s)     { return ParseDateTime(s, TIME_FORMAT); }

		public static String FormatDateTime(DateTime dt, String format){ return dt.ToString(format); }

		public static String FormatDateTime(DateTime dt)              { return FormatDateTime(dt, DATE_TIME_FORMAT); }
		public static String FormatDate(DateTime date)                { return FormatDateTime(date, DATE_FORMAT); }
		public static String FormatTime(DateTime time)                { return FormatDateTime(time, TIME_FORMAT); }
		
		/// <summary>
		/// Turns every backslash into a forward slash.
		/// </summary>
		public static String GetPathWithCorrectDirSeparator(String path) { return path.Replace("\\","/"); }

		/// <summary>
		/// Removes one trailing separator ("C:\Data\" gives "C:\Data") but keeps short drive roots
		/// such as "C:\" whole, since cutting them would change their meaning.
		/// </summary>
		public static String RemoveLastSlash(String path)
		{
			String dirSeparator = GetDirSeparator(path);
			return path.Length < 4 && path.Substring(1,1) == ":"
				? path
				: path.EndsWith(dirSeparator)
					? path.Substring(0, path.Length - dirSeparator.Length)
					: path;
		}

		/// <summary>
		/// Adds the separator style found in the path, or "/" when none: "C:\Data" gives
		/// "C:\Data\", "a" gives "a/". Empty input stays empty.
		/// </summary>
		public static String AddLastSlash(String path)
		{
			String dirSeparator = GetDirSeparator(path);
			return NotEmpty(path) && !path.EndsWith(dirSeparator)
				? path + dirSeparator
				: path;
		}

		public static bool IsEtlFile(String fileName)
		{
			// Case-insensitive; also accepts ETL files wrapped as .cmd or .sh scripts, e.g.
			// "job.etlx.sh".
			String ff = fileName.ToLower();
			return ff.EndsWith("." + UNENCRYPTED_ETL_EXT) || ff.EndsWith("." + ENCRYPTED_ETL_EXT)
				|| ff.EndsWith("." + UNENCRYPTED_ETL_EXT + ".cmd") || ff.EndsWith("." + ENCRYPTED_ETL_EXT + ".cmd")
				|| ff.EndsWith("." + UNENCRYPTED_ETL_EXT + ".sh") || ff.EndsWith("." + ENCRYPTED_ETL_EXT + ".sh");
		}

		/// <summary>
		/// Returns "" when there is no focused data row; otherwise the column value as a string.
		/// </summary>
		public static String GetGridCurrentColumnValue(GridControl dxGrid, String columnName) {
			DataRow row = GetGridCurrentDataRow( dxGrid );
			String value = row != null ? row[ columnName ].ToString() : "";
			return value;
		}


		/// <summary>
		/// Focuses the first visible row whose column text equals value, or row 0 when none does. A
		/// null grid, a non-GridView view, or a failing RowCount leaves focus unchanged.
		/// </summary>
		public static void SetGridCurrentColumnValue(GridControl dxGrid, String columnName, String value) {
			if( dxGrid == null ) return;
			GridView gview = GetGridView( dxGrid );
			if( gview == null ) return;
			int pos = 0;
			int count = 0;

			try { count = gview.RowCount; }
			catch( NullReferenceException ) { return; }
            
			for( int i = 0; i < count; i++ ) {
				DataRow row = gview.GetDataRow( i );
				if( row[ columnName ].ToString() == value ) {
					pos = i;
					break;
				}
			}
			gview.FocusedRowHandle = pos;
		}


		/// <summary>
		/// A row comes back only when the grid has a data source and a GridView with selected and
		/// visible rows; a NullReferenceException from the view gives null.
		/// </summary>
		public static DataRow GetGridCurrentDataRow(GridControl dxGrid) {
			if ( dxGrid.DataSource == null ) return null;
			DataRow row = null;
			GridView gview = GetGridView( dxGrid );

			try { 
				if ( gview != null && gview.SelectedRowsCount > 0 && gview.RowCount > 0 )
					row =  gview.GetDataRow( gview.FocusedRowHandle );
			}
			catch( NullReferenceException ) { return null; }

			return row;
		}


		/// <summary>
		/// Null when the default view is not a GridView; the grid helpers above rely on this check.
		/// </summary>
		public static GridView GetGridView(GridControl dxGrid) { return dxGrid.DefaultView is GridView ? (GridView) dxGrid.DefaultView : null; }

		#endregion DataType Checkup Methods

		#region Note method

		public static void ShowInfo(string caption,string infoMessage)
		{
			MessageBox.Show(m_CurrentForm, infoMessage , caption  , MessageBoxButtons.OK , MessageBoxIcon.Information );
		}

		#endregion Note method

		#region Embedded Resource Methods

		public static Image LoadImageFromResource(string fileName, Assembly assembly, string nameSpace)
		{
			// The resource name is nameSpace, a dot and fileName; a missing resource gives null
			// instead of an exception.
			Stream imgStream = assembly.GetManifestResourceStream(nameSpace+"."+fileName);

		   	if ( imgStream != null ) return Image.FromStream(imgStream);

			return null;
		}
		#endregion Embedded Resource methods

		#region File & Path Methods

		public static string GetUserSettingsFolder()
		{
			// The folder is the local application data path, then COMPANY_NAME, then ETL_RUNNER.
			// CreateDirectory makes any missing levels and is harmless when they exist, so callers
			// always get an existing folder.
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
					Path.DirectorySeparatorChar + COMPANY_NAME + Path.DirectorySeparatorChar + ETL_RUNNER;
			return Directory.CreateDirectory(folder).FullName;
		}

		public static string GetDocumentsFolder()
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments );
			return Directory.CreateDirectory( folder ).FullName;
		}

		/// <summary>
		/// The running executable's name without extension, inside the user settings folder, so
		/// each program gets its own files.
		/// </summary>
		public static string GetAppFileStubName() { return GetUserSettingsFolder() + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(Application.ExecutablePath); }

		public static string GetAppXmlFileName() { return GetAppFileStubName() + ".xml"; }

		public static string GetFamilyXmlFileName() { return GetUserSettingsFolder() + Path.DirectorySeparatorChar + FAMILY_NAME + ".xml"; }

		public static string GetDirectoryName(string path)
		{
			// Path.GetDirectoryName may return backslashes, so the result is converted back to the
			// separator the input used: "/home/etl/a.etl" gives "/home/etl". An argument
			// GetDirectoryName rejects gives "".
			String dirSeparator = GetDirSeparator(path);
			String dirName = "";
			try
			{
				dirName = Path.GetDirectoryName( path );
			}
			catch ( ArgumentException )
			{}

			String pseudoDirSeparator = (dirSeparator == DIR_SEPARATOR) ? "\\" : DIR_SEPARATOR;
			return dirName.Replace( pseudoDirSeparator, dirSeparator );
		}

		public static bool CheckFileExists(string file, ref bool ignore , string dialogTitle)
		{
			// A missing file prompts the user: Retry checks again, Ignore sets ignore, Abort
			// clears it, and both of the last two return false. An existing file returns true and
			// leaves ignore untouched.
			if (!File.Exists(file))
			{
				DialogResult result =
					MessageBox.Show("File "+file+" not found. \nPress Abort for cancel operation, \nRetry for try again or \nIgnore for skip this file." ,
						dialogTitle , MessageBoxButtons.AbortRetryIgnore  ,MessageBoxIcon.Error);

				if(result==DialogResult.Retry) return CheckFileExists(file,ref ignore , dialogTitle);
				else if(result==DialogResult.Ignore) ignore=true;
				else ignore=false;
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns true if Cleartype is enabled on user's computer
		/// </summary>
		public static bool IsClearTypeEnabled()
		{
			//If 2, ClearType shown
			return SystemInformation.FontSmoothingType == 2;
		}

		public static IFormatProvider GetSpecialFormatProvider()
		{
			// Clones the current culture's number format so other settings stay, then forces '.'
			// as the decimal separator and no group separator; "12.5" parses as 12.5 in any
			// culture.
			IFormatProvider specialProvider = (IFormatProvider) NumberFormatInfo.CurrentInfo.Clone();
			( (NumberFormatInfo) specialProvider ).NumberDecimalSeparator = ".";
			( (NumberFormatInfo) specialProvider ).NumberGroupSeparator = "";
			return specialProvider;
		}

		public static decimal StringToDecimal( String val ) { return decimal.Parse( val, GetSpecialFormatProvider() ); }
		public static float StringToFloat( String val )		{ return float.Parse( val, GetSpecialFormatProvider() ); }
		public static String FloatToString( float val )		{ return val.ToString( GetSpecialFormatProvider() ); }

		public static void ShowRegistration()
		{
			// Modal, and disposed when closed.
			using (CxRegistrationForm f = new CxRegistrationForm()) f.ShowDialog();
		}


		/// <summary>
		/// With bypass off, registration status is checked. If not registered and a splash form is
		/// still MainForm, the splash is closed and replaced by mainForm before the registration
		/// dialog opens. The result is also true whenever CxRegistrationForm.m_Registered is set,
		/// including when bypassed.
		/// </summary>
		public static bool DoValidate( bool bypasRegistration, Form mainForm ) {
			bool retVal = false;
			
			if( !bypasRegistration ) {
				NxRegistrationStatus status = CxRegistrationForm.DoValidate();
				
				if( status != NxRegistrationStatus.Registered ) {
					if( MainForm is CxSplashForm ) {
						MainForm.Close();
						MainForm.Dispose();
						MainForm = mainForm;
					}
					ShowRegistration();
				}
				else retVal = true;
			}
			retVal = retVal || CxRegistrationForm.m_Registered; 
			return retVal;
		}

		#endregion File & Path Methods

		#endregion static-methods

		/// <summary>
		/// Built once by SetLookupForYesNoField and shared as the data source of every yes/no
		/// lookup editor it creates.
		/// </summary>
		protected static DataTable m_TableYesNo;
	}
}
