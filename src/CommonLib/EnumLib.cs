/*
 * Reports whether two enum values, converted to int, share any set bit.
 */
using System;
using System.Windows.Forms;

namespace CommonLib
{
	static class EnumLib
	{
		public static bool HasFlag(Enum haystack, Enum needle)
		{
			int haystackFlags = Convert.ToInt32(haystack);
			int needleFlags = Convert.ToInt32(needle);

			// Any overlapping bit counts, so 6 against 2 is true; a zero needle gives false.
			if ((haystackFlags & needleFlags) != 0)
			{
				return true;
			}

			return false;
		}
	}
}
