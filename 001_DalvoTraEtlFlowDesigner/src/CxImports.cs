/*
 * Exposes Win32 functions from user32 and gdi32 as static P/Invoke declarations, along with
 * message and system-parameter constants to pass to them. Callers use them to read the cursor,
 * convert points between screen and window coordinates, raise windows, send or post messages and
 * measure text.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxImports.
	/// </summary>
	public class CxImports
	{
#region Imports from WinAPI
		/// <summary>
		/// Fills pos with the cursor position in screen coordinates; ScreenToClient can then make
		/// it relative to a window.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool GetCursorPos(ref Point pos);

		[DllImport("user32.dll")]
		public static extern bool ScreenToClient(System.IntPtr handle, ref Point pos);

		[DllImport("user32.dll")]
		public static extern bool ClientToScreen(System.IntPtr handle, ref Point pos);


		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(System.IntPtr handle);

		[DllImport("user32.dll")]
		public static extern bool BringWindowToTop(System.IntPtr handle);


		/// <summary>
		/// The IntPtr and uint overloads let callers pass message arguments either as pointers or
		/// as plain numbers.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(System.IntPtr handle, int message, IntPtr wparam, IntPtr lparam);
		[DllImport("user32.dll")]
		public static extern int SendMessage(System.IntPtr handle, int message, uint wparam, uint lparam);

		/// <summary>
		/// Unlike SendMessage, this queues the message and returns without waiting for it to be
		/// handled.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int PostMessage(System.IntPtr handle, int message, uint wparam, uint lparam);

		[DllImport("user32.dll")]
		public static extern bool MessageBeep(int type);

		[DllImport("user32.dll")]
		public static extern IntPtr WindowFromPoint(System.Drawing.Point point);


		/// <summary>
		/// Measures the string in whatever font is currently selected into hdc, so SelectObject is
		/// normally called first.
		/// </summary>
		[DllImport("gdi32")] [return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetTextExtentPoint32(IntPtr hdc, string s, int count, out Size size);

		[DllImport("gdi32")] 
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr /*HGDIOBJ*/ hgdiobj);


		/// <summary>
		/// The out Int32 fits queries that return a number, such as SPI_GETFONTSMOOTHINGTYPE below.
		/// </summary>
		[DllImport ("user32")] 
		public static extern int SystemParametersInfoA(uint uiAction, uint uiParam, out Int32 pvParam, uint fWinIni);


		public const int WM_LBUTTONDOWN = 0x201;
		public const int WM_LBUTTONUP = 0x202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int MK_LBUTTON = 0x0001;
		public const int EM_GETLINECOUNT = 0x00BA;
        public const int SPI_GETFONTSMOOTHINGTYPE = 0x200A;
		public const int SPIF_UPDATEINIFILE = 0x1;
		public const int SPIF_SENDWININICHANGE = 0x2;
		/// <summary>
		/// Has the same value as SPIF_SENDWININICHANGE.
		/// </summary>
		public const int SPIF_SENDCHANGE = 0x2;
#endregion
	}
}
