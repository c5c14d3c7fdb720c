/*
 * Suspends and resumes painting of a WinForms control by sending WM_SETREDRAW through user32. Each
 * BeginUpdate needs a matching EndUpdate, which turns drawing back on and repaints the control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonLib
{
	static class Drawing
	{
		private const int WM_SETREDRAW = 11;
		private const int win32False = 0;
		private const int win32True = 1;

		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// コントロールの再描画を止める
		/// </summary>
		public static void BeginUpdate(Control control)
		{
			SendMessage(control.Handle, WM_SETREDRAW, win32False, 0);
		}

		/// <summary>
		/// コントロールの再描画を再開する
		/// </summary>
		public static void EndUpdate(Control control)
		{
			SendMessage(control.Handle, WM_SETREDRAW, win32True, 0);
			// Turning redraw back on does not repaint by itself, so Refresh shows the changes made
			// while drawing was off.
			control.Refresh();
		}
	}
}
