using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CommonLib
{
	/// <summary>
	/// IMEの入力中の文字列を TargetControl から取る。
	/// imm32 is only on Windows; elsewhere there is no composition to watch and the keys are
	/// taken as they come.
	/// </summary>
	public class ImmInput : NativeWindow
	{
		const int WM_KEYDOWN = 0x100, WM_IME_ENDCOMPOSITION = 0x10E, WM_IME_COMPOSITION = 0x10F;
		const int VK_PROCESSKEY = 0xE5, GCS_COMPSTR = 0x8, NI_COMPOSITIONSTR = 0x15, CPS_CANCEL = 0x4;
		static readonly bool hasImm = Environment.OSVersion.Platform == PlatformID.Win32NT;

		[DllImport("imm32.dll")]
		static extern IntPtr ImmGetContext(IntPtr hWnd);
		[DllImport("imm32.dll")]
		static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);
		[DllImport("imm32.dll", EntryPoint = "ImmGetCompositionStringW")]
		static extern int ImmGetCompositionString(IntPtr hIMC, int dwIndex, byte[] lpBuf, int dwBufLen);
		[DllImport("imm32.dll")]
		static extern bool ImmNotifyIME(IntPtr hIMC, int dwAction, int dwIndex, int dwValue);
		[DllImport("imm32.dll")]
		static extern int ImmGetVirtualKey(IntPtr hWnd);

		Control target;

		/// <summary>
		/// Raised with the current composition string while Enabled; "" when it ends.
		/// </summary>
		public event Action<string> CompositionChanged;

		public bool Enabled { get; set; }

		public Control TargetControl
		{
			get { return target; }
			set
			{
				if(Handle != IntPtr.Zero)
					ReleaseHandle();
				target = value;
				if(hasImm && target != null)
					AssignHandle(target.Handle);
			}
		}

		/// <summary>
		/// The key of a WM_KEYDOWN, the real one when the IME holds it back (VK_PROCESSKEY);
		/// Keys.None for any other message.
		/// </summary>
		public Keys VirtualKey(Message msg)
		{
			if(msg.Msg != WM_KEYDOWN)
				return Keys.None;
			int key = (int)(long)msg.WParam;
			if(key == VK_PROCESSKEY && hasImm)
				key = ImmGetVirtualKey(msg.HWnd);
			return (Keys)key;
		}

		/// <summary>
		/// 入力中の文字列を取り消す。
		/// </summary>
		public void ClearIme()
		{
			if(!hasImm || target == null)
				return;
			var himc = ImmGetContext(target.Handle);
			ImmNotifyIME(himc, NI_COMPOSITIONSTR, CPS_CANCEL, 0);
			ImmReleaseContext(target.Handle, himc);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if(Enabled && CompositionChanged != null && (m.Msg == WM_IME_COMPOSITION || m.Msg == WM_IME_ENDCOMPOSITION))
				CompositionChanged(m.Msg == WM_IME_COMPOSITION ? composition() : "");
		}

		string composition()
		{
			var himc = ImmGetContext(Handle);
			try
			{
				int bytes = ImmGetCompositionString(himc, GCS_COMPSTR, null, 0);
				if(bytes <= 0)
					return "";
				var buf = new byte[bytes];
				ImmGetCompositionString(himc, GCS_COMPSTR, buf, bytes);
				return Encoding.Unicode.GetString(buf);
			}
			finally
			{
				ImmReleaseContext(Handle, himc);
			}
		}
	}
}
