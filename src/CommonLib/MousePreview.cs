using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CommonLib
{
	public class MouseWheelEventArgs : EventArgs
	{
		/// <summary>
		/// A wheel handler adds the controls that are to get this wheel turn.
		/// </summary>
		public List<Control> RaiseControls = new List<Control>();
	}

	/// <summary>
	/// MouseMessageFilterが取ったクリックとホイールを、登録されたものへ配る。
	/// </summary>
	public static class MousePreview
	{
		static Action<MouseWheelEventArgs> wheelEvent;
		static readonly MethodInfo onMouseWheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// The open popup that is told of every click, or null.
		/// </summary>
		public static IMouseClickPreviewClient ClickClient { get; set; }

		/// <summary>
		/// True when the client has used up the click.
		/// </summary>
		public static bool MouseClickPreview(Control c, MouseButtons button)
		{
			var client = ClickClient;
			// A popup disposed while still registered (the password form goes with UcFirst at
			// login) is dropped, not asked: its Disable would close the logged-in user's database.
			var popup = client as Control;
			if(popup != null && popup.IsDisposed)
				ClickClient = client = null;
			return client != null && client.ClickPreview(c, button);
		}

		/// <summary>
		/// Asks the wheel handlers which controls are to get the wheel. When some are named, the
		/// wheel goes to them instead of c and the message is used up.
		/// </summary>
		public static bool MouseWheelPreview(Control c, IntPtr wParam, IntPtr lParam)
		{
			var e = new MouseWheelEventArgs();
			if(wheelEvent != null)
				wheelEvent(e);
			if(e.RaiseControls.Count == 0)
				return false;
			int delta = (short)((long)wParam >> 16);
			var screen = new Point((short)(long)lParam, (short)((long)lParam >> 16));
			foreach(var rc in e.RaiseControls)
			{
				var p = rc.PointToClient(screen);
				onMouseWheel.Invoke(rc, new object[] { new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta) });
			}
			return true;
		}

		public static void SetWheelEvent(Action<MouseWheelEventArgs> handler)
		{
			wheelEvent += handler;
		}

		public static void RemoveWheelEvent(Action<MouseWheelEventArgs> handler)
		{
			wheelEvent -= handler;
		}
	}
}
