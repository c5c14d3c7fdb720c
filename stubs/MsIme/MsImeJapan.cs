// Stand-in for Microsoft IME's COM class "MSIME.Japan" (its IFELanguage interface, declared in
// src/CommonLib/Interfaces.cs), which only Windows has. Under Mono,
// Microsoft.VisualBasic.Interaction.CreateObject("MSIME.Japan") finds this class by its ProgId.
// GetJMorphResult gives the hiragana reading of the input, made by Debian's kakasi, as a MORRSLT
// in one block of CoTaskMem, the way the IME hands back its result.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using CommonLib;

namespace MsIme
{
	[ComVisible(true)]
	[ProgId("MSIME.Japan")]
	class MsImeJapan : IFELanguage
	{
		const int E_FAIL = unchecked((int)0x80004005);

		public int Open()
		{
			return 0;
		}

		public int Close()
		{
			return 0;
		}

		public int GetJMorphResult(uint dwRequest, uint dwCMode, int cwchInput, string pwchInput, IntPtr pfCInfo, out IntPtr ppResult)
		{
			ppResult = IntPtr.Zero;
			string reading;
			try
			{
				reading = kakasi(pwchInput.Substring(0, cwchInput));
			}
			catch(Exception)
			{
				return E_FAIL;
			}
			int head = Marshal.SizeOf(typeof(MORRSLT));
			var chars = (reading + "\0").ToCharArray();
			ppResult = Marshal.AllocCoTaskMem(head + chars.Length * 2);
			var output = ppResult + head;
			Marshal.Copy(chars, 0, output, chars.Length);
			var result = new MORRSLT { dwSize = (uint)(head + chars.Length * 2), pwchOutput = output, cchOutput = (ushort)reading.Length };
			Marshal.StructureToPtr(result, ppResult, false);
			return 0;
		}

		/// <summary>
		/// kanji and katakana to hiragana, other characters as they are.
		/// </summary>
		static string kakasi(string text)
		{
			var info = new ProcessStartInfo("kakasi", "-JH -KH -i utf8 -o utf8")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = Encoding.UTF8,
			};
			using(var process = Process.Start(info))
			{
				var bytes = Encoding.UTF8.GetBytes(text);
				process.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
				process.StandardInput.Close();
				var reading = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if(process.ExitCode != 0)
					throw new Exception("kakasi: exit " + process.ExitCode);
				return reading.TrimEnd('\n');
			}
		}
	}
}
