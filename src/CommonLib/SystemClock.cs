/*
 * Default ISystemClock that passes DateTime.Now and DateTime.Today through a singleton whose
 * internal field can be swapped.
 */
using System;

namespace CommonLib
{
	public class SystemClock : ISystemClock
	{
        internal static ISystemClock theInstance = new SystemClock();
		public static ISystemClock Instance { get { return theInstance; } }
		public DateTime Now { get { return DateTime.Now; } }
		public DateTime Today { get { return DateTime.Today; } }
	}
}
