using System;

namespace CommonLib
{
	public static class MyApplication
	{
		/// <summary>
		/// "a.b.c" from the assembly version.
		/// </summary>
		public static string Version
		{
			get
			{
				var v = typeof(MyApplication).Assembly.GetName().Version;
				return v.Major + "." + v.Minor + "." + v.Build;
			}
		}
	}

	public static class OsVersion
	{
		/// <summary>
		/// The platform and its major.minor version, e.g. "Win6.1" for Windows 7 or "Unix5.10".
		/// </summary>
		public static string GetKey()
		{
			var os = Environment.OSVersion;
			var name = os.Platform == PlatformID.Win32NT ? "Win" : os.Platform.ToString();
			return name + os.Version.Major + "." + os.Version.Minor;
		}
	}
}
