/*
 * Declares a database access contract that runs SQL with named parameters and returns row counts
 * or tables, plus an imported COM interface for Japanese morphological analysis. Callers hand
 * parameter values in a dictionary keyed by placeholder name instead of splicing them into the SQL
 * text. The COM interface must be opened before results are requested and closed afterward.
 */
using System.Windows.Forms;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Data;
using Sgry.Azuki;
using System.Drawing.Printing;

namespace CommonLib
{
	public interface IDatabaseAccess
	{
		int Execute(string sql);

		int Execute(string sql, Dictionary<string, object> data);

		DataTable Select(string sql);

		DataTable Select(string sql, Dictionary<string, object> data);

		string EscapeLike(string str, string escape);

		bool ColumnExists(string tableName, string columnName);
	}

	/// <summary>
	/// The runtime binds this interface by its GUID and calls its members through the vtable in
	/// declared order, so the three methods must not be reordered.
	/// </summary>
	[ComImport]
	[Guid("019F7152-E6DB-11D0-83C3-00C04FDDB82E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IFELanguage
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Open();

		[MethodImpl(MethodImplOptions.InternalCall)]
		int Close();

		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetJMorphResult(
				uint dwRequest,
				uint dwCMode,
				int cwchInput,
				[MarshalAs(UnmanagedType.LPWStr)]string pwchInput,
				IntPtr pfCInfo,
				out IntPtr ppResult
		);
	}
}
