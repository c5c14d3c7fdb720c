//-------------------------------------------------
//                                 MouseMessageFilter
//
// マウスのボタン押下とホイールのメッセージを取る。
// PreFilterMessageがFormのMouseClickの前に実行される。
//-------------------------------------------------
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sgry.Azuki;

namespace CommonLib
{
	public class MouseMessageFilter : IMessageFilter
	{
        /// <summary>
        /// Button-down and double-click messages for the left, right and middle buttons, in both
        /// the client area and the non-client frame.
        /// </summary>
        private static readonly List<int> MouseBtnDownMsgs = new List<int>
		{
			(int)WM.LBUTTONDOWN,
			(int)WM.LBUTTONDBLCLK,
			(int)WM.RBUTTONDOWN,
			(int)WM.RBUTTONDBLCLK,
			(int)WM.MBUTTONDOWN,
			(int)WM.MBUTTONDBLCLK,
			(int)WM.NCLBUTTONDOWN,
			(int)WM.NCLBUTTONDBLCLK,
			(int)WM.NCMBUTTONDOWN,
			(int)WM.NCMBUTTONDBLCLK,
			(int)WM.NCRBUTTONDOWN,
			(int)WM.NCRBUTTONDBLCLK,
		};
		private static readonly int MouseWheel = (int)WM.MOUSEWHEEL;

        /// <summary>
        /// Returning true removes the message from dispatch, so the preview results decide whether
        /// the click or wheel still reaches its control.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
			if(MouseBtnDownMsgs.Contains(m.Msg))
			{
				// クリックのイベント
				var button = MouseButtons.None;
				// Non-client messages match no case and keep MouseButtons.None, yet they still go
				// to the click preview.
				switch(m.Msg)
				{
					case (int)WM.LBUTTONDOWN:
					case (int)WM.LBUTTONDBLCLK:
						button = MouseButtons.Left;
						break;
					case (int)WM.RBUTTONDOWN:
					case (int)WM.RBUTTONDBLCLK:
						button = MouseButtons.Right;
						break;
					case (int)WM.MBUTTONDOWN:
					case (int)WM.MBUTTONDBLCLK:
						button = MouseButtons.Middle;
						break;
				}
				// FromHandle gives null when the window has no managed control.
				var c = Control.FromHandle(m.HWnd);
				return MousePreview.MouseClickPreview(c, button);
			}
			else if(m.Msg == MouseWheel)
			{
				// ホイールのイベント
				var c = Control.FromHandle(m.HWnd);
				// The raw wParam and lParam are passed on unparsed.
				return MousePreview.MouseWheelPreview(c, m.WParam, m.LParam);
			}
			return false;
		}
	}
}
