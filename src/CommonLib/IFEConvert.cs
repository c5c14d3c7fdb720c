using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace CommonLib
{
	/// <summary>
	/// MS-IMEの逆変換で、漢字の読みを得る。
	/// </summary>
	public class IFEConvert
	{
		const uint FELANG_REQ_REV = 0x00030000;
		const uint FELANG_CMODE_PINYIN = 0x00000100;
		const uint FELANG_CMODE_NOINVISIBLECHAR = 0x40000000;

		IFELanguage ifelang;

		public IFEConvert()
		{
			ifelang = (IFELanguage)Interaction.CreateObject("MSIME.Japan");
		}

		/// <summary>
		/// The reading of str in hiragana, or null when the IME fails.
		/// </summary>
		public string GetYomi(string str)
		{
			IntPtr result = IntPtr.Zero;
			try
			{
				if(ifelang.Open() != 0)
					return null;
				if(ifelang.GetJMorphResult(FELANG_REQ_REV, FELANG_CMODE_PINYIN | FELANG_CMODE_NOINVISIBLECHAR, str.Length, str, IntPtr.Zero, out result) != 0 || result == IntPtr.Zero)
					return null;
				var morrslt = (MORRSLT)Marshal.PtrToStructure(result, typeof(MORRSLT));
				return Marshal.PtrToStringUni(morrslt.pwchOutput, morrslt.cchOutput);
			}
			catch(COMException)
			{
				return null;
			}
			finally
			{
				// The IME gives the result in one block from CoTaskMemAlloc.
				if(result != IntPtr.Zero)
					Marshal.FreeCoTaskMem(result);
				ifelang.Close();
			}
		}
	}

	/// <summary>
	/// The leading fields of MS-IME's MORRSLT, as far as the output and the reading.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	struct MORRSLT
	{
		public uint dwSize;
		public IntPtr pwchOutput;
		public ushort cchOutput;
		public IntPtr pwchRead;
		public ushort cchRead;
	}
}
