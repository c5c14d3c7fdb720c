/*
 * Declares two small interfaces: a hook that lets a client preview mouse clicks on a control, and
 * a source for the current date and time.
 */
using System;
using System.Windows.Forms;

namespace CommonLib
{
	public interface IMouseClickPreviewClient
	{
		bool ClickPreview(Control c, MouseButtons button);
	}

	public interface ISystemClock
	{
		DateTime Now { get; }

		DateTime Today { get; }
	}
}
